/*
 * Keeps a client-side proxy of an electrical measuring capabilities object in step with a remote
 * service: a map from each ElectricalComponentType to one ElectricalMeasuringCapability. Data
 * comes in through LoadData, which the public constructors and Reload fill from service calls, and
 * through the create, delete and update notification handlers; local map edits go back out through
 * the Adding, Removing and Clearing handlers. Every remote call in a loop uses the session's retry
 * counter and the shared ReliableChannelHelper. Lookups, child listing and reference checks search
 * this object, then the map, then the base-class hooks. Resource objects skip the outbound map
 * handlers and live in the session's static cache.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.ComponentModel;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.Flexibility;
	using System.Runtime.Serialization;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.Customization;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

    using Cyretix.As.Oib.Common.Proxy.Logging;

    using System.Net.Sockets;

    using System.Collections.Generic;
    /// <summary>
    /// ElectricalMeasuringCapabilities implementation.
    /// </summary>  
    [Serializable]
    public sealed class ElectricalMeasuringCapabilities :
            NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region IDeserializationCallback Members

		/// <summary>
		/// Rebuilds runtime links after binary deserialization. The session is attached first
		/// because the cache registration below reads _session, and parents are restored last, once
		/// the object is reachable.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Only resource objects go into the static non-server cache; other objects are not
			// registered in this callback.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			
			SetParentsAfterDeserialization();
		}
		#endregion

		#region Private Fields
        /// <summary>
        /// Capability per component type. It stays null until a constructor or LoadData creates it.
        /// For non-resource objects its Adding, Removing and Clearing events are wired to the
        /// handlers below, which forward each change to the service.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ElectricalComponentType, ElectricalMeasuringCapability> _fieldCapabilities;
		#endregion Private Fields

        #region Construction
        /// <summary>
        /// constructor
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ElectricalMeasuringCapabilities(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ElectricalMeasuringCapabilities()
		{
            // Only the start message depends on debug logging; the error log in the catch is
            // always written.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalMeasuringCapabilities()");
            }

            // Attempt counter for the retry loop. The helpers take it by ref, so they move it
            // towards MaxNumberOfRetryAttempts. Success leaves through the return, so ending the
            // loop by exhausting attempts leaves the object unloaded and the map null.
            int i = 0;
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // While the service is marked dead and the session is not initializing, only a
                    // liveness check runs, and continue re-tests the attempt limit without calling
                    // Create.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }
                        
                    // Asks the service to create a new object and loads the returned data contract
                    // into this proxy.
                    LoadData(GetChannel().Create());

                    // A successful round trip marks the service alive again, so the next call
                    // skips the liveness check.
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    // Communication and socket errors count as retryable and go to the shared
                    // helper with the counter. Any other exception is logged and rethrown at once,
                    // so the loop stops.
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ElectricalMeasuringCapabilities(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// constructor
        /// </summary>
		public ElectricalMeasuringCapabilities(Session session) : base(session)
		{
            // Same create-and-retry loop as the parameterless constructor, but tied to the given
            // session rather than the default SessionInstance.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalMeasuringCapabilities(ProxyArch.Session session)");
            }

            int i = 0;
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }
                        
                    LoadData(GetChannel().Create());

                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ElectricalMeasuringCapabilities(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
		}

		#endregion Construction
		#region Constructors
		/// <summary>
		/// Wraps data already received as a sub-object of parent. The parent is set before loading,
		/// and the object is registered in the parent's sub-object cache only after LoadData has
		/// assigned its OID.
		/// </summary>
		internal ElectricalMeasuringCapabilities(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapabilities data, IObject parent, Session session ) : base(session)
		{
			SetParent(parent, false, true );
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Same as the previous constructor, but also records the association id that
		/// OnUpdatedAssociation later sends to the service.
		/// </summary>
		internal ElectricalMeasuringCapabilities(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapabilities data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session ) : base(session)
		{
			SetParent(parent, false, true );
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Builds the proxy from a create notification. Any bundled update is applied first, and
		/// then an empty map wired for outbound changes is created; later create and delete
		/// notifications fill it.
		/// </summary>
		internal ElectricalMeasuringCapabilities(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalMeasuringCapabilities);
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// One-element flag list handed to the new map; each construction path makes its own
			// list.
			var reEntrancyGuards = new List<bool> { false };
            _fieldCapabilities = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ElectricalComponentType, ElectricalMeasuringCapability>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalMeasuringCapabilities_m_spCapabilities, false, reEntrancyGuards);
		    _fieldCapabilities.DictionaryAdding += OnCapabilitiesAdding;
		    _fieldCapabilities.DictionaryRemoving += OnCapabilitiesRemoving;
		    _fieldCapabilities.DictionaryClearing += OnCapabilitiesClearing;

			// Marks the object loaded even though LoadData was not run, so a later LoadData on a
			// loaded resource object would return early.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Creates an empty, loaded proxy under parent for association aid, with the map set up as
		/// in the notification constructor.
		/// </summary>
		internal ElectricalMeasuringCapabilities(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session ) : base(session )
		{
			SetParent(parent, false, true );
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalMeasuringCapabilities);

			var reEntrancyGuards = new List<bool> { false };
            _fieldCapabilities = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ElectricalComponentType, ElectricalMeasuringCapability>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalMeasuringCapabilities_m_spCapabilities, false, reEntrancyGuards);
		    _fieldCapabilities.DictionaryAdding += OnCapabilitiesAdding;
		    _fieldCapabilities.DictionaryRemoving += OnCapabilitiesRemoving;
		    _fieldCapabilities.DictionaryClearing += OnCapabilitiesClearing;

			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion Constructors

		#region Functions
		/// <summary>
		/// Load the current object with the data contained within the ObjectBase.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// A data object of any other contract type fails the as-cast and is ignored without an
			// error.
			var dataObject = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapabilities;
			if (dataObject != null)
			{
				LoadData(dataObject);
			}
		}
		/// <summary>
		/// Applies a data contract to this proxy under LockObject. On first load it builds the map
		/// from data.Capabilities_Int; on later loads it merges the incoming entries into the
		/// existing map, adding, replacing or removing entries so that unchanged entries keep their
		/// proxy instances.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapabilities data)
		{
			lock (LockObject)
			{
				Logger.DoLog("Loading ElectricalMeasuringCapabilities with OID: {0}", data.OID);
				// A resource object that is already loaded is never overwritten, so later loads
				// and reloads leave it as it is.
				if (IsLoaded && IsResourceObject)
					return;

				// Cleared during the load and set again only at the end, so IsLoaded is false
				// while a load is running and stays false if the load throws.
				IsLoaded = false;
				// Negative OIDs are looked up in the session's OID map and replaced, writing the
				// mapped value back into the data contract itself. Example: if MapOids maps -5 to
				// 1200, data.OID becomes 1200 before SetOid. A negative OID with no entry is kept
				// as it is.
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = (int)SessionInstance.MapOids[data.OID];
					}
				}
				SetOid(data.OID);
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
			    // First load: the map is created here, and its shape depends on whether this is a
			    // resource object.
			    if (_fieldCapabilities == null)
				{
                    var reEntrancyGuards = new List<bool> { false };
                    if (IsResourceObject)
					{
                        // Resource maps get no association id and no event handlers, so edits to
                        // them are not forwarded by this class.
                        _fieldCapabilities = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ElectricalComponentType, ElectricalMeasuringCapability>(SessionInstance, this, false, reEntrancyGuards);
					}
					else
					{
                        _fieldCapabilities = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ElectricalComponentType, ElectricalMeasuringCapability>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalMeasuringCapabilities_m_spCapabilities, false, reEntrancyGuards);
					    _fieldCapabilities.DictionaryAdding += OnCapabilitiesAdding;
					    _fieldCapabilities.DictionaryRemoving += OnCapabilitiesRemoving;
					    _fieldCapabilities.DictionaryClearing += OnCapabilitiesClearing;
					}

				    if (data.Capabilities_Int != null)
				    {
				        foreach (var pair in data.Capabilities_Int)
				        {
				            // The wire key is an int and is cast straight to the enum. The cast
				            // does not check the value, so key 3 becomes
				            // (ElectricalComponentType)3 whether or not that member exists.
				            int key = pair.Key;
                            var newKey =
                                (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ElectricalComponentType)key;

				            var value = pair.Value;
                            // Gets the existing proxy for this capability data or makes a new one,
                            // bound to the map and the capabilities association.
                            var newValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapability, ElectricalMeasuringCapability>(SessionInstance, value, _fieldCapabilities, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalMeasuringCapabilities_m_spCapabilities, false);

				            // Fills the map during load through AddInternal rather than through
				            // the handler-wired Adding event.
				            _fieldCapabilities.AddInternal(newKey, newValue);
				        }
				    }
				}
				else
				{
				    // Merge path. A null incoming collection is taken to mean an empty map, and
				    // the else branch below clears every entry with ClearInternal.
				    if (data.Capabilities_Int != null)
				    {
                        // Determine the removed items, using a different method because it's Fkeyed
                        Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ElectricalComponentType, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapability> addedDataItems;
                        // Compares the current map with the incoming int-keyed data. It returns
                        // the entries to drop, and through addedDataItems the keys whose objects
                        // must be replaced.
                        var removed = CollectionHelper.GetItemsToBeRemovedPrimiveKeyEnum(_fieldCapabilities, data.Capabilities_Int, out addedDataItems);

				        // First, go through the updated items
                        foreach (var pair in data.Capabilities_Int)
				        {
				            int key = pair.Key;
                            var newKey =
                                (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ElectricalComponentType)key;

				            var value = pair.Value;
                            // Runs for every incoming entry, including keys that end up unchanged,
                            // where the returned proxy is not stored.
                            var newValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapability, ElectricalMeasuringCapability>(SessionInstance, value, _fieldCapabilities, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalMeasuringCapabilities_m_spCapabilities, false);

                            // If the dictionary does not yet contain this item, add
				            if (!_fieldCapabilities.ContainsKey(newKey))
				            {
				                _fieldCapabilities.AddInternal(newKey, newValue);
				            }
                            // If the dictionary already contains the item, but the object is to be recreated, remove it from the dictionary and add the input object instead.
                            // We need to do this to preserve ObjectInstance and keep embedded controls synchronized with the SPI. Right now, it looks like in certain
                            // cases new instances of proxy objects are created when the input data is actually not changed.
				            else if (addedDataItems.ContainsKey(newKey))
				            {
				                // Replacing is done as remove then add, so the key never holds two
				                // values. This keeps only one capability per component type.
				                _fieldCapabilities.RemoveInternal(newKey);
				                _fieldCapabilities.AddInternal(newKey, newValue);
				            }
                            // If the dictionary already contains the item and the input object is not to be recreated, continue
				            else if (_fieldCapabilities.ContainsKey(newKey))
				            {
				                // continue - No Change
				            }
				        }

                        // Second, go through the removed items
                        foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ElectricalComponentType, ElectricalMeasuringCapability> kvp in removed)
				        {
				            // Removals run after all additions and replacements, so a key present
				            // in the data is never dropped by this loop.
				            _fieldCapabilities.RemoveInternal(kvp.Key);
				        }

                        // Make sure the cache is synchronized
                        foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ElectricalComponentType, ElectricalMeasuringCapability> kvp in removed)
				        {
                            // Entries taken out of the map are given the map as parent again and
                            // re-registered in its sub-object cache. Null values are skipped.
                            if (kvp.Value != null)
                            {
                                kvp.Value.SetParent(_fieldCapabilities, false, true);
                                kvp.Value.AddToServerObjectSubObjectCache(_fieldCapabilities);
                            }
				        }
				    }
				    else
				    {
				        //data.Capabilities_Int == null
                        _fieldCapabilities.ClearInternal();
				    }
				}
				// Resource objects are registered, or registered again, in the static cache on
				// every load that gets past the early return.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}
				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalMeasuringCapabilities);
				// The completion hook runs while the lock is held and before IsLoaded turns true.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
        /// <summary>
        /// Invalidates the current local object and retrieves an updated copy from the server.
        /// </summary>
        public override void Reload()
        {
            // Fetches a fresh copy of this object by OID, parent id and server object id, and
            // applies it through LoadData with the same retry rules as the constructors. Because
            // of LoadData's early return, a loaded resource object keeps its current values.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalMeasuringCapabilities.Reload()");
            }

            int i = 0;
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }

                    var newItem = GetChannel().Reload(OID, ParentId, ServerObjectId);
                    LoadData(newItem);

                    SessionInstance.IsServiceAlive = true;
                    // Leaves the loop after one successful reload; the communication catches below
                    // let the loop try again.
                    break;
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ElectricalMeasuringCapabilities.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        // Event handler for Capabilities_IntAdd.
        private int OnCapabilitiesAdding(object sender, DictionaryChangeArgs args)
        {
            // The service's result is not used; the handler always returns -1.
            int retValue = -1;

            // Wraps the service call in a transaction. Commit is reached only if the call returns,
            // so a failed call disposes the scope uncommitted and the exception reaches the map.
            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
				// Checks that the added value belongs to this proxy's session before its OID is
				// sent.
				ValidateObjectSessionInstances(args.Value);
                // Sends the enum key as an int and the value's OID. A value that is not an
                // ElectricalMeasuringCapability fails the cast before any call is made.
                GetChannel().Capabilities_IntAdd(OID, ParentId, ServerObjectId, (int)args.Key, ((ElectricalMeasuringCapability)args.Value).OID);
                ts.Commit();
            }
            return retValue;
        }

        // Event handler for Capabilities_IntRemove.
        private int OnCapabilitiesRemoving(object sender, DictionaryChangeArgs args)
        {
            int retValue = -1;

            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // Only the key is sent for a removal; the removed value is not used here.
                GetChannel().Capabilities_IntRemove(OID, ParentId, ServerObjectId, (int)args.Key);
                ts.Commit();
            }
            return retValue;
        }

        // Event handler for Capabilities_IntClear.
        private int OnCapabilitiesClearing(object sender, DictionaryChangeArgs args)
        {
            // Returns -1 just like the adding and removing handlers.
            int retValue = -1;

            using (TransactionScope ts = new TransactionScope(SessionInstance))
            {
                // Asks the service to clear the whole map on the server in one call.
                GetChannel().Capabilities_IntClear(OID, ParentId, ServerObjectId);
                ts.Commit();
            }
            return retValue;
        }
		#endregion Functions

		#region Properties
				/// <summary>
		/// Gets the Capabilities
		/// </summary>
		[Documentation("Map of capabilites per electrical component type.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("ElectricalComponentType", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Enum)]
		[CollectionType("ElectricalMeasuringCapability", CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ElectricalComponentType, ElectricalMeasuringCapability> Capabilities
		{
			// Returns the live map, not a copy; it is null until a constructor or LoadData has
			// created it.
			get
			{
			    return _fieldCapabilities;
			}
		}

		#endregion Properties

		#region Private Functions
		/// <summary>
		/// OnUpdatedAssociation override - alert whomever about updated association
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
            // Reports a changed association to the service, using the same retry loop as Reload.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ElectricalMeasuringCapabilities.OnUpdatedAssociation()");
            }

		    int i = 0;
            while (i < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }
                        
                    // Sends ServerObjectId as both the first and third argument, with _aid cast to
                    // int. _aid is set in this class only by the constructors that take an
                    // AssociationId.
                    GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);

                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (SocketException ex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ElectricalMeasuringCapabilities.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
		}
		/// <summary>
		/// Acquires the service interface channel for the current owning client.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IElectricalMeasuringCapabilities GetChannel()
		{
            // Gets the channel from SessionManager by contract name for this session on every
            // call; nothing is stored in a field.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IElectricalMeasuringCapabilities>("IElectricalMeasuringCapabilities", SessionInstance);
		}

        /// <summary>
        /// Exposes the raw service channel to callers of IProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

		#endregion Private Functions
		#region Internal
		
		#region ProcessCreateNotification		
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
		    // The notification's integer association id is cast to the enum without checking; an
		    // unknown value just fails to match the case.
		    var e = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
			switch ( e )
			{
                // Create notifications for the capabilities association go only to the map, and
                // the return keeps them from also reaching the custom hook.
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalMeasuringCapabilities_m_spCapabilities:
                    _fieldCapabilities.ProcessCreateNotification(notificationCreate);
				return;
				
			}
			// Any other association goes to the customization hook.
			OnCustomProcessCreateNotification(notificationCreate);
		}
		
		#endregion ProcessCreateNotification
		#region ProcessDeleteNotification
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// Delete notifications go to the map first and reach the custom hook only when the map
			// does not claim the OID. The map must exist here, since it is used without a null
			// check.
			if (_fieldCapabilities.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		#endregion ProcessDeleteNotification
		#region ProcessUpdateNotification
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Each packet's property id is cast and switched on with no cases, so every packet
			// reaches the customization hook.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int nPropertyVersion = packet.Version;
			    var pId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int;
                switch (pId)
				{

				}
				OnCustomProcessUpdateNotification(packet);
			}
		}
		#endregion ProcessUpdateNotification		
		#region FindObject		
		/// <summary>
		/// Logging wrapper around InternalFindObject. The start message depends on debug logging,
		/// but the found or not-found message in finally is always written.
		/// </summary>
		public override IObject FindObject(int nOid)
		{
			IObject returnObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ElectricalMeasuringCapabilities[{1}]:FindObject({0})", nOid, OID);
			}
			try 
			{
				returnObject = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapabilities.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// If InternalFindObject throws, returnObject is still null, so "did not find" is
				// logged before the exception goes on.
				if (returnObject != null)
				{
					Logger.DoLog("ElectricalMeasuringCapabilities[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("ElectricalMeasuringCapabilities[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}
			return returnObject;
		}
		/// <summary>
		/// Same wrapper and logging pattern as FindObject, around InternalFindObjectDeep.
		/// </summary>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject returnObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ElectricalMeasuringCapabilities[{1}]:FindObjectDeep({0})", nOid, OID);
			}
			try 
			{
				returnObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapabilities.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnObject != null)
				{
					Logger.DoLog("ElectricalMeasuringCapabilities[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("ElectricalMeasuringCapabilities[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
			return returnObject;
		}
		#endregion FindObject		
		#region GetChildServerObjects		
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// Checks for null before any logging or traversal, so a null dictionary never reaches
			// the internal walk.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ElectricalMeasuringCapabilities[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}
			try 
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapabilities.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Logs the total count in the dictionary, including entries that were already
				// there before this call.
				Logger.DoLog("ElectricalMeasuringCapabilities[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",  bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}
		#endregion GetChildServerObjects		
		#region GetChildSubObjects		
		/// <summary>
		/// Unlike the other public wrappers, this one writes no start or result logs, only the
		/// error log.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			try 
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapabilities.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion GetChildSubObjects		
		#region FindServerObject		
		/// <summary>
		/// Searches by server object id rather than OID, and delegates to InternalFindServerObject.
		/// </summary>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject returnObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ElectricalMeasuringCapabilities[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}
			try 
			{
				returnObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapabilities.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnObject != null)
				{
					Logger.DoLog("ElectricalMeasuringCapabilities[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("ElectricalMeasuringCapabilities[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
			return returnObject;
		}
		#endregion FindServerObject		
		#region IsReferencedInHierarchy		
		/// <summary>
		/// Same wrapper pattern, returning a bool. The result log in finally shows false when the
		/// internal check threw.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool returnResult = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ElectricalMeasuringCapabilities[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}
			try 
			{
				returnResult = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapabilities.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("ElectricalMeasuringCapabilities[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnResult, OID);
			}
			return returnResult;
		}
		#endregion IsReferencedInHierarchy
		#endregion Internal
		#region IUndo Members
		/// <summary>
		/// Only the first property of the operation is handled. The switch has no cases, so the
		/// value goes straight to OnCustomUndo, and whatever it returns is written back into the
		/// operation.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty undoProperty = operation[0];
            var propertyId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)undoProperty.Id;
			object value = undoProperty.Value;
			switch(propertyId)
			{

			}
			value = OnCustomUndo(propertyId, value);
            undoProperty.Value = value;
		}			

		#endregion
		#region Internal FindObject Methods
		/// <summary>
		/// Search order: this object, then objects below the map, then the map itself, then the
		/// customization hook. The first match wins, and a null map skips straight to the hook.
		/// </summary>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return this;
				}
				IObject returnValue = null;

				if (_fieldCapabilities != null)
				{
					returnValue = ((InternalIObject)_fieldCapabilities).InternalFindObject(nOid);
					if (returnValue != null)
					{
						return returnValue;
					}
					if (((IObject)_fieldCapabilities).OID == nOid)
					{
						return _fieldCapabilities;
					}
				}
				returnValue = OnInternalFindObject(nOid);
				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapabilities.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Same order as InternalFindObject, but asks the map for a deep search.
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject returnValue = null;
				if (OID == nOid)
				{
					return this;
				}
				if (_fieldCapabilities != null)
				{
					returnValue = ((InternalIObject)_fieldCapabilities).InternalFindObjectDeep(nOid);
					if (returnValue != null)
					{
						return returnValue;
					}
					if (((IObject)_fieldCapabilities).OID == nOid)
					{
						return _fieldCapabilities;
					}
				}
				returnValue = OnInternalFindObjectDeep(nOid);
				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapabilities.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Unlike the OID searches, this object's own id is not compared; only the map and then the
		/// hook are searched.
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject returnValue = null;

				if (_fieldCapabilities != null)
				{
					returnValue = ((InternalIObject)_fieldCapabilities).InternalFindServerObject(nServerObjectId);
					if (returnValue != null)
					{
						return returnValue;
					}
				}
				returnValue = OnInternalFindServerObject(nServerObjectId);
				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapabilities.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}		
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Raises the local level by one before descending. Example: called with 2, the map
				// and the hook both receive 3; the caller's value is not changed, because int is
				// passed by value.
				nHierarchyLevel += 1;
				// A resource map is not walked, so its server objects are not collected through
				// this object.
				if (_fieldCapabilities != null && !((IObject)_fieldCapabilities).IsResourceObject)
				{
					((InternalIObject)_fieldCapabilities).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapabilities.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// Adds this object first, so the list holds parents before their children.
				childObjects.Add(this);
				// The map's sub-objects are included only if the map is neither a resource object
				// nor a named object.
				if (_fieldCapabilities != null && !((IObject)_fieldCapabilities).IsResourceObject && !((IObject)_fieldCapabilities).IsNamedObject)
				{
					((InternalIObject)_fieldCapabilities).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapabilities.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// True if nOid is this object, anything below the map, or the map itself; otherwise the
		/// customization hook decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return true;
				}
				if (_fieldCapabilities != null)
				{
					if (((InternalIObject)_fieldCapabilities).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (((IObject)_fieldCapabilities).OID == nOid)
					{
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapabilities.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion
	} // class
} // namespace

#pragma warning restore 1591

/*
 * Mirrors one server-side object whose only data is a map of int keys to int values, keeping a
 * local copy and sending local edits on that map to a remote service channel. The public
 * constructors fetch a fresh object through the channel inside a retry loop. The internal ones are
 * fed by a parent's contract data or by a create notification. Fetched and supplied data end up in
 * LoadData, which fixes the OID, registers the object in the session's object cache, and builds or
 * reconciles the map. Add, remove and clear on the public map raise events that this class
 * forwards to the channel inside a TransactionScope. Lookups and hierarchy walks check this
 * object, then the map, then the base-class On... hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using System.ComponentModel;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using System.Resources;
    using System.Collections.Generic;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Net.Sockets;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	
	
    [Serializable()]
	public sealed class FeederSpeedProfileSettings : NonServerObjectBase, 
		IDeserializationCallback,
		IProxy, IUndo
	{
		#region Fields

		/// <summary>
		/// Null until LoadData, or the notification or not-yet-loaded constructor, creates it. A
		/// resource object gets a map with no association id and no change handlers, so its edits
		/// never reach the handlers below.
		/// </summary>
		private DictionaryProxy<System.Int32, System.Int32> _fieldFeederCycleTimes;
		#endregion Fields

		#region Constructors

		/// <summary>
		/// Runs after binary deserialization. The object is rebound to the session used for
		/// deserialization, and resource objects are put back into the static cache under their OID
		/// before parent links are restored.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session is bound first because the cache registration below reads _session.
			this.SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
			}
			
			this.SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Fetches a new object from the service. When the session reports the service down and not
		/// initializing, ForceCheckAlive runs and the loop retries. Otherwise the channel's Create
		/// result is loaded and the service is marked alive. Communication and socket errors go to
		/// HandleCommunicationError. Any other exception is logged and rethrown without retry.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederSpeedProfileSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FeederSpeedProfileSettings()
		{
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederSpeedProfileSettings()");
            }

			// This method never changes the counter itself; the helpers advance it by ref. The
			// loop ends on break after a successful load or once the helpers raise it to
			// MaxNumberOfRetryAttempts. In that second case, unless a helper throws, the
			// constructor returns with nothing loaded and the map still null.
			int retryCounter = 0;
			// Start it here to catch the server side exceptions
			while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Check if the service is not alive and the static instance
					// is not marked as initializing then just retry another time till
					// we reach the max attempts
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						// continue skips the Create call, so no request is sent while the service
						// is considered down.
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
						continue;
					}

					LoadData(this.GetChannel().Create());
					// Set only after LoadData succeeded, so later loops on the same session skip
					// the alive check.
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
				}
				catch (SocketException socketEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketEx, SessionInstance);
				}
				catch (Exception ex)
				{
                    Logger.DoLog("FeederSpeedProfileSettings(): Got exception!", Logger.LogLevel.Error, ex);
					// A bare throw keeps the original stack trace. Errors other than communication
					// and socket failures end construction at once.
					throw;
				}
			} // end while		
		}


		/// <param name="session">Session object which contain the Channel and SessionParameters</param>
		public FeederSpeedProfileSettings(Session session)
			: base(session)
		{
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederSpeedProfileSettings(ProxyArch.Session session)");
            }

			// Same retry pattern as the parameterless constructor, but the channel comes from the
			// session given here.
			int retryCounter = 0;
			// Start it here to catch the server side exceptions
			while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Check if the service is not alive and the static instance
					// is not marked as initializing then just retry another time till
					// we reach the max attempts
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
						continue;
					}

					LoadData(this.GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
				}
				catch (SocketException socketEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketEx, SessionInstance);
				}
				catch (Exception ex)
				{ 
                    Logger.DoLog("FeederSpeedProfileSettings(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			} // end while
		}

		internal FeederSpeedProfileSettings(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSpeedProfileSettings data, IObject parent, Session session)
			: base(session)
		{
			// The parent is linked before loading. The sub-object cache registration comes after
			// LoadData because only then is the OID set.
			this.SetParent(parent, false, true);
			LoadData(data);
			this.AddToServerObjectSubObjectCache(parent);
		}

		internal FeederSpeedProfileSettings(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSpeedProfileSettings data, IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			this.SetParent(parent, false, true);
			LoadData(data);
			// Kept for OnUpdatedAssociation, which sends it to the server as an int.
			_aid = aid;
			this.AddToServerObjectSubObjectCache(parent);
		}

		//-----------------------------------
		// For objects returned by functions
		//-----------------------------------
		internal FeederSpeedProfileSettings(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{
			// Built from a create notification instead of contract data, so LoadData is not
			// called. Any bundled update is applied before the map exists. The map then starts
			// empty with its association id and handlers, and the object is flagged loaded.
			this.SetParent(parent, false, true);
			this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FeederSpeedProfileSettings);

			if (notificationCreate.NotificationUpdate != null)
			{
				// ProcessUpdateNotification only hands packets to the custom hook, so running it
				// before the map is created is harmless here.
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			List<bool> isParentToDestroy = new List<bool>();
			isParentToDestroy.Add(false);
			_fieldFeederCycleTimes = new DictionaryProxy<int, int>(SessionInstance, this, AssociationId.FeederSpeedProfileSettings_m_spFeederCycleTimes, false, isParentToDestroy);
			// These handlers are what make public Add, Remove and Clear calls on the map reach the
			// server.
			_fieldFeederCycleTimes.DictionaryAdding += new DictionaryChangeEvent(this.OnFeederCycleTimesAdding);
			_fieldFeederCycleTimes.DictionaryRemoving += new DictionaryChangeEvent(this.OnFeederCycleTimesRemoving);
			_fieldFeederCycleTimes.DictionaryClearing += new DictionaryChangeEvent(this.OnFeederCycleTimesClearing);

			this.IsLoaded = true;
			
			this.AddToServerObjectSubObjectCache(parent);
		}

		//-----------------------------------
		// For objects not loaded yet
		//-----------------------------------
		internal FeederSpeedProfileSettings(IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			// Placeholder for an object whose data has not been fetched: an empty, server-linked
			// map and the given association id. It is still flagged loaded.
			this.SetParent(parent, false, true);
			this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FeederSpeedProfileSettings);

			List<bool> isParentToDestroy = new List<bool>();
			isParentToDestroy.Add(false);
			_fieldFeederCycleTimes = new DictionaryProxy<int, int>(SessionInstance, this, AssociationId.FeederSpeedProfileSettings_m_spFeederCycleTimes, false, isParentToDestroy);
			_fieldFeederCycleTimes.DictionaryAdding += new DictionaryChangeEvent(this.OnFeederCycleTimesAdding);
			_fieldFeederCycleTimes.DictionaryRemoving += new DictionaryChangeEvent(this.OnFeederCycleTimesRemoving);
			_fieldFeederCycleTimes.DictionaryClearing += new DictionaryChangeEvent(this.OnFeederCycleTimesClearing);

			_aid = aid;
			this.IsLoaded = true;
			
			this.AddToServerObjectSubObjectCache(parent);
		}

		#endregion Constructors

		#region Load Data

		/// <summary>
		/// Narrows base-class contract data to this type. Data of any other type is ignored without
		/// error, leaving the object as it was.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSpeedProfileSettings loadData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSpeedProfileSettings;
			if (loadData != null)
			{
				this.LoadData(loadData);
			}
		}

		/// <summary>
		/// Runs under LockObject so concurrent loads and reconciles do not interleave. A loaded
		/// resource object is left untouched. Otherwise IsLoaded is false for the whole update and
		/// set true only at the end.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSpeedProfileSettings data)
		{
			lock (LockObject)
			{
                Logger.DoLog("Loading FeederSpeedProfileSettings with OID: {0}", data.OID_Long);
				// If the object is already loaded and its a resource object, just return
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				IsLoaded = false;

				// A negative OID that the session has a mapping for is replaced, and the incoming
				// data object itself is changed. Example: OID -5 with MapOids[-5] = 1200 makes
				// both data and this object use 1200. An unmapped negative OID is kept as is.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				this.SetOid(data.OID_Long);

				base.LoadData(data);

				// Registration happens after SetOid, so the cache key is the final, possibly
				// remapped OID.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

				// First load builds the map. Each incoming entry is key → (record OID, value); for
				// example 8 → (3001, 120) adds key 8 with value 120 under record OID 3001. A null
				// collection leaves the new map empty.
				if (_fieldFeederCycleTimes == null)
				{
					List<bool> isParentToDestroy = new List<bool>();
					isParentToDestroy.Add(false);
					if (IsResourceObject)
					{
						_fieldFeederCycleTimes = new DictionaryProxy<int, int>(SessionInstance, this, false, isParentToDestroy);
					}
					else
					{
						_fieldFeederCycleTimes = new DictionaryProxy<int, int>(SessionInstance, this, AssociationId.FeederSpeedProfileSettings_m_spFeederCycleTimes, false, isParentToDestroy);
						_fieldFeederCycleTimes.DictionaryAdding += new DictionaryChangeEvent(this.OnFeederCycleTimesAdding);
						_fieldFeederCycleTimes.DictionaryRemoving += new DictionaryChangeEvent(this.OnFeederCycleTimesRemoving);
						_fieldFeederCycleTimes.DictionaryClearing += new DictionaryChangeEvent(this.OnFeederCycleTimesClearing);
					}
					if (data.FeederCycleTimes_CR_Long != null)
					{
						foreach (KeyValuePair<int, KeyValuePair<long, int>> tmpKeyValuePair in data.FeederCycleTimes_CR_Long)
						{
							int mapKey = tmpKeyValuePair.Key;
							int mapValue = tmpKeyValuePair.Value.Value;
							long oidObjectAC = tmpKeyValuePair.Value.Key;
							int val = mapValue;
							_fieldFeederCycleTimes.AddInternal(mapKey, val, oidObjectAC);
						}
					}
				}
				else 
				{
					// Reconciles an existing map. An entry whose key and record OID are already
					// present is left alone. An entry with a new record OID replaces whatever is
					// stored under its key. Keys on the helper's removal list that are not
					// re-added are removed at the end.
					if (data.FeederCycleTimes_CR_Long != null)
					{
						List<int> keysToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldFeederCycleTimes, data.FeederCycleTimes_CR_Long);
						foreach (KeyValuePair<int, KeyValuePair<long, int>> tmpKeyValuePair in data.FeederCycleTimes_CR_Long)
						{
							int mapKey = tmpKeyValuePair.Key;
							int mapValue = tmpKeyValuePair.Value.Value;
							long oidObjectACKey = tmpKeyValuePair.Value.Key;
							int val = mapValue;
							// Example: local 8 → (3001, 120) and incoming 8 → (3005, 110). The
							// record OIDs differ, so key 8 is removed and re-added with 110 under
							// 3005.
							if (!_fieldFeederCycleTimes.ContainsCollectionRecord(mapKey, oidObjectACKey))
							{
								if (_fieldFeederCycleTimes.ContainsKey(mapKey))
								{
									_fieldFeederCycleTimes.RemoveInternal(mapKey);
									// Taking the key off the removal list is required. Without it,
									// the final loop would delete the entry just re-added.
									keysToBeRemoved.Remove(mapKey);
								}
								_fieldFeederCycleTimes.AddInternal(mapKey, val, oidObjectACKey);
							}
						}
						foreach (int keyToBeRemoved in keysToBeRemoved)
						{
							_fieldFeederCycleTimes.RemoveInternal(keyToBeRemoved);
						}
					}
					else
					{
						// On reload, a null collection empties the local map. On first load it
						// just leaves the new map empty.
						_fieldFeederCycleTimes.ClearInternal();
					}
				}

				// Resource objects also go into the static cache, matching the registration done
				// after deserialization.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
				}

				this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FeederSpeedProfileSettings);

				// The completion hook runs while IsLoaded is still false; the flag is set last.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Same retry pattern as the fetching constructors. It requests current data by OID, parent
		/// id and server object id, then lets LoadData reconcile it. A loaded resource object
		/// ignores the result because LoadData returns early.
		/// </summary>
		public override void Reload()
		{
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederSpeedProfileSettings.Reload()");
            }

			int retryCounter = 0;
			// Start it here to catch the server side exceptions
			while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Check if the service is not alive and the static instance
					// is not marked as initializing then just retry another time till
					// we reach the max attempts
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
						continue;
					}

					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSpeedProfileSettings tmpData = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, ServerObjectId);
					LoadData(tmpData);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
				}
				catch (SocketException socketEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketEx, SessionInstance);
				}
				catch (Exception ex)
				{
                    Logger.DoLog("FeederSpeedProfileSettings.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			} // end while
		}

		#endregion // Load Data

		#region Collection Handling

		/// <summary>
		/// Sends the new key and value, unboxed to int, to the server inside a transaction scope,
		/// and returns the id that FeederCycleTimesAdd2_Long yields. Commit is reached only if the
		/// channel call returns; an exception skips it and propagates to the map.
		/// </summary>
		private long OnFeederCycleTimesAdding(object sender, DictionaryChangeArgs args)
		{
			long lOID = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lOID = GetChannel().FeederCycleTimesAdd2_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, (int)args.Key, (int)args.Value);

				scope.Commit();
			}
			return lOID;
		}

		/// <summary>
		/// Sends only the key. The server call returns nothing, so this handler returns -1 on every
		/// successful call.
		/// </summary>
		private long OnFeederCycleTimesRemoving(object sender, DictionaryChangeArgs args)
		{
			long lOID = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				GetChannel().FeederCycleTimesRemove_Long(this.OID_Long, this.ParentId_Long, ServerObjectId, (int)args.Key);

				scope.Commit();
			}
			return lOID;
		}

		/// <summary>
		/// Clears all entries on the server. Like removal, it returns -1 on success.
		/// </summary>
		private long OnFeederCycleTimesClearing(object sender, DictionaryChangeArgs args)
		{
			long lOID = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				GetChannel().FeederCycleTimesClear_Long(this.OID_Long, this.ParentId_Long, ServerObjectId);

				scope.Commit();
			}
			return lOID;
		}

		#endregion Collection Handling

		#region Properties

		/// <summary>
		/// Returns the live map, so edits made through it go through the change handlers above. It
		/// is null when a fetching constructor left its retry loop without loading.
		/// </summary>
		[CollectionType("int", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.Int, Types.PropertyId.TapeFeederCycleTimeCollection_Token1)]
		[CollectionType("int", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.Int, Types.PropertyId.TapeFeederCycleTimeCollection_Token2)]
		[Documentation("Map that contains tape pitch dependent tape cycle time information.")]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[Model(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public DictionaryProxy<System.Int32, System.Int32> FeederCycleTimes
		{
			get
			{
				return _fieldFeederCycleTimes;
			}
		}

		#endregion Properties
		#region Other Methods

		/// <summary>
		/// Reports an association change to the server, passing ServerObjectId as both first and
		/// third argument and _aid cast to int. _aid is set only by the constructors that take it.
		/// The call uses the same retry pattern as Reload.
		/// </summary>
		protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederSpeedProfileSettings.OnUpdatedAssociation()");
            }

			int retryCounter = 0;
			// Start it here to catch the server side exceptions
			while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Check if the service is not alive and the static instance
					// is not marked as initializing then just retry another time till
					// we reach the max attempts
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
						continue;
					}

					this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, ParentId_Long, this.ServerObjectId, (int)this._aid);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
				}
				catch (SocketException socketEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketEx, SessionInstance);
				}
				catch (Exception ex)
				{
                    Logger.DoLog("FeederSpeedProfileSettings.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			} // end while
		}

		/// <summary>
		/// Asks SessionManager for a channel on every call, typed to the service contract and named
		/// by its interface, so the channel always belongs to this object's session.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFeederSpeedProfileSettings GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFeederSpeedProfileSettings>("IFeederSpeedProfileSettings", this.SessionInstance); 
		}

		/// <summary>
		/// Exposes the session's service channel for this object, not the proxy itself.
		/// </summary>
		object IProxy.GetProxy()
		{
			return this.GetChannel();
		}

		/// <summary>
		/// Only creations on the map's association are handled here, by the map itself. Any other
		/// association id goes to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
			if (aid == Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.FeederSpeedProfileSettings_m_spFeederCycleTimes)
			{
				this._fieldFeederCycleTimes.ProcessCreateNotification(notificationCreate);
				return;
			}
			
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// The map gets first chance at the deleted OID. A true result from either the map or the
		/// hook means the deletion was handled.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (this._fieldFeederCycleTimes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Every packet goes to the custom hook; this class applies no property updates itself.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
                int version = packet.Version;
				Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int;

				OnCustomProcessUpdateNotification(packet);
			}
		}

		/// <summary>
		/// The int overloads widen the id to long and defer to the long versions.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return this.FindObject((long)nOid);
		}

		/// <summary>
		/// Wraps InternalFindObject with logging. The finally block also runs when an exception is
		/// thrown; findObj is then still null, so a "did not find" line is logged before the
		/// rethrow.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
            IObject findObj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederSpeedProfileSettings[{1}]:FindObject({0})", nOid, this.OID_Long);
            }

            try
            {
				findObj = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederSpeedProfileSettings.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (findObj != null)
                {
                    Logger.DoLog("FeederSpeedProfileSettings[{2}].FindObject({0}) found object type: {1}", nOid, findObj.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("FeederSpeedProfileSettings[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }

            return findObj;
        }

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return this.FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same logging wrapper around the deep search. A failure is also logged as "did not find"
		/// before the rethrow.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
            IObject findObj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederSpeedProfileSettings[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }

            try
            {
				findObj = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederSpeedProfileSettings.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (findObj != null)
                {
                    Logger.DoLog("FeederSpeedProfileSettings[{2}].FindObjectDeep({0}) found object type: {1}", nOid, findObj.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("FeederSpeedProfileSettings[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }

            return findObj;
        }

		/// <summary>
		/// A null dictionary is rejected before anything is logged. The finally block logs the
		/// dictionary's count even after a failure, which shows the entries collected up to that
		/// point.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederSpeedProfileSettings[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }

            try
            {
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederSpeedProfileSettings.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
				Logger.DoLog("FeederSpeedProfileSettings[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }

		/// <summary>
		/// Validates the list, then delegates. Failures are logged and rethrown, and nothing is
		/// logged on success.
		/// </summary>
		public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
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
                Logger.DoLog("FeederSpeedProfileSettings.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return this.FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Logging wrapper for the server-object search, with the same finally behaviour as
		/// FindObject.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
            IObject findObj = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederSpeedProfileSettings[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }

            try
            {
				findObj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederSpeedProfileSettings.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (findObj != null)
                {
                    Logger.DoLog("FeederSpeedProfileSettings[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, findObj.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("FeederSpeedProfileSettings[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }

            return findObj;
        }

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return this.IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// On an exception, the finally block logs false because bReferenced keeps its initial
		/// value.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
            bool bReferenced = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FeederSpeedProfileSettings[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }

            try
            {
				bReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederSpeedProfileSettings.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
				Logger.DoLog("FeederSpeedProfileSettings[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, this.OID_Long);
            }

            return bReferenced;
        }

		/// <summary>
		/// Uses only the first property of the operation. Its value is passed through the custom
		/// undo hook and the returned value is written back into that property.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty property = operation[0];
			PropertyId pid = property.Id;
			object value = property.Value;
			value = OnCustomUndo(pid, value);
			property.Value = value;

			return;
		}

		#endregion // Other Methods
		
		#region InternalHandleMethods
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		
		/// <summary>
		/// Checks in order and returns the first match: this object, the map itself by its OID,
		/// objects inside the map, then the custom hook.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				if (this.OID_Long == nOid)
				{
					return this;
				}
			
				IObject foundObject = null;

				if (this._fieldFeederCycleTimes != null)
				{
					if (this._fieldFeederCycleTimes.OID_Long == nOid)
					{
						return this._fieldFeederCycleTimes;
					}
					foundObject = ((InternalIObject)_fieldFeederCycleTimes).InternalFindObject(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
			
				foundObject = OnInternalFindObject(nOid);
				return foundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("FeederSpeedProfileSettings.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		
		/// <summary>
		/// Same order as InternalFindObject, but the map is searched with its deep variant.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				if (this.OID_Long == nOid)
				{
					return this;
				}
			
				IObject foundObject = null;

				if (this._fieldFeederCycleTimes != null)
				{
					if (this._fieldFeederCycleTimes.OID_Long == nOid)
					{
						return this._fieldFeederCycleTimes;
					}
					foundObject = ((InternalIObject)_fieldFeederCycleTimes).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
			
				foundObject = OnInternalFindObjectDeep(nOid);
				return foundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("FeederSpeedProfileSettings.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		
		/// <summary>
		/// This object is never returned. Only the map's contents and the custom hook are searched
		/// for a server object id.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject foundObject = null;

				if (this._fieldFeederCycleTimes != null)
				{
					foundObject = ((InternalIObject)_fieldFeederCycleTimes).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
			
				foundObject = OnInternalFindServerObject(nServerObjectId);
				return foundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("FeederSpeedProfileSettings.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is a by-value copy, so the caller's value is unchanged. Called with 2,
				// the map and the hook both receive 3.
				nHierarchyLevel++;
				
				// Resource maps are skipped, so their contents are never reported as child server
				// objects.
				if (this._fieldFeederCycleTimes != null && !this._fieldFeederCycleTimes.IsResourceObject)
				{
					((InternalIObject)_fieldFeederCycleTimes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FeederSpeedProfileSettings.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so callers see a parent ahead of its
				// sub-objects. The map is skipped when it is a resource or named object.
				childObjects.Add(this);
				
				if (this._fieldFeederCycleTimes != null && !this._fieldFeederCycleTimes.IsResourceObject && !this._fieldFeederCycleTimes.IsNamedObject)
				{
					((InternalIObject)_fieldFeederCycleTimes).InternalGetChildSubObjects(childObjects);
				}

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FeederSpeedProfileSettings.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		
		/// <summary>
		/// Returns true if the OID is this object's, the map's, anything inside the map, or
		/// anything the custom hook reports, checked in that order.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (this.OID_Long == nOid)
				{
					return true;
				}
				
				if (_fieldFeederCycleTimes != null)
				{
					if (this._fieldFeederCycleTimes.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject)this._fieldFeederCycleTimes).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FeederSpeedProfileSettings.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
        }		
        #endregion // InternalHandleMethods
	}
}

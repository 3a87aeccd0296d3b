using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

#region Usings

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Client-side proxy for one feeder inventory and its ordered list of FeederInventoryData
	/// entries. Edits to that list are sent to the server through the list event handlers, and
	/// server data is merged back in through LoadData. Every server call and every load runs under
	/// LockObject, so one instance never has two of them running at once.
	/// </summary>
	[Serializable]
	public sealed class FeederInventory
       : NonServerObjectBase
        , IDeserializationCallback
        , IProxy
        , IUndo
	{
		#region Methods

		/// <summary>
		/// Creates inventories for a list of feeder types.
		/// </summary>
		/// <param name="identitiesFeederTypes">List of feeder sizes to create inventories for.</param>
		public void CreateInventories(Identity[] identitiesFeederTypes)
		{
			// A null identitiesFeederTypes throws here, before any lock is taken or the server is
			// called. An empty array still makes a single server call with no ids.
			var arrayFeederTypeIds = new List<long>(identitiesFeederTypes.Length);
			foreach (var identity in identitiesFeederTypes)
			{
				arrayFeederTypeIds.Add(identity.OID_Long);
			}

			// The lock is taken before the transaction scope is opened. Commit runs only if the
			// server call returns. If the call throws, the scope is disposed without a commit.
			lock (LockObject)
			{
				using (var scope = new TransactionScope(SessionInstance))
				{
					// No retry loop is used here. A communication error goes straight to the
					// caller.
					this.GetChannel().CreateInventories_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, arrayFeederTypeIds.ToArray());
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// OnDeserialization is invoked by System.Runtime.Serialization when the object's graph has been deserialized.
		/// This is quite often the best time to do any final actions that are required to completely rebuild the 
		/// object being deserialized.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session has to be set before the _session check below. Otherwise a deserialized
			// resource object would never be put in the cache.
			this.SetSessionInstance(Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

			if (this._session != null)
			{
				if (this.IsResourceObject)
				{
					// After deserialization, a resource object is registered again in the static
					// cache of the deserializing session.
					this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
				}
			}

			// Parent links are rebuilt last, after the session and cache are in place.
			this.SetParentsAfterDeserialization();
		}

		#endregion Methods

		#region Constructors and Destructors

		/// <summary>
		/// Constructs child object of FeederInventory
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederInventory(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FeederInventory()
       
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederInventory()");
			}

				// This retry loop is the same in both public constructors and in Reload and
				// OnUpdatedAssociation. nAttempt is advanced only by the ReliableChannelHelper
				// calls. Communication and socket errors are retried. Any other exception is
				// logged and rethrown at once, with no retry.
				int nAttempt = 0;
				lock (LockObject)
				{
					while (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Check to see if connectivity has been lost to the server or if we are still
							// initializing. If either of the two are the case and we have not exceeded the
							// number of retry attempts, force a check to see if the server is still alive.
							// This method will throw an exception if the retry count is exceeded.
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								// If the service is down and the session is not initializing, the
								// liveness check runs and the loop starts over. The server call is
								// skipped for this pass.
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
								continue;
							}

							// The server creates the inventory, and its data is loaded through the
							// same LoadData path a reload uses.
							this.LoadData(this.GetChannel().Create());

							// The session is marked alive again only after a call succeeds.
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempt, communicationException, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketException, this.SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
		
			}

		/// <summary>
		/// Constructs child object of FeederInventory
		/// </summary>
		public FeederInventory(Session session)
        : base(session)
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederInventory(ProxyArch.Session session)");
			}

				int nAttempt = 0;
				lock (LockObject)
				{
					while (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Check to see if connectivity has been lost to the server or if we are still
							// initializing. If either of the two are the case and we have not exceeded the
							// number of retry attempts, force a check to see if the server is still alive.
							// This method will throw an exception if the retry count is exceeded.
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								// Same as in the parameterless constructor: the liveness check
								// runs first, then the loop starts over without calling the
								// server.
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
								continue;
							}

							// Creation happens on the server, and the returned data fills this new
							// proxy.
							this.LoadData(this.GetChannel().Create());

							this.SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempt, communicationException, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketException, this.SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
		
			}

		/// <summary>
		/// This constructor is used when constructing an object from notification
		/// </summary>
		internal FeederInventory(Contracts.Data.Business.Objects.FeederInventory data, IObject parent, Proxy.Architecture.Objects.Session session)
        : base(session)
		{
			// The parent is set before LoadData, so the load and the cache step below can see it.
			this.SetParent(parent, false, true);
			this.LoadData(data);
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// This constructor is used when constructing an object from a collection
		/// </summary>
		internal FeederInventory(Contracts.Data.Business.Objects.FeederInventory data, IObject parent, AssociationId aid, Proxy.Architecture.Objects.Session session)
        : base(session)
		{
			this.SetParent(parent, false, true);
			this.LoadData(data);
			// The association id is kept for OnUpdatedAssociation, which sends it to the server as
			// an int.
			this._aid = aid;
			this.AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// This constructor is used when constructing an object from notificationCreate
		/// </summary>
		internal FeederInventory(IObject parent, NotificationCreateSubObject notificationCreate, Proxy.Architecture.Objects.Session session)
        : base(session, notificationCreate)
		{
			// The object type is set by hand here because this path does not go through LoadData.
			this.SetParent(parent, false, true);
			this.UpdateObjectType(ObjectType.FeederInventory);
		
			// A pending update is applied before the list exists. ProcessUpdateNotification only
			// passes packets to the custom hook and never touches the list.
			if (notificationCreate.NotificationUpdate != null)
			{
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// The list is built here because LoadData is never called on this path, and the
			// handlers are attached so later edits reach the server.
			this._fieldFeederInventoryData = new ListProxy<FeederInventoryData>(SessionInstance, this, AssociationId.FeederInventory_m_spFeederInventoryData, false, false);
					this._fieldFeederInventoryData.ListAdding   += this.OnFeederInventoryDataAdding;
					this._fieldFeederInventoryData.ListRemoving += this.OnFeederInventoryDataRemoving;
					this._fieldFeederInventoryData.ListClearing += this.OnFeederInventoryDataClearing;
					this._fieldFeederInventoryData.ListSwapping += this.OnFeederInventoryDataSwapping;
					this._fieldFeederInventoryData.ListMoving   += this.OnFeederInventoryDataMoving;
			
			// The object counts as loaded even though no server data was read.
			this.IsLoaded = true;
		
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// This constructor is used when constructing an object from collection but notification comes before data was loaded
		/// </summary>
		internal FeederInventory(IObject parent, AssociationId aid, Proxy.Architecture.Objects.Session session)
        : base(session)
		{
			this.SetParent(parent, false, true);
			this.UpdateObjectType(ObjectType.FeederInventory);
		
			this._fieldFeederInventoryData = new ListProxy<FeederInventoryData>(SessionInstance, this, AssociationId.FeederInventory_m_spFeederInventoryData, false, false);
					this._fieldFeederInventoryData.ListAdding   += this.OnFeederInventoryDataAdding;
					this._fieldFeederInventoryData.ListRemoving += this.OnFeederInventoryDataRemoving;
					this._fieldFeederInventoryData.ListClearing += this.OnFeederInventoryDataClearing;
					this._fieldFeederInventoryData.ListSwapping += this.OnFeederInventoryDataSwapping;
					this._fieldFeederInventoryData.ListMoving   += this.OnFeederInventoryDataMoving;
			this._aid = aid;

			// The object is marked loaded with an empty list, which lets the notification that
			// arrived early be applied to it.
			this.IsLoaded = true;
		
			this.AddToServerObjectSubObjectCache(parent);
		}
		#endregion Constructors and Destructors

		#region Internal

		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other type is ignored and produces no error.
			var derived = data as Contracts.Data.Business.Objects.FeederInventory;
			if (derived != null)
			{
				this.LoadData(derived);
			}
		}

		internal void LoadData(Contracts.Data.Business.Objects.FeederInventory data)
		{
			lock (LockObject)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading FeederInventory with OID: {0}", data.OID_Long);
		
					// A resource object that has already loaded ignores later loads, so a resource
					// inventory is filled only once. This early return leaves IsLoaded true.
					if (this.IsLoaded && this.IsResourceObject)
					{
						return;
					}

					// IsLoaded stays false for the whole load and is set back to true only on the
					// last line. If any step below throws, the object is left marked as not
					// loaded.
					this.IsLoaded = false;
		
				// A negative OID that the session already has in MapOids is swapped for the mapped
				// value before SetOid. For example, if MapOids maps -5 to 1200, this object takes
				// OID 1200 and the incoming data object is changed to match. A negative OID with
				// no entry in the map is kept as it is.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				this.SetOid(data.OID_Long);

				base.LoadData(data);
			
				
				// Need to add the server side created object to the transient list since the OID
				// will change once it's serialized from the server.
				this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
		
				// Only the first load builds the list proxy. Later loads merge into the same
				// proxy, so callers holding a reference to FeederInventoryData keep a valid
				// collection after a reload.
				if (this._fieldFeederInventoryData == null)
				{
					if (this.IsResourceObject)
					{
						// A resource inventory gets a list with no association id and no change
						// handlers, so edits to it never reach the server.
						this._fieldFeederInventoryData = new ListProxy<FeederInventoryData>(SessionInstance, this, false, false); 
					}
					else
					{
						// A non-resource list gets the association id and all five handlers. Each
						// Add, Remove, Clear, Swap or Move on it is then forwarded to the server.
						this._fieldFeederInventoryData = new ListProxy<FeederInventoryData>(SessionInstance, this, AssociationId.FeederInventory_m_spFeederInventoryData, false, false);
								this._fieldFeederInventoryData.ListAdding   += this.OnFeederInventoryDataAdding;
								this._fieldFeederInventoryData.ListRemoving += this.OnFeederInventoryDataRemoving;
								this._fieldFeederInventoryData.ListClearing += this.OnFeederInventoryDataClearing;
								this._fieldFeederInventoryData.ListSwapping += this.OnFeederInventoryDataSwapping;
								this._fieldFeederInventoryData.ListMoving   += this.OnFeederInventoryDataMoving;
					}
					// If the first load has no child data, the list stays empty rather than null.
					if (data.FeederInventoryData != null)
					{
						foreach (Contracts.Data.Business.Objects.FeederInventoryData childData in data.FeederInventoryData)
						{
							IObject existingObject = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.FeederInventoryData, FeederInventoryData>(SessionInstance, childData, this._fieldFeederInventoryData, AssociationId.FeederInventory_m_spFeederInventoryData, false);
							// AddInternal is used instead of the public Add, so building from
							// server data raises no ListAdding event and makes no server call. An
							// index of -1 is passed for every child.
							this._fieldFeederInventoryData.AddInternal((FeederInventoryData) existingObject, -1);
						}
					}
				}
				else
				{
					// On a reload, null child data clears the list (the else branch below). An
					// empty collection goes through the sync path with no items instead.
					if (data.FeederInventoryData != null)
					{
						// We can have a mix of references and children in the collection. Here we take all the children
						// out of the collection, and sync up what is left which is just a list of reference OIDs
						Dictionary<long, FeederInventoryData> dictIndexAndObject = CollectionHelper.GetNewIndexesAndObjects<Contracts.Data.Business.Objects.FeederInventoryData, FeederInventoryData>(this._fieldFeederInventoryData, data.FeederInventoryData);
		
						List<FeederInventoryData> feederInventoryDatas = new List<FeederInventoryData>(data.FeederInventoryData.Count);

						// This represents the current index (of the collection passed in) we are iterating on. 
						// This is needed because if we have a combination of full objects and oids in the same 
						// collection, then a straight "current index" counter won't work.
						int currentInternalIndex = 0; 
						
						foreach (Contracts.Data.Business.Objects.FeederInventoryData child in data.FeederInventoryData)
						{
							FeederInventoryData existing = null;
						
							// Check to see if we have an object that needs to be updated. If not then we need to try and
							// find it otherwise create it if we can't.
							//
							// REMARKS: The check to see if the dictionary is null is done for when sharing a Session instance
							//			across multiple "top" level object. The when one "top" level object sends data, some of the
							//			child objects will be in the dictionary, whereas while the other optest before the dictionary gets
							//			reset the dictionary will be null, but for several of those cases the CollectionHelper will
							//			fail trying to find the object. So we explicitly check it here.
							if (dictIndexAndObject.ContainsKey(currentInternalIndex))
							{
								// An entry matched by its position in the incoming data is reused
								// and refreshed in place rather than replaced. This keeps object
								// identity across reloads.
								existing = dictIndexAndObject[currentInternalIndex];
								existing.LoadData(child);
							}
							else
							{
								// Looks for the existing object in the cache, if not found creates a new one and caches it.
								existing = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.FeederInventoryData, FeederInventoryData>(SessionInstance, child, this._fieldFeederInventoryData, AssociationId.FeederInventory_m_spFeederInventoryData, false);
							}

							// Add object to list of folders. We don't call the user visible Add() method here because this part of 
							// the object state where we build it from data coming down from the server
							feederInventoryDatas.Add(existing);
							// The index advances for every incoming child, whether it was matched
							// or newly created, so the positions line up with the dictionary keys.
							currentInternalIndex++;
						}
						
						// Sync up the collection
						this._fieldFeederInventoryData.SyncInternal(feederInventoryDatas);
					}
					else
					{
						this._fieldFeederInventoryData.ClearInternal();
					}
				}
		
				
				// A resource object is also registered in the session's static cache under its
				// final OID. The OID remapping above therefore has to happen before this step.
				if (this.IsResourceObject)
				{
					this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
				}
				this.UpdateObjectType(ObjectType.FeederInventory);
			
		
				// OnLoadDataComplete runs after the list has been built or synced, so it sees the
				// loaded children.
				this.OnLoadDataComplete(data);
			
				
				this.IsLoaded = true;
			}
		}

		#endregion Internal
		
		#region Public 

		
		#region Load/Reload
		/// <summary>
		/// Forces the object to again query the database and load the data into the object.
		/// Only works on objects that have been loaded.
		/// </summary>
		public override void Reload()
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			 {
			  	Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederInventory.Reload()");
			 }

			int nAttempt = 0;
			lock (LockObject)
			{
				while (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Check to see if connectivity has been lost to the server or if we are still
						// initializing. If either of the two are the case and we have not exceeded the
						// number of retry attempts, force a check to see if the server is still alive.
						// This method will throw an exception if the retry count is exceeded.
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
							continue;
						}

						Contracts.Data.Business.Objects.FeederInventory data = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);

						this.LoadData(data);
			
						this.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nAttempt, communicationException, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketException, this.SessionInstance);
					}
					catch (Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		
		}
		#endregion Load/Reload
		#region Notifications

		#region OnUpdate

		private long OnFeederInventoryDataAdding(object sender, ListChangeArgs args)
		{
		    // Each handler returns -1 as its update notification id.
		    const long updateNotificationId = -1;
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				// Session validation runs inside the transaction scope but before the lock and the
				// server call. If it fails, the scope is not committed.
				this.ValidateObjectSessionInstances(args.Item);
		        
				lock (LockObject)
				{
					// Only the child's OID is sent. The server adds the existing entry and does
					// not create a new one.
					this.GetChannel().FeederInventoryDataAdd_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, ((FeederInventoryData) args.Item).OID_Long);
				}
				scope.Commit();
			}

			return updateNotificationId;
		}
		private long OnFeederInventoryDataRemoving(object sender, ListChangeArgs args)
		{
		    const long updateNotificationId = -1;
			using(TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				lock (LockObject)
				{
					// Removal is sent to the server by position, not by OID. The index is read
					// from the current list while the item is still in it.
					this.GetChannel().FeederInventoryDataRemove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, this.FeederInventoryData.IndexOf((FeederInventoryData)args.Item));
				}
				scope.Commit();
			}

			return updateNotificationId;
		}

		private long OnFeederInventoryDataClearing(object sender, ListChangeArgs args)
		{
		    const long updateNotificationId = -1;
			using(TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				lock (LockObject)
				{
					this.GetChannel().FeederInventoryDataClear_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
				}
				scope.Commit();
			}

			return updateNotificationId;
		}

		private long OnFeederInventoryDataSwapping(object sender, ListChangeArgs args)
		{
		    const long updateNotificationId = -1;
			using(TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				lock (LockObject)
				{
					// Value1 and Value2 are passed to the server as they stand, as the two
					// positions to swap.
					this.GetChannel().FeederInventoryDataSwap_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, args.Value1, args.Value2);
				}
				scope.Commit();
			}

			return updateNotificationId;
		}

		private long OnFeederInventoryDataMoving(object sender, ListChangeArgs args)
		{
		    const long updateNotificationId = -1;
			using(TransactionScope scope = new TransactionScope(this.SessionInstance))
			{
				lock (LockObject)
				{
					// Value1 and Value2 are passed as they stand, as the positions for the move.
					this.GetChannel().FeederInventoryDataMove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, args.Value1, args.Value2);
				}
				scope.Commit();
			}

			return updateNotificationId;
		}
		#endregion OnUpdate 

		#endregion Notifications
		#region Collection Properties

		#region FeederInventoryData
		/// <summary>
		/// Documentation: IFeederInventoryDataCollection
		/// Exposure:
		///			AID: 85
		///			Token1: FeederInventoryData
		///			Type: ListPart
		///			MultiValuePartId: Key
		///			AE: server
		///			Essential: False
		/// </summary>
		[Documentation(@"IFeederInventoryDataCollection")]
  		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("FeederInventoryData", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.FeederInventoryDataCollection_Token1)]
		public ListProxy<FeederInventoryData> FeederInventoryData
		{
			get
			{
				// This can be null if the object was built without any path that creates the list.
				return this._fieldFeederInventoryData;
			}
		}
		#endregion FeederInventoryData
		#endregion Collection Properties
		#region Other Methods

		public bool IsFeederTypeInInventory(IFeederType ifeederType)
		{
			try
			{
				// An argument that is not an ObjectBase throws InvalidCastException here. The
				// outer catch logs it and rethrows it.
				var nOID_Long = ((ObjectBase)ifeederType).OID_Long;

				// The result starts as false and changes only when a server call succeeds.
				bool bvalRet = default(bool);
				int nAttempt = 0;
				lock (LockObject)
				{
					// The inner loop catches only communication and socket errors. Any other
					// exception goes to the outer catch, which logs it and rethrows it.
					while (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Check to see if connectivity has been lost to the server or if we are still
							// initializing. If either of the two are the case and we have not exceeded the
							// number of retry attempts, force a check to see if the server is still alive.
							// This method will throw an exception if the retry count is exceeded.
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
								continue;
							}

							bvalRet = this.GetChannel().IsFeederTypeInInventory_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, nOID_Long);
			
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException communicationException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempt, communicationException, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketException, this.SessionInstance);
						}
					}
				}
		
				return bvalRet;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory.IsFeederTypeInInventory(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion Other Methods
		#region NonServerObjectBase Members
		/// <summary>
		/// Called when fieldAE is AE_Server
		/// Member of NonServerObjectBase.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			 {
			  	Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederInventory.OnUpdatedAssociation()");
			 }

			int nAttempt = 0;
			lock (LockObject)
			{
				while (nAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// Check to see if connectivity has been lost to the server or if we are still
						// initializing. If either of the two are the case and we have not exceeded the
						// number of retry attempts, force a check to see if the server is still alive.
						// This method will throw an exception if the retry count is exceeded.
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nAttempt);
							continue;
						}

						// The association id stored at construction is sent as an int, together
						// with this object's ids.
						this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int) this._aid); 
			
						this.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException communicationException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nAttempt, communicationException, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nAttempt, socketException, this.SessionInstance);
					}
					catch (Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		
        #endregion NonServerObjectBase Members

        #region Class data

		// Proxies
		private ListProxy<FeederInventoryData> _fieldFeederInventoryData = null;

        #endregion Class data

        #region Non-exposed service calls

        // On non-exposed methods, only the channel used from SessionInstance is passed,
		// not the OID, ParentId, nor the ServerObjectId.
		private Contracts.Service.Business.Objects.IFeederInventory GetChannel()
        {
			// The channel is fetched from the session on every call, so it always follows the
			// session's current connection.
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.IFeederInventory>("IFeederInventory", this.SessionInstance);
        }

        #endregion Non-exposed service calls
		#region IProxy

        object IProxy.GetProxy()
        {
            // IProxy hands out the raw service channel, not this object.
            return this.GetChannel();
        }
		
        #endregion IProxy

        #region ProxyBase

        #region Notification Polling

		internal override void ProcessCreateNotification( NotificationCreateSubObject notificationCreate )
		{
			// The int from the notification is cast straight to AssociationId. Any value other
			// than the list's association goes to the custom hook.
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;

			switch( aid )
			{
				case AssociationId.FeederInventory_m_spFeederInventoryData:
					this._fieldFeederInventoryData.ProcessCreateNotification(notificationCreate);
					break;
				default:
					this.OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// The list is asked first. The custom hook runs only if the list did not handle the
			// delete.
			if(this._fieldFeederInventoryData.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}

            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (var packet in notificationUpdate.Packets)
			{
				var version = packet.Version;
				var propertyId = packet.PropertyId_Int;
		
				// Every packet goes to the custom hook. No property is updated directly in this
				// class.
				this.OnCustomProcessUpdateNotification(packet);
			}
		}
		#endregion Notification Polling

        #region Find Method(s)

		/// <summary>
		/// Finds an object by OID.
		/// </summary>
		/// <param name="nOid">OID to find</param>
		/// <returns>IObject</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// Widening int to long loses nothing, so the old overload gives the same result as the
			// long one.
			return FindObject((long)nOid);
		}
		public override IObject FindObject(long nOid)
		{
			IObject valRet = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederInventory[{1}]:FindObject({0})", nOid, this.OID_Long);
			}

			try
			{
				valRet = this.InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
			    // Kept in finally block incase we exit the method in multiple return places
				if (valRet != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory[{2}].FindObject({0}) found object type: {1}", nOid, valRet.GetType().Name, this.OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
				}
			}

			return valRet;
        }

		/// <summary>
		/// Finds the object with deep search.
		/// </summary>
		/// <param name="nOid">OID to find</param>
		/// <returns>IObject</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		public override IObject FindObjectDeep(long nOid)
		{
			IObject valRet = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederInventory[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
			}

			try
			{
				valRet = this.InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
			    // Kept in finally block incase we exit the method in multiple return places
				if (valRet != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory[{2}].FindObjectDeep({0}) found object type: {1}", nOid, valRet.GetType().Name, this.OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
				}
			}

			return valRet;
        }
		#endregion Find Method(s)
		
        #region GetChildServerObjects()

		/// <summary>
		/// Wrapper around *InternalGetChildServerObjects()*
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The null check has to come before the try block, because the finally block reads
			// dictServerObjects.Count.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederInventory[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
			}
				
			try
			{
				this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
			    // Kept in finally block incase we exit the method in multiple return places
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
			}
			
		}
		#endregion GetChildServerObjects()

		#region GetChildSubObjects()
		/// <summary>
		/// Wrapper around InternalGetChildSubObjects()
		/// </summary>
		/// <param name="childObjects">Problably an empty list, its completed by this method.</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// A null list is rejected before the search starts.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				this.InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion GetChildSubObjects()
        
		#region FindServerObject()

		/// <summary>
		/// Wrapper around InternalFindServerObject()
		/// </summary>
		/// <param name="nServerObjectId">OID to find</param>
		/// <returns>IObject</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject valRet = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederInventory[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			}

			try
			{
				valRet = this.InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
			    // Kept in finally block incase we exit the method in multiple return places
				if (valRet != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, valRet.GetType().Name, this.OID_Long);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
				}
			}

			return valRet;
		}
        #endregion FindServerObject()

		#region IsReferencedInHierarchy()

		/// <summary>
		/// Wrapper around InternalIsReferencedInHierarchy()
		/// </summary>
		/// <param name="nOid">OID to locate</param>
		/// <returns>True of False</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool valRet = false;
			
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederInventory[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
			}

			try
			{
				valRet = this.InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
			    // Kept in finally block incase we exit the method in multiple return places
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, valRet, this.OID_Long);
			}
			
			return valRet;
		}
		#endregion IsReferencedInHierarchy()
        #endregion ProxyBase
		#region IUndo

		void IUndo.Undo(UndoOperation operation)
		{
            // Only the first entry of the operation is read. Its value is replaced by whatever the
            // custom undo hook returns.
            var up = operation[0];

			var propId = up.Id;
            var value = up.Value;

            value = this.OnCustomUndo(propId, value);

            up.Value = value;
		}
		#endregion IUndo
		#region InternalFindObject

		/// <summary>
		/// This method will attempt to locate an object in the current hierarchy with a given OID. This is
		/// needed to locate objects that are going to be managed by ProxyHelper, since it can locate objects
		/// anywhere in the object hierarchy.
		/// </summary>
		/// <param name="nOid">OID to locate.</param>
		/// <returns>IObject</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return this.InternalFindObject((long)nOid);
		}
		/// <summary>
		/// This method will attempt to locate an object in the current hierarchy with a given OID. This is
		/// needed to locate objects that are going to be managed by ProxyHelper, since it can locate objects
		/// anywhere in the object hierarchy.
		/// </summary>
		/// <param name="nOid">OID to locate.</param>
		/// <returns>IObject</returns>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// The order of checks is this object, then the list proxy itself, then the list's
				// contents, then the custom hook. The first match wins.
				if (this.OID_Long == nOid)
			    {
			        return this;
			    }
				
				IObject found = null;

				if( this._fieldFeederInventoryData != null)
				{
					if (this._fieldFeederInventoryData.OID_Long == nOid)
					{
						return this._fieldFeederInventoryData;
					}
					found = ((InternalIObject) this._fieldFeederInventoryData).InternalFindObject(nOid);
					if (found != null)
					{
						return found;
					}
				}

				found = OnInternalFindObject( nOid );
				return found;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion InternalFindObject

		#region InternalFindObjectDeep

		/// <summary>
		/// This method will attempt to locate an object in the current hierarchy with a given OID. This is
		/// needed to locate objects that are going to be managed by ProxyHelper, since it can locate objects
		/// anywhere in the object hierarchy.
		/// </summary>
		/// <param name="nOid">OID to locate.</param>
		/// <returns>IObject</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return this.InternalFindObjectDeep((long)nOid);
		}
		/// <summary>
		/// This method will attempt to locate an object in the current hierarchy with a given OID. This is
		/// needed to locate objects that are going to be managed by ProxyHelper, since it can locate objects
		/// anywhere in the object hierarchy.
		/// </summary>
		/// <param name="nOid">OID to locate.</param>
		/// <returns>IObject</returns>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
			    IObject found = null;

				// Same order as InternalFindObject. The deep search is delegated to the list.
				if( this.OID_Long == nOid)
				{
					return this;
				}
				
				if( this._fieldFeederInventoryData != null)
				{
					if (this._fieldFeederInventoryData.OID_Long == nOid)
					{
						return this._fieldFeederInventoryData;
					}
					found = ((InternalIObject) this._fieldFeederInventoryData).InternalFindObjectDeep(nOid);
					if (found != null)
					{
						return found;
					}
				}

				found = OnInternalFindObjectDeep( nOid );
				return found;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion InternalFindObjectDeep

		#region InternalFindServerObject

		/// <summary>
		/// This method will attempt to locate a server object in the current hierarchy with a given OID. This is
		/// needed to locate server objects that are going to be managed by ProxyHelper, since it can locate them
		/// anywhere in the object hierarchy.
		/// </summary>
		/// <param name="nServerObjectId">OID of the server object to locate.</param>
		/// <returns>IObject</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return this.InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// This method will attempt to locate a server object in the current hierarchy with a given OID. This is
		/// needed to locate server objects that are going to be managed by ProxyHelper, since it can locate them
		/// anywhere in the object hierarchy.
		/// </summary>
		/// <param name="nServerObjectId">OID of the server object to locate.</param>
		/// <returns>IObject</returns>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
			    // Unlike the other searches, this object's own OID is not compared. Only the list
			    // and the custom hook are searched.
			    IObject found = null;
			
			
				if( this._fieldFeederInventoryData != null)
				{
					found = ((InternalIObject) this._fieldFeederInventoryData).InternalFindServerObject(nServerObjectId);
					if (found != null)
					{
						return found;
					}
				}
				found = OnInternalFindServerObject( nServerObjectId );
				return found;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion InternalFindServerObject

		#region InternalGetChildServerObjects

		/// <summary>
		/// Method not part of the interface, so 'public override' changed
		/// Implements InternalIObject::InternalGetChildServerObjects()
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
			    // The level is raised before it is passed on, so the children see the parent's
			    // level plus one. For example, a call with 0 passes 1 to the list.
			    nHierarchyLevel++;
				// A resource list is skipped, so its entries never appear in the server object
				// dictionary.
				if (this._fieldFeederInventoryData != null && !this._fieldFeederInventoryData.IsResourceObject)
				{
					((InternalIObject) this._fieldFeederInventoryData).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);	
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion InternalGetChildServerObjects

		#region InternalGetChildSubObjects
		/// <summary>
		/// Method not part of the interface, so 'public override' changed
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so the parent comes first in
				// childObjects.
				childObjects.Add( this );
				// Resource lists and named lists are not walked.
				if (this._fieldFeederInventoryData != null && !this._fieldFeederInventoryData.IsResourceObject && !this._fieldFeederInventoryData.IsNamedObject)
				{
					((InternalIObject) this._fieldFeederInventoryData).InternalGetChildSubObjects(childObjects);	
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion InternalGetChildSubObjects

		#region InternalIsReferencedInHierarchy

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return this.InternalIsReferencedInHierarchy((long)nOid);
		}
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Same order as InternalFindObject, but the result is a yes/no answer instead of
				// the object.
				if (this.OID_Long == nOid)
				{
					return true;
				}
				
				if( this._fieldFeederInventoryData != null)
				{
					if (this._fieldFeederInventoryData.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject) this._fieldFeederInventoryData).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if( OnInternalIsReferencedInHierarchy(nOid) )
				{
					return true;
				}

				return false;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederInventory.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion InternalIsReferencedInHierarchy

		#endregion  Internal
	}
}

/*
 * Client-side proxy for a stop-edge object that lives on a remote service. It keeps a local copy
 * of SubID and a list of StopperInfo items, and sends changes to the service over an IStopEdge
 * channel obtained from SessionManager. Instances are made either by asking the service to create
 * one (the public constructors) or from server data and notifications (the internal constructors).
 * In both cases LoadData or the notification path fills the fields and registers the instance in
 * the session's object cache. Most remote calls share one retry loop bounded by the session's
 * MaxNumberOfRetryAttempts. List edits reach the service through the list-change handlers, and
 * server-side changes come back through the Process*Notification methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Net.Sockets;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.ObjectModelData;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Validation;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Context;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// The class is serializable, and IDeserializationCallback restores session, cache and parent
	/// links that are not rebuilt by deserialization itself. IUndo lets the rollback machinery
	/// restore SubID, and IProxy exposes the raw channel.
	/// </summary>
	[Serializable]
	public sealed class StopEdge: NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{

		#region "CTors"

		/// <summary>
		/// Asks the service to create a new stop edge, presetting SubID only when nSubID has a
		/// value, and loads the returned data into this proxy. It relies on the session the base
		/// class picks without an explicit session argument.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use StopEdge(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public StopEdge(int? nSubID)
		{

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StopEdge(nSubID)");
			}

			// The whole create-and-load attempt runs inside one session transaction, which is
			// committed once the retry loop has ended.
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				// Retry loop shared by the remote calls in this class: the counter is passed by
				// reference to the helper methods, so they can change how many attempts remain.
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						// While the session is flagged as not alive and not initializing, this
						// iteration only runs a liveness check and skips the remote call.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						}
						else
						{
							// The contract object is the data sent to the service; when nSubID is
							// null, SubID keeps whatever default the contract type has.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge contractStopEdge = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge();
							if (nSubID != null)
							{
								contractStopEdge.SubID = (int)nSubID;
							}
							// The server's reply, not the locally built contract object, becomes
							// this proxy's state, so OID and the StopperInfos list come from the
							// service.
							LoadData(GetChannel().CreateWithInitialData(contractStopEdge));
							// A successful call marks the service alive again and leaves the loop,
							// so no further attempts are made.
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ceException)
					{
						// Communication and socket failures are handed to the helper together with
						// the loop counter; any other exception is logged and rethrown at once,
						// with no retry.
						ReliableChannelHelper.HandleCommunicationError(ref i, ceException, SessionInstance);
					}
					catch (SocketException soException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, soException, SessionInstance);
					}
					catch(Exception exception)
					{
						Logger.DoLog("StopEdge(int? nSubID): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				// Reached both after a successful load and after the loop runs out of attempts.
				transaction.Commit();
			}
		}

		/// <summary>
		/// Same create-with-SubID flow as the obsolete constructor, but bound to the session passed
		/// in, which the base constructor receives.
		/// </summary>
		public StopEdge(int? nSubID, Session session): base(session)
		{

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StopEdge(nSubID)");
			}

			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						}
						else
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge contractStopEdge = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge();
							if (nSubID != null)
							{
								contractStopEdge.SubID = (int)nSubID;
							}
							LoadData(GetChannel().CreateWithInitialData(contractStopEdge));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ceException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ceException, SessionInstance);
					}
					catch (SocketException soException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, soException, SessionInstance);
					}
					catch(Exception exception)
					{
						Logger.DoLog("StopEdge(int? nSubID, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				transaction.Commit();
			}
		}
		/// <summary>
		/// After deserialization the object is attached to InitializingSessionForDeserialization
		/// before anything else, because the cache registration and parent fix-up below both go
		/// through that session.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			// for some reason the session context is not stored with serialization, so we set it here to the initializing session
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Only resource objects are registered in the static non-server cache here, mirroring
			// what LoadData does for them.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}

			// Parent links are restored last, once the session is set.
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Creates an empty stop edge on the service and loads the reply; unlike the SubID
		/// constructors, this path runs without a TransactionScope.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use StopEdge(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public StopEdge()
		{

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StopEdge()");
			}

			// Same retry pattern as above: a non-communication exception ends construction by
			// propagating to the caller.
			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
					}
					else
					{
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ceException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ceException, SessionInstance);
				}
				catch (SocketException soException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, soException, SessionInstance);
				}
				catch(Exception exception)
				{
					Logger.DoLog("StopEdge(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
			}
		}

		/// <summary>
		/// Creates an empty stop edge through the given session, with no transaction scope, and
		/// loads the returned data.
		/// </summary>
		public StopEdge(Session session): base(session)
		{

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StopEdge()");
			}

			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
					}
					else
					{
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ceException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ceException, SessionInstance);
				}
				catch (SocketException soException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, soException, SessionInstance);
				}
				catch(Exception exception)
				{
					Logger.DoLog("StopEdge(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
			}
		}

		#endregion

		#region "Called from Server"

		#region "Data Load and Save Methods"

		/// <summary>
		/// Builds a proxy from data the server already sent for a child of parent; the parent is
		/// set before LoadData so the load runs with the parent link in place, and the instance is
		/// then added to the parent's sub-object cache.
		/// </summary>
		internal StopEdge(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge data, IObject parent, Session session): base(session)
		{
			
			SetParent(parent, true);
			LoadData(data);

			// Add to server object cache
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Variant for an object reached through an association: the association id is stored after
		/// loading, and OnUpdatedAssociation later sends it to the service.
		/// </summary>
		internal StopEdge(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge data, IObject parent, AssociationId aid, Session session): base(session)
		{
			
			SetParent(parent, false);
			LoadData(data);
			_aid = aid;
		
			// Add to server object cache
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion


		/// <summary>
		/// Builds a proxy from a create notification; if the notification carries an update, it is
		/// applied at once, which sets SubID or goes to the custom update hook.
		/// </summary>
		internal StopEdge(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session): base(session, notificationCreate)
		{
			SetParent(parent, false);
			UpdateObjectType(ObjectType.StopEdge);
			if(notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// The list is created here because LoadData does not run on this path; its change
			// events are wired so later local edits are sent to the service.
			_fieldStopperInfos = new ListProxy<StopperInfo>(SessionInstance, this, AssociationId.StopEdge_m_spStopperInfos, false);
			_fieldStopperInfos.ListAdding += OnStopperInfosAdding;
			_fieldStopperInfos.ListRemoving += OnStopperInfosRemoving;
			_fieldStopperInfos.ListClearing += OnStopperInfosClearing;
			_fieldStopperInfos.ListSwapping += OnStopperInfosSwapping;
			_fieldStopperInfos.ListMoving += OnStopperInfosMoving;
				
			IsLoaded = true;
			// Add to server object cache
			AddToServerObjectSubObjectCache(parent);
		}


		/// <summary>
		/// Creates an unloaded-data proxy for an association, with an empty list wired to the
		/// service, and marks it loaded without any server call.
		/// </summary>
		internal StopEdge(IObject parent, AssociationId aid, Session session): base(session)
		{
			
			SetParent(parent, false);
			UpdateObjectType(ObjectType.StopEdge);

			_fieldStopperInfos = new ListProxy<StopperInfo>(SessionInstance, this, AssociationId.StopEdge_m_spStopperInfos, false);
			_fieldStopperInfos.ListAdding += OnStopperInfosAdding;
			_fieldStopperInfos.ListRemoving += OnStopperInfosRemoving;
			_fieldStopperInfos.ListClearing += OnStopperInfosClearing;
			_fieldStopperInfos.ListSwapping += OnStopperInfosSwapping;
			_fieldStopperInfos.ListMoving += OnStopperInfosMoving;

			_aid = aid;
			IsLoaded = true;
			// Add to server object cache
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Accepts any base data object and loads it only if it is a StopEdge contract; any other
		/// type is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge derivedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge;
			if (derivedData != null)
			{
				LoadData(derivedData);
			}
		}

		/// <summary>
		/// Copies server data into this proxy under LockObject. IsLoaded is false while loading and
		/// set to true only at the very end, so an exception partway through leaves it false.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge data)
		{
			lock(LockObject)
			{
				// If we have already been loaded and we are resource do nothing
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				Logger.DoLog("Loading StopEdge with OID: {0}", data.OID); 

				// Note: We're filling in collections and references. We're not building here, yet, that gets done 
				// on demand of the clients.

				// Mark us as not loaded yet
				IsLoaded = false;

				// for client objects there exists a map with the negativ oids as keys and real ones as values.
				if (data.OID < 0)
				{
					// Negative OIDs belong to client-created objects; if the session already maps
					// one to a real OID (for example -5 mapped to 1234), the data is rewritten to
					// 1234 before use. An unmapped negative OID is kept as it is.
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				// The OID must be set before base.LoadData and the cache calls below, which key on
				// it.
				SetOid(data.OID);
				
				base.LoadData(data);

				// we need to save a reference of newly created objects that are not resource to allow reload of unset child relations (e.g. m_ptStart)
				// we don't use oid of the object because once child relation is set and reloaded, the same object will be loaded into a different instance.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);	
 				// SubID is copied straight from the data, with no rollback record and no server
 				// call.
 				_fieldSubID = data.SubID;

				// A null list means this is the first load for this instance, so the list is built
				// from scratch; otherwise the existing list is reconciled with the new data.
				if(_fieldStopperInfos == null)
				{

					// Do initialization for none resource objects
					if(IsResourceObject)
					{
						// Resource objects get a list with no association id and no change
						// handlers, so edits to it are not sent to the service.
						_fieldStopperInfos = new ListProxy<StopperInfo>(SessionInstance, this, false);
					}
					else
					{
						// Setup properties and associate them to this object
						_fieldStopperInfos = new ListProxy<StopperInfo>(SessionInstance, this, AssociationId.StopEdge_m_spStopperInfos, false);
						_fieldStopperInfos.ListAdding += OnStopperInfosAdding;
						_fieldStopperInfos.ListRemoving += OnStopperInfosRemoving;
						_fieldStopperInfos.ListClearing += OnStopperInfosClearing;
						_fieldStopperInfos.ListSwapping += OnStopperInfosSwapping;
						_fieldStopperInfos.ListMoving += OnStopperInfosMoving;
					}

					// Load data for existing list
					if(data.StopperInfos != null)
					{
						foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo objStopperInfo in data.StopperInfos)
						{
							// Each incoming item is resolved through the session's instance
							// helper, which may return an existing proxy, and is then appended in
							// server order.
							StopperInfo objNewlyAdded = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.StopperInfo, StopperInfo>(SessionInstance, objStopperInfo, _fieldStopperInfos, AssociationId.StopEdge_m_spStopperInfos, false);
							_fieldStopperInfos.AddInternal(objNewlyAdded);
						}					
					}
				}
				else
				{
					// setup items that must be added or updated
					if(data.StopperInfos != null)
					{
						// The helper yields a map from positions in the incoming data to proxies
						// already in the list; for those positions the existing proxy is refreshed
						// in place instead of being replaced.
						Dictionary<int, StopperInfo> dictAddItemsIndexes = CollectionHelper.GetNewIndexesAndObjects(_fieldStopperInfos, data.StopperInfos);
						List<StopperInfo> addOrUpdateItems = new List<StopperInfo>(data.StopperInfos.Count);
						int i = 0;
						foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopperInfo stopperinfo in data.StopperInfos)
						{
							StopperInfo objStopperInfo = null;
							// Example: with three incoming items and a map holding positions 0 and
							// 2, items 0 and 2 reload their existing proxies, item 1 goes through
							// GetOrCreateNonserver, and all three go to the sync in incoming
							// order.
							if(dictAddItemsIndexes.ContainsKey(i))
							{
								objStopperInfo = dictAddItemsIndexes[i];
								objStopperInfo.LoadData(stopperinfo);
							}
							else
							{
								objStopperInfo = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.StopperInfo, StopperInfo>(SessionInstance, stopperinfo, _fieldStopperInfos, AssociationId.StopEdge_m_spStopperInfos, false);
							}
							addOrUpdateItems.Add(objStopperInfo);
							i++;
						}
						// The list is brought to exactly the ordered contents just built, which
						// adds, updates or drops entries as needed.
						_fieldStopperInfos.SyncInternal(addOrUpdateItems);
					}
					else					
					{
						// Missing StopperInfos data on a reload empties the local list.
						_fieldStopperInfos.ClearInternal();					
					}
				}

				if (IsResourceObject)
				{
					// Resource objects are registered in the static non-server cache on every load
					// that gets past the early return.
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);	
								
				}

				UpdateObjectType(ObjectType.StopEdge);

				// The completion hook runs before IsLoaded becomes true.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches this object's current data from the service by OID, ParentId and ServerObjectId
		/// and loads it. Because LoadData returns early for loaded resource objects, a reload
		/// leaves their local state unchanged.
		/// </summary>
		public override void Reload()
		{

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StopEdge.Reload()");
			}

			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
					}
					else
					{
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge data = GetChannel().Reload(OID, ParentId, ServerObjectId);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ceException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ceException, SessionInstance);
				}
				catch (SocketException soException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, soException, SessionInstance);
				}
				catch(Exception exception)
				{
					Logger.DoLog("StopEdge.Reload(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
			}
		}

        /// <summary>
        /// List-change handlers always return -1. Each one runs its server call in its own session
        /// transaction, and the transaction is committed only if the call returns without throwing.
        /// </summary>
        private int OnStopperInfosAdding(object sender, ListChangeArgs args)
        {
			int nResult = -1;
		
			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				// Checks the item's session against this object's session before the server is
				// told to add it by OID.
				ValidateObjectSessionInstances(args.Item);
				GetChannel().StopperInfosAdd(OID, ParentId, ServerObjectId, ((StopperInfo)args.Item).OID);

				transaction.Commit();
			}
			
			return nResult;
        }
        private int OnStopperInfosRemoving(object sender, ListChangeArgs args)
        {
            int nResult = -1;

			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				// The server is given the item's position, read from the list with IndexOf in this
				// handler.
				GetChannel().StopperInfosRemove(OID, ParentId, ServerObjectId, StopperInfos.IndexOf((StopperInfo)args.Item));
				transaction.Commit();
			}
			return nResult;
        }
        private int OnStopperInfosClearing(object sender, ListChangeArgs args)
        {
            int nResult = -1;

			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				GetChannel().StopperInfosClear(OID, ParentId, ServerObjectId);
				transaction.Commit();
			}

			return nResult;
		}
        /// <summary>
        /// Value1 and Value2 from the change arguments are passed to the service unchanged as the
        /// two swap positions; the move handler below does the same.
        /// </summary>
        private int OnStopperInfosSwapping(object sender, ListChangeArgs args)
        {
			int nResult = -1;

			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				GetChannel().StopperInfosSwap(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
				transaction.Commit();
			}
			return nResult;
		}
        private int OnStopperInfosMoving(object sender, ListChangeArgs args)
        {
			int nResult = -1;

			using (TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				GetChannel().StopperInfosMove(OID, ParentId, ServerObjectId, args.Value1, args.Value2);
				transaction.Commit();
			}
			return nResult;
		}

		#endregion

		#region "Attributes"

		#region "SubID"
		
		/// <summary>
		/// Local copy of SubID. It starts at 0 to match the DefaultValue attribute and is
		/// overwritten by LoadData, update notifications and Undo.
		/// </summary>
		private int _fieldSubID = 0;

		[DefaultValue(0)]

		[Documentation("For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]
		
		[Model]
		[PropertyStereoType(PropertyType.Primitive)]

		public int SubID
		{
			get
			{
				return _fieldSubID;
			}
			set
			{
				// Setting the current value again does nothing: no server call, no transaction and
				// no rollback record.
				if(_fieldSubID.Equals(value)) return;
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else
							{
									// The server is updated first; only if that call returns is
									// the old value recorded for rollback and the field changed.
									// Example: SubID 3 set to 7 sends 7, records 3, then stores 7,
									// while a throwing call leaves 3 untouched.
									GetChannel().set_SubID(OID, ParentId, ServerObjectId, value);
									RollbackManager.Set(_fieldSubID, PropertyId.StopEdge_SubID, this);
									_fieldSubID = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ceException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ceException, SessionInstance);
						}
						catch (SocketException soException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, soException, SessionInstance);
						}
						catch(Exception exception)
						{
							Logger.DoLog("StopEdge:int SubID: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transaction.Commit();
				}
			}
		}
		#endregion


		#region "StopperInfos"
		
        
		
		/// <summary>
		/// Null until LoadData or one of the notification/association constructors creates it; the
		/// find methods check for null before using it.
		/// </summary>
		private ListProxy<StopperInfo> _fieldStopperInfos;


		[Documentation("Contains the positions of all stop edges in the placing areaNote: At least one stopper at position 0.0 must always be in the collection.")]

		[TypeConverter(typeof(ExpandableObjectConverter))]

		[Model]

		[CollectionType("StopperInfo", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		[PropertyStereoType(PropertyType.Collection)]

		public ListProxy<StopperInfo> StopperInfos
		{
			get
			{
				return _fieldStopperInfos;
			}
			
		}
		#endregion
		
		#region "DefaultPositionX"

		/// <summary>
		/// Not part of the model and kept in no local field: every get and set is a round trip to
		/// the service.
		/// </summary>
		[Model(false)]

		public double DefaultPositionX
		{
			get
			{
				// Stays 0.0 if the loop ends without a successful call.
				double nResult = 0.0d;
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						}
						else
						{
							nResult = GetChannel().get_DefaultPositionX(this.OID, ParentId, ServerObjectId);

							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (CommunicationException ceException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ceException, SessionInstance);
					}
					catch (SocketException soException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, soException, SessionInstance);
					}
					catch(Exception exception)
					{
						Logger.DoLog("StopEdge:double DefaultPositionX: Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				return nResult;
			}
			set
			{
			
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							}
							else
							{

								// Unlike SubID, the setter does not compare values first and
								// records nothing for rollback.
								GetChannel().set_DefaultPositionX(OID, ParentId, ServerObjectId, value);

								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ceException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ceException, SessionInstance);
						}
						catch (SocketException soException)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, soException, SessionInstance);
						}
						catch(Exception exception)
						{
							Logger.DoLog("StopEdge:double DefaultPositionX: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transaction.Commit();
				}
			}
		}
		#endregion


	
		#endregion

		#region "Events"

		#endregion

		#region "Methods"

		/// <summary>
		/// Tells the service that this object's association changed, sending the stored association
		/// id as an int. ServerObjectId is passed in the first argument position, where most other
		/// calls pass OID.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StopEdge.OnUpdatedAssociation()");
			}

			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
					}
					else
					{
						GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);

						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ceException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ceException, SessionInstance);
				}
				catch (SocketException soException)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, soException, SessionInstance);
				}
				catch(Exception exception)
				{
					Logger.DoLog("StopEdge.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
			}
		}
		#endregion

		#region "Proxy Handling"

		/// <summary>
		/// The channel is fetched from SessionManager on each call, keyed by the interface name and
		/// this object's session.
		/// </summary>
		private IStopEdge GetChannel()
		{
			return (IStopEdge)SessionManager.GetChannel<IStopEdge>("IStopEdge", SessionInstance);
		}

		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion

		#region "After Sync Methods"
		
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Create notifications for the StopperInfos association are handled by the list; any
			// other association id goes to the custom hook.
			AssociationId associationId = (AssociationId)notificationCreate.AID_Int;
			switch(associationId)
			{
				case AssociationId.StopEdge_m_spStopperInfos:
					_fieldStopperInfos.ProcessCreateNotification(notificationCreate);
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
		/// The list gets the first chance to handle the delete; only if it reports false is the
		/// custom hook asked.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// Delete for associations that are optional will always be true
			if(_fieldStopperInfos.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}								
			
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Applies each packet in order; SubID updates carry a version that SetVersionAndUpdate
		/// receives along with the new value.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{
				int nVersion = updatePacket.Version;

				PropertyId propertyId = (PropertyId)updatePacket.PropertyId_Int;

				switch(propertyId)
				{
					case PropertyId.StopEdge_SubID:
						// The cast unboxes NewValue and throws InvalidCastException unless it
						// holds a boxed int.
						SetVersionAndUpdate<int>(PropertyId.StopEdge_SubID,nVersion, ref _fieldSubID, (int)updatePacket.NewValue);
						break;
					default:
						OnCustomProcessUpdateNotification(updatePacket);
						break;
				}
			}
		}

		#endregion







        #region "Find"

        /// <summary>
        /// Wraps InternalFindObject with logging: the start message depends on debug level, but the
        /// finally block logs the outcome on every call, including when an exception is rethrown.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
			IObject objFind = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StopEdge[{1}]:FindObject({0})", nOid, this.OID);
			}

			try
			{
				objFind = InternalFindObject(nOid);
			}
			catch(Exception exception)
			{
				Logger.DoLog("StopEdge.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (objFind != null)
				{
					Logger.DoLog("StopEdge[{2}].FindObject({0}) found object type: {1}", nOid, objFind.GetType().Name, this.OID);
				}
				else
				{
					Logger.DoLog("StopEdge[{1}].FindObject({0}) did not find Object", nOid, this.OID);
				}
			}
			return objFind;
        }

		public override IObject FindObjectDeep(int nOid)
		{
			IObject objFind = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StopEdge[{1}]:FindObjectDeep({0})", nOid, this.OID);
			}

			try
			{
				objFind = InternalFindObjectDeep(nOid);
			}
			catch(Exception exception)
			{
				Logger.DoLog("StopEdge.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (objFind != null)
				{
					Logger.DoLog("StopEdge[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFind.GetType().Name, this.OID);
				}
				else
				{
					Logger.DoLog("StopEdge[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
				}
			}
			return objFind;
        }

        /// <summary>
        /// The null check runs before any logging or traversal, so a null dictionary fails without
        /// touching the hierarchy.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StopEdge[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
			}

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception exception)
			{
				Logger.DoLog("StopEdge.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// Logs the dictionary's total count, which includes entries the caller put there
				// before this call.
				Logger.DoLog("StopEdge[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
			}
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
			if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch(Exception exception)
            {
                Logger.DoLog("StopEdge.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        public override IObject FindServerObject(int nServerObjectId)
        {
			IObject objFind = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StopEdge[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
			}

			try
			{
				objFind = InternalFindServerObject(nServerObjectId);
			}
			catch(Exception exception)
			{
				Logger.DoLog("StopEdge.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (objFind != null)
				{
					Logger.DoLog("StopEdge[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFind.GetType().Name, this.OID);
				}
				else
				{
					Logger.DoLog("StopEdge[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
				}
			}
			return objFind;
		}

		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool bResult = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StopEdge[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
			}

			try
			{
				bResult = InternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception exception)
			{
				Logger.DoLog("StopEdge.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				Logger.DoLog("StopEdge[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, this.OID);
			}
			
			return bResult;
		}

		#endregion

		#region "Undo"

		/// <summary>
		/// Only the first property of the operation is used. For SubID the recorded value is
		/// written back into the field without any server call, and other properties go to the
		/// custom undo hook.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty property = operation[0];
			PropertyId propertyId = property.Id;
			object oVal = property.Value;
	
			switch(propertyId)
			{
				case PropertyId.StopEdge_SubID:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSubID + "] Orig Value = [" + oVal + "].", "Undo"); 
					// The current value is saved into oVal before the recorded one replaces the
					// field.
					object oTmp = _fieldSubID;  
					_fieldSubID = (int)oVal;  
					oVal = oTmp; 
					break;
				default:
						oVal = OnCustomUndo(propertyId, oVal);
					break;
			}
		}

		#endregion
		#region "Internal Find"

        /// <summary>
        /// Search order is this object, then items inside the list, then the list itself by its
        /// OID, then the custom hook; the first match wins.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {					
			try
			{
				if (this.OID == nOid)
				{
					return this;					
				}
			
				IObject objResult = null;
				
				if (_fieldStopperInfos != null)
				{
					objResult = _fieldStopperInfos.InternalFindObject(nOid);

					if (objResult != null)
					{
						return objResult;
					}

					if(_fieldStopperInfos.OID == nOid)
					{
						return _fieldStopperInfos;
					}
				}

				// Pass search call on to partially customized object
				objResult = OnInternalFindObject(nOid);
				// return result. If value is not custom type, it should return null. 
				return objResult;
			}
			catch(Exception exception)
			{
				Logger.DoLog("StopEdge.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}			
        }

		/// <summary>
		/// Same order as InternalFindObject, but the list is searched with its deep variant.
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject objResult = null;

				if (this.OID == nOid)
				{
					return this;					
				}
		
				if (_fieldStopperInfos != null)
				{
					objResult = _fieldStopperInfos.InternalFindObjectDeep(nOid);

					if (objResult != null)
					{
						return objResult;
					}

					if(_fieldStopperInfos.OID == nOid)
					{
						return _fieldStopperInfos;
					}
				}
				// Pass search call on to partially customized object
				objResult = OnInternalFindObjectDeep(nOid);
				// return result. If value is not custom type, it should return null. 
				return objResult;
			}
			catch(Exception exception)
			{
				Logger.DoLog("StopEdge.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}			

		}

		/// <summary>
		/// This object's own id is not compared here; only the list's contents and the custom hook
		/// are searched.
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
        {

			try
			{
				IObject objResult = null;
				
				if (_fieldStopperInfos != null)
				{
					objResult = _fieldStopperInfos.InternalFindServerObject(nServerObjectId);
					if (objResult != null)
					{
						return objResult;
					}
				}
				// Pass search call on to partially customized object
				objResult = OnInternalFindServerObject(nServerObjectId);
				// return result. If value is not custom type, it should return null. 
				return objResult;
			}
			catch(Exception exception)
			{
				Logger.DoLog("StopEdge.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}		
        }
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
			try
			{
				// The level is raised before descending, so with nHierarchyLevel 2 the list is
				// walked at level 3. The int is passed by value, so the caller's value stays
				// unchanged.
				nHierarchyLevel++;
				if (_fieldStopperInfos != null && !_fieldStopperInfos.IsResourceObject)
				{
					_fieldStopperInfos.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception exception)
			{
				Logger.DoLog("StopEdge.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}	
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
			try
			{
				childObjects.Add(this);
				
				// This object is always added first; the list contents are added only when the
				// list is neither a resource nor a named object.
				if (_fieldStopperInfos != null && !_fieldStopperInfos.IsResourceObject && !_fieldStopperInfos.IsNamedObject)
				{
					_fieldStopperInfos.InternalGetChildSubObjects(childObjects);
				}

				OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception exception)
			{
				Logger.DoLog("StopEdge.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}	
        }

		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// Returns true for this object's OID, for anything the list reports, or for the
				// list's own OID, and otherwise defers to the custom hook.
				if (this.OID == nOid)
				{
					return true;
				}

				if (_fieldStopperInfos != null)
				{
					if (_fieldStopperInfos.InternalIsReferencedInHierarchy(nOid))
					{
                        return true;
					}

					if(_fieldStopperInfos.OID == nOid)
					{
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception exception)
			{
				Logger.DoLog("StopEdge.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}	
		}		
        #endregion
    }
}

/*
 * Keeps a client-side copy of a linear feeder's state in step with a remote service. Each
 * constructor, setter and server operation gets the typed ILinearFeeder channel and calls the
 * service under LockObject inside a retry loop. Writes also run inside a TransactionScope. The
 * cached fields and the session's rollback records change only after the service call returns.
 * LoadData is the one path from a received data object into the fields and the reserves
 * dictionary, and the notification handlers apply creates, deletes and versioned property updates
 * pushed by the server. IUndo swaps cached values back, and the find and child-enumeration methods
 * walk this object, its reserves dictionary and its linked feeder type.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using System.ServiceModel;
using System.Net.Sockets;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using LinearFeederData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFeeder;
using LinearFixedReserveData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearFixedReserve;
using LinearReserveData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserve;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	///<summary>Defines a feeder used to mount components onto a programmed circuit board.</summary>
	///<l5xObjectIDName>LinearFeederData</l5xObjectIDName>
	///<l5xFactoryName>__LinearFeederFactory__</l5xFactoryName>
	///<l5xIndexedObjectName></l5xIndexedObjectName>
	public sealed partial class LinearFeeder : IDeserializationCallback, IProxy, IUndo
	{
		#region IDeserializationCallback implementation
		/// <summary>
		/// Restores runtime state that serialization does not carry: the session binding, the cache
		/// entry and the parent links, in that order.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// Binds the instance to the session marked for deserialization; this must happen
			// before the cache registration below, which reads _session.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Only resource objects go into the static non-server cache, keyed by their long OID;
			// with a null session the registration is skipped.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			// Parent links are restored last, after the session and cache entry are in place.
			SetParentsAfterDeserialization();
		}
		#endregion
		#region Constructors

		///<summary>Alternate constructor that uses the static session instance for concurrency rules.</summary>	
		///<StaticSessionInstance>Yes</StaticSessionInstance>
		///<Context>Yes</Context>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LinearFeeder(ProxyArch.Session session) if you are connecting to more than one adapter.")]	
		public LinearFeeder()
		{
			// Creates a new default feeder on the server through the static session instance and
			// loads the returned data into this proxy.
			using (new Log4NetRuntimeContextScope("LinearFeeder()"))
			{
			using (TransactionScope tn = new TransactionScope(SessionInstance))
			{
				// Counts attempts. The helpers below take it by reference and may advance it, and
				// the loop stops once it reaches the session's MaxNumberOfRetryAttempts or after a
				// successful call.
				int retryCount = 0;

				// LockObject serialises the server call and the following LoadData against other
				// calls on the same object.
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// When the service was last seen as down and the session is not
							// initializing, the liveness check runs first and the loop restarts
							// without calling the service on this pass.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							// Create asks the service for a new feeder; the returned data object
							// fills the fields and the reserves dictionary through LoadData.
							LoadData(GetChannel().Create());
							// A successful round trip marks the service alive again, so later
							// calls skip the liveness check.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationExceptionObject)
						{
							// Communication and socket failures go to the helper with the counter
							// by reference; the loop then tries again while attempts remain.
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationExceptionObject, SessionInstance);
						}
						catch (SocketException socketExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExceptionObject, SessionInstance);
						}
						catch (Exception e)
						{
							// Any other exception is logged and rethrown unchanged, so Commit
							// below is never reached.
							Logger.DoLog("LinearFeeder(): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				// Commit runs once the loop has ended, which is after a successful call or once
				// the attempt limit is reached.
				tn.Commit();
			}
			}
		}
		///<summary>Alternate constructor that uses the static session instance for concurrency rules.</summary>	
		///<param name="initObj">
		///Object type to be used for initialization. 
		///</param>
		///<StaticSessionInstance>Yes</StaticSessionInstance>
		///<Context>Yes</Context>
		public LinearFeeder(LinearFeederType initObj)
		{
			using (new Log4NetRuntimeContextScope("LinearFeeder(ProxyBiz.LinearFeederType initObj)"))
			{
			// The transaction and the retry limit use the session of initObj, while GetChannel and
			// LockObject use this instance's own SessionInstance.
			using (TransactionScope tn = new TransactionScope(initObj.SessionInstance))
			{
				int retryCount = 0;

				lock (LockObject)
				{
					while (retryCount < initObj.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!initObj.SessionInstance.IsServiceAlive && !initObj.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref retryCount);
								continue;
							}
							// Create_Long creates the feeder on the server from the long OID of
							// the given feeder type.
							LoadData(GetChannel().Create_Long(initObj.OID_Long));
							initObj.SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationExceptionObject, initObj.SessionInstance);
						}
						catch (SocketException socketExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExceptionObject, initObj.SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("LinearFeeder(ProxyBiz.LinearFeederType initObj): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				tn.Commit();
			}
			}
		}
		///<StaticSessionInstance>No</StaticSessionInstance>
		///<Context>Yes</Context>
		public LinearFeeder(Session session):base(session)
		{
			// Same creation flow as the parameterless constructor, but bound to the session passed
			// to the base constructor instead of the static one.
			using (new Log4NetRuntimeContextScope("LinearFeeder(ProxyArch.Session session)"))
			{
			using (TransactionScope tn = new TransactionScope(SessionInstance))
			{
				int retryCount = 0;

				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							// The service call and LoadData both use the session supplied by the
							// caller.
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,communicationExceptionObject,SessionInstance);
						}
						catch (SocketException socketExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,socketExceptionObject,SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("LinearFeeder(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				tn.Commit();
			}
			}
		}
		///<StaticSessionInstance>No</StaticSessionInstance>
		///<Context>Yes</Context>
		public LinearFeeder(LinearFeederType initObj, Session session):base(session)
		{
			using (new Log4NetRuntimeContextScope("LinearFeeder(ProxyBiz.LinearFeederType initObj, ProxyArch.Session session)"))
			{
			// Here the explicit session governs everything; initObj contributes only its OID, not
			// its session.
			using (TransactionScope tn = new TransactionScope(SessionInstance))
			{
				int retryCount = 0;

				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							// Creates from the feeder type's OID, as in the single-argument type
							// constructor.
							LoadData(GetChannel().Create_Long(initObj.OID_Long));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationExceptionObject, SessionInstance);
						}
						catch (SocketException socketExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExceptionObject, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("LinearFeeder(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				tn.Commit();
			}
			}
		}
		///<summary>
		///Default Constructor used for deserialization
		///It is also used by the container while processing notifications created on this object
		///</summary>
		///<param name="session">Pointer to the current ProxyLibrary session</param>
		///<param name="data">Data object used to initialize this proxy object</param>
		///<param name="parent">Parent object</param>
		///<StaticSessionInstance>No</StaticSessionInstance>
		///<Context>Yes</Context>
		internal LinearFeeder(LinearFeederData data, IObject parent, Session session):base(session)
		{
			// Builds a proxy from data already received without any server call; the parent is set
			// before LoadData runs.
			SetParent(parent, false, true);
			LoadData(data);
			// Runs after LoadData, which has set the OID, so the parent's sub-object cache gets
			// the final OID.
			AddToServerObjectSubObjectCache(parent);
		}
		///<summary>
		///Default Constructor used for deserialization
		///It is also used by the container while processing notifications created on this object
		///</summary>
		///<param name="session">Pointer to the current ProxyLibrary session</param>
		///<param name="data">Data object used to initialize this proxy object</param>
		///<param name="parent">Parent object</param>
		///<param name="aid">Parent association id</param>
		///<StaticSessionInstance>No</StaticSessionInstance>
		///<Context>Yes</Context>
		internal LinearFeeder(LinearFeederData data, IObject parent, AssociationId aid, Session session):base(session)
		{
			// Same as the previous constructor, plus the association through which the parent
			// holds this feeder.
			SetParent(parent, false, true);
			LoadData(data);
			// _aid is what OnUpdatedAssociation later sends to the service.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		///<summary>
		///Constructor that is used by the container to process notification
		///</summary>
		///<param name="session">Pointer to the current ProxyLibrary session</param>
		///<param name="notificationCreate">Notification data received from the server</param>
		///<param name="parent">Parent object</param>
		///<StaticSessionInstance>No</StaticSessionInstance>
		///<Context>Yes</Context>
		internal LinearFeeder(IObject parent, NotificationCreateSubObject notificationCreate, Session session):base(session, notificationCreate)
		{
			// LoadData is not called on this path, so state comes only from the notification
			// passed to the base constructor and the optional update inside it.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.LinearFeeder);
			// Without an embedded update the property fields keep their defaults.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// The reserves dictionary is built here by hand with the same association id and
			// throwing change handlers that LoadData uses for non-resource objects.
			List<bool> isPartCollection = new List<bool>();
			isPartCollection.Add(true);
			_fieldLinearReserves = new DictionaryProxy<LinearFixedReserve, LinearReserve>(SessionInstance, this, AssociationId.LinearFeeder_m_spLinearReserves, false, isPartCollection);
			_fieldLinearReserves.DictionaryAdding += new DictionaryChangeEvent(OnLinearReservesAdding);
			_fieldLinearReserves.DictionaryRemoving += new DictionaryChangeEvent(OnLinearReservesRemoving);
			_fieldLinearReserves.DictionaryClearing += new DictionaryChangeEvent(OnLinearReservesClearing);
			// IsLoaded is set only after the dictionary exists and the handlers are wired.
			IsLoaded = true;

			// Cache registration comes last, after the state has been filled in.
			AddToServerObjectSubObjectCache(parent);

		}
		///<summary>
		///Constructor that is used by the container to process notification
		///</summary>
		///<param name="session">Pointer to the current ProxyLibrary session</param>
		///<param name="aid">Parent association id</param>
		///<param name="parent">Parent object</param>
		///<StaticSessionInstance>No</StaticSessionInstance>
		///<Context>Yes</Context>
		internal LinearFeeder(IObject parent, AssociationId aid, Session session):base(session)
		{
			// Builds an empty non-resource feeder under a parent association, with no data and no
			// server call; the reserves dictionary is set up as in the notification constructor.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.LinearFeeder);
			List<bool> isPartCollection = new List<bool>();
			isPartCollection.Add(true);
			_fieldLinearReserves = new DictionaryProxy<LinearFixedReserve, LinearReserve>(SessionInstance, this, AssociationId.LinearFeeder_m_spLinearReserves, false, isPartCollection);
			_fieldLinearReserves.DictionaryAdding += new DictionaryChangeEvent(OnLinearReservesAdding);
			_fieldLinearReserves.DictionaryRemoving += new DictionaryChangeEvent(OnLinearReservesRemoving);
			_fieldLinearReserves.DictionaryClearing += new DictionaryChangeEvent(OnLinearReservesClearing);
			_aid = aid;
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);

		}
		#endregion
		#region ReloadableObject implementation
		/// <summary>
		/// Replaces the cached state with the server's current copy, addressed by OID, parent ID
		/// and server object ID. Unlike the setters it opens no transaction, and it returns from
		/// inside the loop on success.
		/// </summary>
		public override void Reload()
		{
			using (new Log4NetRuntimeContextScope("Reload"))
			{
			int retryCount = 0;

			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							continue;
						}
						// LoadData merges the reloaded reserves into the existing dictionary
						// instead of replacing it.
						LinearFeederData data = GetChannel().Reload_Long(OID_Long,ParentId_Long,ServerObjectId);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (CommunicationException communicationExceptionObject)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount,communicationExceptionObject,SessionInstance);
					}
					catch (SocketException socketExceptionObject)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount,socketExceptionObject,SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("LinearFeeder.Reload(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
			}
		}
		#endregion
		#region IObject Implementation

		/// <summary>
		/// Entry point for base-class loading; data of another type is ignored, because the as-cast
		/// yields null and nothing is loaded.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			LinearFeederData dataObj = data as LinearFeederData;
			if (dataObj != null)
			{
				LoadData(dataObj);
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Copies a data object into this proxy. The first call creates the reserves dictionary and
		/// later calls merge into it, and everything runs under LockObject.
		/// </summary>
		internal void LoadData(LinearFeederData data)
		{
			lock (LockObject)
			{
			Logger.DoLog("Loading LinearFeeder with OID: {0}", (long)data.OID_Long);
			// A resource object that is already loaded returns at once, leaving its fields,
			// dictionary and cache entry unchanged.
			if (IsLoaded && IsResourceObject)
			{
				return;
			}
			// IsLoaded stays false for the whole update and turns true only at the very end.
			IsLoaded = false;
			// A negative OID that the session has mapped is replaced by its mapped value before
			// use, and the data object itself is changed. For example, with MapOids[-5] = 1200,
			// data.OID_Long becomes 1200 and SetOid receives 1200; unmapped or non-negative OIDs
			// pass through.
			if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
			{
				data.OID_Long = SessionInstance.MapOids[data.OID_Long];
			}
			SetOid(data.OID_Long);
			base.LoadData(data);

			// Registered as newly created under the final OID, which is why this follows SetOid.
			SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

			_fieldStartTrack = data.StartTrack;
			_fieldFixed = data.Fixed;
			_fieldOffsetX = data.OffsetX;
			_fieldOffsetY = data.OffsetY;
			_fieldOffsetZ = data.OffsetZ;
			// Species arrives as an integer and is cast to FeederSpecies without a range check.
			_fieldSpecies = (FeederSpecies)data.Species_Int;
			// First load creates the dictionary; otherwise the else branch merges the incoming
			// pairs into the existing one.
			if (_fieldLinearReserves == null)
			{
				List<bool> isPartCollection = new List<bool>();
				isPartCollection.Add(true);
				// Resource objects get a dictionary with no association id and no change handlers;
				// all others get handlers that reject public edits.
				if (IsResourceObject)
				{
					_fieldLinearReserves = new DictionaryProxy<LinearFixedReserve, LinearReserve>(SessionInstance, this, false, isPartCollection);
				}
				else
				{
					_fieldLinearReserves = new DictionaryProxy<LinearFixedReserve, LinearReserve>(SessionInstance, this, AssociationId.LinearFeeder_m_spLinearReserves, false, isPartCollection);
					_fieldLinearReserves.DictionaryAdding += new DictionaryChangeEvent(OnLinearReservesAdding);
					_fieldLinearReserves.DictionaryRemoving += new DictionaryChangeEvent(OnLinearReservesRemoving);
					_fieldLinearReserves.DictionaryClearing += new DictionaryChangeEvent(OnLinearReservesClearing);
				}

				if (data.LinearReserves != null)
				{
					// Each incoming key and value is looked up or created as a proxy through the
					// session's instance helpers; the value is bound to the reserves association.
					foreach (KeyValuePair<LinearFixedReserveData, LinearReserveData> pair in data.LinearReserves)
					{
						LinearFixedReserveData linearFixedReserveDataV7 = pair.Key;
						LinearFixedReserve linearFixedReserve = ObjectInstanceHelper.GetOrCreateStaticNonserver<LinearFixedReserveData,LinearFixedReserve>(SessionInstance, linearFixedReserveDataV7, _fieldLinearReserves);
						LinearReserveData linearReserveDataV7 = pair.Value;
						LinearReserve linearReserve = ObjectInstanceHelper.GetOrCreateNonserver<LinearReserveData,LinearReserve>(SessionInstance, linearReserveDataV7, _fieldLinearReserves, AssociationId.LinearFeeder_m_spLinearReserves, false);
						// Pairs whose key resolves to null are skipped; the value is not checked
						// and is added even if null.
						if(linearFixedReserve != null)
						{
							_fieldLinearReserves.AddInternal(linearFixedReserve, linearReserve, -1L);
						}
					}
				}
			}
			else
			{
				if (data.LinearReserves != null)
				{
					// Stale keys are computed from the incoming data before the merge loop, and
					// removed only after it.
					List<LinearFixedReserve> itemsToBeRemoved = CollectionHelper.GetItemsToBeRemoved<LinearFixedReserveData,LinearReserveData, LinearFixedReserve, LinearReserve>(ref _fieldLinearReserves, data.LinearReserves);
					foreach (KeyValuePair<LinearFixedReserveData, LinearReserveData> pair in data.LinearReserves)
					{
						LinearFixedReserveData linearFixedReserveDataV7 = pair.Key;
						LinearFixedReserve linearFixedReserve = ObjectInstanceHelper.GetOrCreateStaticNonserver<LinearFixedReserveData,LinearFixedReserve>(SessionInstance, linearFixedReserveDataV7, _fieldLinearReserves);
						LinearReserveData linearReserveDataV7 = pair.Value;
						LinearReserve linearReserve = ObjectInstanceHelper.GetOrCreateNonserver<LinearReserveData,LinearReserve>(SessionInstance, linearReserveDataV7, _fieldLinearReserves, AssociationId.LinearFeeder_m_spLinearReserves, false);
						if(linearFixedReserve != null)
						{
							// The key proxies are looked up in the dictionary, so a repeated load
							// finds keys that an earlier load added.
							bool bPresent = _fieldLinearReserves.ContainsKey(linearFixedReserve);
							// An existing key whose value differs by the != operator is replaced
							// by remove-then-add; an unchanged value is left alone, and a new key
							// is simply added.
							if(bPresent && linearReserve!=_fieldLinearReserves[linearFixedReserve])
							{
								_fieldLinearReserves.RemoveInternal(linearFixedReserve);
								_fieldLinearReserves.AddInternal(linearFixedReserve, linearReserve, -1L);
							}
							else if(!bPresent)
							{
								_fieldLinearReserves.AddInternal(linearFixedReserve, linearReserve, -1L);
							}
						}
					}
					// Keys present locally but absent from the incoming data are dropped last.
					foreach (LinearFixedReserve item in itemsToBeRemoved)
					{
						_fieldLinearReserves.RemoveInternal(item);
					}
				}
				else
				{
					// A null reserve map from the server empties the existing dictionary.
					_fieldLinearReserves.ClearInternal();
				}
			}

			// Only the type's OID is stored in the coupler; _fieldType is cleared so the Type
			// getter resolves the instance again on demand.
			_fieldTypeId.SetOID(data.Type_Long, SessionInstance);
			_fieldType = null;
		

			// Resource objects also go into the static non-server cache, the same cache
			// OnDeserialization fills.
			if (IsResourceObject)
			{
				SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			UpdateObjectType(ObjectType.LinearFeeder);
			// The completion hook runs while IsLoaded is still false.
			OnLoadDataComplete(data);
			IsLoaded = true;
			}
		}

		#endregion
		#region Collection Event Handlers
		/// <summary>
		/// Attached to the reserves dictionary of non-resource feeders, so any public add, remove
		/// or clear throws. The collection then changes only through LoadData and the notification
		/// handlers, which use the dictionary's internal methods.
		/// </summary>
		private static long OnLinearReservesAdding(object sender, DictionaryChangeArgs args)
		{
			throw new NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
		}
		private static long OnLinearReservesRemoving(object sender, DictionaryChangeArgs args)
		{
			throw new NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
		}
		private static long OnLinearReservesClearing(object sender, DictionaryChangeArgs args)
		{
			throw new NotSupportedException("Modification of this collection is not supported. Please use appropriate operations to modify the collection implicitly.");
		}
		#endregion

		#region Read-Write Properties 

		#region LinearReserves

		///<l5xObjectIDName></l5xObjectIDName>
		///<l5xFactoryName>__LinearFeederFactory__</l5xFactoryName>
		///<l5xIndexedObjectName></l5xIndexedObjectName>
		///<l5xReturnSubSystemInterface>Yes</l5xReturnSubSystemInterface>
		///<l5xObsolete>No</l5xObsolete>
		[Documentation("Link to associated linear reserves.")]	
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[PropertyStereoType(PropertyType.Collection)]	
		[TypeConverter(typeof(ExpandableObjectConverter))]	
		[CollectionType("LinearFixedReserve", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject, PropertyId.LinearReserveCollection_Token1)]
		[CollectionType("LinearReserve", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.LinearReserveCollection_Token2)]
		public DictionaryProxy<LinearFixedReserve, LinearReserve> LinearReserves
		{
			get
			{

				// Returns the dictionary instance itself, so callers see later merges; direct
				// edits on a non-resource feeder throw.
				return _fieldLinearReserves;
			}
		}
		#endregion

		#region StartTrack

		///<l5xObjectIDName></l5xObjectIDName>
		///<l5xFactoryName>__LinearFeederFactory__</l5xFactoryName>
		///<l5xIndexedObjectName></l5xIndexedObjectName>
		///<l5xReturnSubSystemInterface>No</l5xReturnSubSystemInterface>
		///<l5xObsolete>No</l5xObsolete>
	
		#region Read/Write property
		[Documentation("Where first track feeder will begin at (0 for empty).")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]	
		[DefaultValue(0)]
		public Int32 StartTrack
		{
			get
			{
				return _fieldStartTrack;
			}
			set
			{
			using (new Log4NetRuntimeContextScope("set_int StartTrack"))
			{
				// LinearFeeder:int StartTrack  
				if (_fieldStartTrack.Equals(value))
				{
					// Setting the current value is a no-op, with no server call and no rollback
					// record.
					return;
				}
				using (TransactionScope tn = new TransactionScope(SessionInstance))
				{
				int retryCount = 0;

				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							// The server is updated first; if it throws, neither the rollback
							// record nor the cached field changes.
							GetChannel().set_StartTrack_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							// The old value is recorded before the field is overwritten, so
							// IUndo.Undo can swap it back.
							RollbackManager.Set(_fieldStartTrack, PropertyId.LinearFeeder_StartTrack, this);
							_fieldStartTrack = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,communicationExceptionObject,SessionInstance);
						}
						catch (SocketException socketExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,socketExceptionObject,SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("LinearFeeder:int StartTrack: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				// Commit follows the loop whether it ended by success or by exhausting attempts.
				tn.Commit();
				}
			}
			}
		}
		#endregion
		#endregion

		#region Fixed

		///<l5xObjectIDName></l5xObjectIDName>
		///<l5xFactoryName>__LinearFeederFactory__</l5xFactoryName>
		///<l5xIndexedObjectName></l5xIndexedObjectName>
		///<l5xReturnSubSystemInterface>No</l5xReturnSubSystemInterface>
		///<l5xObsolete>No</l5xObsolete>
	
		#region Read/Write property
		[Documentation("If True, the current feeder will not be re-positioned during subsequent optimizations. Default: False.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]	
		[DefaultValue(false)]
		public bool Fixed
		{
			get
			{
				return _fieldFixed;
			}
			set
			{
			using (new Log4NetRuntimeContextScope("set_bool Fixed"))
			{
				// LinearFeeder:bool Fixed  
				if (_fieldFixed.Equals(value))
				{
					// Same pattern as StartTrack: equal values skip the server entirely.
					return;
				}
				using (TransactionScope tn = new TransactionScope(SessionInstance))
				{
				int retryCount = 0;

				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							// Server first, then rollback record with the old value, then the
							// cached field.
							GetChannel().set_Fixed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							RollbackManager.Set(_fieldFixed, PropertyId.LinearFeeder_Fixed, this);
							_fieldFixed = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,communicationExceptionObject,SessionInstance);
						}
						catch (SocketException socketExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,socketExceptionObject,SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("LinearFeeder:bool Fixed: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				tn.Commit();
				}
			}
			}
		}
		#endregion
		#endregion

		#region OffsetX

		///<l5xObjectIDName></l5xObjectIDName>
		///<l5xFactoryName>__LinearFeederFactory__</l5xFactoryName>
		///<l5xIndexedObjectName></l5xIndexedObjectName>
		///<l5xReturnSubSystemInterface>No</l5xReturnSubSystemInterface>
		///<l5xObsolete>No</l5xObsolete>
	
		#region Read/Write property
		[Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]	
		[DefaultValue(0)]
		public Double OffsetX
		{
			get
			{
				return _fieldOffsetX;
			}
			set
			{
			using (new Log4NetRuntimeContextScope("set_double OffsetX"))
			{
				// LinearFeeder:double OffsetX  
				if (_fieldOffsetX.Equals(value))
				{
					// Double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so either
					// repeat skips the server call.
					return;
				}
				using (TransactionScope tn = new TransactionScope(SessionInstance))
				{
				int retryCount = 0;

				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							// Server first, then rollback record, then field, as in the other
							// setters.
							GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							RollbackManager.Set(_fieldOffsetX, PropertyId.LinearFeeder_OffsetX, this);
							_fieldOffsetX = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,communicationExceptionObject,SessionInstance);
						}
						catch (SocketException socketExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,socketExceptionObject,SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("LinearFeeder:double OffsetX: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				tn.Commit();
				}
			}
			}
		}
		#endregion
		#endregion

		#region OffsetY

		///<l5xObjectIDName></l5xObjectIDName>
		///<l5xFactoryName>__LinearFeederFactory__</l5xFactoryName>
		///<l5xIndexedObjectName></l5xIndexedObjectName>
		///<l5xReturnSubSystemInterface>No</l5xReturnSubSystemInterface>
		///<l5xObsolete>No</l5xObsolete>
	
		#region Read/Write property
		[Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]	
		[DefaultValue(0)]
		public Double OffsetY
		{
			get
			{
				return _fieldOffsetY;
			}
			set
			{
			using (new Log4NetRuntimeContextScope("set_double OffsetY"))
			{
				// LinearFeeder:double OffsetY  
				if (_fieldOffsetY.Equals(value))
				{
					// Same equality rules as OffsetX apply here.
					return;
				}
				using (TransactionScope tn = new TransactionScope(SessionInstance))
				{
				int retryCount = 0;

				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							// Only this axis is sent; SetOffset sends all three in one call.
							GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							RollbackManager.Set(_fieldOffsetY, PropertyId.LinearFeeder_OffsetY, this);
							_fieldOffsetY = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,communicationExceptionObject,SessionInstance);
						}
						catch (SocketException socketExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,socketExceptionObject,SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("LinearFeeder:double OffsetY: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				tn.Commit();
				}
			}
			}
		}
		#endregion
		#endregion

		#region OffsetZ

		///<l5xObjectIDName></l5xObjectIDName>
		///<l5xFactoryName>__LinearFeederFactory__</l5xFactoryName>
		///<l5xIndexedObjectName></l5xIndexedObjectName>
		///<l5xReturnSubSystemInterface>No</l5xReturnSubSystemInterface>
		///<l5xObsolete>No</l5xObsolete>
	
		#region Read/Write property
		[Documentation("Offset Z vector relative to the parent object.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]	
		[DefaultValue(0)]
		public Double OffsetZ
		{
			get
			{
				return _fieldOffsetZ;
			}
			set
			{
			using (new Log4NetRuntimeContextScope("set_double OffsetZ"))
			{
				// LinearFeeder:double OffsetZ  
				if (_fieldOffsetZ.Equals(value))
				{
					// Same equality rules as OffsetX apply here.
					return;
				}
				using (TransactionScope tn = new TransactionScope(SessionInstance))
				{
				int retryCount = 0;

				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							// Only the Z axis is sent, with the same order of server call,
							// rollback record and field update.
							GetChannel().set_OffsetZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
							RollbackManager.Set(_fieldOffsetZ, PropertyId.LinearFeeder_OffsetZ, this);
							_fieldOffsetZ = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,communicationExceptionObject,SessionInstance);
						}
						catch (SocketException socketExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,socketExceptionObject,SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("LinearFeeder:double OffsetZ: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				tn.Commit();
				}
			}
			}
		}
		#endregion
		#endregion
		#endregion
		#region Read-Only Properties
		#region Species

		///<l5xObjectIDName></l5xObjectIDName>
		///<l5xFactoryName>__LinearFeederFactory__</l5xFactoryName>
		///<l5xIndexedObjectName></l5xIndexedObjectName>
		///<l5xReturnSubSystemInterface>No</l5xReturnSubSystemInterface>
		///<l5xObsolete>No</l5xObsolete>
	
		#region Read only property
		[Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]	
		[DefaultValue(FeederSpecies.Linear)]
		public FeederSpecies Species
		{
			get
			{
				// Read-only here; the value comes from LoadData or from a Species update
				// notification.
				return _fieldSpecies;
			}
		}
		#endregion
		#endregion

		#region Type

		///<l5xObjectIDName></l5xObjectIDName>
		///<l5xFactoryName>__LinearFeederFactory__</l5xFactoryName>
		///<l5xIndexedObjectName></l5xIndexedObjectName>
		///<l5xReturnSubSystemInterface>No</l5xReturnSubSystemInterface>
		///<l5xObsolete>No</l5xObsolete>
	
		#region Read-Write property
		[Documentation("Obtain the feeder type")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public LinearFeederType Type
		{
			get
			{
			using (new Log4NetRuntimeContextScope("get_ProxyBiz.LinearFeederType Type"))
			{
				try
				{
				// Lazy resolution: the instance is fetched only when the coupler holds a loaded
				// OID and nothing is cached; otherwise the cached value or null is returned.
				if (_fieldType == null && _fieldTypeId.IsLoaded)
				{
				_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<LinearFeederType>(SessionInstance, _fieldTypeId);
				}
				return _fieldType;
				}
				catch (Exception e)
				{
					Logger.DoLog("LinearFeeder:ProxyBiz.LinearFeederType Type: Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
			}
			set
			{
			using (new Log4NetRuntimeContextScope("set_ProxyBiz.LinearFeederType Type"))
			{
				// Skips when the same instance by Equals is already cached, or when clearing a
				// type that is not set.
				if ((_fieldType != null && _fieldType.Equals(value)) || (!_fieldTypeId.IsLoaded && value == null))
				{
					return;
				}
				// Checked before the transaction opens, so a rejected value causes no server call.
				ValidateObjectSessionInstances(value);
				using (TransactionScope tn = new TransactionScope(SessionInstance))
				{
				int retryCount = 0;

				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}

							// A non-null type is sent by its OID through set_TypeRef_Long; null
							// goes through set_Type_Long with a null argument.
							if (value != null)
							{
								GetChannel().set_TypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
								// Type is read through the getter before the coupler changes, so
								// the rollback record holds the previously resolved instance.
								RollbackManager.Set(Type, PropertyId.LinearFeeder_Type, this);
								_fieldTypeId.SetOID(value.OID_Long, SessionInstance);
								_fieldType = value;
							}
							else
							{
								GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, null);
								RollbackManager.Set(Type, PropertyId.LinearFeeder_Type, this);
								// The coupler is reset with OID 0, the same value Undo uses for a
								// null type.
								_fieldTypeId.SetOID(0, SessionInstance);
								_fieldType = null;
							}
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,communicationExceptionObject,SessionInstance);
						}
						catch (SocketException socketExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,socketExceptionObject,SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("LinearFeeder:ProxyBiz.LinearFeederType Type: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				tn.Commit();
				}
			}
			}
		}
		#endregion
		#endregion
		#endregion
		#region Methods 
		///<l5xObjectIDName></l5xObjectIDName>
		///<l5xFactoryName>__LinearFeederFactory__</l5xFactoryName>
		///<l5xIndexedObjectName></l5xIndexedObjectName>

	///<l5xReturnSubSystemInterface>Yes</l5xReturnSubSystemInterface>
	///<l5xObsolete>No</l5xObsolete>
		public void GetOffset(out Double pdX, out Double pdY, out Double pdZ)
		{
			using (new Log4NetRuntimeContextScope("GetOffset_Long"))
			{
				try
				{
			// Locals and out parameters start at 0, so if the loop ends without a successful call
			// the caller gets zeros.
			Double x = 0;
			Double y = 0;
			Double z = 0;

			pdX=0;
			pdY=0;
			pdZ=0;
			int retryCount = 0;


			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							continue;
						}
						// Reads the offset from the server, not from the cached OffsetX/Y/Z
						// fields, and opens no transaction.
						GetChannel().GetOffset_Long(OID_Long,ParentId_Long,ServerObjectId, out x, out y, out z );
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException communicationExceptionObject)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount,communicationExceptionObject,SessionInstance);
					}
					catch (SocketException socketExceptionObject)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount,socketExceptionObject,SessionInstance);
					}
				}
			}
			pdX = x;
			pdY = y;
			pdZ = z;
			}
			catch (Exception e)
			{
				Logger.DoLog("LinearFeeder.GetOffset(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			}
		}
		///<l5xObjectIDName></l5xObjectIDName>
		///<l5xFactoryName>__LinearFeederFactory__</l5xFactoryName>
		///<l5xIndexedObjectName></l5xIndexedObjectName>

	///<l5xReturnSubSystemInterface>Yes</l5xReturnSubSystemInterface>
	///<l5xObsolete>No</l5xObsolete>
		public void SetOffset(Double dX,Double dY,Double dZ)
		{
			using (new Log4NetRuntimeContextScope("SetOffset_Long"))
			{
				try
				{
			// Values are copied to locals before the loop; the original arguments go to the
			// business-rule step.
			Double x = dX;
			Double y = dY;
			Double z = dZ;
			using (TransactionScope tn = new TransactionScope(SessionInstance))
			{
				int retryCount = 0;

				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							// One server call sets all three axes; the cached fields change only
							// in the business-rule step after commit.
							GetChannel().SetOffset_Long(OID_Long,ParentId_Long,ServerObjectId, x, y, z );
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,communicationExceptionObject,SessionInstance);
						}
						catch (SocketException socketExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,socketExceptionObject,SessionInstance);
						}
					}
				}
				tn.Commit();
			}
			// Runs after the scope is disposed and updates the cached fields without per-property
			// rollback records.
			OnSetOffsetBusinessRuleCheck(dX,dY,dZ);
			}
			catch (Exception e)
			{
				Logger.DoLog("LinearFeeder.SetOffset(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			}
		}
		///<l5xObjectIDName></l5xObjectIDName>
		///<l5xFactoryName>__LinearFeederFactory__</l5xFactoryName>
		///<l5xIndexedObjectName></l5xIndexedObjectName>

	///<l5xReturnSubSystemInterface>Yes</l5xReturnSubSystemInterface>
	///<l5xObsolete>No</l5xObsolete>
		public void SetAllFixed()
		{
			using (new Log4NetRuntimeContextScope("SetAllFixed_Long"))
			{
				try
				{
			using (TransactionScope tn = new TransactionScope(SessionInstance))
			{
				int retryCount = 0;

				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							// The server decides what becomes fixed; the proxy then reloads
							// through BusinessRuleReload instead of updating fields itself.
							GetChannel().SetAllFixed_Long(OID_Long,ParentId_Long,ServerObjectId );
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,communicationExceptionObject,SessionInstance);
						}
						catch (SocketException socketExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,socketExceptionObject,SessionInstance);
						}
					}
				}
				tn.Commit();
			}
			OnSetAllFixedBusinessRuleCheck();
			}
			catch (Exception e)
			{
				Logger.DoLog("LinearFeeder.SetAllFixed(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			}
		}
		///<l5xObjectIDName></l5xObjectIDName>
		///<l5xFactoryName>__LinearFeederFactory__</l5xFactoryName>
		///<l5xIndexedObjectName></l5xIndexedObjectName>

	///<l5xReturnSubSystemInterface>Yes</l5xReturnSubSystemInterface>
	///<l5xObsolete>No</l5xObsolete>
		public void PutFeederType(IFeederType pFeederType)
		{
			using (new Log4NetRuntimeContextScope("PutFeederType_Long"))
			{
				try
				{
			// The argument is cast to the architecture ObjectBase to get its OID; a value of
			// another type throws InvalidCastException, and null throws NullReferenceException.
			// Both are logged and rethrown below.
			Int64 pFeederTypeOID = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)pFeederType).OID_Long;
			using (TransactionScope tn = new TransactionScope(SessionInstance))
			{
				int retryCount = 0;

				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							GetChannel().PutFeederType_Long(OID_Long,ParentId_Long,ServerObjectId, pFeederTypeOID );
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,communicationExceptionObject,SessionInstance);
						}
						catch (SocketException socketExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,socketExceptionObject,SessionInstance);
						}
					}
				}
				tn.Commit();
			}
			// The feeder type is applied on the server, then the object is reloaded through the
			// business-rule step.
			OnPutFeederTypeBusinessRuleCheck(pFeederType);
			}
			catch (Exception e)
			{
				Logger.DoLog("LinearFeeder.PutFeederType(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			}
		}
		///<l5xObjectIDName></l5xObjectIDName>
		///<l5xFactoryName>__LinearFeederFactory__</l5xFactoryName>
		///<l5xIndexedObjectName></l5xIndexedObjectName>

	///<l5xReturnSubSystemInterface>Yes</l5xReturnSubSystemInterface>
	///<l5xObsolete>No</l5xObsolete>
		public void CopyComponents(IFeeder sourceFeeder)
		{
			using (new Log4NetRuntimeContextScope("CopyComponents_Long"))
			{
				try
				{
			// Same cast and null behaviour as PutFeederType, applied to the source feeder.
			Int64 pSourceFeederOID = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)sourceFeeder).OID_Long;
			using (TransactionScope tn = new TransactionScope(SessionInstance))
			{
				int retryCount = 0;

				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							// The copy happens on the server using the two OIDs; the local state
							// is refreshed afterwards by the business-rule step.
							GetChannel().CopyComponents_Long(OID_Long,ParentId_Long,ServerObjectId, pSourceFeederOID );
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,communicationExceptionObject,SessionInstance);
						}
						catch (SocketException socketExceptionObject)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount,socketExceptionObject,SessionInstance);
						}
					}
				}
				tn.Commit();
			}
			OnCopyComponentsBusinessRuleCheck(sourceFeeder);
			}
			catch (Exception e)
			{
				Logger.DoLog("LinearFeeder.CopyComponents(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			}
		}
		protected override void OnUpdatedAssociation()
		{
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
			int retryCount = 0;

			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							continue;
						}
						// Reports the parent association id, cast to Int32, for this object; the
						// first and third arguments both carry ServerObjectId.
						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long,ServerObjectId, (Int32)_aid);
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (CommunicationException communicationExceptionObject)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount,communicationExceptionObject,SessionInstance);
					}
					catch (SocketException socketExceptionObject)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount,socketExceptionObject,SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("LinearFeeder.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
			}
		}
		#endregion
		#region Protected methods
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILinearFeeder GetChannel()
		{
			// Looks up the channel by contract name and session; every server call in this class
			// goes through it.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILinearFeeder>("ILinearFeeder",SessionInstance);
		}
		#endregion
		#region IProxy implementation
		object IProxy.GetProxy()
		{
			// Exposes the raw service channel, not this proxy object.
			return GetChannel() ; 
		}
		#endregion
		#region Notification handlers
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// Create notifications for the reserves association go to the dictionary; all others
			// go to the custom hook.
			if(notificationCreate.AID_Int == (Int32)AssociationId.LinearFeeder_m_spLinearReserves)
			{
				_fieldLinearReserves.ProcessCreateNotification(notificationCreate);
				return;
			}
			OnCustomProcessCreateNotification(notificationCreate);
		}
		internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
		{
			// The reserves dictionary gets first chance; true means it handled the deletion and
			// the custom hook is skipped.
			if (_fieldLinearReserves.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{
				// Each packet's version goes to SetVersionAndUpdate with the target field by
				// reference, and NewValue is unboxed to that field's type.
				int nVersion = updatePacket.Version;
		
				switch ((PropertyId)updatePacket.PropertyId_Int)
				{
					case PropertyId.LinearFeeder_StartTrack:
						SetVersionAndUpdate(PropertyId.LinearFeeder_StartTrack, nVersion, ref _fieldStartTrack,(Int32)updatePacket.NewValue);
						break; 
					case PropertyId.LinearFeeder_Fixed:
						SetVersionAndUpdate(PropertyId.LinearFeeder_Fixed, nVersion, ref _fieldFixed,(bool)updatePacket.NewValue);
						break; 
					case PropertyId.LinearFeeder_OffsetX:
						SetVersionAndUpdate(PropertyId.LinearFeeder_OffsetX, nVersion, ref _fieldOffsetX,(Double)updatePacket.NewValue);
						break; 
					case PropertyId.LinearFeeder_OffsetY:
						SetVersionAndUpdate(PropertyId.LinearFeeder_OffsetY, nVersion, ref _fieldOffsetY,(Double)updatePacket.NewValue);
						break; 
					case PropertyId.LinearFeeder_OffsetZ:
						SetVersionAndUpdate(PropertyId.LinearFeeder_OffsetZ, nVersion, ref _fieldOffsetZ,(Double)updatePacket.NewValue);
						break; 
					case PropertyId.LinearFeeder_Species:
						SetVersionAndUpdate(PropertyId.LinearFeeder_Species, nVersion, ref _fieldSpecies,(FeederSpecies)updatePacket.NewValue);
						break; 
					case PropertyId.LinearFeeder_Type:
						// Type updates carry an OID; the reference helper receives both the cached
						// instance and the coupler.
						SetVersionAndUpdateReference<LinearFeederType>(PropertyId.LinearFeeder_Type, nVersion, ref _fieldType, _fieldTypeId, (long)updatePacket.NewValue);
						break; 
					default:
						// Property ids not listed here go to the custom hook.
						OnCustomProcessUpdateNotification(updatePacket);
						break;
				}
			}
		}
		#endregion
		#region Semi Private / Internal methods
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(Int32 nOid)
		{
			// Widens to Int64 and delegates to the long overload.
			return FindObject((Int64)nOid);
		}
		public override IObject FindObject(Int64 nOid)
		{
			IObject pSubObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LinearFeeder[{1}]:FindObject({0})",(long)nOid,(long)OID_Long);
			}
			try
			{
				// The result is logged in finally whether found or not, and also when an exception
				// is thrown, in which case pSubObject is still null.
				pSubObject = InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("LinearFeeder.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (pSubObject != null)
				{
					Logger.DoLog("LinearFeeder[{2}].FindObject({0}) found object type: {1}", (long)nOid, pSubObject.GetType().Name,(long)OID_Long);
				}
				else
				{
					Logger.DoLog("LinearFeeder[{1}].FindObject({0}) did not find Object", (long)nOid,(long)OID_Long);
				}
			}
			return pSubObject;
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(Int32 nOid)
		{
			return FindObjectDeep((Int64)nOid);
		}
		public override IObject FindObjectDeep(Int64 nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
			IObject pSubObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LinearFeeder[{1}]:FindObjectDeep({0})", (long)nOid,(long)OID_Long);
			}
			try
			{
				// Same wrapping as FindObject, here around the deep search that also covers the
				// linked type.
				pSubObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("LinearFeeder.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (pSubObject != null)
				{
					Logger.DoLog("LinearFeeder[{2}].FindObjectDeep({0}) found object type: {1}", nOid, pSubObject.GetType().Name,(long)OID_Long);
				}
				else
				{
					Logger.DoLog("LinearFeeder[{1}].FindObjectDeep({0}) did not find Object", nOid,(long)OID_Long);
				}
			}
			return pSubObject;
			}
		}
		public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
			// Null is rejected before any logging or traversal.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LinearFeeder[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, (long)OID_Long);
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}	
			catch (Exception e)
			{
				Logger.DoLog("LinearFeeder.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
			// The final count is logged in finally, including after a failure partway through.
			Logger.DoLog("LinearFeeder[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, (long)OID_Long,dictServerObjects.Count);
			}
			}
		}
		public override  void GetChildSubObjects(List<IObject> childObjects)
		{
			// Null is rejected before the traversal; otherwise it only wraps the internal method
			// with error logging.
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("LinearFeeder.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(Int32 nServerObjectId)
		{
			return FindServerObject((Int64)nServerObjectId);
		}

		public override IObject FindServerObject(Int64 nServerObjectId)
		{
			IObject pSubObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LinearFeeder[{1}]:FindServerObject({0})", nServerObjectId,(long)OID_Long);
			}
			try
			{
				// Wraps the internal server-object search with logging, in the same way as
				// FindObject.
				pSubObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("LinearFeeder.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (pSubObject != null)
				{
					Logger.DoLog("LinearFeeder[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, pSubObject.GetType().Name,(long)OID_Long);
				}
				else
				{
					Logger.DoLog("LinearFeeder[{1}].FindServerObject({0}) did not find Object", nServerObjectId,(long)OID_Long);
				}
			}
			return pSubObject;
		}


		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(Int32 nOid)
		{
			return IsReferencedInHierarchy((Int64)nOid);
		}
		public override bool IsReferencedInHierarchy(Int64 nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
			bool bReferenceFound = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LinearFeeder[{1}]:IsReferencedInHierarchy({0})", (long)nOid, (long)OID_Long);
			}
			try
			{
				// Wraps the internal reference check and logs its result in finally.
				bReferenceFound = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("LinearFeeder.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("LinearFeeder[{2}].IsReferencedInHierarchy({0}) returning: {1}", (long)nOid, bReferenceFound, (long)OID_Long);
			}
			return bReferenceFound;
			}
		}
		#endregion
		#region Undo
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is handled, and only cached fields change,
			// with no server call.
			UndoProperty undoProperty = operation[0];
			PropertyId propertyId = undoProperty.Id;
			object undoValue = undoProperty.Value;
			
			switch (propertyId)
			{
				case PropertyId.LinearFeeder_StartTrack:
					// The field and the stored value are swapped, so undoing again restores the
					// change. For example, StartTrack 5 with stored value 3 becomes 3, and the
					// operation then holds 5.
					Logger.DoLog(string.Concat("Object [", ObjectTypeName ,"] OID [", OID_Long.ToString() , "] PropertyId [", propertyId.ToString() , "] Value ] [", _fieldStartTrack.ToString() , "] Orig Value = [", (undoValue == null ? null : undoValue.ToString()) , "]."), "Undo");
					object startTrack = _fieldStartTrack;
					// Unboxing needs the stored value to be an Int32; a null stored value throws
					// NullReferenceException.
					_fieldStartTrack = (Int32)undoValue;
					undoValue = startTrack;
					break;
				case PropertyId.LinearFeeder_Fixed:
					Logger.DoLog(string.Concat("Object [", ObjectTypeName ,"] OID [", OID_Long.ToString() , "] PropertyId [", propertyId.ToString() , "] Value ] [", _fieldFixed.ToString() , "] Orig Value = [", (undoValue == null ? null : undoValue.ToString()) , "]."), "Undo");
					object fixed_Local = _fieldFixed;
					_fieldFixed = (bool)undoValue;
					undoValue = fixed_Local;
					break;
				case PropertyId.LinearFeeder_OffsetX:
					Logger.DoLog(string.Concat("Object [", ObjectTypeName ,"] OID [", OID_Long.ToString() , "] PropertyId [", propertyId.ToString() , "] Value ] [", _fieldOffsetX.ToString() , "] Orig Value = [", (undoValue == null ? null : undoValue.ToString()) , "]."), "Undo");
					object offsetX = _fieldOffsetX;
					_fieldOffsetX = (Double)undoValue;
					undoValue = offsetX;
					break;
				case PropertyId.LinearFeeder_OffsetY:
					Logger.DoLog(string.Concat("Object [", ObjectTypeName ,"] OID [", OID_Long.ToString() , "] PropertyId [", propertyId.ToString() , "] Value ] [", _fieldOffsetY.ToString() , "] Orig Value = [", (undoValue == null ? null : undoValue.ToString()) , "]."), "Undo");
					object offsetY = _fieldOffsetY;
					_fieldOffsetY = (Double)undoValue;
					undoValue = offsetY;
					break;
				case PropertyId.LinearFeeder_OffsetZ:
					Logger.DoLog(string.Concat("Object [", ObjectTypeName ,"] OID [", OID_Long.ToString() , "] PropertyId [", propertyId.ToString() , "] Value ] [", _fieldOffsetZ.ToString() , "] Orig Value = [", (undoValue == null ? null : undoValue.ToString()) , "]."), "Undo");
					object offsetZ = _fieldOffsetZ;
					_fieldOffsetZ = (Double)undoValue;
					undoValue = offsetZ;
					break;
				case PropertyId.LinearFeeder_Type:
					Logger.DoLog(string.Concat("Object [", ObjectTypeName ,"] OID [", OID_Long.ToString() , "] PropertyId [", propertyId.ToString() , "] Value ] [", _fieldType?.ToString() , "] Orig Value = [", (undoValue == null ? null : undoValue.ToString()) , "]."), "Undo");
					// Type may be null; the coupler follows the restored instance, using OID 0
					// when it is null.
					LinearFeederType type = _fieldType;
					_fieldType = (LinearFeederType)undoValue;
					if (_fieldType != null)
					{
						_fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
					}
					else
					{
						_fieldTypeId.SetOID(0, SessionInstance);
					}
					undoValue = type;
					break;
				default:
					// Other ids go to the custom hook, whose return value becomes the stored
					// value.
					undoValue = OnCustomUndo(propertyId, undoValue);
					break;
			}
			// Writes the swapped value back into the operation.
			undoProperty.Value = undoValue;
		}

		#endregion
		#region Semi Private / Internal methods
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(Int32 nOid)
		{
			return InternalFindObject((Int64)nOid);
		}

		/// <summary>
		/// Search order: this object, the reserves dictionary itself, its contents, then the custom
		/// hook. Unlike the deep search, the linked type is not searched.
		/// </summary>
		public override IObject InternalFindObject(Int64 nOid)
		{
			try
			{
			IObject pSubObject = null;
			if((Int64)OID_Long == nOid)
			{
				return this;
			}
			if (_fieldLinearReserves != null)
			{
			if (_fieldLinearReserves.OID_Long == nOid)
			{
				return _fieldLinearReserves;
			}
			pSubObject = ((InternalIObject)_fieldLinearReserves).InternalFindObject(nOid);
			if(pSubObject != null)
			{
				return pSubObject;
			}
			}

			pSubObject = OnInternalFindObject(nOid);
			return pSubObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("LinearFeeder.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(Int32 nOid)
		{
			return InternalFindObjectDeep((Int64)nOid);
		}

		/// <summary>
		/// Same order as InternalFindObject, but it also resolves and searches the linked type
		/// before the custom hook.
		/// </summary>
		public override IObject InternalFindObjectDeep(Int64 nOid)
		{
			try
			{
			IObject pSubObject = null;
			if((Int64)OID_Long == nOid)
			{
				return this;
			}
			if (_fieldLinearReserves != null)
			{
			if (_fieldLinearReserves.OID_Long == nOid)
			{
				return _fieldLinearReserves;
			}
			pSubObject = ((InternalIObject)_fieldLinearReserves).InternalFindObjectDeep(nOid);
			if(pSubObject != null)
			{
				return pSubObject;
			}
			}

			// The type is resolved here if only its OID is known, so a deep search can load it as
			// a side effect.
			if (_fieldType == null && _fieldTypeId.IsLoaded)
			{
				_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<LinearFeederType>(SessionInstance, _fieldTypeId);
			}
			if (_fieldType != null)
			{
			if (_fieldType.OID_Long == nOid)
			{
				return _fieldType;
			}
			pSubObject = ((InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
			if(pSubObject != null)
			{
				return pSubObject;
			}
			}

			pSubObject = OnInternalFindObjectDeep(nOid);
			return pSubObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("LinearFeeder.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			return InternalFindServerObject((Int64)nServerObjectId);
		}
		/// <summary>
		/// Checks the reserves first, then matches the type by the coupler's OID, so a type is
		/// resolved only when it matches.
		/// </summary>
		public override IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
			IObject pSubObject = null;
			if (_fieldLinearReserves != null)
			{
			pSubObject = ((InternalIObject)_fieldLinearReserves).InternalFindServerObject(nServerObjectId);
			if(pSubObject != null)
			{
				return pSubObject;
			}
			}

			if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
			{
				if (_fieldType == null)
				{
					_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<LinearFeederType>(SessionInstance, _fieldTypeId);
				}
				Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
				return _fieldType;
			}

			pSubObject = OnInternalFindServerObject(nServerObjectId);
			return pSubObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("LinearFeeder.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
			// The level is raised once for this object's children; called with 2, the reserves and
			// the type are visited at level 3.
			nHierarchyLevel++;
			// Resource objects are not descended into.
			if (_fieldLinearReserves != null && !_fieldLinearReserves.IsResourceObject)
			{
				((InternalIObject)_fieldLinearReserves).InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
			}
			// _fieldType is used as cached; an unresolved type is not loaded here.
			if (_fieldType != null && !_fieldType.IsResourceObject)
			{
				((InternalIObject)_fieldType).InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
			}

			OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("LinearFeeder.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its children, giving parent-first order.
				childObjects.Add(this);

			// Resource and named objects are not descended into.
			if (_fieldLinearReserves != null && !_fieldLinearReserves.IsResourceObject && !_fieldLinearReserves.IsNamedObject)
			{
				((InternalIObject)_fieldLinearReserves).InternalGetChildSubObjects(childObjects);
			}
			if (_fieldType != null && !_fieldType.IsResourceObject && !_fieldType.IsNamedObject)
			{
				((InternalIObject)_fieldType).InternalGetChildSubObjects(childObjects);
			}

			OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("LinearFeeder.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(Int32 nOid)
		{
			return InternalIsReferencedInHierarchy((Int64)nOid);
		}
		/// <summary>
		/// True when nOid is this object, the reserves dictionary, the cached type or anything
		/// beneath them; an unresolved type is not loaded.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{
			if(OID_Long == nOid)
			{
				return true;
			}
			if (null != _fieldLinearReserves)
			{
			if (_fieldLinearReserves.OID_Long == nOid)
			{
				return true;
			}
			if (((InternalIObject)_fieldLinearReserves).InternalIsReferencedInHierarchy(nOid))
			{
				return true;
			}
			}
			if (null != _fieldType)
			{
			if (_fieldType.OID_Long == nOid)
			{
				return true;
			}
			if (((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
			{
				return true;
			}
			}
			// The custom hook decides only after all built-in checks have failed.
			return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("LinearFeeder.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
	}
}

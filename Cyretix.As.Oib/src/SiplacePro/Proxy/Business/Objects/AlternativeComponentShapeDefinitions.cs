/*
 * Client-side proxy for one server-held set of alternative component shapes: a dictionary from
 * ComponentShape to AlternativeComponentShapeDescription, a selection mode and an on/off flag.
 * Each change is sent over the IAlternativeComponentShapeDefinitions channel first, inside a
 * TransactionScope and under LockObject. Only then does local state change, with the old value
 * handed to RollbackManager so that IUndo.Undo can put it back. Server data arrives as a data
 * contract through LoadData, either from a create or reload call or from a parent constructing
 * this object, and later changes arrive through the Process*Notification overrides. Server calls
 * share one retry loop around ReliableChannelHelper, and the Find, GetChild and IsReferenced
 * members walk this object, then its dictionary, then the On* hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.ComponentModel;
	using System.Collections.Generic;
	using System.Collections.ObjectModel;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	using System.Net.Sockets;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using ExceptionAsProxy = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
	using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using BizTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;

//====================================================================
	/// <summary>
	/// Holds the information about alternative component shapes of one component shape.
	/// </summary>
	[Serializable]
	public sealed class AlternativeComponentShapeDefinitions : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Key-to-description map that mirrors the server. LoadData creates it on first load, and
		/// the notification and association constructors create it straight away; entries are proxy
		/// objects resolved from data contracts.
		/// </summary>
		private ProxyArch.Collections.DictionaryProxy<ComponentShape, AlternativeComponentShapeDescription> _fieldAlternativeComponentShapes;
		/// <summary>
		/// Starts at VisionSystem, matching the DefaultValue attribute on the property, until
		/// LoadData or an update notification overwrites it.
		/// </summary>
		private ProxyBizTypes.AlternativeComponentShapeSelector _fieldAlternativeSelectionMode = ProxyBizTypes.AlternativeComponentShapeSelector.VisionSystem;
		/// <summary>
		/// Defaults to false, matching the DefaultValue attribute on UseAlternatives.
		/// </summary>
		private bool _fieldUseAlternatives;

		/// <summary>
		/// The serializer calls this once the object graph is restored. The session is attached
		/// before the cache step, which reads _session, and parents are restored last. Only
		/// resource objects are put in the static non-server cache, keyed by OID_Long.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			if ((_session != null) && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// AlternativeComponentShapeDefinitions constructor.
		/// This constructor only works when connecting to one SPI adapter.
		/// Please use AlternativeComponentShapeDefinitions(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use AlternativeComponentShapeDefinitions(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public AlternativeComponentShapeDefinitions()
		{
			// Asks the server to create a new instance with default values and loads the returned
			// data contract. No session is passed, so the default SessionInstance is used, and
			// unlike the constructors that take initial values, no TransactionScope wraps the
			// creation.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AlternativeComponentShapeDefinitions()");
			}
			// Only the ReliableChannelHelper calls change nRetries, which they take by ref. The
			// loop ends either on the break after success or once the counter reaches
			// SessionInstance.MaxNumberOfRetryAttempts.
			int nRetries = 0;
			lock (LockObject)
			{
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// When the service is known to be down and the session is not still
						// initializing, a liveness check is forced and the iteration restarts
						// without trying the call.
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							continue;
						}
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions data = GetChannel().Create();
						LoadData(data);
						// The service is marked alive only after both Create and LoadData have
						// returned, so a failure part-way leaves the flag as it was.
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException e)
					{
						// Communication and socket failures go to the helper together with the
						// retry counter. Any other exception is logged and rethrown at once, which
						// ends the retries.
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
					}
					catch (SocketException ex)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("AlternativeComponentShapeDefinitions(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// AlternativeComponentShapeDefinitions constructor
		/// </summary>
		/// <param name="session">Session object defining the session on which to create the object</param>
		public AlternativeComponentShapeDefinitions(ProxyArch.Objects.Session session) : base(session)
		{
			// Same create-and-load retry loop as the parameterless constructor, but the base
			// constructor binds it to the passed session, so SessionInstance here is that session.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AlternativeComponentShapeDefinitions()");
			}
			int nRetries = 0;
			lock (LockObject)
			{
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							continue;
						}
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions data = GetChannel().Create();
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
					}
					catch (SocketException ex)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("AlternativeComponentShapeDefinitions(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}
		
		/// <summary>
		/// AlternativeComponentShapeDefinitions constructor using data contract
		/// </summary>
		internal AlternativeComponentShapeDefinitions(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session) : base(session)
		{
			// Wraps data the parent has already fetched, with no server call. The parent is set
			// before LoadData, and registration in the parent's sub-object cache comes last, after
			// LoadData has given the object its OID.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// AlternativeComponentShapeDefinitions constructor using data contract
		/// </summary>
		internal AlternativeComponentShapeDefinitions(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions data, ProxyArch.Interfaces.IObject parent, 
			ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
		{
			// Differs from the previous constructor in the second SetParent flag and in recording
			// the association id; OnUpdatedAssociation later sends _aid to the server.
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// AlternativeComponentShapeDefinitions constructor using data contract
		/// </summary>
		internal AlternativeComponentShapeDefinitions(ProxyArch.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) :
				base(session, notificationCreate)
		{
			// Builds the object from a server create notification. Scalar fields come from the
			// optional embedded update notification, while the dictionary starts empty and is
			// filled by later create notifications routed through ProcessCreateNotification.
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.AlternativeComponentShapeDefinitions);
			// This runs before the dictionary exists; its shown cases only write the two scalar
			// fields, and any other packet goes to OnCustomProcessUpdateNotification.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// The flag list holds a single false and is passed unchanged to the dictionary proxy;
			// every place in this file that creates the dictionary builds the same one-entry list.
			List<bool> listFlags = new List<bool>();
			listFlags.Add(false);
			_fieldAlternativeComponentShapes = new ProxyArch.Collections.DictionaryProxy<ComponentShape, AlternativeComponentShapeDescription>(SessionInstance, this, 
					ProxyTypes.AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes, false, listFlags);
			// Through these three events, local Add, Remove and Clear on the dictionary are
			// forwarded to the server by the handlers further below.
			_fieldAlternativeComponentShapes.DictionaryAdding += OnAlternativeComponentShapesAdding;
			_fieldAlternativeComponentShapes.DictionaryRemoving += OnAlternativeComponentShapesRemoving;
			_fieldAlternativeComponentShapes.DictionaryClearing += OnAlternativeComponentShapesClearing;
            
			// The object counts as loaded without any LoadData call; its content comes only from
			// notifications.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// AlternativeComponentShapeDefinitions constructor using data contract
		/// </summary>
		internal AlternativeComponentShapeDefinitions(ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
		{
			// Creates an empty object that counts as loaded, for the given association, with no
			// server round trip and no data contract. The dictionary is wired exactly as in the
			// notification constructor.
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.AlternativeComponentShapeDefinitions);

			List<bool> listFlags = new List<bool>();
			listFlags.Add(false);
			_fieldAlternativeComponentShapes = new ProxyArch.Collections.DictionaryProxy<ComponentShape, AlternativeComponentShapeDescription>(SessionInstance, this, 
					ProxyTypes.AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes, false, listFlags);
			_fieldAlternativeComponentShapes.DictionaryAdding += OnAlternativeComponentShapesAdding;
			_fieldAlternativeComponentShapes.DictionaryRemoving += OnAlternativeComponentShapesRemoving;
			_fieldAlternativeComponentShapes.DictionaryClearing += OnAlternativeComponentShapesClearing;
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Entry point reached through the base type. Data of any other contract type is ignored
		/// without an exception.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions descendant = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions;
			if (descendant != null)
			{
				LoadData(descendant);
			}
		}
		
		/// <summary>
		/// Copies a data contract into this proxy under LockObject. A resource object that is
		/// already loaded is left untouched. Otherwise IsLoaded is cleared while loading and set
		/// again at the very end, after OnLoadDataComplete.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions data)
		{
			lock (LockObject)
			{
			if (IsLoaded && IsResourceObject)
			{
				return;
			}
			Logger.DoLog("Loading AlternativeComponentShapeDefinitions with OID: {0}", data.OID_Long);
			IsLoaded = false;
			// The session may have remapped a negative OID, and the contract is then updated in
			// place. Example: data.OID_Long is -5 and MapOids holds -5 → 1234, so SetOid receives
			// 1234. A negative OID with no mapping is kept as it is.
			if (data.OID_Long < 0)
			{
				if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
			}
			SetOid(data.OID_Long);
			base.LoadData(data);
			// Registered as newly created before the dictionary is built; OID_Long has already
			// been set by SetOid.
			SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
			// The contract's integer is cast straight to the enum with no range check, so a number
			// outside the enum is stored as it is.
			_fieldAlternativeSelectionMode = (ProxyBizTypes.AlternativeComponentShapeSelector) data.AlternativeSelectionMode_Int;
			_fieldUseAlternatives = data.UseAlternatives;
		// First load: the dictionary is created before any entry is resolved, because
		// GetOrCreateNonserver takes it as the owner of each description.
		if (_fieldAlternativeComponentShapes == null)
		{
			List<bool> listFlagsAlternativeComponentShapes = new List<bool>();
			listFlagsAlternativeComponentShapes.Add(false);
			// A resource object gets a dictionary with no association id and no server-forwarding
			// handlers; a non-resource object gets both.
			if (IsResourceObject)
			{
				_fieldAlternativeComponentShapes = new ProxyArch.Collections.DictionaryProxy<ComponentShape, AlternativeComponentShapeDescription>(SessionInstance, 
						this, false, listFlagsAlternativeComponentShapes);
			}
			else
			{
				_fieldAlternativeComponentShapes = new ProxyArch.Collections.DictionaryProxy<ComponentShape, AlternativeComponentShapeDescription>(SessionInstance, 
						this, ProxyTypes.AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes, false, listFlagsAlternativeComponentShapes);
				_fieldAlternativeComponentShapes.DictionaryAdding += OnAlternativeComponentShapesAdding;
				_fieldAlternativeComponentShapes.DictionaryRemoving += OnAlternativeComponentShapesRemoving;
				_fieldAlternativeComponentShapes.DictionaryClearing += OnAlternativeComponentShapesClearing;
			}
	
			// When the contract holds no dictionary, the new one simply stays empty.
			if (data.AlternativeComponentShapes != null)
			{
				foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription> kvp in data.AlternativeComponentShapes)
				{
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape key = kvp.Key;
					// Keys are resolved as shared server objects. Values are resolved as
					// non-server objects owned by this dictionary under the same association id.
					ComponentShape newKey = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(SessionInstance, key);
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription val = kvp.Value;
					AlternativeComponentShapeDescription newVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription, AlternativeComponentShapeDescription>(SessionInstance, val, _fieldAlternativeComponentShapes, ProxyTypes.AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes, false);
					// A pair whose key cannot be resolved is dropped, although its description was
					// already fetched or created above.
					if (newKey != null)
					{
						// AddInternal is used instead of the public add, with -1 as the third
						// argument, as in every AddInternal call in this file.
						_fieldAlternativeComponentShapes.AddInternal(newKey, newVal, -1L);
					}
				}
			}
		}
		else
		{
			// Later loads merge instead of rebuilding. Stale keys are collected first, incoming
			// pairs are then added or replaced, and the stale keys are removed last.
			if (data.AlternativeComponentShapes != null)
			{
				// Computed against the current contents before anything below changes them; the
				// dictionary is passed by ref.
				List<ComponentShape> newKeysToBeRemoved = ProxyArch.Collections.CollectionHelper.GetItemsToBeRemoved<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription, ComponentShape, AlternativeComponentShapeDescription>(ref _fieldAlternativeComponentShapes, data.AlternativeComponentShapes);
				foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription> kvp in data.AlternativeComponentShapes)
				{
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape key = kvp.Key;
					ComponentShape newKey = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape>(SessionInstance, key);
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription val = kvp.Value;
					AlternativeComponentShapeDescription newVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDescription, AlternativeComponentShapeDescription>(SessionInstance, val, _fieldAlternativeComponentShapes, ProxyTypes.AssociationId.AlternativeComponentShapeDefinitions_m_spAlternativeComponentShapes, false);
					if (newKey != null)
					{
						// Each resolved key falls into one of three cases. A missing key is added.
						// A present key whose value differs by != is removed and added again. A
						// present key with the same value is left alone. Example: key A maps to D1
						// locally and to D2 in the contract, so A is removed and re-added with D2.
						bool shouldAdd = !_fieldAlternativeComponentShapes.ContainsKey(newKey);
						if (!shouldAdd && newVal != _fieldAlternativeComponentShapes[newKey])
						{
							_fieldAlternativeComponentShapes.RemoveInternal(newKey);
							_fieldAlternativeComponentShapes.AddInternal(newKey, newVal, -1L);
						}
						else if (shouldAdd)
						{
							_fieldAlternativeComponentShapes.AddInternal(newKey, newVal, -1L);
						}
					}
				}
				// Keys gathered before the merge are removed now; the merge loop itself never
				// deletes keys that are absent from the contract.
				foreach (ComponentShape obj in newKeysToBeRemoved)
				{
					_fieldAlternativeComponentShapes.RemoveInternal(obj);
				}
			}
			else
			{
				// On a merge, a contract with no dictionary clears all local entries, whereas on
				// first load it just leaves the new dictionary empty.
				_fieldAlternativeComponentShapes.ClearInternal();
			}
		}
			// Resource objects also go into the static non-server cache, on top of the
			// newly-created registration made earlier.
			if (IsResourceObject)
			{
				SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			// Type tagging and the OnLoadDataComplete hook come after all fields and entries are
			// set, and IsLoaded is raised last.
			UpdateObjectType(ProxyTypes.ObjectType.AlternativeComponentShapeDefinitions);
			OnLoadDataComplete(data);
			IsLoaded = true;
			}
		}

		/// <summary>
		/// Reload object data from server
		/// </summary>
		public override void Reload()
		{
			// Fetches the current state by OID, parent id and server object id and passes it to
			// LoadData, which takes the merge branch because the dictionary already exists. For a
			// resource object that is already loaded, LoadData returns early, so a reload changes
			// nothing.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AlternativeComponentShapeDefinitions.Reload()");
			}
			int nRetries = 0;
			lock (LockObject)
			{
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							continue;
						}
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
					}
					catch (SocketException ex)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("AlternativeComponentShapeDefinitions.Reload(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// The dictionary raises this before a local add. Key and value are both checked against
		/// this session, then their OIDs go to the server inside a transaction. ret is never
		/// changed, so the handler always returns -1. A key that is not a ComponentShape, or a
		/// value that is not an AlternativeComponentShapeDescription, fails at the casts.
		/// </summary>
		private Int64 OnAlternativeComponentShapesAdding(object sender, DictionaryChangeArgs args)
		{
			Int64 ret = -1;
			// If the server call throws, ts.Commit is skipped and the scope is disposed without
			// it.
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				ValidateObjectSessionInstances(args.Key);
				ValidateObjectSessionInstances(args.Value);
				lock (LockObject)
				{
					GetChannel().AlternativeComponentShapesAdd_Long(OID_Long, ParentId_Long, ServerObjectId, (Int64)((ComponentShape)args.Key).OID_Long, (Int64)((AlternativeComponentShapeDescription)args.Value).OID_Long);
				}
				ts.Commit();
			}
			return ret;
		}

		/// <summary>
		/// Only the key's OID is sent, and unlike adding, no session check is made. Returns -1 in
		/// every case.
		/// </summary>
		private Int64 OnAlternativeComponentShapesRemoving(object sender, DictionaryChangeArgs args)
		{
			Int64 ret = -1;
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().AlternativeComponentShapesRemove_Long(OID_Long, ParentId_Long, ServerObjectId, (Int64)((ComponentShape)args.Key).OID_Long);
				}
				ts.Commit();
			}
			return ret;
		}

		/// <summary>
		/// Clears the whole server-side dictionary of this object in one call; returns -1 in every
		/// case.
		/// </summary>
		private Int64 OnAlternativeComponentShapesClearing(object sender, DictionaryChangeArgs args)
		{
			Int64 ret = -1;
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					GetChannel().AlternativeComponentShapesClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				}
				ts.Commit();
			}
			return ret;
		}

		/// <summary>
		/// Defines how an alternative component shape is selected for this component shape.
		/// </summary>
		[Documentation("Defines how an alternative component shape is selected for this component shape.")]
		[Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[DefaultValue(ProxyBizTypes.AlternativeComponentShapeSelector.VisionSystem)]
		public ProxyBizTypes.AlternativeComponentShapeSelector AlternativeSelectionMode
		{
			get
			{
				return _fieldAlternativeSelectionMode;
			}
			// An equal value returns before any transaction or server call. Otherwise the server
			// is updated first, the old value is then recorded in RollbackManager, and only after
			// that is the field changed, so a server call that throws leaves both the field and
			// the rollback record untouched.
			set
			{
				if (_fieldAlternativeSelectionMode.Equals(value))
				{
					return;
				}
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nRetries = 0;
					lock (LockObject)
					{
						while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
									continue;
								}
								// The enum is sent as its Int32 value.
								GetChannel().set_AlternativeSelectionMode_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32) value);
								// The recorded value is the old one; IUndo.Undo writes such a
								// value back into the field.
								RollbackManager.Set(_fieldAlternativeSelectionMode, ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_AlternativeSelectionMode, this);
								_fieldAlternativeSelectionMode = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
							}
							catch (SocketException ex)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("AlternativeComponentShapeDefinitions:ProxyBizTypes.AlternativeComponentShapeSelector AlternativeSelectionMode: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					} // end lock
					// Commit runs once the lock has been released.
					ts.Commit();
				}
			}
		}
		
		/// <summary>
		/// Contains all alternative component shapes.
		/// </summary>
		[Documentation("Contains all alternative component shapes.")]
		[Model(true)]
		[CollectionType("ComponentShape", CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.ServerObject, ProxyTypes.PropertyId.AlternativeComponentShapeCollection_Token1)]
		[CollectionType("AlternativeComponentShapeDescription", CollectionTypeAttribute.PartType.Key, 1, ProxyTypes.ObjectStereotype.Object, ProxyTypes.PropertyId.AlternativeComponentShapeCollection_Token2)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Collection)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public ProxyArch.Collections.DictionaryProxy<ComponentShape, AlternativeComponentShapeDescription> AlternativeComponentShapes
		{
			// Returns the live dictionary field itself, not a copy; it is null until a constructor
			// or LoadData has created it.
			get
			{
				return _fieldAlternativeComponentShapes;
			}
		}
		
		/// <summary>
		/// Enables/Disables the usage of alternative component shapes for the component.
		/// </summary>
		[Documentation("Enables/Disables the usage of alternative component shapes for the component.")]
		[Model(true)]
		[PropertyStereoType(ProxyArch.Types.PropertyType.Primitive)]
		[DefaultValue(false)]
		public bool UseAlternatives
		{
			get
			{
				return _fieldUseAlternatives;
			}
			// Same order as AlternativeSelectionMode: early return on an equal value, then the
			// server call, then the rollback record of the old value, then the assignment.
			set
			{
				if (_fieldUseAlternatives.Equals(value))
				{
					return;
				}
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nRetries = 0;
					lock (LockObject)
					{
						while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
									continue;
								}
								GetChannel().set_UseAlternatives_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								RollbackManager.Set(_fieldUseAlternatives, ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_UseAlternatives, this);
								_fieldUseAlternatives = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
							}
							catch (SocketException ex)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("AlternativeComponentShapeDefinitions:bool UseAlternatives: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					} // end lock
					ts.Commit();
				}
			}
		}

		/// <summary>
		/// Adds the passed component shape as possible alternative with the default behavior. If a component shape has no updated selection rule, the default selection rule add's all alternatives to this selection rule, more details see TRS.
		/// </summary>
		public bool AddAlternative(ComponentShape shapeToAdd)
		{
			// A null shape is turned into a null OID and sent as is.
			long? shapeOid = shapeToAdd == null ? (long?)null : shapeToAdd.OID_Long;
			bool ret = false;
			bool proxyReturnValue = false;
			try
			{
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nRetry = 0;
					lock (LockObject)
					{
						while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
									continue;
								}
								// The server's bool becomes the method's result; the local
								// dictionary is not changed here.
								proxyReturnValue = GetChannel().AddAlternative_Long(OID_Long, ParentId_Long, ServerObjectId, shapeOid);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
							}
						} // end while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
						// If the loop ends without a successful call and without an exception,
						// proxyReturnValue is still false, and false is returned.
						ret = proxyReturnValue;
					} // end lock(LockObject) {
					ts.Commit();
				}
				// The rule check runs after the commit and outside the lock. For this method it
				// calls BusinessRuleReload and passes the server's result through unchanged.
				ret = OnAddAlternativeBusinessRuleCheck(ret, shapeToAdd);
				return ret;
			}
			catch (Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDefinitions.AddAlternative(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Adds the passed component shape with an alternative selection rule.
		/// </summary>
		public bool AddAlternative(ComponentShape shapeToAdd, ProxyBizTypes.AlternativeSelectionKeyTag tag, string value)
		{
			// The tag is sent as its int value and the string unchanged, together with the shape
			// OID, to AddAlternative2_Int_Long.
			long? shapeOid = shapeToAdd == null ? (long?)null : shapeToAdd.OID_Long;
			int intTag= (int) tag;
			string stringValue = value;
			bool ret = false;
			bool proxyReturnValue = false;
			try
			{
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nRetry = 0;
					lock (LockObject)
					{
						while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
									continue;
								}
								proxyReturnValue = GetChannel().AddAlternative2_Int_Long(OID_Long, ParentId_Long, ServerObjectId, shapeOid, intTag, stringValue);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
							}
						} // end while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
						ret = proxyReturnValue;
					} // end lock(LockObject) {
					ts.Commit();
				}
				// Same post-commit step as the other overload: BusinessRuleReload, then the
				// server's result unchanged.
				ret = OnAddAlternative2_IntBusinessRuleCheck(ret, shapeToAdd, tag, value);
				return ret;
			}
			catch (Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDefinitions.AddAlternative2_Int(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Removes a component shape from the list of alternatives..
		/// </summary>
		public bool RemoveAlternative(ComponentShape shapeToRemove)
		{
			// Mirrors the one-argument AddAlternative: a null shape becomes a null OID, the
			// server's bool is the result, and BusinessRuleReload runs after the commit.
			long? shapeOid = shapeToRemove == null ? (long?)null : shapeToRemove.OID_Long;
			bool ret = false;
			bool proxyReturnValue = false;
			try
			{
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nRetry = 0;
					lock (LockObject)
					{
						while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
									continue;
								}
								proxyReturnValue = GetChannel().RemoveAlternative_Long(OID_Long, ParentId_Long, ServerObjectId, shapeOid);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
							}
						} // end while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
						ret = proxyReturnValue;
					} // end lock(LockObject) {
					ts.Commit();
				}
				ret = OnRemoveAlternativeBusinessRuleCheck(ret, shapeToRemove);
				return ret;
			}
			catch (Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDefinitions.RemoveAlternative(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		/// <summary>
		/// Adds a selection rule with the passed parameters and returns the new rule.
		/// </summary>
		public AlternativeComponentShapeSelectionRule AddSelectionRule(ComponentShape shapeTarget, ProxyBizTypes.AlternativeSelectionKeyTag tag, string value)
		{
			try
			{
				long? shapeOid = shapeTarget == null ? (long?)null : shapeTarget.OID_Long;
				int intTag= (int) tag;
				string stringValue = value;
				// Stays null when the loop ends without a server reply or the server returns null;
				// the method then returns null.
				AlternativeComponentShapeSelectionRule ret = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule proxyReturnValue = null;
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nRetry = 0;
					lock (LockObject)
					{
						while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
									continue;
								}
								proxyReturnValue = GetChannel().AddSelectionRule_Int_Long(OID_Long, ParentId_Long, ServerObjectId, shapeOid, intTag, stringValue);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
							}
						} // end while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
						// Reload runs inside the same lock. A C# lock can be re-entered by the
						// thread that holds it, so Reload's own lock on LockObject does not block.
						// This object is refreshed before the returned rule is wrapped.
						Reload();
						if (proxyReturnValue != null)
						{
							// The returned contract is wrapped as a non-server rule whose parent
							// is this object, with true as the last flag.
							ret = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule, AlternativeComponentShapeSelectionRule>(SessionInstance, proxyReturnValue, this, true);
						}
					} // end lock(LockObject) {
					ts.Commit();
				}
				// Unlike the other rule checks, this one does not call BusinessRuleReload, since
				// Reload has already run above.
				ret = OnAddSelectionRule_IntBusinessRuleCheck(ret, shapeTarget, tag, value);
				return ret;
			}
			catch (Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDefinitions.AddSelectionRule_Int(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Removes the selection rule with the passed tag for the given shape.
		/// </summary>
		public bool RemoveSelectionRule(ComponentShape shape, ProxyBizTypes.AlternativeSelectionKeyTag tag)
		{
			// Removes by shape OID and tag; after BusinessRuleReload the server's bool is returned
			// unchanged.
			long? shapeOid = shape == null ? (long?)null : shape.OID_Long;
			int intTag= (int) tag;
			bool ret = false;
			bool proxyReturnValue = false;
			try
			{
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					int nRetry = 0;
					lock (LockObject)
					{
						while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
									continue;
								}
								proxyReturnValue = GetChannel().RemoveSelectionRule_Int_Long(OID_Long, ParentId_Long, ServerObjectId, shapeOid, intTag);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
							}
						} // end while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
						ret = proxyReturnValue;
					} // end lock(LockObject) {
					ts.Commit();
				}
				ret = OnRemoveSelectionRule_IntBusinessRuleCheck(ret, shape, tag);
				return ret;
			}
			catch (Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDefinitions.RemoveSelectionRule_Int(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		/// <summary>
		/// Checks if the selection key is unique within all alternatives. Returns the first component shape which uses the given selection key values.
		/// </summary>
		public bool CheckIfNewSelectionRuleIsUnique(ProxyBizTypes.AlternativeSelectionKeyTag tag, string value, out ComponentShape compShape)
		{
			// A read-only query, so no TransactionScope is opened. The server fills
			// dataContractcompShape through its out parameter, and it is turned into a proxy only
			// after the lock is released.
			int intTag = (int) tag;
			string stringValue = value;
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape dataContractcompShape = null;
			// compShape is set to null first, so the caller's variable holds a value on every
			// path, including a throw from the channel.
			compShape = null;
			bool ret = false;
			bool proxyReturnValue = false;
			try{
				int nRetry = 0;
				lock (LockObject) {
				while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
					try {
					if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing)) {
						ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
						continue;
					}
							proxyReturnValue = GetChannel().CheckIfNewSelectionRuleIsUnique_Int_Long(OID_Long, ParentId_Long, ServerObjectId, intTag, stringValue, out dataContractcompShape);
					SessionInstance.IsServiceAlive = true;
						break;
					} catch (CommunicationException e) {
					    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance );
					} catch (SocketException e) {
					    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance );
					}
				} // end while (nRetry < SessionInstance.MaxNumberOfRetryAttempts) {
				} // end lock(LockObject) {
				// This also runs when no call succeeded, in which case dataContractcompShape is
				// still null when passed to GetOrCreateServer.
				compShape = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServer <Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentShape, ComponentShape> (SessionInstance, dataContractcompShape);
				// The bool is the server's answer, or false when no call succeeded.
				ret = proxyReturnValue;
				return ret;
			} catch (System.Exception e) {
				Logger.DoLog("AlternativeComponentShapeDefinitions.CheckIfNewSelectionRuleIsUnique_Int(): Got exception!", Logger.LogLevel.Error, e);
				throw ;
			}
		}
		
		/// <summary>
		/// Reports to the server that the association this object hangs on has changed, sending
		/// _aid as Int32. In this file, _aid is assigned only by the constructors that take an
		/// association id.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AlternativeComponentShapeDefinitions.OnUpdatedAssociation()");
			}
			int nRetries = 0;
			lock (LockObject)
			{
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							continue;
						}
						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32) _aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("AlternativeComponentShapeDefinitions.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Fetches the channel by interface name for the current session on each call, so each
		/// retry iteration asks SessionManager again instead of holding a channel in a field.
		/// </summary>
		private IAlternativeComponentShapeDefinitions GetChannel()
		{
			return SessionManager.GetChannel<IAlternativeComponentShapeDefinitions>("IAlternativeComponentShapeDefinitions", SessionInstance);
		}

		/// <summary>
		/// Exposes the same channel through IProxy.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		/// <summary>
		/// Create notifications with AID_Int 702 are passed to the dictionary; any other id goes to
		/// OnCustomProcessCreateNotification.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			if (notificationCreate.AID_Int == 702)
			{
				_fieldAlternativeComponentShapes.ProcessCreateNotification(notificationCreate);
			}
			else
			{
				OnCustomProcessCreateNotification(notificationCreate);
			}
		}

		/// <summary>
		/// The dictionary gets the first chance to handle a deleted sub-object; the custom hook
		/// runs only when the dictionary reports false.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
		{
			if (_fieldAlternativeComponentShapes.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		
		/// <summary>
		/// Packets are applied one by one. A NewValue that cannot be unboxed to the field's type
		/// throws, and the remaining packets are then not applied.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int newVersion = packet.Version;
				switch ((ProxyTypes.PropertyId) packet.PropertyId_Int)
				{
					case ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_AlternativeSelectionMode:
						// The field is passed by ref together with the packet's version, so the
						// write to the field happens inside SetVersionAndUpdate.
						SetVersionAndUpdate(ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_AlternativeSelectionMode, newVersion, ref _fieldAlternativeSelectionMode, (ProxyBizTypes.AlternativeComponentShapeSelector) packet.NewValue);
						break;
					case ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_UseAlternatives:
						SetVersionAndUpdate(ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_UseAlternatives, newVersion, ref _fieldUseAlternatives, (bool) packet.NewValue);
						break;
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		
		/// <summary>
		/// Please use the new overloaded method which uses OID of type long.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObject(Int32 nOid)
		{
			// The Int32 overloads widen to long and forward the call; every int fits in a long, so
			// no OID changes.
			return FindObject((long)nOid);
		}

		public override ProxyArch.Interfaces.IObject FindObject(Int64 nOid)
		{
			// Thin wrapper around InternalFindObject that adds logging. The finally block logs the
			// outcome on every path, outside the IsDebugEnabled check, including when
			// InternalFindObject throws.
			ProxyArch.Interfaces.IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AlternativeComponentShapeDefinitions[{1}]:FindObject({0})", nOid, OID_Long);
			}
			try
			{				
				foundObject = InternalFindObject(nOid);
				return foundObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDefinitions.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("AlternativeComponentShapeDefinitions[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("AlternativeComponentShapeDefinitions[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
		}

		/// <summary>
		/// Please use the new overloaded method which uses OID of type long.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindObjectDeep(Int32 nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		public override ProxyArch.Interfaces.IObject FindObjectDeep(Int64 nOid)
		{
			// Same wrapper shape as FindObject, delegating to InternalFindObjectDeep.
			ProxyArch.Interfaces.IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AlternativeComponentShapeDefinitions[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}
			try
			{				
				foundObject = InternalFindObjectDeep(nOid);
				return foundObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDefinitions.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("AlternativeComponentShapeDefinitions[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("AlternativeComponentShapeDefinitions[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
		{
			// The null check comes before the try, so this ArgumentNullException is not logged by
			// the catch, and the finally block's Count read never meets a null dictionary.
			if (dictServerObjects == null)
			{
				throw new System.ArgumentNullException("dictServerObjects");
			}
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AlternativeComponentShapeDefinitions[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
			try
			{
				// The caller's dictionary is filled in place. The finally log reports its total
				// count, which includes entries the caller added beforehand.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDefinitions.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("AlternativeComponentShapeDefinitions[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			// Null is rejected before the try; otherwise InternalGetChildSubObjects appends to the
			// caller's list.
			if (childObjects == null)
			{
				throw new System.ArgumentNullException("childObjects");
			}
			try
			{				
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDefinitions.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Please use the new overloaded method which uses OID of type long.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject FindServerObject(Int32 nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		public override ProxyArch.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
		{
			// Same wrapper shape as FindObject, delegating to InternalFindServerObject.
			ProxyArch.Interfaces.IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AlternativeComponentShapeDefinitions[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			try
			{				
				foundObject = InternalFindServerObject(nServerObjectId);
				return foundObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDefinitions.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("AlternativeComponentShapeDefinitions[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("AlternativeComponentShapeDefinitions[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		}
		
		/// <summary>
		/// Please use the new overloaded method which uses OID of type long.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(Int32 nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		public override bool IsReferencedInHierarchy(Int64 nOid)
		{
			// The result is logged in the finally block; if InternalIsReferencedInHierarchy
			// throws, the logged value is the initial false.
			bool ret = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting AlternativeComponentShapeDefinitions[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}
			try
			{				
				ret = InternalIsReferencedInHierarchy(nOid);
				return ret;
			}
			catch (Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDefinitions.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("AlternativeComponentShapeDefinitions[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, OID_Long);
			}
		}

		/// <summary>
		/// Applies a recorded property change, reading only the first UndoProperty of the
		/// operation. For the two known properties the stored value is written straight back into
		/// the field, with no server call; other ids go to OnCustomUndo.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty p = operation[0];
			ProxyTypes.PropertyId id = p.Id;
			object value = p.Value;
			switch(id)
			{
				case ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_AlternativeSelectionMode:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldAlternativeSelectionMode.ToString() + "] Orig Value = [" + (value != null?value.ToString():null) + "].", "Undo");
					object tempAlternativeSelectionMode = _fieldAlternativeSelectionMode;
					// The stored object is cast back to the enum; a value of another type would
					// throw here.
					_fieldAlternativeSelectionMode = (ProxyBizTypes.AlternativeComponentShapeSelector) value;
					value = tempAlternativeSelectionMode;
					break;
				case ProxyTypes.PropertyId.AlternativeComponentShapeDefinitions_UseAlternatives:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldUseAlternatives.ToString() + "] Orig Value = [" + (value != null?value.ToString():null) + "].", "Undo");
					object tempUseAlternatives = _fieldUseAlternatives;
					_fieldUseAlternatives = (bool) value;
					value = tempUseAlternatives;
					break;
				default:
					value = OnCustomUndo(id, value);
					break;
			}
		}

		/// <summary>
		/// Please use the new overloaded method which uses OID of type long.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObject(Int32 nOid)
		{
			return InternalFindObject((long)nOid);
		}

		public override ProxyArch.Interfaces.IObject InternalFindObject(Int64 nOid)
		{
			try
			{
				// Search order: this object, then the dictionary proxy by its own OID, then
				// whatever the dictionary finds inside itself, and finally the
				// OnInternalFindObject hook. The first match wins.
				if (OID_Long == nOid)
				{
					return this;
				}
				ProxyArch.Interfaces.IObject foundObject;
				if (_fieldAlternativeComponentShapes != null)
				{
					if (_fieldAlternativeComponentShapes.OID_Long == nOid)
					{
						return _fieldAlternativeComponentShapes;
					}
					// The dictionary is reached through InternalIObject, which is where the
					// Internal* search methods are called.
					foundObject = ((ProxyArch.Interfaces.InternalIObject) _fieldAlternativeComponentShapes).InternalFindObject(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				
				foundObject = OnInternalFindObject(nOid);
				return foundObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDefinitions.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Please use the new overloaded method which uses OID of type long.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(Int32 nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same order as InternalFindObject, but the dictionary is asked through its deep variant.
		/// </summary>
		public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
		{
			try
			{
				ProxyArch.Interfaces.IObject foundObject = null;
				if (OID_Long == nOid)
				{
					return this;
				}
				if (_fieldAlternativeComponentShapes != null)
				{
					if (_fieldAlternativeComponentShapes.OID_Long == nOid)
					{
						return _fieldAlternativeComponentShapes;
					}
					foundObject = ((ProxyArch.Interfaces.InternalIObject) _fieldAlternativeComponentShapes).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				
				foundObject = OnInternalFindObjectDeep(nOid);
				return foundObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDefinitions.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Please use the new overloaded method which uses OID of type long.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override ProxyArch.Interfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		public override ProxyArch.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			// There is no check against this object's own OID: server-object lookups are only
			// delegated, first to the dictionary and then to the hook.
			try
			{
				ProxyArch.Interfaces.IObject foundObject = null;
				if (_fieldAlternativeComponentShapes != null)
				{
					foundObject = ((ProxyArch.Interfaces.InternalIObject) _fieldAlternativeComponentShapes).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				
				foundObject = OnInternalFindServerObject(nServerObjectId);
				return foundObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDefinitions.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
				// nHierarchyLevel is a value parameter, so the increment only affects what is
				// passed down. Example: called with level 2, the dictionary and the hook both
				// receive 3, while the caller's variable stays 2.
				nHierarchyLevel++;
				// A resource dictionary is not walked.
				if ((_fieldAlternativeComponentShapes != null) && !_fieldAlternativeComponentShapes.IsResourceObject)
				{
					((ProxyArch.Interfaces.InternalIObject) _fieldAlternativeComponentShapes).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDefinitions.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object is added before its descendants, so the list is in parent-first
				// order. The dictionary is skipped when it is a resource or named object.
				childObjects.Add(this);
				if ((_fieldAlternativeComponentShapes != null) && (!_fieldAlternativeComponentShapes.IsResourceObject) && (!_fieldAlternativeComponentShapes.IsNamedObject))
				{
					((ProxyArch.Interfaces.InternalIObject) _fieldAlternativeComponentShapes).InternalGetChildSubObjects(childObjects);
				}
				
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDefinitions.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		/// <summary>
		/// Please use the new overloaded method which uses OID of type long.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(Int32 nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		public override bool InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{
				// Returns true as soon as this object, the dictionary itself or anything the
				// dictionary reports matches; otherwise the hook decides.
				if (OID_Long == nOid)
				{
					return true;
				}
				if (_fieldAlternativeComponentShapes != null)
				{
					if (_fieldAlternativeComponentShapes.OID_Long == nOid)
					{
						return true;
					}
					if (((ProxyArch.Interfaces.InternalIObject) _fieldAlternativeComponentShapes).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("AlternativeComponentShapeDefinitions.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}


	/// <summary>
	/// Creates the server object from initial values in one call. A null argument leaves that field
	/// of the contract at whatever the contract sets by default. Example: (null, true) sets only
	/// UseAlternatives. Uses the default SessionInstance and, unlike the parameterless constructor,
	/// commits a TransactionScope after the loop.
	/// </summary>
	[Obsolete("This constructor only works when connecting to one SPI adapter. Please use AlternativeComponentShapeDefinitions(ProxyArch.Session session) if you are connecting to more than one adapter.")]
	public AlternativeComponentShapeDefinitions(ProxyBizTypes.AlternativeComponentShapeSelector? objAlternativeSelectionMode, bool? bUseAlternatives) 
	{
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting AlternativeComponentShapeDefinitions((DataContractBizTypes.AlternativeComponentShapeSelector)(int)objAlternativeSelectionMode,bUseAlternatives)");
		}
		using (TransactionScope ts = new TransactionScope(SessionInstance))
		{
			int nRetries = 0;
			lock (LockObject)
			{
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							continue;
						}
						// A fresh contract is built on every retry iteration.
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions();
						if (objAlternativeSelectionMode != null)
						{
							data.AlternativeSelectionMode_Int = (int)objAlternativeSelectionMode;
						}
						if (bUseAlternatives != null)
						{
							data.UseAlternatives = (bool)bUseAlternatives;
						}
						// CreateWithInitialData returns the created object's contract, and
						// LoadData copies it in, including the OID passed to SetOid.
						LoadData(GetChannel().CreateWithInitialData(data));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
					}
					catch (SocketException ex)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("AlternativeComponentShapeDefinitions(ProxyBizTypes.AlternativeComponentShapeSelector? objAlternativeSelectionMode,bool? bUseAlternatives): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
			ts.Commit();
		}
	}

	/// <summary>
	/// Same as the previous constructor, but the base constructor binds it to the given session.
	/// </summary>
	public 
	AlternativeComponentShapeDefinitions(ProxyBizTypes.AlternativeComponentShapeSelector? objAlternativeSelectionMode, bool? bUseAlternatives, ProxyArch.Objects.Session session) : base(session)
	{
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting AlternativeComponentShapeDefinitions((DataContractBizTypes.AlternativeComponentShapeSelector)(int)objAlternativeSelectionMode,bUseAlternatives)");
		}
		using (TransactionScope ts = new TransactionScope(SessionInstance))
		{
			int nRetries = 0;
			lock (LockObject)
			{
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							continue;
						}
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.AlternativeComponentShapeDefinitions();
						if (objAlternativeSelectionMode != null)
						{
							data.AlternativeSelectionMode_Int = (int)objAlternativeSelectionMode;
						}
						if (bUseAlternatives != null)
						{
							data.UseAlternatives = (bool)bUseAlternatives;
						}
						LoadData(GetChannel().CreateWithInitialData(data));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
					}
					catch (SocketException ex)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetries, ex, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("AlternativeComponentShapeDefinitions(ProxyBizTypes.AlternativeComponentShapeSelector? objAlternativeSelectionMode,bool? bUseAlternatives, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
			ts.Commit();
		}
	}
#region "BusinessRule Methods2"
/// <summary>
/// These hooks run after each public operation's transaction has been committed. All of them except
/// the AddSelectionRule hook call BusinessRuleReload and return the server's result unchanged.
/// </summary>
private bool OnAddAlternativeBusinessRuleCheck(bool proxyReturn, ComponentShape shapeToAdd )
{
		  BusinessRuleReload();
		  return proxyReturn;
}
private bool OnAddAlternative2_IntBusinessRuleCheck(bool proxyReturn, ComponentShape shapeToAdd , ProxyBizTypes.AlternativeSelectionKeyTag tag, string value)
{
		  BusinessRuleReload();
		  return proxyReturn;
}
private bool OnRemoveAlternativeBusinessRuleCheck(bool proxyReturn, ComponentShape shapeToRemove )
{
		  BusinessRuleReload();
		  return proxyReturn;
}
/// <summary>
/// Returns the rule unchanged; AddSelectionRule has already called Reload.
/// </summary>
private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeSelectionRule  OnAddSelectionRule_IntBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AlternativeComponentShapeSelectionRule proxyReturn, ComponentShape shapeTarget , ProxyBizTypes.AlternativeSelectionKeyTag tag, string value)
{
		  return proxyReturn;
}
private bool OnRemoveSelectionRule_IntBusinessRuleCheck(bool proxyReturn, ComponentShape shape , ProxyBizTypes.AlternativeSelectionKeyTag tag)
{
		  BusinessRuleReload();
		  return proxyReturn;
}
#endregion
	}
}

/*
 * Client-side proxy for a barcode definition object held by a remote service. It caches width,
 * length, two size tolerances, module size, three strings, a list of barcode filters and an
 * optional condition object, and pushes each property change to the server through a channel.
 * Constructors either ask the server to create the object or build it from a data object, a create
 * notification or an association id; all data-based paths funnel into LoadData, which copies
 * fields and reconciles the child proxies. Setters and list-change handlers call the channel
 * inside a TransactionScope under LockObject, then ask a FidShapeBarcode parent to reload.
 * Notification handling, undo and the hierarchy searches visit the filter list, then the condition
 * object, then the custom hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

	///<summary>
	///SiplacePro object VisionSystemBarcode.
	///</summary>
	///<remarks>
	///Base type:  SIPLACE 2D-code definition.
	///<para>
	///Derives from: ProxyArch.NonServerObjectBase
	///</para>
	///</remarks>
	[Serializable]
	public sealed class VisionSystemBarcode : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase,
		IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Runs after the Width setter has committed its transaction. The as-cast yields null for a
		/// missing parent or a parent of any other type, and then nothing happens. Only a
		/// FidShapeBarcode parent is asked to run BusinessRuleReload, and it does so at once rather
		/// than at commit time.
		/// </summary>
		private void OnBusinessRuleCheckSetWidth()
		{
			// Parent is read at call time, so the reload follows whatever parent SetParent last
			// assigned.
			FidShapeBarcode parentObject = Parent as FidShapeBarcode;

			if (parentObject != null)
			{
				parentObject.BusinessRuleReload();
			}

			return;
		}

		/// <summary>
		/// Same as the Width hook, run after the Length setter commits.
		/// </summary>
		private void OnBusinessRuleCheckSetLength()
		{
			FidShapeBarcode parentObject = Parent as FidShapeBarcode;

			if (parentObject != null)
			{
				parentObject.BusinessRuleReload();
			}

			return;
		}

		/// <summary>
		/// Same as the Width hook, run after the SizeTolX setter commits.
		/// </summary>
		private void OnBusinessRuleCheckSetSizeTolX()
		{
			FidShapeBarcode parentObject = Parent as FidShapeBarcode;

			if (parentObject != null)
			{
				parentObject.BusinessRuleReload();
			}

			return;
		}

		/// <summary>
		/// Same as the Width hook, run after the SizeTolY setter commits.
		/// </summary>
		private void OnBusinessRuleCheckSetSizeTolY()
		{
			FidShapeBarcode parentObject = Parent as FidShapeBarcode;

			if (parentObject != null)
			{
				parentObject.BusinessRuleReload();
			}

			return;
		}

		/// <summary>
		/// Same as the Width hook, run after the ModuleSize setter commits.
		/// </summary>
		private void OnBusinessRuleCheckSetModuleSize()
		{
			FidShapeBarcode parentObject = Parent as FidShapeBarcode;

			if (parentObject != null)
			{
				parentObject.BusinessRuleReload();
			}

			return;
		}

		/// <summary>
		/// Same as the Width hook, run after the Type setter commits.
		/// </summary>
		private void OnBusinessRuleCheckSetType()
		{
			FidShapeBarcode parentObject = Parent as FidShapeBarcode;

			if (parentObject != null)
			{
				parentObject.BusinessRuleReload();
			}

			return;
		}

		/// <summary>
		/// Same as the Width hook, run after the OutputFormat setter commits.
		/// </summary>
		private void OnBusinessRuleCheckSetOutputFormat()
		{
			FidShapeBarcode parentObject = Parent as FidShapeBarcode;

			if (parentObject != null)
			{
				parentObject.BusinessRuleReload();
			}

			return;
		}

		/// <summary>
		/// Same as the Width hook, run after the Reserved setter commits.
		/// </summary>
		private void OnBusinessRuleCheckSetReserved()
		{
			FidShapeBarcode parentObject = Parent as FidShapeBarcode;

			if (parentObject != null)
			{
				parentObject.BusinessRuleReload();
			}

			return;
		}

		/// <summary>
		/// Same as the Width hook, run after the Conditions setter commits, including when the
		/// condition was set to null.
		/// </summary>
		private void OnBusinessRuleCheckSetConditions()
		{
			FidShapeBarcode parentObject = Parent as FidShapeBarcode;

			if (parentObject != null)
			{
				parentObject.BusinessRuleReload();
			}

			return;
		}

		//Barcodefilter collection

		private void OnBarcodeFiltersAddingBusinessRuleCheck(ListChangeArgs args)
		{
			// The property hooks above call BusinessRuleReload directly. List changes instead
			// register the FidShapeBarcode parent with the session through RequiresReloadOnCommit.
			// The args parameter is not read.
			FidShapeBarcode fidParent = Parent as FidShapeBarcode;

			if (fidParent != null)
			{
				SessionInstance.RequiresReloadOnCommit(fidParent);
			}

			return;
		}

		/// <summary>
		/// Shared body for the remove, clear, swap and move hooks. It does the same as the adding
		/// hook, so a change here should be mirrored there.
		/// </summary>
		private void CheckAndReload()
		{
			FidShapeBarcode fidParent = Parent as FidShapeBarcode;

			if (fidParent != null)
			{
				SessionInstance.RequiresReloadOnCommit(fidParent);
			}

			return;
		}

		/// <summary>
		/// Called by OnBarcodeFiltersRemoving after its scope has committed; args is ignored.
		/// </summary>
		private void OnBarcodeFiltersRemovingBusinessRuleCheck(ListChangeArgs args)
		{
			CheckAndReload();

			return;
		}

		/// <summary>
		/// Called by OnBarcodeFiltersClearing after its scope has committed.
		/// </summary>
		private void OnBarcodeFiltersClearingBusinessRuleCheck(ListChangeArgs args)
		{
			CheckAndReload();

			return;
		}

		/// <summary>
		/// Called by OnBarcodeFiltersSwapping after its scope has committed.
		/// </summary>
		private void OnBarcodeFiltersSwappingBusinessRuleCheck(ListChangeArgs args)
		{
			CheckAndReload();

			return;
		}

		/// <summary>
		/// Called by OnBarcodeFiltersMoving after its scope has committed.
		/// </summary>
		private void OnBarcodeFiltersMovingBusinessRuleCheck(ListChangeArgs args)
		{
			CheckAndReload();

			return;
		}
		///<summary>
		///Client side object deserialized event.
		///</summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session has to be attached before anything else, because the next line reads
			// _session to reach the object cache.
			SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

			// Only resource objects are put in the static cache, keyed by OID_Long. Other objects
			// are left out of the cache here.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			//Attempt to load all client side parent references.
			SetParentsAfterDeserialization();
		}
		/// <summary>
		/// Width and Length start at 5 and the other numbers at 0, matching the DefaultValue
		/// attributes on the properties. These defaults stay in place for objects built by the
		/// notification or association constructors, which never call LoadData.
		/// </summary>
		double _fieldWidth = 5;
		double _fieldLength = 5;
		double _fieldSizeTolX = 0;
		double _fieldSizeTolY = 0;
		double _fieldModuleSize = 0;
		/// <summary>
		/// Strings start as "" rather than null, so the string setters' _field.Equals(value) call
		/// has a non-null receiver before any data has been loaded.
		/// </summary>
		string _fieldType = "";
		/// <summary>
		/// The list is created by LoadData on first load, or by the notification and association
		/// constructors. The change handlers are attached only when the list is created for a
		/// non-resource object.
		/// </summary>
		ListProxy<FiducialBarcodeFilter> _fieldBarcodeFilters;
		string _fieldOutputFormat = "";
		string _fieldReserved = "";
		/// <summary>
		/// Null means no condition object. LoadData either updates the existing proxy in place or
		/// replaces it, depending on OID and object type.
		/// </summary>
		FiducialBarcodeCondition _fieldConditions;

		#region Constructors
		///<summary>
		///Constructor Available: client side only.
		///Creates a new object on the server and loads its data.
		///</summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use VisionSystemBarcode(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public VisionSystemBarcode() : base()
		{
			// Debug logging is guarded here, while several other log calls in this class are not
			// guarded.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VisionSystemBarcode()");
			}

			// The counter is passed by reference to ReliableChannelHelper, which is the only code
			// that advances it. The loop runs while it stays below MaxNumberOfRetryAttempts. If
			// the loop ends without reaching break, LoadData has not run.
			int nRetryAttempts = 0;

			// LockObject serialises this creation with the setters, list handlers and LoadData on
			// the same instance.
			lock (LockObject)
			{
				while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// When the session has marked the service as down and is not initializing,
						// ForceCheckAlive probes it and the loop starts over without calling the
						// server.
						if (!SessionInstance.IsServiceAlive
							&& !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							continue;
						}

						// Create makes the object on the server and returns its data object, which
						// LoadData copies in. The service is marked alive only after that call has
						// succeeded.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;

						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						// Communication and socket failures are retried. Any other exception is
						// logged and rethrown at once, with no retry.
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
						continue;
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
						continue;
					}
					catch (Exception ex)
					{
						Logger.DoLog("VisionSystemBarcode(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		///<summary>
		///Constructor Available: client only.
		///Creates a new object on the server and loads its data.
		///</summary>
		public VisionSystemBarcode(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Same flow as the parameterless constructor, but against the given session instead of
			// the default one.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VisionSystemBarcode()");
			}

			// Same retry rules as the parameterless constructor: helpers advance the counter, and
			// break is reached only after a successful Create and load.
			int nRetryAttempts = 0;

			lock (LockObject)
			{
				while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive
							&& !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							continue;
						}

						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;

						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
						continue;
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
						continue;
					}
					catch (Exception ex)
					{
						Logger.DoLog("VisionSystemBarcode(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		///<summary>
		///Constructor Available: client side only.
		///Constructs object from data.
		///This constructor should not be called by anything
		///other than an ObjectProxy class.
		///</summary>
		internal VisionSystemBarcode(
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode data,
			IObject parent,
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// The parent is set before LoadData. The cache registration runs after LoadData, once
			// SetOid has given the object its final OID. The two data constructors differ only in
			// the second SetParent flag and in whether an association id is stored.
			SetParent(parent, true,true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		///<summary>
		///Constructor Available: client side only.
		///Constructs object from data.
		///This constructor should not be called by anything
		///other than an ObjectProxy class.
		///</summary>
		internal VisionSystemBarcode(
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode data,
			IObject parent,
			Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid,
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			// Unlike the previous constructor, this passes false as the second SetParent argument
			// and records an association id.
			SetParent(parent, false,true);
			LoadData(data);
			// _aid is assigned only in the constructors that take an AssociationId.
			// OnUpdatedAssociation sends it to the server.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		///<summary>
		///Constructor Available: Client side only.
		///Constructs object and loads create data.
		///This constructor should not be called by anything
		///other than an ObjectProxy class.
		///</summary>
		internal VisionSystemBarcode(IObject parent,
			NotificationCreateSubObject notificationCreate,
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session,notificationCreate)
		{
			// Built from a create notification without calling LoadData, so the scalar fields keep
			// their field-initializer defaults unless the update notification sets them.
			SetParent(parent, false,true);

			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.VisionSystemBarcode);

			// The bundled updates are applied before the filter list exists. An update packet with
			// an unknown property id would reach OnCustomProcessUpdateNotification at this point.
			if (notificationCreate.NotificationUpdate != null)
			{
				//If we have updates then process them now.
				ProcessUpdateNotification(
					notificationCreate.NotificationUpdate);
			}

			// The list is created with the filters association id, and the five change handlers
			// are attached so that later edits reach the server.
			_fieldBarcodeFilters = new Architecture.Collections.ListProxy<FiducialBarcodeFilter>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VisionSystemBarcode_m_spBarcodeFilters, false, false);
			_fieldBarcodeFilters.ListAdding += OnBarcodeFiltersAdding;
			_fieldBarcodeFilters.ListRemoving += OnBarcodeFiltersRemoving;
			_fieldBarcodeFilters.ListClearing += OnBarcodeFiltersClearing;
			_fieldBarcodeFilters.ListSwapping += OnBarcodeFiltersSwapping;
			_fieldBarcodeFilters.ListMoving += OnBarcodeFiltersMoving;

			// Marked loaded without a server round trip, because the notification supplies the
			// state.
			IsLoaded = true;

			// Registration happens last, after the object type and list are in place.
			AddToServerObjectSubObjectCache(parent);
		}

		///<summary>
		///Constructor Available: client side only.
		///Constructs object from data.
		///This constructor should not be called by anything
		///other than an ObjectProxy class.
		///</summary>
		internal VisionSystemBarcode(
			IObject parent,
			Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid,
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session): base(session)
		{
			// Builds an empty, loaded object for an association: no data object, no notification,
			// the default field values and an empty filter list.
			SetParent(parent, false,true);

			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.VisionSystemBarcode);

			// Same list setup as the notification constructor. The handlers are needed because
			// this object is not a resource object at this point.
			_fieldBarcodeFilters = new Architecture.Collections.ListProxy<FiducialBarcodeFilter>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VisionSystemBarcode_m_spBarcodeFilters, false, false);
			_fieldBarcodeFilters.ListAdding += OnBarcodeFiltersAdding;
			_fieldBarcodeFilters.ListRemoving += OnBarcodeFiltersRemoving;
			_fieldBarcodeFilters.ListClearing += OnBarcodeFiltersClearing;
			_fieldBarcodeFilters.ListSwapping += OnBarcodeFiltersSwapping;
			_fieldBarcodeFilters.ListMoving += OnBarcodeFiltersMoving;

			_aid = aid;

			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		///<summary>
		///Used to load GenericObject from a base object.  Mainly used when
		///an object loaded from a sub system and added to Genric Object.
		///</summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other type is ignored without error, and the object keeps its current
			// state.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode genericObjectData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode;

			if (genericObjectData != null)
			{
				LoadData(genericObjectData);
			}
		}

		internal void LoadData(
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode data)
		{
			// Records whether this load ends with a registration in the static cache.
			bool bStaticObject = false;

	
			lock(LockObject)
			{
				// A resource object that is already loaded returns immediately. Reload therefore
				// fetches data from the server but leaves such an object unchanged.
				if ((IsLoaded ==true) &&
					(IsResourceObject==true))
				{
					//The static Resource object has already been loaded.
					//It never changes so we don't need to reload it.
					return;
				}
				
				// This log call is not guarded by IsDebugEnabled, so it runs on every load that
				// passes the early return.
				Logger.DoLog("Loading VisionSystemBarcode with OID: {0}",data.OID_Long);

				// IsLoaded stays false for the whole copy. If any step below throws, the object is
				// left marked not loaded.
				IsLoaded = false;
				
				// A negative OID marks an object not yet saved. If the session already maps it,
				// the incoming data object is changed in place. For example, OID -3 mapped to 1200
				// makes this proxy and the data object both use 1200.
				if (data.OID_Long < 0)
				{
					//It is a new object.  Is there already a mapping for it?
					if(SessionInstance.MapOids.ContainsKey(data.OID_Long) == true)
					{
						data.OID_Long = SessionInstance.MapOids[data.OID_Long];
					}
				
				}

				// The OID is set first, so the base load and the cache registration on the next
				// lines see the mapped value.
				SetOid(data.OID_Long);
		
				base.LoadData(data);
		
				// Registers the proxy as newly created in the session cache under its current OID,
				// on every load that passes the early return.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long,this);
		
				// Fields are assigned directly and not through the setters, so a load makes no
				// server call, creates no rollback entry and runs no business-rule hook.
				_fieldWidth = data.Width;
				_fieldLength = data.Length;
				_fieldSizeTolX = data.SizeTolX;
				_fieldSizeTolY = data.SizeTolY;
				_fieldModuleSize = data.ModuleSize;
				_fieldType = data.Type;
				_fieldOutputFormat = data.OutputFormat;
				_fieldReserved = data.Reserved;

				// First load: no list exists yet, so it is built from scratch.
				if(_fieldBarcodeFilters == null)
				{
					//Since it doesn't exist then it is OK
					//to create the collection and load all
					//the data.
					if(IsResourceObject)
					{
						// A resource object's list gets no association id and no handlers, so its
						// edits are never forwarded by the handlers in this class.
						_fieldBarcodeFilters = new Architecture.Collections.ListProxy<FiducialBarcodeFilter>(SessionInstance, this, false, false);
					}
					else
					{
						_fieldBarcodeFilters = new Architecture.Collections.ListProxy<FiducialBarcodeFilter>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VisionSystemBarcode_m_spBarcodeFilters, false, false);
						_fieldBarcodeFilters.ListAdding += OnBarcodeFiltersAdding;
						_fieldBarcodeFilters.ListRemoving += OnBarcodeFiltersRemoving;
						_fieldBarcodeFilters.ListClearing += OnBarcodeFiltersClearing;
						_fieldBarcodeFilters.ListSwapping += OnBarcodeFiltersSwapping;
						_fieldBarcodeFilters.ListMoving += OnBarcodeFiltersMoving;
					}

					// A null filter collection on first load leaves the new list empty.
					if (data.BarcodeFilters != null)
					{
						foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter dtoObject in data.BarcodeFilters)
						{
							//We are about to add new elements to our backing variable
							//doing it this way prevents the add code from being triggered
							//because we don't want to send a remote request to add it.
							FiducialBarcodeFilter serverObject = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter,FiducialBarcodeFilter>(SessionInstance, dtoObject, _fieldBarcodeFilters, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VisionSystemBarcode_m_spBarcodeFilters, false);
							_fieldBarcodeFilters.AddInternal(serverObject, -1);
						}
					}
				}
				else if(data.BarcodeFilters != null)
				{
					// Reload path: the helper returns existing proxies keyed by their position in
					// data.BarcodeFilters. For example, with three incoming filters and keys {0,
					// 2}, positions 0 and 2 reuse and refresh existing proxies, while position 1
					// is obtained through GetOrCreateNonserver.
					Dictionary<long,FiducialBarcodeFilter> dictIndexesAndObjects 
						= CollectionHelper.GetNewIndexesAndObjects
						<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter,FiducialBarcodeFilter>(
						_fieldBarcodeFilters, data.BarcodeFilters);

					// Capacity matches the incoming count, because exactly one proxy is added per
					// incoming item.
					List<FiducialBarcodeFilter> listServerObjects 
						= new List<FiducialBarcodeFilter>(data.BarcodeFilters.Count);

					int nIndex = 0;

					foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter dtoObject in data.BarcodeFilters)
					{
						FiducialBarcodeFilter serverObject=null;

						// The key is the running position nIndex, not an OID, so the dictionary
						// must have been built against the same ordering of data.BarcodeFilters.
						if(dictIndexesAndObjects.ContainsKey(nIndex))
						{
							serverObject = dictIndexesAndObjects[nIndex];
							// A reused filter proxy is refreshed recursively with its own data
							// object.
							serverObject.LoadData(dtoObject);
						}
						else
						{
							//We are about to add new elements to our backing variable
							//doing it this way prevents the add code from being triggered
							//because we don't want to send a remote request to add it.
							serverObject = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeFilter,FiducialBarcodeFilter>(SessionInstance, dtoObject, _fieldBarcodeFilters, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VisionSystemBarcode_m_spBarcodeFilters, false);
						}

						listServerObjects.Add(serverObject);
						++nIndex;
					}

					// SyncInternal makes the list match listServerObjects in the order the server
					// sent. This internal path avoids the change handlers.
					_fieldBarcodeFilters.SyncInternal(listServerObjects);
				}
				else
				{
					// The list exists but the server sent no filters, so it is emptied internally
					// without calling the server.
					_fieldBarcodeFilters.ClearInternal();
				}

				// The existing condition proxy is reused only when both OID and object type match.
				// For example, an existing OID 40 with incoming OID 40 of the same type is
				// reloaded in place, while incoming OID 41 gets a proxy from GetOrCreateNonserver.
				if (data.Conditions != null)
				{
					if((_fieldConditions != null) &&
						(_fieldConditions.OID_Long == data.Conditions.OID_Long) &&
						(((int)_fieldConditions.ObjectType) == data.Conditions.ObjectType_Int))
					{
						//We are updating an existing object
						//don't create a new one, just update the
						//existing object.
						_fieldConditions.LoadData(data.Conditions);
					}
					else
					{
						//We are setting it to a new object, create
						//a new object and load its data.
						_fieldConditions = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FiducialBarcodeCondition,FiducialBarcodeCondition>(SessionInstance, data.Conditions, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VisionSystemBarcode_m_spConditions, false);
					}
				}
				else
				{
					//We don't have one available, make it not available
					_fieldConditions = null;
				}

				// IsResourceObject is read after base.LoadData, so it reflects the freshly loaded
				// state.
				bStaticObject = IsResourceObject;

				if (bStaticObject == true)
				{
					// The static cache holds resource objects that the early return at the top
					// keeps from reloading.
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				
				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.VisionSystemBarcode);
				
				// The hook runs while IsLoaded is still false, after every field and child has
				// been set.
				OnLoadDataComplete(data);

				// Reached only when no step above threw.
				IsLoaded = true;
			}	
		}
		#endregion Constructors
		#region Methods
		///<summary>
		///Used to re-load a clean copy from the server.  Any changes since load
		///will be reverted.
		///</summary>
		public override void Reload()
		{
			// Reverts local edits by fetching server state through the same retry loop as the
			// constructors. Local values stay unchanged if the retries run out.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VisionSystemBarcode.Reload()");
			}

			int nRetryAttempts = 0;

			lock (LockObject)
			{
				while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive
							&& !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							continue;
						}

						// The object is identified to the server by its OID, its parent id and its
						// server object id together.
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VisionSystemBarcode dtoReloadData = GetChannel().Reload_Long(
							OID_Long, ParentId_Long , ServerObjectId);

						// LoadData reconciles the existing filter and condition proxies in place
						// rather than replacing them all.
						LoadData(dtoReloadData);
						SessionInstance.IsServiceAlive = true;

						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
						continue;
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
						continue;
					}
					catch (Exception ex)
					{
						Logger.DoLog("VisionSystemBarcode.Reload(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		
		//Barcodefilter collection
		#region Barcode Filters.
		private long OnBarcodeFiltersAdding(object sender, ListChangeArgs args)
		{
			// Always returns -1. No request id is produced by any of the list handlers.
			long requestId = -1;

			// Unlike the setters, the list handlers have no retry loop. A channel exception skips
			// Commit and propagates to the caller, and the business-rule hook does not run.
			using(TransactionScope scope= new TransactionScope(SessionInstance))
			{
				// Rejects a filter belonging to another session before anything is sent.
				ValidateObjectSessionInstances(args.Item);

				lock(LockObject)
				{
					// The add is sent as the filter's OID, while the remove handler sends a
					// position instead.
					GetChannel().BarcodeFiltersAdd_Long(OID_Long, ParentId_Long, ServerObjectId, ((FiducialBarcodeFilter)(args.Item)).OID_Long);
				}

				// Commit comes before the business-rule hook, so the parent is registered for
				// reload only after a successful add.
				scope.Commit();
			}

			OnBarcodeFiltersAddingBusinessRuleCheck(args);

			return requestId;
		}
		private long OnBarcodeFiltersRemoving(object sender, ListChangeArgs args)
		{
			long requestId = -1;

			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// The server removes by position, computed with IndexOf on the current list.
					// This relies on the item still being in the list when ListRemoving fires.
					GetChannel().BarcodeFiltersRemove_Long(OID_Long, ParentId_Long, ServerObjectId, BarcodeFilters.IndexOf
										((FiducialBarcodeFilter)(args.Item)));
				}
				scope.Commit();
			}

			OnBarcodeFiltersRemovingBusinessRuleCheck(args);

			return requestId;
		}
		private long OnBarcodeFiltersClearing(object sender, ListChangeArgs args)
		{
			long requestId = -1;

			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// Clear takes no arguments beyond the object identity, and every filter is
					// dropped on the server in one call.
					GetChannel().BarcodeFiltersClear_Long(OID_Long, ParentId_Long, ServerObjectId);
				}

				scope.Commit();
			}

			OnBarcodeFiltersClearingBusinessRuleCheck(args);

			return requestId;
		}
		private long OnBarcodeFiltersSwapping(object sender, ListChangeArgs args)
		{
			long requestId = -1;

			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock(LockObject)
				{
					// Value1 and Value2 are forwarded unchanged. Any index checking is left to the
					// list or the server.
					GetChannel().BarcodeFiltersSwap_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				}

				scope.Commit();
			}

			OnBarcodeFiltersSwappingBusinessRuleCheck(args);

			return requestId;
		}

		private long OnBarcodeFiltersMoving(object sender, ListChangeArgs args)
		{
			long requestId = -1;

			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				lock (LockObject)
				{
					// Same forwarding as swap, through the move operation.
					GetChannel().BarcodeFiltersMove_Long(OID_Long, ParentId_Long, ServerObjectId, args.Value1, args.Value2);
				}
				scope.Commit();
			}

			OnBarcodeFiltersMovingBusinessRuleCheck(args);


			return requestId;
		}
		#endregion Barcode Filters.

		#endregion Methods

		#region Properties
		
		///<summary>Width</summary>
		[RangeValue(0, 300)]
		[DefaultValue(5)]
		[Documentation("Width")]
		[Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double Width
		{
			get
			{
				return _fieldWidth;
			}
			set
			{
				// An unchanged value returns before any server call or hook. For example, setting
				// 5 on a fresh object whose default is 5 does nothing. The RangeValue bounds are
				// not checked here.
				if (_fieldWidth.Equals(value))
					return;

				// The transaction wraps the whole retry loop, so retries stay within one scope.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;

					// The lock is taken inside the scope and released before Commit and before the
					// business-rule hook run.
					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
									&& !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								// Order matters: the server call comes first. If it throws, the
								// rollback entry and the field assignment are skipped, and the
								// local value still matches the server.
								GetChannel().set_Width_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								// Records the old value before it is overwritten, so IUndo.Undo
								// can restore it under the VisionSystemBarcode_Width id.
								RollbackManager.Set(_fieldWidth, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Width, this);
								_fieldWidth = value;
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
								continue;
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
								continue;
							}
							catch (Exception ex)
							{
								Logger.DoLog("VisionSystemBarcode:double Width: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commit is also reached when the loop gives up after
					// MaxNumberOfRetryAttempts. In that case the field keeps its old value.
					scope.Commit();
				}

				// Runs after the scope is disposed, even when the retries ran out without a
				// change.
				OnBusinessRuleCheckSetWidth();
			}
		}
		
		///<summary>Length</summary>
		[RangeValue(0, 300)]
		[DefaultValue(5)]
		[Documentation("Length")]
		[Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double Length
		{
			get
			{
				return _fieldLength;
			}
			set
			{
				// Same flow as Width: an unchanged value returns at once, then the server call,
				// the rollback entry, the field update, Commit and the Length hook.
				if (_fieldLength.Equals(value))
					return;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;

					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
									&& !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								// The server is updated before the rollback entry and the field,
								// as in Width.
								GetChannel().set_Length_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								RollbackManager.Set(_fieldLength, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Length, this);
								_fieldLength = value;
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
								continue;
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
								continue;
							}
							catch (Exception ex)
							{
								Logger.DoLog("VisionSystemBarcode:double Length: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}

				// Parent rule reload after the transaction, as for Width.
				OnBusinessRuleCheckSetLength();
			}
		}
		
		///<summary>SizeTolX</summary>
		[RangeValue(0, 100)]
		[DefaultValue(0)]
		[Documentation("SizeTolX")]
		[Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double SizeTolX
		{
			get
			{
				return _fieldSizeTolX;
			}
			set
			{
				// Same flow as Width with the range 0 to 100. The bounds are not checked in the
				// setter.
				if (_fieldSizeTolX.Equals(value))
					return;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;

					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
									&& !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								GetChannel().set_SizeTolX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								RollbackManager.Set(_fieldSizeTolX, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_SizeTolX, this);
								_fieldSizeTolX = value;
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
								continue;
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
								continue;
							}
							catch (Exception ex)
							{
								Logger.DoLog("VisionSystemBarcode:double SizeTolX: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}

				// Parent rule reload after the transaction, as for Width.
				OnBusinessRuleCheckSetSizeTolX();
			}
		}
		
		///<summary>SizeTolY</summary>
		[RangeValue(0, 100)]
		[DefaultValue(0)]
		[Documentation("SizeTolY")]
		[Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double SizeTolY
		{
			get
			{
				return _fieldSizeTolY;
			}
			set
			{
				// Same flow as SizeTolX, for the Y tolerance.
				if (_fieldSizeTolY.Equals(value))
					return;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;

					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
									&& !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								GetChannel().set_SizeTolY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								RollbackManager.Set(_fieldSizeTolY, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_SizeTolY, this);
								_fieldSizeTolY = value;
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
								continue;
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
								continue;
							}
							catch (Exception ex)
							{
								Logger.DoLog("VisionSystemBarcode:double SizeTolY: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}

				OnBusinessRuleCheckSetSizeTolY();
			}
		}
		
		///<summary>Size of a module (Bar/Dot size)</summary>
		[RangeValue(0, 300)]
		[DefaultValue(0)]
		[Documentation("Size of a module (Bar/Dot size)")]
		[Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public double ModuleSize
		{
			get
			{
				return _fieldModuleSize;
			}
			set
			{
				// Same flow as Width, with ModuleSize's own property id for rollback.
				if (_fieldModuleSize.Equals(value))
					return;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;

					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
									&& !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								GetChannel().set_ModuleSize_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								RollbackManager.Set(_fieldModuleSize, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_ModuleSize, this);
								_fieldModuleSize = value;
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
								continue;
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
								continue;
							}
							catch (Exception ex)
							{
								Logger.DoLog("VisionSystemBarcode:double ModuleSize: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}

				OnBusinessRuleCheckSetModuleSize();
			}
		}
		
		///<summary>Type of the barcode, used internally by SIPLACE Vision</summary>
		[RangeValue(1000)]
		[DefaultValue("")]
		[Documentation("Type of the barcode, used internally by SIPLACE Vision")]
		[Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string Type
		{
			get
			{
				return _fieldType;
			}
			set
			{
				// string.Equals is ordinal and case-sensitive, so a change of letter case alone
				// still goes to the server. A null value compares unequal and is sent on.
				if (_fieldType.Equals(value))
					return;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;

					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
									&& !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								// Same ordering as the numeric setters: server first, then
								// rollback entry, then field.
								GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								RollbackManager.Set(_fieldType, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Type, this);
								_fieldType = value;
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
								continue;
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
								continue;
							}
							catch (Exception ex)
							{
								Logger.DoLog("VisionSystemBarcode:string Type: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}

				OnBusinessRuleCheckSetType();
			}
		}
		
		///<summary>Pointer to the interface of the FiducialBarcodeFilter collection</summary>
		[Documentation("Pointer to the interface of the FiducialBarcodeFilter collection")][TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("FiducialBarcodeFilter", Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.FiducialBarcodeFilterCollection_Token1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		public ListProxy<FiducialBarcodeFilter>  BarcodeFilters
		{
			get
			{
				// There is no setter. The list instance is replaced only by constructors and
				// LoadData, and its contents change through the list, which triggers the handlers.
				return _fieldBarcodeFilters;
			}
		}

		
		///<summary>Format string</summary>
		[RangeValue(1000)]
		[DefaultValue("")]
		[Documentation("Format string")]
		[Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string OutputFormat
		{
			get
			{
				return _fieldOutputFormat;
			}
			set
			{
				// Same string flow as Type, under the OutputFormat property id.
				if (_fieldOutputFormat.Equals(value))
					return;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;

					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
									&& !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								GetChannel().set_OutputFormat_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								RollbackManager.Set(_fieldOutputFormat, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_OutputFormat, this);
								_fieldOutputFormat = value;
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
								continue;
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
								continue;
							}
							catch (Exception ex)
							{
								Logger.DoLog("VisionSystemBarcode:string OutputFormat: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}

				OnBusinessRuleCheckSetOutputFormat();
			}
		}
		
		///<summary>Reserved for future use</summary>
		[RangeValue(1000)]
		[DefaultValue("")]
		[Documentation("Reserved for future use")]
		[Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public string Reserved
		{
			get
			{
				return _fieldReserved;
			}
			set
			{
				// Same string flow as Type, under the Reserved property id.
				if (_fieldReserved.Equals(value))
					return;

				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;

					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
									&& !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								GetChannel().set_Reserved_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								RollbackManager.Set(_fieldReserved, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Reserved, this);
								_fieldReserved = value;
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
								continue;
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
								continue;
							}
							catch (Exception ex)
							{
								Logger.DoLog("VisionSystemBarcode:string Reserved: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}

				OnBusinessRuleCheckSetReserved();
			}
		}
		
		///<summary>Optional conditions which must fit the barcode.</summary>
		[Documentation("Optional conditions which must fit the barcode.")][TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
		public FiducialBarcodeCondition Conditions
		{
			get
			{
				return _fieldConditions;
			}
			set
			{
				// The shortcut applies only when a condition is already set. Assigning null when
				// the field is already null still calls the server with null and runs the hook.
				if (_fieldConditions != null && _fieldConditions.Equals(value))
					return;

				// Rejects a condition from another session before the transaction opens.
				ValidateObjectSessionInstances(value);

				// Same retry structure as the other setters, with parent-child bookkeeping around
				// the server call.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int nRetryAttempts = 0;

					lock (LockObject)
					{
						while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive
									&& !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
									continue;
								}

								// The outgoing condition is detached from the sub-object cache and
								// its parent inside the loop, before the channel call.
								if (_fieldConditions != null
									&& _fieldConditions != value)
								{
									_fieldConditions.RemoveFromSubObjectCacheAndSetParentNull();
								}

								// The server receives the new condition's OID, or null to clear
								// the link.
								if (value != null)
								{
									GetChannel().set_Conditions_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									RollbackManager.Set(_fieldConditions, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Conditions, this);
									_fieldConditions = value;
									// The new condition is attached only after the server accepted
									// it: this object becomes its parent and it joins the
									// sub-object cache.
									_fieldConditions.SetParent(this, false, true);
									_fieldConditions.AddToServerObjectSubObjectCache(this);
								}
								else
								{
									// Clearing also records a rollback entry, so undo can restore
									// the previous condition.
									GetChannel().set_Conditions_Long(OID_Long, ParentId_Long, ServerObjectId, null);
									RollbackManager.Set(_fieldConditions, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Conditions, this);
									_fieldConditions = null;
								}
								SessionInstance.IsServiceAlive = true;

								break;
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
								continue;
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
								continue;
							}
							catch (Exception ex)
							{
								Logger.DoLog("VisionSystemBarcode:ProxyBiz.FiducialBarcodeCondition Conditions: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}

				// Runs after the transaction for both the set and the clear case.
				OnBusinessRuleCheckSetConditions();
			}
		}
		#endregion Properties

		#region Association Related
		///<summary>
		///If an object updated a 1:1 association this method will be called
		///to update the child's association type.
		///</summary>
		protected override void OnUpdatedAssociation()
		{
			// Tells the server that this object's association changed, sending (int)_aid. The
			// retry loop and error handling are the same as in the constructors.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VisionSystemBarcode.OnUpdatedAssociation()");
			}

			int nRetryAttempts = 0;

			lock (LockObject)
			{
				while (nRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive
							&& !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
							continue;
						}

						// The first argument here is ServerObjectId, where the other channel calls
						// in this class pass OID_Long.
						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;

						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
						continue;
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, ex, SessionInstance);
						continue;
					}
					catch (Exception ex)
					{
						Logger.DoLog("VisionSystemBarcode.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		#endregion Association Related

		#region Server Communication.
		/// <summary>
		/// Every server call in this class goes through here, looked up by interface name and this
		/// object's session.
		/// </summary>
		IVisionSystemBarcode GetChannel()
		{
			return SessionManager.GetChannel<IVisionSystemBarcode>("IVisionSystemBarcode", SessionInstance);
		}
		#endregion Server Communication.

		#region IProxy Members
		/// <summary>
		/// Exposes the same channel that the setters and handlers use.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion IProxy Members

		#region Notification Updates
		internal override void ProcessCreateNotification(
			NotificationCreateSubObject notificationCreate)
		{
			// Dispatches on the association id carried by the notification.
			switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
			{		 
				 case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VisionSystemBarcode_m_spBarcodeFilters:
					// The filter list processes its own create notification.
					_fieldBarcodeFilters.ProcessCreateNotification(notificationCreate);
					break;
				
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.VisionSystemBarcode_m_spConditions:
					// A condition is created only when none is held or the held one has OID 0.
					// Otherwise the notification leaves the existing proxy in place.
					if ((_fieldConditions == null) ||
						(_fieldConditions.OID_Long == 0))
					{
						//The session already exists in the object cache but there
						//is no server side info stored in the cached object
						//so reload it.  Shared objects are also cached by their
						//server object ID.

						_fieldConditions = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification
						< FiducialBarcodeCondition >(SessionInstance, notificationCreate, this);
					}
					break;
		
				// Any other association goes to the custom hook.
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		internal override bool ProcessDeleteSubObjectNotification(
			long nDeleteSubObjectOid)
		{
			// The filter list is checked first, and the first match stops the search.
			if (_fieldBarcodeFilters.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}
			// A deleted condition is removed from the named server parent, if one exists, and the
			// field is cleared.
			if ((_fieldConditions != null)
				&& (_fieldConditions.OID_Long == nDeleteSubObjectOid))
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(
					_fieldConditions);
				}

				_fieldConditions=null;
				return true;
			}


			// Returns the custom hook's answer when neither child matched.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(
			NotificationUpdate notificationUpdate)
		{

			// Each packet is applied independently, in the order received.
			foreach(NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				// The version is handed to SetVersionAndUpdate together with the new value.
				// Updates applied here bypass the setters, so no server call, rollback entry or
				// business-rule hook happens.
				int nIncomingVersion = packet.Version;
				switch((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)packet.PropertyId_Int)
				{
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Width:
						// NewValue must be a boxed double. For example, a boxed int 5 would throw
						// InvalidCastException on this unboxing cast.
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Width, nIncomingVersion, ref _fieldWidth, (double)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Length:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Length, nIncomingVersion, ref _fieldLength, (double)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_SizeTolX:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_SizeTolX, nIncomingVersion, ref _fieldSizeTolX, (double)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_SizeTolY:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_SizeTolY, nIncomingVersion, ref _fieldSizeTolY, (double)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_ModuleSize:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_ModuleSize, nIncomingVersion, ref _fieldModuleSize, (double)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Type:
						// A null NewValue passes the string cast and would leave the field null.
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Type, nIncomingVersion, ref _fieldType, (string)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_OutputFormat:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_OutputFormat, nIncomingVersion, ref _fieldOutputFormat, (string)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Reserved:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Reserved, nIncomingVersion, ref _fieldReserved, (string)packet.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Conditions:
						// The reference is swapped in directly. Unlike the Conditions setter, no
						// SetParent or cache calls are made here.
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Conditions, nIncomingVersion, ref _fieldConditions, (FiducialBarcodeCondition)packet.NewValue);
						break;
					// Unknown property ids go to the custom hook.
					default:
					    OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion Notification Updates


		#region Object Locating.

		/// <summary>
		/// The int overload widens to long, which loses nothing.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Public wrapper that logs around InternalFindObject. The search order is described there.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject foundObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VisionSystemBarcode[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{		
				// On an exception, foundObject is still null, so the finally block also logs "did
				// not find" before the exception is rethrown.
				foundObject = InternalFindObject(nOid);
				return foundObject;
				
			}
			catch (Exception ex)
			{
				Logger.DoLog("VisionSystemBarcode.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Result logging is unguarded and runs on every call.
				if(foundObject != null)
				{
					Logger.DoLog("VisionSystemBarcode[{2}].FindObject({0}) found object type: {1}", nOid,foundObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("VisionSystemBarcode[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
		}


		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same wrapper shape as FindObject, around InternalFindObjectDeep.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject foundObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VisionSystemBarcode[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}

			try
			{	
				// The deep search differs only in which child method it calls.
				foundObject = InternalFindObjectDeep(nOid);
				return foundObject;
				
			}
			catch (Exception ex)
			{
				Logger.DoLog("VisionSystemBarcode.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if(foundObject != null)
				{
					Logger.DoLog("VisionSystemBarcode[{2}].FindObjectDeep({0}) found object type: {1}", nOid,foundObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("VisionSystemBarcode[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
		}
		#endregion Object Locating.


		#region Server Object Locating.

		/// <summary>
		/// The null check comes before the try, because the finally block reads
		/// dictServerObjects.Count.
		/// </summary>
		public override void GetChildServerObjects(
			bool bOnlyIncludeLoaded,
			int nHierarchyLevel,
			Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase,int> dictServerObjects)
		{
			if(dictServerObjects == null)
			{
				throw (new ArgumentNullException("dictServerObjects"));
			}

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VisionSystemBarcode[{2}]:GetChildServerObjects({0},{1})", 
					bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}

			try
			{
				// Collects server objects into the caller's dictionary. The int value is the
				// hierarchy level.
				InternalGetChildServerObjects(
					bOnlyIncludeLoaded, 
					nHierarchyLevel, 
					dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("VisionSystemBarcode.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Logs the dictionary size, including entries added before this call.
				Logger.DoLog("VisionSystemBarcode[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
					bOnlyIncludeLoaded,
					nHierarchyLevel,
					OID_Long,
					dictServerObjects.Count);
			}
		}

		/// <summary>
		/// The null check comes first, because InternalGetChildSubObjects adds to the list without
		/// checking.
		/// </summary>
		public override void GetChildSubObjects(
			List<IObject> childObjects)
		{
			if(childObjects == null)
			{
				throw (new ArgumentNullException("childObjects"));
			}

			try
			{
				// This object is included as the first entry added.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("VisionSystemBarcode.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Public wrapper that logs around InternalFindServerObject.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject foundObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VisionSystemBarcode[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{	
				// The search starts at the children, not at this object.
				foundObject = InternalFindServerObject(nServerObjectId);
				return foundObject;
				
			}
			catch (Exception ex)
			{
				Logger.DoLog("VisionSystemBarcode.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if(foundObject != null)
				{
					Logger.DoLog("VisionSystemBarcode[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("VisionSystemBarcode[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Public wrapper around InternalIsReferencedInHierarchy. The result variable starts false,
		/// so a failed search logs false.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool bReferenced = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VisionSystemBarcode[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}

			try
			{	
				bReferenced = InternalIsReferencedInHierarchy(nOid);
				return bReferenced;
				
			}
			catch (Exception ex)
			{
				Logger.DoLog("VisionSystemBarcode.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Logged on every call, including the exception path.
				Logger.DoLog("VisionSystemBarcode[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID_Long);
			}
		}
		#endregion Server Object Locating.

		#region IUndo Members

		/// <summary>
		/// Only operation[0] is used. Fields are written directly, with no server call and no
		/// business-rule hook.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty originalProperty = operation[0];
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = originalProperty.Id;
			object originalValue = originalProperty.Value;

			switch (propertyId)
			{
				// The cast needs a boxed double. This is what RollbackManager.Set received from
				// the double field in the setter.
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Width:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldWidth + "] Orig Value = [" + originalValue + "].", "Undo");
					object prevWidth = _fieldWidth;  // Default uses Object... caller needs to cast back to type
					// The field is restored to the value recorded before the setter changed it.
					_fieldWidth = (double)originalValue;
					originalValue = prevWidth;
					break;

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Length:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldLength + "] Orig Value = [" + originalValue + "].", "Undo");
					object prevLength = _fieldLength;  // Default uses Object... caller needs to cast back to type
					_fieldLength = (double)originalValue;
					originalValue = prevLength;
					break;

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_SizeTolX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSizeTolX + "] Orig Value = [" + originalValue + "].", "Undo");
					object prevSizeTolX = _fieldSizeTolX;  // Default uses Object... caller needs to cast back to type
					_fieldSizeTolX = (double)originalValue;
					originalValue = prevSizeTolX;
					break;

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_SizeTolY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSizeTolY + "] Orig Value = [" + originalValue + "].", "Undo");
					object prevSizeTolY = _fieldSizeTolY;  // Default uses Object... caller needs to cast back to type
					_fieldSizeTolY = (double)originalValue;
					originalValue = prevSizeTolY;
					break;

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_ModuleSize:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldModuleSize + "] Orig Value = [" + originalValue + "].", "Undo");
					object prevModuleSize = _fieldModuleSize;  // Default uses Object... caller needs to cast back to type
					_fieldModuleSize = (double)originalValue;
					originalValue = prevModuleSize;
					break;

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Type:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldType + "] Orig Value = [" + originalValue + "].", "Undo");
					// The string cases restore null or text as recorded.
					string prevType = _fieldType;  // Default uses Object... caller needs to cast back to type
					_fieldType = (string)originalValue;
					originalValue = prevType;
					break;

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_OutputFormat:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOutputFormat + "] Orig Value = [" + originalValue + "].", "Undo");
					string prevOutputFormat = _fieldOutputFormat;  // Default uses Object... caller needs to cast back to type
					_fieldOutputFormat = (string)originalValue;
					originalValue = prevOutputFormat;
					break;

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Reserved:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldReserved + "] Orig Value = [" + originalValue + "].", "Undo");
					string prevReserved = _fieldReserved;  // Default uses Object... caller needs to cast back to type
					_fieldReserved = (string)originalValue;
					originalValue = prevReserved;
					break;

				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.VisionSystemBarcode_Conditions:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldConditions + "] Orig Value = [" + originalValue + "].", "Undo");
					// The current condition is detached unless it is the same object being
					// restored.
					if (_fieldConditions != null && _fieldConditions != (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeCondition)originalValue)
						_fieldConditions.RemoveFromSubObjectCacheAndSetParentNull();
					Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeCondition prevConditions = _fieldConditions;  // Default uses Object... caller needs to cast back to type
					// The restored condition may be null, meaning the original state had no
					// condition.
					_fieldConditions = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FiducialBarcodeCondition)originalValue;
					// A restored condition is reattached: this object becomes its parent and it
					// joins the sub-object cache, as in the setter.
					if (_fieldConditions != null)
					{
						_fieldConditions.SetParent(this, false, true);
						_fieldConditions.AddToServerObjectSubObjectCache(this);
					}
					originalValue = prevConditions;
					break;

				// Property ids of other types go to OnCustomUndo.
				default:
					originalValue = OnCustomUndo(propertyId, originalValue);
					break;
			}
		}

		#endregion

		#region Custom InternalBehavior  (Called by generated code before performing its task.)
	    /// <summary>
	    /// Widening forward to the long overload.
	    /// </summary>
	    [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(
			int nOid)
		{
			//Call the new internal function that uses OID_Long
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Search order: this object, the filter list itself, inside the list, the condition
		/// itself, inside the condition, then the custom hook. For example, a filter's OID fails
		/// the first two checks and is found by the list's own search.
		/// </summary>
		public override IObject InternalFindObject(
			long nOid)
		{
			IObject foundObject;

			try
			{
				// A match on this object ends the search before any child is visited.
				if(OID_Long == nOid)
				{
					foundObject = this;
					return foundObject;
				}
				IObject childObject = null;
				// A null list is skipped rather than dereferenced.
				if (_fieldBarcodeFilters != null)
				{
					// The list has its own OID and can be returned as the result.
					if (_fieldBarcodeFilters.OID_Long == nOid)
					{
						foundObject = _fieldBarcodeFilters;
						return foundObject;
					}

					// The children are searched through the internal interface, which avoids their
					// logging wrappers.
					childObject = ((Architecture.Interfaces.InternalIObject)
						_fieldBarcodeFilters).InternalFindObject(
						nOid);

					if (childObject != null)
					{
						foundObject = childObject;
						return foundObject;
					}
				}

				// The condition is searched only when the list produced no match.
				if (_fieldConditions != null)
				{
					if (_fieldConditions.OID_Long == nOid)
					{
						foundObject = _fieldConditions;
						return foundObject;
					}

					childObject = ((Architecture.Interfaces.InternalIObject)
						_fieldConditions).InternalFindObject(
						nOid);

					if (childObject != null)
					{
						foundObject = childObject;
						return foundObject;
					}
				}

				// The custom hook's result, possibly null, is the final answer.
				childObject = OnInternalFindObject(nOid);

				foundObject = childObject;
				return foundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("VisionSystemBarcode.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(
			int nOid)
		{
			//Call the new internal function that uses OID_Long
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same order as InternalFindObject, but it calls InternalFindObjectDeep on the children.
		/// </summary>
		public override IObject InternalFindObjectDeep(
			long nOid)
		{
			try
			{
				IObject foundObject = null;

				if (OID_Long == nOid)
				{
					return this;
				}

				if (_fieldBarcodeFilters != null)
				{
					if (_fieldBarcodeFilters.OID_Long == nOid)
					{
						return _fieldBarcodeFilters;
					}

					// A match inside the list takes precedence over the condition object.
					foundObject = ((Architecture.Interfaces.InternalIObject)
						_fieldBarcodeFilters).InternalFindObjectDeep(
						nOid);

					if (foundObject != null)
					{
						return foundObject;
					}
				}

				if (_fieldConditions != null)
				{
					if (_fieldConditions.OID_Long == nOid)
					{
						return _fieldConditions;
					}

					foundObject = ((Architecture.Interfaces.InternalIObject)
						_fieldConditions).InternalFindObjectDeep(
						nOid);

					if (foundObject != null)
					{
						return foundObject;
					}
				}

				foundObject = OnInternalFindObjectDeep(
					nOid);

				return foundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("VisionSystemBarcode.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(
			int nServerObjectId)
		{
			//Call the new internal function that uses OID_Long
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Unlike the OID searches, this does not compare this object's own id. It asks the list
		/// and then the condition to search for the server object id.
		/// </summary>
		public override IObject InternalFindServerObject(
			long nServerObjectId)
		{
			try
			{
				IObject foundObject = null;

				// The first non-null result from a child is returned.
				if (_fieldBarcodeFilters != null)
				{
					foundObject = ((Architecture.Interfaces.InternalIObject)
						_fieldBarcodeFilters).InternalFindServerObject(
						nServerObjectId);

					if (foundObject != null)
					{
						return foundObject;
					}
				}

				if (_fieldConditions != null)
				{
					foundObject = ((Architecture.Interfaces.InternalIObject)
						_fieldConditions).InternalFindServerObject(
						nServerObjectId);

					if (foundObject != null)
					{
						return foundObject;
					}
				}

				// Returns the hook's result when no child matched.
				foundObject = OnInternalFindServerObject(nServerObjectId);

				return foundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("VisionSystemBarcode.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// The level is incremented once before descending. For example, a call with level 0 passes
		/// 1 to the list, the condition and the custom hook.
		/// </summary>
		public override void InternalGetChildServerObjects(
			bool bOnlyIncludeLoaded,
			int nHierarchyLevel,
			Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase,int> dictServerObjects)
		{
			try
			{	
				nHierarchyLevel++;
				
				// Resource children are skipped, so nothing under them is collected.
				if (_fieldBarcodeFilters != null
					&& _fieldBarcodeFilters.IsResourceObject == false)
				{
					((Architecture.Interfaces.InternalIObject)
						_fieldBarcodeFilters).InternalGetChildServerObjects(
						bOnlyIncludeLoaded,
						nHierarchyLevel, 
						dictServerObjects);
				}

				if (_fieldConditions != null
					&& _fieldConditions.IsResourceObject == false)
				{
					((Architecture.Interfaces.InternalIObject)
						_fieldConditions).InternalGetChildServerObjects(
						bOnlyIncludeLoaded,
						nHierarchyLevel, 
						dictServerObjects);
				}

				// The hook receives the already incremented level.
				OnInternalGetChildServerObjects(
					bOnlyIncludeLoaded, 
					nHierarchyLevel, 
					dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("VisionSystemBarcode.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Adds this object first, then descends only into children that are neither resource nor
		/// named objects.
		/// </summary>
		public override void InternalGetChildSubObjects(
			List<IObject> childObjects)
		{
			try
			{	
				childObjects.Add(this);
				

				// Named or resource children and their subtrees are left out of the list.
				if (_fieldBarcodeFilters != null
					&& _fieldBarcodeFilters.IsResourceObject == false
					&& _fieldBarcodeFilters.IsNamedObject == false)
				{
					((Architecture.Interfaces.InternalIObject)
						_fieldBarcodeFilters).InternalGetChildSubObjects(
						childObjects);
				}

				if (_fieldConditions != null
					&& _fieldConditions.IsResourceObject == false
					&& _fieldConditions.IsNamedObject == false)
				{
					((Architecture.Interfaces.InternalIObject)
						_fieldConditions).InternalGetChildSubObjects(
						childObjects);
				}

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("VisionSystemBarcode.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Widening forward to the long overload.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(
			int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Returns true at the first match, checking in the same order as InternalFindObject.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(
			long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}

				// A null filter list is skipped.
				if (_fieldBarcodeFilters != null)
				{
					if (_fieldBarcodeFilters.OID_Long == nOid)
					{
						return true;
					}

					if (((Architecture.Interfaces.InternalIObject)
						_fieldBarcodeFilters).InternalIsReferencedInHierarchy(
						nOid))
					{
						return true;
					}
				}

				if (_fieldConditions != null)
				{
					if (_fieldConditions.OID_Long == nOid)
					{
						return true;
					}

					if (((Architecture.Interfaces.InternalIObject)
						_fieldConditions).InternalIsReferencedInHierarchy(
						nOid))
					{
						return true;
					}
				}

				// Returns the custom hook's answer when neither this object nor its children
				// matched.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("VisionSystemBarcode.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion Custom InternalBehavior

	}
}

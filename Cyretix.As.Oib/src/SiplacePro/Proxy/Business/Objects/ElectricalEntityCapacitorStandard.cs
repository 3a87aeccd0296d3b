/*
 * Keeps a local copy of one remote object's capacity value with tolerances, two on/off flags, and
 * two optional scaled values for the measuring frequency and voltage, and keeps that copy in step
 * with a service channel. Data enters through LoadData, which is reached from construction, Reload
 * or the base class. It also enters through create, update and delete notifications, and through
 * deserialization. All of it is held in five private fields. Only the two flags can be written:
 * the service is called first, then a rollback entry is recorded, then the local field changes,
 * all inside a transaction scope that IUndo.Undo can later reverse. Remote calls share one locked
 * retry loop, and the search and enumeration methods walk the three sub-objects in a fixed order
 * before falling back to the custom hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	
	#region Attribute Attributes
	using System.ComponentModel;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	#endregion
	
	using System.Runtime.Serialization;
	
	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using DataObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using LogLevel = Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel;
	
	/// <summary>
	/// Serializable, so the object can be persisted together with its cached values;
	/// OnDeserialization then rebinds it to a session and its parents. Because the class is sealed,
	/// extra associations and properties are handled through the OnCustom and OnInternal hooks that
	/// each switch and search falls back to.
	/// </summary>
	[SerializableAttribute()]
	public sealed class ElectricalEntityCapacitorStandard : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Cached composite sub-object for the capacity. LoadData reloads it in place or replaces
		/// it, a create or update notification can swap it, and a delete notification or a load
		/// without capacity sets it to null. There is no public setter, so it changes only through
		/// those paths in this class.
		/// </summary>
		private ScaledValueWithTolerances _fieldCapacity;
		/// <summary>
		/// Flag written by its setter only after the server call succeeds, reverted by IUndo.Undo,
		/// and overwritten by LoadData and by update notifications.
		/// </summary>
		private Boolean _fieldUseCustomMeasuringFrequency;
		/// <summary>
		/// Sub-object for the custom measuring frequency; it has the same lifecycle as
		/// _fieldCapacity but uses its own association id.
		/// </summary>
		private ScaledValue _fieldCustomMeasuringFrequency;
		/// <summary>
		/// Same handling as _fieldUseCustomMeasuringFrequency, for the voltage flag.
		/// </summary>
		private Boolean _fieldUseCustomMeasuringVoltage;
		/// <summary>
		/// Sub-object for the custom measuring voltage; it has the same lifecycle as
		/// _fieldCapacity.
		/// </summary>
		private ScaledValue _fieldCustomMeasuringVoltage;
	
		/// <summary>
		/// Runs after the object graph has been deserialized. The session is assigned first because
		/// the null check and the cache registration that follow both read it.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
		{
			SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
			// If no session is available, the object is simply not cached. A resource object is
			// registered in the static non-server cache under OID_Long, which matches what
			// LoadData does for resource objects.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			// Parents are restored last, after the object is already reachable through the cache.
			SetParentsAfterDeserialization();
		}
	
		/// <summary>
		/// This overload relies on whatever SessionInstance the base constructor supplies. It asks
		/// the service to create a new object and loads the returned data into this instance.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ElectricalEntityCapacitorStandard(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ElectricalEntityCapacitorStandard() : base()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ElectricalEntityCapacitorStandard()");
			}
			// The retry counter is shared with ReliableChannelHelper by reference. The loop stops
			// on the first successful Create plus LoadData, on any exception other than a
			// communication or socket error, or when the counter reaches MaxNumberOfRetryAttempts.
			// If the limit is reached without success, no data is loaded.
			Int32 nOperationCount = 0;
			lock (LockObject)
			{
				while (nOperationCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// When the service is marked down and the session is not initializing, the
						// helper checks liveness and the loop restarts without calling Create. The
						// counter goes in by ref, so the helper can advance it toward the limit.
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nOperationCount);
							continue;
						}
						// Create returns the data for a new object on the service side; LoadData
						// then fills this instance's fields from that data.
						DataObjects.ElectricalEntityCapacitorStandard data = GetChannel().Create();
						LoadData(data);
						// This line is reached only after both calls succeed, so the session is
						// marked alive again only after a call has really gone through.
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException comException)
					{
						// Communication failures are passed to the helper together with the
						// counter, and the loop tries again while attempts remain.
						ReliableChannelHelper.HandleCommunicationError(ref nOperationCount, comException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nOperationCount, sockException, SessionInstance);
					}
					catch (Exception ex)
					{
						// Any other exception is logged and rethrown at once, which ends
						// construction without further retries.
						Logger.DoLog("ElectricalEntityCapacitorStandard(): Got exception!", LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
	
		/// <summary>
		/// Runs the same create-and-load sequence as the parameterless constructor, but bound to
		/// the given session. Each call to GetChannel therefore resolves the channel for that
		/// session.
		/// </summary>
		public ElectricalEntityCapacitorStandard(ProxyArch.Session session) : base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ElectricalEntityCapacitorStandard()");
			}
			Int32 nOperationCount = 0;
			lock (LockObject)
			{
				while (nOperationCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nOperationCount);
							continue;
						}
						DataObjects.ElectricalEntityCapacitorStandard data = GetChannel().Create();
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException comException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nOperationCount, comException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nOperationCount, sockException, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ElectricalEntityCapacitorStandard(ProxyArch.Session session): Got exception!", LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
	
		/// <summary>
		/// Wraps data that has already been fetched, under a known parent. The parent is set before
		/// LoadData runs, and the object is added to the parent's sub-object cache only after
		/// LoadData has set its OID.
		/// </summary>
		internal ElectricalEntityCapacitorStandard(DataObjects.ElectricalEntityCapacitorStandard data, Architecture.Interfaces.IObject parent, ProxyArch.Session session) : base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}
	
		/// <summary>
		/// Same sequence as the constructor above, but it also stores the association id, which
		/// OnUpdatedAssociation later sends to the service. This constructor passes a different
		/// first argument to SetParent.
		/// </summary>
		internal ElectricalEntityCapacitorStandard(DataObjects.ElectricalEntityCapacitorStandard data, Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Session session) : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
	    
		/// <summary>
		/// Builds the object from a create notification rather than from a data object. LoadData is
		/// never called, so the fields stay null or false unless the notification carries an update
		/// that ProcessUpdateNotification applies.
		/// </summary>
		internal ElectricalEntityCapacitorStandard(Architecture.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			
			// The object type has to be set here by hand, because LoadData, which normally sets
			// it, is skipped.
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalEntityCapacitorStandard);
			
			if (notificationCreate.NotificationUpdate != null)
			{
			    ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			
			// The object is marked loaded even though nothing was fetched, so a later LoadData on
			// a resource object returns without loading.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
	
		/// <summary>
		/// Creates an empty object that is already marked loaded for the given association. Every
		/// field keeps its default (null or false) until a notification or Reload fills it.
		/// </summary>
		internal ElectricalEntityCapacitorStandard(Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, ProxyArch.Session session) : base(session)
		{   
			SetParent(parent, false, true);
			
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalEntityCapacitorStandard);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
	
		/// <summary>
		/// A data object of any other type is ignored without error, because the as-cast yields
		/// null and LoadData is skipped.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			DataObjects.ElectricalEntityCapacitorStandard loadData = data as DataObjects.ElectricalEntityCapacitorStandard;
			if (loadData != null)
			{
				LoadData(loadData);
			}
		}
	
		/// <summary>
		/// Copies a data object into this instance under LockObject. The order matters: the OID is
		/// resolved, base attributes are loaded, the object is cached, the flags and sub-objects
		/// are set, and only then is the object marked loaded.
		/// </summary>
		internal void LoadData(DataObjects.ElectricalEntityCapacitorStandard data)
		{
			lock (LockObject)
			{
				// A resource object loads only once. For example, after Reload has filled a
				// resource object, a second Reload returns here and leaves every field unchanged.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				
				Logger.DoLog("Loading ElectricalEntityCapacitorStandard with OID: {0}", data.OID_Long);					
	
				// IsLoaded is cleared for the duration of the load and set again at the end. If an
				// exception is thrown partway through, the object stays marked as not loaded.
				IsLoaded = false;
	
				// Update the Object ID in the mapOids if the OID is in fact created during this update
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey((Int64)data.OID_Long))
				{
					// Example: incoming OID -3 with MapOids[-3] = 1057 is rewritten to 1057 before
					// SetOid. The data object itself is changed, not only this instance.
					data.OID_Long = SessionInstance.MapOids[(Int64)data.OID_Long];
				}
	
				// Set Object ID
				SetOid(data.OID_Long);
	
				// Set all values
				base.LoadData(data);  // Load all base attributes ...
				
				// The object is registered as newly created before its sub-objects are loaded.
				// Resource objects are also added to the static cache near the end of the method.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				
				// The flags are copied directly from the data: no server call and no rollback
				// entry, unlike the property setters.
				_fieldUseCustomMeasuringFrequency = data.UseCustomMeasuringFrequency;
				_fieldUseCustomMeasuringVoltage = data.UseCustomMeasuringVoltage;
	
				// If a server object has already been created and has a path
				// then it should be referenced instead of
				// getting a duplicate from the Load
				if (data.Capacity != null)
				{
					// An existing sub-object is reloaded in place only when both its OID and its
					// object type match the incoming data, so references to it stay the same
					// instance. Otherwise the helper returns an instance linked to this parent
					// under the capacity association id.
					if (_fieldCapacity != null &&
						_fieldCapacity.OID_Long == data.Capacity.OID_Long &&
						(Int32)_fieldCapacity.ObjectType == data.Capacity.ObjectType_Int)
					{
						_fieldCapacity.LoadData(data.Capacity);
					}
					else
					{
						_fieldCapacity = ObjectInstanceHelper.GetOrCreateNonserver
						<DataObjects.ScaledValueWithTolerances, ScaledValueWithTolerances>(SessionInstance, 
						data.Capacity, 
						this, 
						Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalEntityCapacitorStandard_m_spCapacity);
					}
				}
				else
				{
					// When the data has no capacity, the local sub-object is dropped. Nothing is
					// removed from the parent here, unlike in ProcessDeleteSubObjectNotification.
					_fieldCapacity = null;
				}
				
				// If a server object has already been created and has a path
				// then it should be referenced instead of
				// getting a duplicate from the Load
				if (data.CustomMeasuringFrequency != null)
				{
					// Same matching rule for the frequency. For example, a cached OID 40 and an
					// incoming OID 40 of the same type reload the cached instance, while an
					// incoming OID 41 is resolved through the helper instead.
					if (_fieldCustomMeasuringFrequency != null &&
						_fieldCustomMeasuringFrequency.OID_Long == data.CustomMeasuringFrequency.OID_Long &&
						(Int32)_fieldCustomMeasuringFrequency.ObjectType == data.CustomMeasuringFrequency.ObjectType_Int)
					{
						_fieldCustomMeasuringFrequency.LoadData(data.CustomMeasuringFrequency);
					}
					else
					{
						_fieldCustomMeasuringFrequency = ObjectInstanceHelper.GetOrCreateNonserver
						<DataObjects.ScaledValue, ScaledValue>(SessionInstance, 
						data.CustomMeasuringFrequency, 
						this, 
						Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalEntityCapacitorStandard_m_spCustomMeasuringFrequency);
					}
				}
				else
				{
					// Missing frequency data clears the slot.
					_fieldCustomMeasuringFrequency = null;
				}
				
				// If a server object has already been created and has a path
				// then it should be referenced instead of
				// getting a duplicate from the Load
				if (data.CustomMeasuringVoltage != null)
				{
					// Same matching rule for the voltage sub-object, using its own association id.
					if (_fieldCustomMeasuringVoltage != null &&
						_fieldCustomMeasuringVoltage.OID_Long == data.CustomMeasuringVoltage.OID_Long &&
						(Int32)_fieldCustomMeasuringVoltage.ObjectType == data.CustomMeasuringVoltage.ObjectType_Int)
					{
						_fieldCustomMeasuringVoltage.LoadData(data.CustomMeasuringVoltage);
					}
					else
					{
						_fieldCustomMeasuringVoltage = ObjectInstanceHelper.GetOrCreateNonserver
						<DataObjects.ScaledValue, ScaledValue>(SessionInstance, 
						data.CustomMeasuringVoltage, 
						this, 
						Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalEntityCapacitorStandard_m_spCustomMeasuringVoltage);
					}
				}
				else
				{
					// Missing voltage data clears the slot.
					_fieldCustomMeasuringVoltage = null;
				}
				
				// Resource objects go into the static non-server cache, the same cache
				// OnDeserialization uses.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				
				// The object type is set after all fields are filled. OnLoadDataComplete runs
				// while IsLoaded is still false, so the hook sees the object as not yet loaded.
				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalEntityCapacitorStandard);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
	
		/// <summary>
		/// Fetches the current data for this OID, parent id and server object id, using the same
		/// retry loop as the constructors. The data then goes through LoadData, so for a resource
		/// object that is already loaded, nothing changes locally.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ElectricalEntityCapacitorStandard.Reload()");
			}
			
			Int32 nOperationCount = 0;
			lock (LockObject)
			{
				while (nOperationCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nOperationCount);
							continue;
						}
						DataObjects.ElectricalEntityCapacitorStandard data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException comException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nOperationCount, comException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nOperationCount, sockException, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ElectricalEntityCapacitorStandard.Reload(): Got exception!", LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
	
			
		/// <summary>
		/// capacity
		/// </summary>
		[Model(true),						
		PropertyStereoType(PropertyType.Composite),
		Documentation(@"Capacity"),
		RangeValue(0.0000000000001, 10.0),
		TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		public ScaledValueWithTolerances Capacity
		{
			// Returns the cached sub-object without a server call. The result is null whenever the
			// last load or notification left no capacity.
			get
			{	
				return _fieldCapacity;
			}
		}
		
		/// <summary>
		/// useCustomMeasuringFrequency
		/// </summary>
		[Model(true),						
		PropertyStereoType(PropertyType.Primitive),
		Documentation(@"Activates a the custom setting of the measuring frequency."),
		DefaultValue(false)]
		public Boolean UseCustomMeasuringFrequency
		{
			// Returns the cached flag; no server call is made.
			get
			{	
				return _fieldUseCustomMeasuringFrequency;
			}
			set
			{
				// Assigning the current value does nothing: no transaction, no server call and no
				// rollback entry.
				if (_fieldUseCustomMeasuringFrequency.Equals(value)) 
				{
					return;
				}
				
				// Commit is reached only when the retry loop exits normally. An exception thrown
				// inside the loop skips Commit and leaves the using block, disposing the scope
				// without committing it.
				using (ProxyArch.TransactionScope oScope = new ProxyArch.TransactionScope(SessionInstance))
				{
					Int32 nOperationCount = 0;
					lock (LockObject)
					{
						while (nOperationCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nOperationCount);
									continue;
								}
								// The server is updated first, then the old value is recorded with
								// RollbackManager, then the field changes. If the server call
								// throws, neither the field nor the rollback record changes. The
								// old value must be recorded before the assignment, otherwise an
								// undo would restore the new value.
								GetChannel().set_UseCustomMeasuringFrequency_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								RollbackManager.Set(_fieldUseCustomMeasuringFrequency, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorStandard_UseCustomMeasuringFrequency, this);
								_fieldUseCustomMeasuringFrequency = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException comException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nOperationCount, comException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sockException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nOperationCount, sockException, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("ElectricalEntityCapacitorStandard:bool UseCustomMeasuringFrequency: Got exception!", LogLevel.Error, ex);
								throw;
							}
						}
					}
					oScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// customMeasuringFrequency
		/// </summary>
		[Model(true),						
		PropertyStereoType(PropertyType.Composite),
		Documentation(@"Frequency used for the measuring."),
		TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		public ScaledValue CustomMeasuringFrequency
		{
			// Returns the cached frequency sub-object, which is null when no custom frequency has
			// been loaded.
			get
			{	
				return _fieldCustomMeasuringFrequency;
			}
		}
	
		/// <summary>
		/// useCustomMeasuringVoltage
		/// </summary>
		[Model(true),						
		PropertyStereoType(PropertyType.Primitive),
		Documentation(@"Activates the usage of the voltage which is set in the CustomMeasuringVoltage attribute."),
		DefaultValue(false)]
		public Boolean UseCustomMeasuringVoltage
		{
			get
			{	
				// Returns the cached flag; no server call is made.
				return _fieldUseCustomMeasuringVoltage;
			}
			set
			{
				// Same rule as the frequency flag: assigning an equal value returns before any
				// transaction is opened.
				if (_fieldUseCustomMeasuringVoltage.Equals(value)) 
				{
					return;
				}
				
				using (ProxyArch.TransactionScope oScope = new ProxyArch.TransactionScope(SessionInstance))
				{
					Int32 nOperationCount = 0;
					lock (LockObject)
					{
						while (nOperationCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nOperationCount);
									continue;
								}
								// Same order as the frequency setter: server call, then the
								// rollback record of the old value, then the local assignment.
								GetChannel().set_UseCustomMeasuringVoltage_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								RollbackManager.Set(_fieldUseCustomMeasuringVoltage, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorStandard_UseCustomMeasuringVoltage, this);
								_fieldUseCustomMeasuringVoltage = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException comException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nOperationCount, comException, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sockException)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nOperationCount, sockException, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("ElectricalEntityCapacitorStandard:bool UseCustomMeasuringVoltage: Got exception!", LogLevel.Error, ex);
								throw;
							}
						}
					}
					oScope.Commit();
				}
			}
		}
		
		/// <summary>
		/// customMeasuringVoltage
		/// </summary>
		[Model(true),						
		PropertyStereoType(PropertyType.Composite),
		Documentation(@"Voltage at which the capacitor is measured when UseCustomMeasuringVoltage is switched on."),
		TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		public ScaledValue CustomMeasuringVoltage
		{
			// Returns the cached voltage sub-object, which is null when no custom voltage has been
			// loaded.
			get
			{	
				return _fieldCustomMeasuringVoltage;
			}
		}
	
		/// <summary>
		/// Reports a change of the association stored in _aid to the service, using the same retry
		/// loop as Reload. The association id is sent as an integer together with ServerObjectId
		/// and the parent id.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ElectricalEntityCapacitorStandard.OnUpdatedAssociation()");
			}
			
			Int32 nOperationCount = 0;
			lock (LockObject)
			{
				while (nOperationCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nOperationCount);
							continue;
						}
						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (Int32)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException comException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nOperationCount, comException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockException)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nOperationCount, sockException, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ElectricalEntityCapacitorStandard.OnUpdatedAssociation(): Got exception!", LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
	
		/// <summary>
		/// The channel is resolved on every call from SessionManager, by interface name and this
		/// object's session. This class does not cache it.
		/// </summary>
		private IElectricalEntityCapacitorStandard GetChannel()
		{
			return SessionManager.GetChannel<IElectricalEntityCapacitorStandard>("IElectricalEntityCapacitorStandard", SessionInstance);
		}
	
		/// <summary>
		/// Exposes the same per-session channel through IProxy.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
	
		/// <summary>
		/// The association id in the notification decides which slot receives the new sub-object. A
		/// slot is filled only when it is null or holds an object whose OID is still 0. Ids that
		/// match none of the three slots go to OnCustomProcessCreateNotification.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
			switch(aid)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalEntityCapacitorStandard_m_spCapacity:
					// Example: a capacity sub-object with OID 0 is replaced by the one resolved
					// from the notification, while one with OID 812 is kept as it is.
					if (_fieldCapacity == null || _fieldCapacity.OID_Long == 0)
					{
						_fieldCapacity = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ScaledValueWithTolerances>(SessionInstance, notificationCreate, this);
					}
					break;
	
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalEntityCapacitorStandard_m_spCustomMeasuringFrequency:
					// Same fill rule for the frequency slot.
					if (_fieldCustomMeasuringFrequency == null || _fieldCustomMeasuringFrequency.OID_Long == 0)
					{
						_fieldCustomMeasuringFrequency = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ScaledValue>(SessionInstance, notificationCreate, this);
					}
					break;
	
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalEntityCapacitorStandard_m_spCustomMeasuringVoltage:
					// Same fill rule for the voltage slot.
					if (_fieldCustomMeasuringVoltage == null || _fieldCustomMeasuringVoltage.OID_Long == 0)
					{
						_fieldCustomMeasuringVoltage = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ScaledValue>(SessionInstance, notificationCreate, this);
					}
					break;
	
				default:
				OnCustomProcessCreateNotification(notificationCreate);
				break;
			}
		}
	
		/// <summary>
		/// The deleted OID is compared with the three slots in order. The first match is removed
		/// from the named server parent, if there is one, cleared locally, and reported as handled.
		/// If nothing matches, the custom hook decides the result.
		/// </summary>
		internal override Boolean ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
		{
			if (_fieldCapacity != null && _fieldCapacity.OID_Long == nDeleteSubObjectOid)
			{
				// When there is no named server parent, only the local slot is cleared.
				if (ServerParentNamed != null)
				{
				    ServerParentNamed.RemoveSubObject(_fieldCapacity);
				}
				_fieldCapacity = null;
				return true;
			}
			if (_fieldCustomMeasuringFrequency != null && _fieldCustomMeasuringFrequency.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
				    ServerParentNamed.RemoveSubObject(_fieldCustomMeasuringFrequency);
				}
				_fieldCustomMeasuringFrequency = null;
				return true;
			}
			if (_fieldCustomMeasuringVoltage != null && _fieldCustomMeasuringVoltage.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
				    ServerParentNamed.RemoveSubObject(_fieldCustomMeasuringVoltage);
				}
				_fieldCustomMeasuringVoltage = null;
				return true;
			}
			
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
	
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Each packet carries a property id, a version and a new value. SetVersionAndUpdate
			// receives the field by ref together with the version, so the field itself can be
			// replaced there. Composite values are swapped as whole objects rather than reloaded
			// in place.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				Int32 version = packet.Version;
				Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packet.PropertyId_Int);
				switch(propId)
				{
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorStandard_Capacity:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorStandard_Capacity, version, ref _fieldCapacity, (ScaledValueWithTolerances)packet.NewValue);	//NEWVALTYPE: ScaledValueWithTolerances
						break;
						
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorStandard_UseCustomMeasuringFrequency:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorStandard_UseCustomMeasuringFrequency, version, ref _fieldUseCustomMeasuringFrequency, (Boolean)packet.NewValue);	//NEWVALTYPE: Boolean
						break;
						
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorStandard_CustomMeasuringFrequency:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorStandard_CustomMeasuringFrequency, version, ref _fieldCustomMeasuringFrequency, (ScaledValue)packet.NewValue);	//NEWVALTYPE: ScaledValue
						break;
						
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorStandard_UseCustomMeasuringVoltage:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorStandard_UseCustomMeasuringVoltage, version, ref _fieldUseCustomMeasuringVoltage, (Boolean)packet.NewValue);	//NEWVALTYPE: Boolean
						break;
						
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorStandard_CustomMeasuringVoltage:
						SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorStandard_CustomMeasuringVoltage, version, ref _fieldCustomMeasuringVoltage, (ScaledValue)packet.NewValue);	//NEWVALTYPE: ScaledValue
						break;
						
					default:
						// Packets for property ids other than the five listed are passed to the
						// custom hook, one packet at a time.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
	
		//---- Find Methods ----
	
		[Obsolete("Please use the new overloaded method which uses OID of type long.")] 
		public override IObject FindObject(Int32 nOid)
		{
			// The Int32 overload converts the id to Int64 without loss and delegates.
			return FindObject((Int64) nOid);
		}
	
		/// <summary>
		/// Adds logging around InternalFindObject. The finally block logs even when the search
		/// throws; resultObject is still null then, so a "did not find" line is written before the
		/// exception propagates.
		/// </summary>
		public override IObject FindObject(Int64 nOid)
		{
			IObject resultObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ElectricalEntityCapacitorStandard[{1}]:FindObject({0})", nOid, OID_Long);
			}
	
			try
			{
				resultObject = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalEntityCapacitorStandard.FindObject(): Got exception!", LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (resultObject != null)
				{
					Logger.DoLog("ElectricalEntityCapacitorStandard[{2}].FindObject({0}) found object type: {1}", nOid, resultObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("ElectricalEntityCapacitorStandard[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
			return resultObject;
		}
	
		[Obsolete("Please use the new overloaded method which uses OID of type long.")] 
		public override IObject FindObjectDeep(Int32 nOid)
		{
			return FindObjectDeep((Int64) nOid);
		}
	
		/// <summary>
		/// Same wrapper as FindObject, but it searches through InternalFindObjectDeep.
		/// </summary>
		public override IObject FindObjectDeep(Int64 nOid)
		{
			IObject resultObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ElectricalEntityCapacitorStandard[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}
	
			try
			{
				resultObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalEntityCapacitorStandard.FindObjectDeep(): Got exception!", LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (resultObject != null)
				{
					Logger.DoLog("ElectricalEntityCapacitorStandard[{2}].FindObjectDeep({0}) found object type: {1}", nOid, resultObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("ElectricalEntityCapacitorStandard[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
			return resultObject;
		}
		
		public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			// The argument is checked before any logging or search, so a null dictionary throws
			// before anything else happens.
			if (dictServerObjects == null)
			{
			    throw new ArgumentNullException("dictServerObjects");
			}
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ElectricalEntityCapacitorStandard[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
	
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalEntityCapacitorStandard.GetChildServerObjects(): Got exception!", LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The logged count covers the whole dictionary, including any entries the caller
				// put in before the call.
				Logger.DoLog("ElectricalEntityCapacitorStandard[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}
	
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// This is the only check on the list; InternalGetChildSubObjects adds to it without
			// testing for null.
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
				Logger.DoLog("ElectricalEntityCapacitorStandard.GetChildSubObjects(): Got exception!", LogLevel.Error, ex);
				throw;
			}
		}
	
		[Obsolete("Please use the new overloaded method which uses OID of type long.")] 
		public override IObject FindServerObject(Int32 nServerObjectId)
		{
			return FindServerObject((Int64) nServerObjectId);
		}
	
		/// <summary>
		/// Adds logging around InternalFindServerObject and follows the same rules as FindObject.
		/// </summary>
		public override IObject FindServerObject(Int64 nServerObjectId)
		{
			IObject resultObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ElectricalEntityCapacitorStandard[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
	
			try
			{
				resultObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalEntityCapacitorStandard.FindServerObject(): Got exception!", LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (resultObject != null)
				{
					Logger.DoLog("ElectricalEntityCapacitorStandard[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, resultObject.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("ElectricalEntityCapacitorStandard[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
			return resultObject;
		}
	
		[Obsolete("Please use the new overloaded method which uses OID of type long.")] 
		public override Boolean IsReferencedInHierarchy(Int32 nOid)
		{
			return IsReferencedInHierarchy((Int64) nOid);
		}
	
		/// <summary>
		/// Adds logging around InternalIsReferencedInHierarchy. If the search throws, the finally
		/// block logs false before the exception propagates.
		/// </summary>
		public override Boolean IsReferencedInHierarchy(Int64 nOid)
		{
			Boolean isReferenced = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ElectricalEntityCapacitorStandard[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}
	
			try
			{
				isReferenced = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalEntityCapacitorStandard.IsReferencedInHierarchy(): Got exception!", LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("ElectricalEntityCapacitorStandard[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, OID_Long);
			}
			return isReferenced;
		}
	
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is read. For the two flags, the field is
			// set back to the recorded value without any server call. Composite properties have no
			// case here and are passed to OnCustomUndo.
			UndoProperty oUndoProp = operation[0];
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propId = oUndoProp.Id;
			Object origVal = oUndoProp.Value;
			switch(propId)
			{
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorStandard_UseCustomMeasuringFrequency:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldUseCustomMeasuringFrequency.ToString() + "] Orig Value = [" + (origVal != null ? origVal.ToString() : null) + "].", "Undo");
				Object previousFrequencyFlag = (Boolean)_fieldUseCustomMeasuringFrequency;
				// Unboxing to Boolean throws if the recorded value is null or not a Boolean.
				// Entries for this id come from the setter, which records the flag as it was
				// before the change.
				_fieldUseCustomMeasuringFrequency = (Boolean)origVal;
				origVal = previousFrequencyFlag;
				break;	//NEWVALTYPE: Boolean
					
			case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalEntityCapacitorStandard_UseCustomMeasuringVoltage:
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + _fieldUseCustomMeasuringVoltage.ToString() + "] Orig Value = [" + (origVal != null ? origVal.ToString() : null) + "].", "Undo");
				Object previousVoltageFlag = (Boolean)_fieldUseCustomMeasuringVoltage;
				// Restores the voltage flag in the same way as the frequency flag above.
				_fieldUseCustomMeasuringVoltage = (Boolean)origVal;
				origVal = previousVoltageFlag;
				break;	//NEWVALTYPE: Boolean
					
				default:
				origVal = OnCustomUndo(propId, origVal);
				break;
			}
		}
	
		[Obsolete("Please use the new overloaded method which uses OID of type long.")] 
		public override IObject InternalFindObject(Int32 nOid)
		{
			return InternalFindObject((Int64) nOid);
		}
	
		/// <summary>
		/// Depth-first search: this object first, then capacity, frequency and voltage. Each
		/// sub-object is checked by its own OID and then through its own InternalFindObject, and
		/// the hook comes last. The first hit wins, so a match found under capacity hides one under
		/// voltage.
		/// </summary>
		public override IObject InternalFindObject(Int64 nOid)
		{
			try 
			{
				if (OID_Long == nOid) 
				{
					return this; 
				}
			
				IObject resultObject = null;
				if (_fieldCapacity != null)
				{
					if (_fieldCapacity.OID_Long == nOid) 
					{
						return _fieldCapacity;
					}
					resultObject = ((InternalIObject) _fieldCapacity).InternalFindObject(nOid);
					if (resultObject != null) 
					{
						return resultObject;
					}
				}
				if (_fieldCustomMeasuringFrequency != null)
				{
					if (_fieldCustomMeasuringFrequency.OID_Long == nOid) 
					{
						return _fieldCustomMeasuringFrequency;
					}
					resultObject = ((InternalIObject) _fieldCustomMeasuringFrequency).InternalFindObject(nOid);
					if (resultObject != null) 
					{
						return resultObject;
					}
				}
				if (_fieldCustomMeasuringVoltage != null)
				{
					if (_fieldCustomMeasuringVoltage.OID_Long == nOid) 
					{
						return _fieldCustomMeasuringVoltage;
					}
					resultObject = ((InternalIObject) _fieldCustomMeasuringVoltage).InternalFindObject(nOid);
					if (resultObject != null) 
					{
						return resultObject;
					}
				}
				resultObject = OnInternalFindObject(nOid);
				return resultObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalEntityCapacitorStandard.InternalFindObject(): Got exception!", LogLevel.Error, ex);
				throw;
			}
		}
	
		[Obsolete("Please use the new overloaded method which uses OID of type long.")] 
		public override IObject InternalFindObjectDeep(Int32 nOid)
		{
			return InternalFindObjectDeep((Int64) nOid);
		}
	
		/// <summary>
		/// Same order and first-hit rule as InternalFindObject, but each sub-object is searched
		/// through InternalFindObjectDeep.
		/// </summary>
		public override IObject InternalFindObjectDeep(Int64 nOid)
		{
			try 
			{
			IObject resultObject = null;
				if (OID_Long == nOid) 
				{
					return this;
				}
				
				if (_fieldCapacity != null)
				{
					if (_fieldCapacity.OID_Long == nOid) 
					{
						return _fieldCapacity;
					}
					resultObject = ((InternalIObject) _fieldCapacity).InternalFindObjectDeep(nOid);
					if (resultObject != null) 
					{
						return resultObject;
					}
				}
				if (_fieldCustomMeasuringFrequency != null)
				{
					if (_fieldCustomMeasuringFrequency.OID_Long == nOid) 
					{
						return _fieldCustomMeasuringFrequency;
					}
					resultObject = ((InternalIObject) _fieldCustomMeasuringFrequency).InternalFindObjectDeep(nOid);
					if (resultObject != null) 
					{
						return resultObject;
					}
				}
				if (_fieldCustomMeasuringVoltage != null)
				{
					if (_fieldCustomMeasuringVoltage.OID_Long == nOid) 
					{
						return _fieldCustomMeasuringVoltage;
					}
					resultObject = ((InternalIObject) _fieldCustomMeasuringVoltage).InternalFindObjectDeep(nOid);
					if (resultObject != null) 
					{
						return resultObject;
					}
				}
				resultObject = OnInternalFindObjectDeep(nOid);
	
				return resultObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalEntityCapacitorStandard.InternalFindObjectDeep(): Got exception!", LogLevel.Error, ex);
				throw;
			}
		}
	
		[Obsolete("Please use the new overloaded method which uses OID of type long.")] 
		public override IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			return InternalFindServerObject((Int64) nServerObjectId);
		}
	
		/// <summary>
		/// Unlike the OID searches, this object's own ids are never compared here. Only the three
		/// sub-objects are asked, in order, and then the hook.
		/// </summary>
		public override IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try 
			{
			    IObject resultObject = null;
				if (_fieldCapacity != null)
				{
					resultObject = ((InternalIObject) _fieldCapacity).InternalFindServerObject(nServerObjectId);
					if (resultObject != null) 
					{
						return resultObject;
					}
				}
				if (_fieldCustomMeasuringFrequency != null)
				{
					resultObject = ((InternalIObject) _fieldCustomMeasuringFrequency).InternalFindServerObject(nServerObjectId);
					if (resultObject != null) 
					{
						return resultObject;
					}
				}
				if (_fieldCustomMeasuringVoltage != null)
				{
					resultObject = ((InternalIObject) _fieldCustomMeasuringVoltage).InternalFindServerObject(nServerObjectId);
					if (resultObject != null) 
					{
						return resultObject;
					}
				}
				resultObject = OnInternalFindServerObject(nServerObjectId);
				return resultObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalEntityCapacitorStandard.InternalFindServerObject(): Got exception!", LogLevel.Error, ex);
				throw;
			}
		}
	
		public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			try 
			{
			    // nHierarchyLevel is a value parameter, so the increment affects only what is
			    // passed down. Called with level 2, each sub-object and the hook receive 3, and
			    // the caller's variable stays 2.
			    nHierarchyLevel ++;
				// Resource sub-objects are skipped. Results are collected in the caller's
				// dictionary.
				if (_fieldCapacity != null && _fieldCapacity.IsResourceObject == false)
				{
				    ((InternalIObject) _fieldCapacity).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldCustomMeasuringFrequency != null && _fieldCustomMeasuringFrequency.IsResourceObject == false)
				{
				    ((InternalIObject) _fieldCustomMeasuringFrequency).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldCustomMeasuringVoltage != null && _fieldCustomMeasuringVoltage.IsResourceObject == false)
				{
				    ((InternalIObject) _fieldCustomMeasuringVoltage).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalEntityCapacitorStandard.InternalGetChildServerObjects(): Got exception!", LogLevel.Error, ex);
				throw;
			}
		}
	
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try 
			{
			    // This object is added first. A sub-object is descended into only if it is neither
			    // a resource object nor a named object, so the list begins with this object,
			    // followed by whatever each eligible sub-object adds.
			    childObjects.Add(this);
				if (_fieldCapacity != null && _fieldCapacity.IsResourceObject == false && _fieldCapacity.IsNamedObject == false)
				{
					((InternalIObject) _fieldCapacity).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldCustomMeasuringFrequency != null && _fieldCustomMeasuringFrequency.IsResourceObject == false && _fieldCustomMeasuringFrequency.IsNamedObject == false)
				{
					((InternalIObject) _fieldCustomMeasuringFrequency).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldCustomMeasuringVoltage != null && _fieldCustomMeasuringVoltage.IsResourceObject == false && _fieldCustomMeasuringVoltage.IsNamedObject == false)
				{
					((InternalIObject) _fieldCustomMeasuringVoltage).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalEntityCapacitorStandard.InternalGetChildSubObjects(): Got exception!", LogLevel.Error, ex);
				throw;
			}
		}
	
		[Obsolete("Please use the new overloaded method which uses OID of type long.")] 
		public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
		{
			return InternalIsReferencedInHierarchy((Int64) nOid);
		}
	
		/// <summary>
		/// Returns true as soon as this object, a sub-object, or anything below a sub-object has
		/// the OID. The checks run in the same order as InternalFindObject, and the hook decides
		/// when none match.
		/// </summary>
		public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try 
			{
			    if (OID_Long == nOid) 
				{
					return true;
				}
				if (_fieldCapacity != null)
				{
					if (_fieldCapacity.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject) _fieldCapacity).InternalIsReferencedInHierarchy (nOid))
					{
						return true;
					}
				}
				if (_fieldCustomMeasuringFrequency != null)
				{
					if (_fieldCustomMeasuringFrequency.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject) _fieldCustomMeasuringFrequency).InternalIsReferencedInHierarchy (nOid))
					{
						return true;
					}
				}
				if (_fieldCustomMeasuringVoltage != null)
				{
					if (_fieldCustomMeasuringVoltage.OID_Long == nOid)
					{
						return true;
					}
					if (((InternalIObject) _fieldCustomMeasuringVoltage).InternalIsReferencedInHierarchy (nOid))
					{
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalEntityCapacitorStandard.InternalIsReferencedInHierarchy(): Got exception!", LogLevel.Error, ex);
				throw;
			}
		}
	}
}

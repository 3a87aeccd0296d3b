/*
 * Keeps a client-side copy of a machine's nozzle acceleration settings: eight boolean flags and
 * one composite NozzleAcceleration child, all mirrored from a remote service reached through a
 * channel obtained per call from the session. The public constructors ask the service to create
 * the object and load the reply, while the internal constructors build it from data, an
 * association id or a create notification supplied by a parent. LoadData copies a data contract
 * into the fields under LockObject and registers the object in the session's object cache. Each
 * setter calls the service first, then records the old value with RollbackManager, then updates
 * its field, all inside a TransactionScope. Server notifications update, create or drop the fields
 * and child, IUndo.Undo swaps a field back, and the Find and GetChild methods walk from this
 * object down into its single child.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Net.Sockets;
	using System.ServiceModel;
	using System.Runtime.Serialization;
	using System.ComponentModel;
	using System.Collections.Generic;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Events;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ObjectDependentClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Exceptions;
	using Cyretix.As.Oib.SiplacePro.Proxy.Service;
	using ContractsData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
	using DataObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using DataArchitecture = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
	using ServiceObjects = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	
	
	/// <summary>
	/// Nozzle acceleration settings of a machine.
	/// </summary>
	[Serializable()]
	public sealed class MachineNozzleAcceleration : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		
		/// <summary>
		/// The composite child. It is null when the loaded data carries none or after a delete
		/// notification names its OID. LoadData either reloads it in place or replaces it, and a
		/// create notification fills it only while it is null or still has OID 0.
		/// </summary>
		private NozzleAcceleration _fieldNozzleAcceleration = null;
		/// <summary>
		/// All eight flags start true, matching their DefaultValue(true) attributes. These defaults
		/// last only until LoadData or an update notification writes server values over them, so an
		/// object built by the notification or association-id constructors can still show them.
		/// </summary>
		private bool _fieldUseMaxX=true;
		private bool _fieldUseMaxY=true;
		private bool _fieldUseMaxZUp=true;
		private bool _fieldUseMaxZDown=true;
		private bool _fieldUseMaxDP=true;
		private bool _fieldUseMaxStar=true;
		private bool _fieldUseForPlacement=true;
		private bool _fieldUseForElectricalMeasuring=true;
		
		/// <summary>
		/// Creates a new <see cref="MachineNozzleAcceleration"/> object with initial values; parameters that are null keep their defaults.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use MachineNozzleAcceleration(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public MachineNozzleAcceleration(System.Nullable<bool> bUseMaxX, System.Nullable<bool> bUseMaxY, System.Nullable<bool> bUseMaxZUp, System.Nullable<bool> bUseMaxZDown, System.Nullable<bool> bUseMaxDP, System.Nullable<bool> bUseMaxStar)
		{
			// This overload takes no session, so every call below uses whatever SessionInstance
			// the parameterless base provides.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting MachineNozzleAcceleration(bUseMaxX,bUseMaxY,bUseMaxZUp,bUseMaxZDown,bUseMaxDP,bUseMaxStar)");
			}
			// The create runs inside a TransactionScope that is committed only when control leaves
			// the retry loop normally. A rethrown exception leaves the using block without
			// reaching Commit.
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				// Initialize the retry count to zero before starting transaction that would be retried in case of retry-able errors
				int retryCount = 0;
				// retryCount changes only by ref inside ForceCheckAlive and
				// HandleCommunicationError. The loop ends through break after a successful create,
				// or once retryCount reaches MaxNumberOfRetryAttempts. Any exception other than a
				// communication or socket error is logged and rethrown, which aborts construction.
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// The request is sent only while the session reports the service alive or
						// is still initializing. Otherwise ForceCheckAlive is given the retry
						// count, and continue re-tests this condition without building a request.
						if (!(SessionInstance.IsServiceAlive||SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							continue;
						}
						// A fresh data contract carries the initial values, and each null
						// parameter leaves the contract's own default untouched. For example,
						// (false, null, null, null, null, null) sends only UseMaxX=false.
						// UseForPlacement and UseForElectricalMeasuring have no parameter here, so
						// their values come from the service's reply.
						ContractsData.Business.Objects.MachineNozzleAcceleration data = new ContractsData.Business.Objects.MachineNozzleAcceleration();
						if (bUseMaxX != null)
						{
							data.UseMaxX=bUseMaxX.Value;
						}
						if (bUseMaxY != null)
						{
							data.UseMaxY=bUseMaxY.Value;
						}
						if (bUseMaxZUp != null)
						{
							data.UseMaxZUp=bUseMaxZUp.Value;
						}
						if (bUseMaxZDown != null)
						{
							data.UseMaxZDown=bUseMaxZDown.Value;
						}
						if (bUseMaxDP != null)
						{
							data.UseMaxDP=bUseMaxDP.Value;
						}
						if (bUseMaxStar != null)
						{
							data.UseMaxStar=bUseMaxStar.Value;
						}
						// The service returns the created object's data, and LoadData copies it
						// into the fields and registers the object in the cache. IsServiceAlive is
						// set only after that call succeeds, so later calls skip the alive check.
						LoadData(GetChannel().CreateWithInitialData( data));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException communicationEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationEx, SessionInstance);
					}
					catch (SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("MachineNozzleAcceleration(bool? bUseMaxX,bool? bUseMaxY,bool? bUseMaxZUp,bool? bUseMaxZDown,bool? bUseMaxDP,bool? bUseMaxStar): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				ts.Commit();
			}
		}
		
		/// <summary>
		/// Creates a new <see cref="MachineNozzleAcceleration"/> object with initial values; parameters that are null keep their defaults.
		/// </summary>
		/// <param name="session">Session where the object is instantiated.</param>
		public MachineNozzleAcceleration(System.Nullable<bool> bUseMaxX, System.Nullable<bool> bUseMaxY, System.Nullable<bool> bUseMaxZUp, System.Nullable<bool> bUseMaxZDown, System.Nullable<bool> bUseMaxDP, System.Nullable<bool> bUseMaxStar, Session session) : 
				base(session)
		{
			// Follows the same create flow as the obsolete overload, except that the explicit
			// session is passed to the base. The transaction, the channel and the cache entries
			// therefore follow from what the base does with that session.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting MachineNozzleAcceleration(bUseMaxX,bUseMaxY,bUseMaxZUp,bUseMaxZDown,bUseMaxDP,bUseMaxStar)");
			}
			using (TransactionScope ts = new TransactionScope(SessionInstance))
			{
				// Initialize the retry count to zero before starting transaction that would be retried in case of retry-able errors
				int retryCount = 0;
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!(SessionInstance.IsServiceAlive||SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							continue;
						}
						// As in the obsolete overload, only the six UseMax flags can be preset
						// before the create call.
						ContractsData.Business.Objects.MachineNozzleAcceleration data = new ContractsData.Business.Objects.MachineNozzleAcceleration();
						if (bUseMaxX != null)
						{
							data.UseMaxX=bUseMaxX.Value;
						}
						if (bUseMaxY != null)
						{
							data.UseMaxY=bUseMaxY.Value;
						}
						if (bUseMaxZUp != null)
						{
							data.UseMaxZUp=bUseMaxZUp.Value;
						}
						if (bUseMaxZDown != null)
						{
							data.UseMaxZDown=bUseMaxZDown.Value;
						}
						if (bUseMaxDP != null)
						{
							data.UseMaxDP=bUseMaxDP.Value;
						}
						if (bUseMaxStar != null)
						{
							data.UseMaxStar=bUseMaxStar.Value;
						}
						LoadData(GetChannel().CreateWithInitialData( data));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException communicationEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationEx, SessionInstance);
					}
					catch (SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("MachineNozzleAcceleration(bool? bUseMaxX,bool? bUseMaxY,bool? bUseMaxZUp,bool? bUseMaxZDown,bool? bUseMaxDP,bool? bUseMaxStar, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				ts.Commit();
			}
		}
		
		/// <summary>
		/// Runs after binary deserialization. The object first binds itself to
		/// Session.InitializingSessionForDeserialization, because the following check reads
		/// _session. Only a resource object with a session re-registers in the static non-server
		/// cache under its OID, and the parent links are restored last.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// handle object caching (deserialized 'new' non-server object should add itself to the object cache)
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			SetParentsAfterDeserialization();
		}
		
		/// <summary>
		/// Creates a new <see cref="MachineNozzleAcceleration"/> object. No parameters are required when calling this constructor.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use MachineNozzleAcceleration(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public MachineNozzleAcceleration()
		{
			// Unlike the initial-data overloads, this create path opens no TransactionScope.
			// Create() is called without data, so every field comes from the service's reply
			// through LoadData.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting MachineNozzleAcceleration()");
			}
			// Initialize the retry count to zero before starting transaction that would be retried in case of retry-able errors
			int retryCount = 0;
			while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!(SessionInstance.IsServiceAlive||SessionInstance.IsInitializing))
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						continue;
					}
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException communicationEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationEx, SessionInstance);
				}
				catch (SocketException socketEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
				}
				catch (Exception exception)
				{
					Logger.DoLog("MachineNozzleAcceleration(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
			}
		}
		
		/// <summary>
		/// Creates a new <see cref="MachineNozzleAcceleration"/> object.
		/// </summary>
		/// <param name="session">Session where the object is instantiated.</param>
		public MachineNozzleAcceleration(Session session) : 
				base(session)
		{
			// This is the session-bound variant of the plain create. It uses the same alive check,
			// the same retry handling and the same rethrow of other exceptions as the obsolete
			// parameterless constructor.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting MachineNozzleAcceleration()");
			}
			// Initialize the retry count to zero before starting transaction that would be retried in case of retry-able errors
			int retryCount = 0;
			while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!(SessionInstance.IsServiceAlive||SessionInstance.IsInitializing))
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						continue;
					}
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException communicationEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationEx, SessionInstance);
				}
				catch (SocketException socketEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
				}
				catch (Exception exception)
				{
					Logger.DoLog("MachineNozzleAcceleration(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
			}
		}
		
		/// <summary>
		/// Builds the object from data delivered along with its parent. The parent is attached
		/// first, then the data is loaded, then the object is registered through the parent. This
		/// overload passes true as the second SetParent argument, whereas the other internal
		/// constructors pass false.
		/// </summary>
		internal MachineNozzleAcceleration(DataObjects.MachineNozzleAcceleration data, IObject parent, Session session) : 
				base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			// Add the complex object to the cache if we are creating the object.
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Same as the data-and-parent constructor but also records the association id.
		/// OnUpdatedAssociation later sends that id to the service.
		/// </summary>
		internal MachineNozzleAcceleration(DataObjects.MachineNozzleAcceleration data, IObject parent, AssociationId aid, Session session) : 
				base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			// Add the complex object to the cache if we are creating the object.
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Builds the object from a create notification without calling LoadData. Only the
		/// properties present in an embedded update reach the fields, so the others keep their true
		/// defaults and NozzleAcceleration stays null. IsLoaded is set true anyway.
		/// </summary>
		internal MachineNozzleAcceleration(IObject parent, DataArchitecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : 
				base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			this.UpdateObjectType(ObjectType.MachineNozzleAcceleration);
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			IsLoaded = true;
			// Add the complex object to the cache if we are creating the object.
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Creates an empty placeholder under a parent's association. No data is loaded, so the
		/// flags hold their defaults and the child is null until notifications or Reload fill them.
		/// The object is still marked loaded.
		/// </summary>
		internal MachineNozzleAcceleration(IObject parent, AssociationId aid, Session session) : 
				base(session)
		{
			SetParent(parent, false, true);
			this.UpdateObjectType(ObjectType.MachineNozzleAcceleration);
			_aid = aid;
			IsLoaded = true;
			// Add the complex object to the cache if we are creating the object.
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// A type-checked entry point for base-class data. Data of any other type fails the cast
		/// and is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(DataArchitecture.BaseClasses.ObjectBase data)
		{
			DataObjects.MachineNozzleAcceleration Data = data as DataObjects.MachineNozzleAcceleration;
			if (Data != null)
			{
				LoadData(Data);
			}
		}
		
		internal void LoadData(DataObjects.MachineNozzleAcceleration data)
		{
			// The whole load holds LockObject, so two LoadData calls on the same object cannot
			// interleave. The property getters read the fields without taking this lock.
			object lockObject = LockObject;
			lock (lockObject)
			{
				// if this object is already loaded it is only necessary to ensure that it is stored in the cache.
				if (IsLoaded && IsResourceObject) return;
				Logger.DoLog("Loading MachineNozzleAcceleration with OID: {0}", data.OID);
				// IsLoaded stays false for the rest of the load and becomes true only at the end.
				// An exception partway through leaves the object marked as not loaded.
				IsLoaded = false;
				#region load MachineNozzleAcceleration properties and associations
				// A negative OID is looked up in SessionInstance.MapOids and, if found, replaced
				// by the mapped id. The incoming data object itself is modified. For example,
				// data.OID -3 with MapOids[-3] = 120 loads as OID 120, while an unmapped negative
				// OID is kept as it is.
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = (int) SessionInstance.MapOids[data.OID];
					}
				}
				// The OID is fixed before base.LoadData and before the cache registration below,
				// so both see the final id.
				SetOid(data.OID);
				base.LoadData(data);
				// Every load, not only the first, registers the object as a newly created
				// non-server object under its current OID.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
				_fieldUseMaxX = data.UseMaxX;
				_fieldUseMaxY = data.UseMaxY;
				_fieldUseMaxZUp = data.UseMaxZUp;
				_fieldUseMaxZDown = data.UseMaxZDown;
				_fieldUseMaxDP = data.UseMaxDP;
				_fieldUseMaxStar = data.UseMaxStar;
				_fieldUseForPlacement = data.UseForPlacement;
				_fieldUseForElectricalMeasuring = data.UseForElectricalMeasuring;
				// The existing child instance is reloaded in place only when both its OID and its
				// object type match the incoming data, so references to it held elsewhere stay
				// valid. Otherwise the helper fetches or creates an instance under the composite
				// association id.
				if (data.NozzleAcceleration != null)
				{
					if (_fieldNozzleAcceleration != null && _fieldNozzleAcceleration.OID == data.NozzleAcceleration.OID && ((int)_fieldNozzleAcceleration.ObjectType) == data.NozzleAcceleration.ObjectType_Int)
					{
						_fieldNozzleAcceleration.LoadData(data.NozzleAcceleration);
					}
					else
					{
						_fieldNozzleAcceleration = ObjectInstanceHelper.GetOrCreateNonserver<DataObjects.NozzleAcceleration, NozzleAcceleration>(SessionInstance, data.NozzleAcceleration, this, AssociationId.MachineNozzleAcceleration_m_spNozzleAcceleration, false);
					}
				}
				else
				{
					// Reset the local object instance because it may not be valid any more.
					_fieldNozzleAcceleration = null;
				}
				#endregion
				// Resource objects are also registered in the static non-server cache. The same
				// registration is repeated after deserialization.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}

				// update the object type if the assigned type is more specific
				this.UpdateObjectType(ObjectType.MachineNozzleAcceleration);
				#region call pre-defined use case
				// The completion hook runs while the lock is still held and before IsLoaded is
				// set. Code in the hook therefore still sees the object as not loaded.
				this.OnLoadDataComplete(data);
				#endregion
				#region set loaded flag
				IsLoaded = true;
				#endregion
			}
		}
		
		/// <summary>Reload from server (Use after SavePending to reset object to server settings)</summary>
		public override void Reload()
		{
			// Reload fetches this object's data by OID, ParentId and ServerObjectId and passes it
			// to LoadData. It opens no TransactionScope. Because of the early return in LoadData,
			// a loaded resource object keeps its current field values.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting MachineNozzleAcceleration.Reload()");
			}
			// Initialize the retry count to zero before starting transaction that would be retried in case of retry-able errors
			int retryCount = 0;
			while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!(SessionInstance.IsServiceAlive||SessionInstance.IsInitializing))
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						continue;
					}
					DataObjects.MachineNozzleAcceleration data = GetChannel().Reload(OID, ParentId, ServerObjectId);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException communicationEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationEx, SessionInstance);
				}
				catch (SocketException socketEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
				}
				catch (Exception exception)
				{
					Logger.DoLog("MachineNozzleAcceleration.Reload(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
			}
		}
		
		/// <summary>
		/// Describes whether user or system-defined maximum horizontal acceleration (of a head) settings are enabled.  Default: True (machine defined).
		/// </summary>
		[Documentation("Describes whether user or system-defined maximum horizontal acceleration (of a head) settings are enabled.  Default: True (machine defined).")]
		[DefaultValue(true)]
		[ModelAttribute(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool UseMaxX
		{
			get
			{
				return _fieldUseMaxX;
			}
			set
			{
				// Setting the current value returns at once, with no service call, no rollback
				// entry and no transaction.
				if (_fieldUseMaxX.Equals(value))
				{
					return;
				}
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					// Initialize the retry count to zero before starting transaction that would be retried in case of retry-able errors
					int retryCount = 0;
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive||SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							// The service is updated before anything local changes. If this call
							// throws, the old value and the rollback log stay untouched. Only
							// after it succeeds is the previous value recorded and the field
							// replaced.
							GetChannel().set_UseMaxX(OID, ParentId, ServerObjectId, value);
							// RollbackManager receives the value from before the change together
							// with the PropertyId, which IUndo.Undo also switches on. It must be
							// called before the field assignment, or it would record the new
							// value.
							RollbackManager.Set(_fieldUseMaxX, PropertyId.MachineNozzleAcceleration_UseMaxX, this);
							_fieldUseMaxX = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationEx, SessionInstance);
						}
						catch (SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("MachineNozzleAcceleration:bool UseMaxX: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					// The commit is reached only after the loop exits without an exception.
					ts.Commit();
				}
			}
		}
		
		/// <summary>
		/// Describes whether user or system-defined maximum horizontal acceleration (of a head) settings are enabled.  Default: True (machine defined).
		/// </summary>
		[Documentation("Describes whether user or system-defined maximum horizontal acceleration (of a head) settings are enabled.  Default: True (machine defined).")]
		[DefaultValue(true)]
		[ModelAttribute(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool UseMaxY
		{
			get
			{
				return _fieldUseMaxY;
			}
			set
			{
				// Same guard and the same service-first, rollback-then-field order as UseMaxX, for
				// UseMaxY.
				if (_fieldUseMaxY.Equals(value))
				{
					return;
				}
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					// Initialize the retry count to zero before starting transaction that would be retried in case of retry-able errors
					int retryCount = 0;
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive||SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							// As in every setter, the property is addressed on the service by OID,
							// ParentId and ServerObjectId.
							GetChannel().set_UseMaxY(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldUseMaxY, PropertyId.MachineNozzleAcceleration_UseMaxY, this);
							_fieldUseMaxY = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationEx, SessionInstance);
						}
						catch (SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("MachineNozzleAcceleration:bool UseMaxY: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		
		/// <summary>
		/// Describes whether user or system-defined maximum up acceleration settings (of a head) are enabled.  Default: True (machine defined).
		/// </summary>
		[Documentation("Describes whether user or system-defined maximum up acceleration settings (of a head) are enabled.  Default: True (machine defined).")]
		[DefaultValue(true)]
		[ModelAttribute(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool UseMaxZUp
		{
			get
			{
				return _fieldUseMaxZUp;
			}
			set
			{
				// Same guard and order as UseMaxX, for the upward Z flag.
				if (_fieldUseMaxZUp.Equals(value))
				{
					return;
				}
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					// Initialize the retry count to zero before starting transaction that would be retried in case of retry-able errors
					int retryCount = 0;
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive||SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							GetChannel().set_UseMaxZUp(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldUseMaxZUp, PropertyId.MachineNozzleAcceleration_UseMaxZUp, this);
							_fieldUseMaxZUp = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationEx, SessionInstance);
						}
						catch (SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("MachineNozzleAcceleration:bool UseMaxZUp: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		
		/// <summary>
		/// Describes whether user or system-defined maximum down acceleration settings (of a head) are enabled.  Default: True (machine defined).
		/// </summary>
		[Documentation("Describes whether user or system-defined maximum down acceleration settings (of a head) are enabled.  Default: True (machine defined).")]
		[DefaultValue(true)]
		[ModelAttribute(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool UseMaxZDown
		{
			get
			{
				return _fieldUseMaxZDown;
			}
			set
			{
				// Same guard and order as UseMaxX, for the downward Z flag.
				if (_fieldUseMaxZDown.Equals(value))
				{
					return;
				}
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					// Initialize the retry count to zero before starting transaction that would be retried in case of retry-able errors
					int retryCount = 0;
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive||SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							GetChannel().set_UseMaxZDown(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldUseMaxZDown, PropertyId.MachineNozzleAcceleration_UseMaxZDown, this);
							_fieldUseMaxZDown = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationEx, SessionInstance);
						}
						catch (SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("MachineNozzleAcceleration:bool UseMaxZDown: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		
		/// <summary>
		/// Describes whether user or system-defined maximum turning acceleration settings (of individual nozzle segments) are enabled.  Default: True (machine defined).
		/// </summary>
		[Documentation("Describes whether user or system-defined maximum turning acceleration settings (of individual nozzle segments) are enabled.  Default: True (machine defined).")]
		[DefaultValue(true)]
		[ModelAttribute(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool UseMaxDP
		{
			get
			{
				return _fieldUseMaxDP;
			}
			set
			{
				// Same guard and order as UseMaxX, for UseMaxDP.
				if (_fieldUseMaxDP.Equals(value))
				{
					return;
				}
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					// Initialize the retry count to zero before starting transaction that would be retried in case of retry-able errors
					int retryCount = 0;
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive||SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							GetChannel().set_UseMaxDP(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldUseMaxDP, PropertyId.MachineNozzleAcceleration_UseMaxDP, this);
							_fieldUseMaxDP = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationEx, SessionInstance);
						}
						catch (SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("MachineNozzleAcceleration:bool UseMaxDP: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		
		/// <summary>
		/// Describes whether user or system-defined maximum turning acceleration settings (of a revolver head) are enabled.  Default: True (machine defined).
		/// </summary>
		[Documentation("Describes whether user or system-defined maximum turning acceleration settings (of a revolver head) are enabled.  Default: True (machine defined).")]
		[DefaultValue(true)]
		[ModelAttribute(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool UseMaxStar
		{
			get
			{
				return _fieldUseMaxStar;
			}
			set
			{
				// Same guard and order as UseMaxX, for UseMaxStar.
				if (_fieldUseMaxStar.Equals(value))
				{
					return;
				}
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					// Initialize the retry count to zero before starting transaction that would be retried in case of retry-able errors
					int retryCount = 0;
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive||SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							GetChannel().set_UseMaxStar(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldUseMaxStar, PropertyId.MachineNozzleAcceleration_UseMaxStar, this);
							_fieldUseMaxStar = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationEx, SessionInstance);
						}
						catch (SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("MachineNozzleAcceleration:bool UseMaxStar: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}

		#region Associations
		/// <summary>
		/// Each nozzle is rated to work with a certain range of components.  At times, however, the size and weight of a component may require nozzle acceleration to be reduced; otherwise, dropped components may result.  Use this property to link to desired NozzleAcceleration objects.
		/// </summary>
		[Documentation("Each nozzle is rated to work with a certain range of components.  At times, however, the size and weight of a component may require nozzle acceleration to be reduced; otherwise, dropped components may result.  Use this property to link to desired NozzleAcceleration objects.")]
		[ModelAttribute(true)]
		[PropertyStereoType(PropertyType.Composite)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public NozzleAcceleration NozzleAcceleration
		{
			// The association has no setter. It changes only through LoadData, create, update and
			// delete notifications.
			get
			{
				return _fieldNozzleAcceleration;
			}
		}

		#endregion
		
		/// <summary>
		/// The nozzle can be used for placing components
		/// </summary>
		[Documentation("The nozzle can be used for placing components")]
		[DefaultValue(true)]
		[ModelAttribute(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool UseForPlacement
		{
			get
			{
				return _fieldUseForPlacement;
			}
			set
			{
				// UseForPlacement cannot be preset by any constructor, so this setter or an update
				// notification is the only client-side way to change it after creation.
				if (_fieldUseForPlacement.Equals(value))
				{
					return;
				}
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					// Initialize the retry count to zero before starting transaction that would be retried in case of retry-able errors
					int retryCount = 0;
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive||SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							GetChannel().set_UseForPlacement(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldUseForPlacement, PropertyId.MachineNozzleAcceleration_UseForPlacement, this);
							_fieldUseForPlacement = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationEx, SessionInstance);
						}
						catch (SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("MachineNozzleAcceleration:bool UseForPlacement: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		
		/// <summary>
		/// Determines if the nozzle can be used for electrical measuring.
		/// </summary>
		[Documentation("Determines if the nozzle can be used for electrical measuring.")]
		[DefaultValue(true)]
		[ModelAttribute(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool UseForElectricalMeasuring
		{
			get
			{
				return _fieldUseForElectricalMeasuring;
			}
			set
			{
				// Uses the same pattern for UseForElectricalMeasuring, which also has no
				// constructor parameter.
				if (_fieldUseForElectricalMeasuring.Equals(value))
				{
					return;
				}
				using (TransactionScope ts = new TransactionScope(SessionInstance))
				{
					// Initialize the retry count to zero before starting transaction that would be retried in case of retry-able errors
					int retryCount = 0;
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!(SessionInstance.IsServiceAlive||SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							GetChannel().set_UseForElectricalMeasuring(OID, ParentId, ServerObjectId, value);
							RollbackManager.Set(_fieldUseForElectricalMeasuring, PropertyId.MachineNozzleAcceleration_UseForElectricalMeasuring, this);
							_fieldUseForElectricalMeasuring = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException communicationEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationEx, SessionInstance);
						}
						catch (SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("MachineNozzleAcceleration:bool UseForElectricalMeasuring: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		
		/// <summary>
		/// Tells the service that an association of this object changed, identifying it by
		/// ServerObjectId and ParentId and passing _aid as an int. _aid is assigned only by the
		/// constructors that take an association id. It uses the same alive check and retry
		/// handling as the other service calls, without a TransactionScope.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting MachineNozzleAcceleration.OnUpdatedAssociation()");
			}
			// Initialize the retry count to zero before starting transaction that would be retried in case of retry-able errors
			int retryCount = 0;
			while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!(SessionInstance.IsServiceAlive||SessionInstance.IsInitializing))
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						continue;
					}
					GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException communicationEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, communicationEx, SessionInstance);
				}
				catch (SocketException socketEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketEx, SessionInstance);
				}
				catch (Exception exception)
				{
					Logger.DoLog("MachineNozzleAcceleration.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
			}
		}
		
		/// <summary>
		/// The channel is requested from SessionManager by contract name on every call instead of
		/// being stored. Each retry therefore works with whatever channel SessionManager hands out
		/// at that moment.
		/// </summary>
		private ServiceObjects.IMachineNozzleAcceleration GetChannel()
		{
			return SessionManager.GetChannel<ServiceObjects.IMachineNozzleAcceleration>(@"IMachineNozzleAcceleration",SessionInstance);
		}
		
		/// <summary>
		/// Exposes the same per-call channel through IProxy.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		
		/// <summary>
		/// Only the composite NozzleAcceleration association is handled here. A child is created
		/// only when the field is null or holds an object with OID 0, so an existing child with a
		/// real OID is kept. Every other association id goes to OnCustomProcessCreateNotification.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			AssociationId aid = (AssociationId) notificationCreate.AID_Int;
			switch (aid)
			{
				case AssociationId.MachineNozzleAcceleration_m_spNozzleAcceleration:
					if (_fieldNozzleAcceleration == null || _fieldNozzleAcceleration.OID == 0)
					{
						_fieldNozzleAcceleration = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<NozzleAcceleration>(SessionInstance, notificationCreate, this);
					}
					break;
				default:
					this.OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}
		
		/// <summary>
		/// If the deleted OID is the child's, the child is removed from the named server parent
		/// when one exists, the field is cleared and true is returned. A null child or a different
		/// OID is left for the custom hook to decide.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			if (_fieldNozzleAcceleration != null)
			{
				if (_fieldNozzleAcceleration.OID == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldNozzleAcceleration);
					}
					_fieldNozzleAcceleration = null;
					return true;
				}
			}
			return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		
		/// <summary>
		/// Applies each packet in order through SetVersionAndUpdate with the packet's version. The
		/// new values are written directly, with no service call and no rollback entry. A packet
		/// whose NewValue does not cast to the field's type throws InvalidCastException, and any
		/// packets after it are not applied.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				// The version is cast to int because SetVersionAndUpdate takes an int.
				int version = (int) packet.Version;
				switch ((PropertyId) packet.PropertyId_Int)
				{
					case PropertyId.MachineNozzleAcceleration_UseMaxX:
						SetVersionAndUpdate(PropertyId.MachineNozzleAcceleration_UseMaxX, version, ref _fieldUseMaxX, (bool) packet.NewValue);
						break;
					case PropertyId.MachineNozzleAcceleration_UseMaxY:
						SetVersionAndUpdate(PropertyId.MachineNozzleAcceleration_UseMaxY, version, ref _fieldUseMaxY, (bool) packet.NewValue);
						break;
					case PropertyId.MachineNozzleAcceleration_UseMaxZUp:
						SetVersionAndUpdate(PropertyId.MachineNozzleAcceleration_UseMaxZUp, version, ref _fieldUseMaxZUp, (bool) packet.NewValue);
						break;
					case PropertyId.MachineNozzleAcceleration_UseMaxZDown:
						SetVersionAndUpdate(PropertyId.MachineNozzleAcceleration_UseMaxZDown, version, ref _fieldUseMaxZDown, (bool) packet.NewValue);
						break;
					case PropertyId.MachineNozzleAcceleration_UseMaxDP:
						SetVersionAndUpdate(PropertyId.MachineNozzleAcceleration_UseMaxDP, version, ref _fieldUseMaxDP, (bool) packet.NewValue);
						break;
					case PropertyId.MachineNozzleAcceleration_UseMaxStar:
						SetVersionAndUpdate(PropertyId.MachineNozzleAcceleration_UseMaxStar, version, ref _fieldUseMaxStar, (bool) packet.NewValue);
						break;
					// The child can also be replaced by an update packet, which casts NewValue
					// straight to NozzleAcceleration.
					case PropertyId.MachineNozzleAcceleration_NozzleAcceleration:
						SetVersionAndUpdate(PropertyId.MachineNozzleAcceleration_NozzleAcceleration, version, ref _fieldNozzleAcceleration, (NozzleAcceleration) packet.NewValue);
						break;
					case PropertyId.MachineNozzleAcceleration_UseForPlacement:
						SetVersionAndUpdate(PropertyId.MachineNozzleAcceleration_UseForPlacement, version, ref _fieldUseForPlacement, (bool) packet.NewValue);
						break;
					case PropertyId.MachineNozzleAcceleration_UseForElectricalMeasuring:
						SetVersionAndUpdate(PropertyId.MachineNozzleAcceleration_UseForElectricalMeasuring, version, ref _fieldUseForElectricalMeasuring, (bool) packet.NewValue);
						break;
					// Property ids this class does not know are passed to the custom hook rather
					// than dropped.
					default:
						this.OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		
		/// <summary>Search for an Object with specified OID, from this Object down (using cached objects)</summary>
		public override IObject FindObject(int nOid)
		{
			// This public wrapper adds logging around InternalFindObject. Because the logging sits
			// in finally, an exception is logged first as an error and then as "did not find"
			// before it is rethrown.
			IObject returnObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting MachineNozzleAcceleration[{1}]:FindObject({0})", nOid, OID);
			}
			try
			{
				returnObject = InternalFindObject(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("MachineNozzleAcceleration.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (returnObject != null)
				{
					Logger.DoLog("MachineNozzleAcceleration[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("MachineNozzleAcceleration[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}
			return returnObject;
		}
		
		/// <summary>Search for an Object with specified OID, from this Object down (using cached objects) and query server for the requested object if not found in cache</summary>
		public override IObject FindObjectDeep(int nOid)
		{
			// Same wrapper pattern as FindObject, around InternalFindObjectDeep.
			IObject returnObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting MachineNozzleAcceleration[{1}]:FindObjectDeep({0})", nOid, OID);
			}
			try
			{
				returnObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("MachineNozzleAcceleration.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (returnObject != null)
				{
					Logger.DoLog("MachineNozzleAcceleration[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("MachineNozzleAcceleration[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
			return returnObject;
		}
		
		/// <summary>Populate the specified Dictionary with serverside Children of this Object</summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The null check comes first because the finally block reads dictServerObjects.Count.
			// The logged count covers the whole dictionary, including entries the caller added
			// before the call.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting MachineNozzleAcceleration[{2}]:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded,nHierarchyLevel,OID);
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("MachineNozzleAcceleration.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				Logger.DoLog("MachineNozzleAcceleration[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",bOnlyIncludeLoaded,nHierarchyLevel,OID,dictServerObjects.Count);
			}
		}
		
		/// <summary>Add Objects of <see cref="IObject_SubObject"/> to the List</summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// This wrapper validates the list but adds no debug-start log, unlike the other
			// wrappers.
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("MachineNozzleAcceleration.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		/// <summary>Search for an Object with specified Server Object Id, from this Object downwards (using cached objects)</summary>
		public override IObject FindServerObject(int nServerObjectId)
		{
			// Same wrapper pattern as FindObject, around InternalFindServerObject.
			IObject returnObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting MachineNozzleAcceleration[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}
			try
			{
				returnObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception exception)
			{
				Logger.DoLog("MachineNozzleAcceleration.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (returnObject != null)
				{
					Logger.DoLog("MachineNozzleAcceleration[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("MachineNozzleAcceleration[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
			return returnObject;
		}
		
		/// <summary>Search for this OID in the calling Object and its child Objects</summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// Same wrapper pattern, and the logged result is false when the search throws.
			bool returnObject = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting MachineNozzleAcceleration[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}
			try
			{
				returnObject = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("MachineNozzleAcceleration.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				Logger.DoLog("MachineNozzleAcceleration[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnObject, OID);
			}
			return returnObject;
		}
		
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first UndoProperty of the operation is read. The field is written directly,
			// without a service call and without a new rollback entry.
			UndoProperty undoProperty = operation[0];
			PropertyId propertyId = undoProperty.Id;
			object value = undoProperty.Value;
			switch (propertyId)
			{
				case PropertyId.MachineNozzleAcceleration_UseMaxX:
					// The log shows the current field value before it is replaced and the stored
					// original that will replace it.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUseMaxX + "] Orig Value = [" + value + "].", "Undo");
					// The current value is saved before the swap. For example, after UseMaxX is
					// set from true to false, the stored value is true, so Undo puts true back and
					// keeps false in the local value.
					bool undoUseMaxX = _fieldUseMaxX;
					_fieldUseMaxX = (bool) value;
					value = undoUseMaxX;
					break;
				case PropertyId.MachineNozzleAcceleration_UseMaxY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUseMaxY + "] Orig Value = [" + value + "].", "Undo");
					bool undoUseMaxY = _fieldUseMaxY;
					_fieldUseMaxY = (bool) value;
					value = undoUseMaxY;
					break;
				case PropertyId.MachineNozzleAcceleration_UseMaxZUp:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUseMaxZUp + "] Orig Value = [" + value + "].", "Undo");
					bool undoUseMaxZUp = _fieldUseMaxZUp;
					_fieldUseMaxZUp = (bool) value;
					value = undoUseMaxZUp;
					break;
				case PropertyId.MachineNozzleAcceleration_UseMaxZDown:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUseMaxZDown + "] Orig Value = [" + value + "].", "Undo");
					bool undoUseMaxZDown = _fieldUseMaxZDown;
					_fieldUseMaxZDown = (bool) value;
					value = undoUseMaxZDown;
					break;
				case PropertyId.MachineNozzleAcceleration_UseMaxDP:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUseMaxDP + "] Orig Value = [" + value + "].", "Undo");
					bool undoUseMaxDP = _fieldUseMaxDP;
					_fieldUseMaxDP = (bool) value;
					value = undoUseMaxDP;
					break;
				case PropertyId.MachineNozzleAcceleration_UseMaxStar:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUseMaxStar + "] Orig Value = [" + value + "].", "Undo");
					bool undoUseMaxStar = _fieldUseMaxStar;
					_fieldUseMaxStar = (bool) value;
					value = undoUseMaxStar;
					break;
				case PropertyId.MachineNozzleAcceleration_UseForPlacement:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUseForPlacement + "] Orig Value = [" + value + "].", "Undo");
					bool undoUseForPlacement = _fieldUseForPlacement;
					_fieldUseForPlacement = (bool) value;
					value = undoUseForPlacement;
					break;
				case PropertyId.MachineNozzleAcceleration_UseForElectricalMeasuring:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUseForElectricalMeasuring + "] Orig Value = [" + value + "].", "Undo");
					bool undoUseForElectricalMeasuring = _fieldUseForElectricalMeasuring;
					_fieldUseForElectricalMeasuring = (bool) value;
					value = undoUseForElectricalMeasuring;
					break;
				// NozzleAcceleration and any other property id fall through to OnCustomUndo.
				default:
					value = OnCustomUndo(propertyId, value);
					break;
			}
		}
		
		/// <summary>Search for an Object with specified OID, from this Object down (using cached objects)</summary>
		public override IObject InternalFindObject(int nOid)
		{
			// The search order is this object, then the child's subtree, then the child's own OID,
			// then the custom hook. The first match wins.
			try
			{
				if (OID == nOid)
				{
					return this;
				}
				IObject returnObject = null;
				if (_fieldNozzleAcceleration != null)
				{
					returnObject = ((InternalIObject)_fieldNozzleAcceleration).InternalFindObject(nOid);
					if (returnObject != null)
					{
						return returnObject;
					}
					// The child is also compared directly, in case its own search did not return
					// itself.
					if (_fieldNozzleAcceleration.OID == nOid)
					{
						return _fieldNozzleAcceleration;
					}
				}
				returnObject = OnInternalFindObject(nOid);
				return returnObject;
			}
			catch (Exception exception)
			{
				Logger.DoLog("MachineNozzleAcceleration.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		/// <summary>Search for an Object with specified OID, from this Object down (using cached objects)</summary>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject returnObject = null;
				// Uses the same order as InternalFindObject but calls the deep variant on the
				// child, whose summary allows it to query the server when the cache has no match.
				if (OID == nOid)
				{
					return this;
				}
				if (_fieldNozzleAcceleration != null)
				{
					returnObject = ((InternalIObject)_fieldNozzleAcceleration).InternalFindObjectDeep(nOid);
					if (returnObject != null)
					{
						return returnObject;
					}
					if (_fieldNozzleAcceleration.OID == nOid)
					{
						return _fieldNozzleAcceleration;
					}
				}
				returnObject = OnInternalFindObjectDeep(nOid);
				return returnObject;
			}
			catch (Exception exception)
			{
				Logger.DoLog("MachineNozzleAcceleration.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		/// <summary>Search for an Object with specified Server Object Id, from this Object downwards (using cached objects)</summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				// This object's own id is never compared here. The search only descends into the
				// child and then asks the custom hook.
				IObject returnObject = null;
				if (_fieldNozzleAcceleration != null)
				{
					returnObject = ((InternalIObject)_fieldNozzleAcceleration).InternalFindServerObject(nServerObjectId);
					if (returnObject != null)
					{
						return returnObject;
					}
				}
				returnObject = OnInternalFindServerObject(nServerObjectId);
				return returnObject;
			}
			catch (Exception exception)
			{
				Logger.DoLog("MachineNozzleAcceleration.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		/// <summary>Populate the specified List with serverside Children of this Object</summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before descending, so the child and the hook work one level
				// below this object. For example, a call with level 0 passes 1 downward, while the
				// caller's own variable stays 0 because the int is passed by value. Resource
				// children are not descended into.
				nHierarchyLevel++;
				if (_fieldNozzleAcceleration != null && !_fieldNozzleAcceleration.IsResourceObject)
				{
					((InternalIObject)_fieldNozzleAcceleration).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("MachineNozzleAcceleration.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		/// <summary>Add Objects of <see cref="IObject_SubObject"/> to the List</summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added to the list first, before its child. There is no duplicate
				// check, so calling this twice with the same list adds the object twice.
				childObjects.Add(this);
				// Resource and named children are not descended into, so only plain sub-objects
				// end up in the list.
				if (_fieldNozzleAcceleration != null && !_fieldNozzleAcceleration.IsResourceObject && !_fieldNozzleAcceleration.IsNamedObject)
				{
					((InternalIObject)_fieldNozzleAcceleration).InternalGetChildSubObjects(childObjects);
				}
				this.OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("MachineNozzleAcceleration.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		/// <summary>Search for this OID in the calling Object and its child Objects</summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// Follows the same order as InternalFindObject, returning true at the first match
				// and otherwise deferring to the custom hook.
				if (OID == nOid)
				{
					return true;
				}
				if (_fieldNozzleAcceleration != null)
				{
					if (((InternalIObject)_fieldNozzleAcceleration).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (_fieldNozzleAcceleration.OID == nOid)
					{
						return true;
					}
				}
				return this.OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("MachineNozzleAcceleration.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
	}
}

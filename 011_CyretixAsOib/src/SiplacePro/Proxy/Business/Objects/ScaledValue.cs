/*
 * Wraps a scaled numeric value held by a remote service. The unit, the scaling-factor kind and the
 * display value are kept in local fields, while the value, the raw scaling factor and its exponent
 * are read from the service on every access. Constructors either create the object remotely, or
 * build it from contract data, a create notification or an association id. Every remote call runs
 * inside one shared, bounded retry loop. Setters record the old value with the rollback manager so
 * IUndo.Undo can swap it back, and update notifications write the cached fields by property id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Permissions;
using System.Resources;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Store;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Archives;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.BackgroundJobs;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.ControlCenter;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.DataCollection;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.DatabaseLogs;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.ECDL.Master;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.ECDL.Recipe;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.ECDL.Server;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.ECDL.Station;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Engineering;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.EquiCellar.Container;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.EquiCellar.Master;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.EquiCellar.Nozzle;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.EquiCellar.Tray;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.FeederOptimization;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.LotManager;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Maintenance.FeederMaintain;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Maintenance.HSHC;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Maintenance.Job;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Maintenance.MaintainConnection;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Maintenance.Master;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Maintenance.Nozzle;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Maintenance.NozzleMaintain;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Maintenance.ScheduleManagement;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Maintenance.Sensor;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Material.Nozzle;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Material.Pick;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Optimizer;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.OrderSequenceManagement;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.StsSafetyControlSmarrt;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.TuningService;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Upkeep;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Data.SiplaceProUserData;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Transfer;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.InformationObjects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Plists;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Entities;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchData = Cyretix.As.Oib.SiplacePro.Contracts.Data;
using ProxyArchAttributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArchBaseClasses = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyArchHelperClasses = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.HelperClasses;
using ProxyArchInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyArchInformationObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.InformationObjects;
using ProxyArchEntities = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Entities;
using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyBizData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyBizResources = Cyretix.As.Oib.SiplacePro.Proxy.Resources;
using ProxyBizInformationObjects = Cyretix.As.Oib.SiplacePro.Proxy.Business.InformationObjects;
using ProxyBizAttributes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Attributes;
using ProxyBizEntities = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Entities;
using System.ServiceModel.Channels;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects{
	/// <summary>
	/// Sealed, serializable proxy that is not itself a server object. Every channel call locates it
	/// by passing OID, ParentId and ServerObjectId together. Three properties are cached locally
	/// and versioned through notifications; the other three are fetched live on each read.
	/// </summary>
	[Serializable]
	public sealed	class ScaledValue : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo {
		#region IDeserializationCallback
		/// <summary>
		/// Runs after serialization has rebuilt the fields. The session is rebound first because
		/// both the cache registration and the parent wiring below go through it. A resource object
		/// is also registered in the static non-server cache under its OID, but only when a session
		/// was actually obtained.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
			SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject) {
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			SetParentsAfterDeserialization();
		}
		#endregion IDeserializationCallback

		#region Fields
		/// <summary>
		/// Cached unit. It is filled from the contract's integer Unit_Int in LoadData and changed
		/// by the Unit setter, by update notifications and by Undo. It holds Undefined until data
		/// is loaded.
		/// </summary>
		private ProxyBizTypes.SIUnit _fieldUnit = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SIUnit.Undefined;
		/// <summary>
		/// Cached scaling-factor kind, filled from ScalingFactorType_Int and changed along the same
		/// paths as the unit. It holds None until data is loaded.
		/// </summary>
		private ProxyBizTypes.ScalingFactor _fieldScalingFactorType = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ScalingFactor.None;
		/// <summary>
		/// Cached display value, the only double kept locally. Value and RawScalingFactor are never
		/// stored in fields and are fetched fresh on every read.
		/// </summary>
		private double _fieldDisplayValue = 0.0;
		#endregion Fields
		
		#region Constructor

		#region Constructor where no session is passed in, must not be used by a multi connection client, like CYRETIX OIB
		/// <summary>
		/// Constructor. This constructor only works when connecting to one SPI adapter. 
		/// Please use ScaledValue(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ScaledValue(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ScaledValue() {
			// Creates a new object on the service with the channel's Create call, then loads the
			// contract it returns. The loop runs while the counter is below
			// MaxNumberOfRetryAttempts. When the session marks the service dead and is not
			// initializing, ForceCheckAlive receives the counter by reference, and continue
			// restarts the loop without calling Create. Communication and socket failures go to
			// HandleCommunicationError with the counter. Any other exception is logged and
			// rethrown. If the counter reaches the limit, the constructor finishes with no data
			// loaded.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ScaledValue()");
			int retryAttemptCount = 0;
			while (retryAttemptCount < SessionInstance.MaxNumberOfRetryAttempts) {
				try {
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCount);
						continue;
					}
					// IsServiceAlive is set to true only after a successful call. That lets the
					// next remote call in this session skip the ForceCheckAlive branch.
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount,ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount,ex, SessionInstance);
				}
				catch (Exception e) {
					Logger.DoLog("ScaledValue(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
			
		}
		#endregion Constructor where no session is passed in, must not be used by a multi connection client, like CYRETIX OIB


		//___________________________________________________________________

		#region Constructor where session needs to be passed in
		/// <summary>
		/// Constructor
		/// </summary>
		public ScaledValue(ProxyArch.Session session)
		: base(session) {
			// Performs the same create-and-load sequence as the parameterless constructor. Here
			// the base receives the given session, so SessionInstance, the channel lookup and the
			// cache registrations all belong to that session.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ScaledValue()");
			int retryAttemptCount = 0;
			while (retryAttemptCount < SessionInstance.MaxNumberOfRetryAttempts) {
				try {
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCount);
						continue;
					}
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount,ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount,ex, SessionInstance);
				}
				catch (Exception e) {
					Logger.DoLog("ScaledValue(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}
		#endregion Constructor where session needs to be passed in

		#region Constructor from Business DataContract
		/// <summary>
		/// Internal Constructor from business datacontract
		/// </summary>
		internal ScaledValue(ProxyBizData.ScaledValue data, ProxyArchInterfaces.IObject parent, ProxyArch.Session session)
		: base(session) {
			// Builds the proxy from contract data already in hand, with no remote call. The parent
			// is set first, passing true unlike the association overload, so that the cache
			// registration at the end can use it. LoadData then copies the fields.
			SetParent(parent,true,limitParent:true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		internal ScaledValue(ProxyBizData.ScaledValue data, ProxyArchInterfaces.IObject parent, AssociationId aid, ProxyArch.Session session)
		: base(session) {
			// Same steps as the overload above, but it passes false to SetParent and stores the
			// association id after loading. OnUpdatedAssociation later sends this id to the
			// service.
			SetParent(parent,false,limitParent:true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion Constructor from Business DataContract

		//___________________________________________________________________

		#region Constructor for create notification
		/// <summary>
		/// Internal constructor for create notification
		/// </summary>
		internal ScaledValue(ProxyArchInterfaces.IObject parent, ProxyArchData.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
		: base(session, notificationCreate) {
			// Builds the proxy from a create notification. The object type is set explicitly
			// because no LoadData runs here. Any update carried inside the notification is applied
			// through the same per-property path as later updates. IsLoaded is set true once the
			// fields reflect the notification.
			SetParent(parent,false,limitParent:true);
			UpdateObjectType(ObjectType.ScaledValue);
			if (notificationCreate.NotificationUpdate != null) {
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion Constructor for create notification

		//___________________________________________________________________

		#region Constructor used when no data is passed before doing update association changed
		/// <summary>
		/// Internal constructor used when no data is passed before doing update association changed
		/// </summary>
		internal ScaledValue(ProxyArchInterfaces.IObject parent, AssociationId aid, ProxyArch.Session session)
		: base(session) {
			// Produces a shell whose fields keep their defaults (Undefined, None, 0.0). Only
			// parent, type and association id are set, and the shell is marked loaded without any
			// data from the service.
			SetParent(parent,false,limitParent:true);
			UpdateObjectType(ObjectType.ScaledValue);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion Constructor used when no data is passed before doing update association changed
		#endregion Constructor

		//___________________________________________________________________

		#region LoadDataFromBase
		/// <summary>
		/// Load the data for this scaledValue
		/// </summary>
		internal override void LoadDataFromBase(ProxyArchData.Architecture.BaseClasses.ObjectBase data) {
			// Accepts any base contract but acts only when it is a ScaledValue contract. For any
			// other type, or for null, the as-cast yields null and the call does nothing.
			ProxyBizData.ScaledValue newData = data as ProxyBizData.ScaledValue;
			if (newData != null) {
				LoadData(newData);
			}
		}
		#endregion LoadDataFromBase

		//___________________________________________________________________

		#region LoadData
		internal void LoadData(ProxyBizData.ScaledValue data) {
			// Loading runs under LockObject, so two loads of the same proxy cannot interleave
			// their field writes or cache registrations.
			lock (LockObject) {
				// A resource object that is already loaded is never overwritten. Reload on such an
				// object still fetches data from the service but leaves the fields unchanged.
				if (IsLoaded && IsResourceObject) return;
				Logger.DoLog("Loading ScaledValue with OID: {0}", data.OID);
				// IsLoaded stays false for the whole copy and becomes true only at the end. If any
				// step below throws, it remains false.
				IsLoaded = false;
				#region MapOids
				// A negative OID that has an entry in the session's MapOids table is replaced
				// before use. For example, a contract with OID -3, while MapOids maps -3 to 1042,
				// is stored as 1042. The replacement is written into the contract object itself,
				// so the caller's data changes too. A negative OID with no entry is kept as is.
				if (data.OID < 0) {
					if (SessionInstance.MapOids.ContainsKey(data.OID)) {
						data.OID = SessionInstance.MapOids[data.OID];
					}	
				}
				#endregion MapOids
				// SetOid must run before the cache additions below, because they key on OID.
				SetOid(data.OID);
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
				// The enum fields are cast straight from the contract integers with no range
				// check. An integer that matches no named member is kept as that raw enum value.
				_fieldUnit = (ProxyBizTypes.SIUnit)data.Unit_Int;
				_fieldScalingFactorType = (ProxyBizTypes.ScalingFactor)data.ScalingFactorType_Int;
				_fieldDisplayValue = data.DisplayValue;
				// Resource objects are also registered in the static cache, matching what
				// OnDeserialization does after deserialization.
				if (IsResourceObject) SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				UpdateObjectType(ObjectType.ScaledValue);
				// The completion hook receives the contract after all fields are set, but while
				// IsLoaded is still false.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		#endregion LoadData
		
		

		#region Reload
		/// <summary>
		/// Reload object from server.
		/// </summary>
		public override void Reload() {
			// Fetches fresh contract data by OID, ParentId and ServerObjectId and passes it
			// through LoadData, using the same retry loop as the constructors. The early return in
			// LoadData for loaded resource objects still applies.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ScaledValue.Reload()");
			int retryAttemptCount = 0;
			while (retryAttemptCount < SessionInstance.MaxNumberOfRetryAttempts) {
				try {
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCount);
						continue;
					}
					ProxyBizData.ScaledValue data = GetChannel().Reload(OID, ParentId,ServerObjectId);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount,ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount,ex, SessionInstance);
				}
				catch (Exception e) {
					Logger.DoLog("ScaledValue.Reload(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}
		#endregion Reload

		//___________________________________________________________________

		#region Property Unit
		/// <summary>
		/// The unit of the scaled value.
		/// </summary>
		[DefaultValue(ProxyBizTypes.SIUnit.Undefined)]
		[Documentation("The unit of the scaled value.")]
		[Model(isModel: true)]
		public ProxyBizTypes.SIUnit Unit {
			get {
				return _fieldUnit;
			}
			set {
				// Assigning the current value does nothing: no transaction, no remote call and no
				// rollback entry. Any other value is written inside a TransactionScope on the
				// session.
				if (_fieldUnit.Equals(value)) return;
				using (var ts = new TransactionScope(SessionInstance)) {
					int retryAttemptCount = 0;
					while (retryAttemptCount < SessionInstance.MaxNumberOfRetryAttempts) {
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCount);
								continue;
							}
							// The remote write happens first. The rollback entry and the field
							// change follow only after it returns, so a failed call leaves both
							// the cached unit and the rollback record untouched.
							// RollbackManager.Set receives the old value, which IUndo.Undo later
							// swaps back in.
							GetChannel().set_Unit_Int(OID, ParentId,ServerObjectId,(int)value);
							RollbackManager.Set(_fieldUnit, PropertyId.ScaledValue_Unit, this);
							_fieldUnit = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount,ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount,ex, SessionInstance);
						}
						catch (Exception e) {
							Logger.DoLog("ScaledValue:ProxyBizTypes.SIUnit Unit: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					// Commit runs whenever the loop ends, whether by break or by the counter
					// reaching the limit. A rethrown exception skips it, and the using block then
					// disposes the scope without committing.
					ts.Commit();
				}
			}
		}
		#endregion Property Unit

		//___________________________________________________________________

		#region Property ScalingFactorType
		/// <summary>
		/// The scaling factor.
		/// </summary>
		[DefaultValue(ProxyBizTypes.ScalingFactor.None)]
		[Documentation("The scaling factor.")]
		[Model(isModel: true)]
		public ProxyBizTypes.ScalingFactor ScalingFactorType {
			get {
				return _fieldScalingFactorType;
			}
			set {
				// Follows the same sequence as Unit: equality check, transaction, remote write of
				// the enum as an integer, rollback entry with the old value, field update, then
				// commit.
				if (_fieldScalingFactorType.Equals(value)) return;
				using (var ts = new TransactionScope(SessionInstance)) {
					int retryAttemptCount = 0;
					while (retryAttemptCount < SessionInstance.MaxNumberOfRetryAttempts) {
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCount);
								continue;
							}
							GetChannel().set_ScalingFactorType_Int(OID, ParentId,ServerObjectId,(int)value);
							RollbackManager.Set(_fieldScalingFactorType, PropertyId.ScaledValue_ScalingFactorType, this);
							_fieldScalingFactorType = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount,ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount,ex, SessionInstance);
						}
						catch (Exception e) {
							Logger.DoLog("ScaledValue:ProxyBizTypes.ScalingFactor ScalingFactorType: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		#endregion Property ScalingFactorType

		//___________________________________________________________________

		#region Property Value
		[Model(isModel: false)]
		public double Value {
			get {
				// Not cached: every read makes a remote get_Value call through the retry loop, so
				// reading it repeatedly costs one round trip each time. If the loop ends at the
				// attempt limit without a success, the initial 0.0 is returned.
				double rval = 0.0;
				int retryAttemptCount = 0;
				while (retryAttemptCount < SessionInstance.MaxNumberOfRetryAttempts) {
					try {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCount);
							continue;
						}
						rval = (double)GetChannel().get_Value(OID, ParentId,ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex) {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount,ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex) {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount,ex, SessionInstance);
					}
					catch (Exception e) {
						Logger.DoLog("ScaledValue:double Value: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				return rval;
			}
		}
		#endregion Property Value

		//___________________________________________________________________

		#region Property RawScalingFactor
		[Model(isModel: false)]
		public double RawScalingFactor {
			get {
				// Read live in the same way as Value and never stored. It yields 0.0 if no attempt
				// succeeds.
				double rval = 0.0;
				int retryAttemptCount = 0;
				while (retryAttemptCount < SessionInstance.MaxNumberOfRetryAttempts) {
					try {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCount);
							continue;
						}
						rval = (double)GetChannel().get_RawScalingFactor(OID, ParentId,ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex) {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount,ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex) {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount,ex, SessionInstance);
					}
					catch (Exception e) {
						Logger.DoLog("ScaledValue:double RawScalingFactor: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				return rval;
			}
		}
		#endregion Property RawScalingFactor

		//___________________________________________________________________

		#region Property RawScalingFactorExponent
		[Model(isModel: false)]
		public int RawScalingFactorExponent {
			get {
				// Read live. The service result is cast to int, and 0 is returned if no attempt
				// succeeds.
				int rval = 0;
				int retryAttemptCount = 0;
				while (retryAttemptCount < SessionInstance.MaxNumberOfRetryAttempts) {
					try {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCount);
							continue;
						}
						rval = (int)GetChannel().get_RawScalingFactorExponent(OID, ParentId,ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex) {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount,ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex) {
						ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount,ex, SessionInstance);
					}
					catch (Exception e) {
						Logger.DoLog("ScaledValue:int RawScalingFactorExponent: Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				return rval;
			}
		}
		#endregion Property RawScalingFactorExponent

		//___________________________________________________________________

		#region Property DisplayValue
		/// <summary>
		/// The displayed value, which needs to be multiplied to with the scaling factor in order to get the raw value.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("The displayed value, which needs to be multiplied to with the scaling factor in order to get the raw value.")]
		[Model(isModel: true)]
		[PropertyStereoType(type: PropertyType.Primitive)]
		public double DisplayValue {
			get {
				return _fieldDisplayValue;
			}
			set {
				// double.Equals treats two NaN values as equal, so assigning NaN over a stored NaN
				// is skipped. It also treats 0.0 and -0.0 as equal, so assigning -0.0 over 0.0
				// sends nothing to the service.
				if (_fieldDisplayValue.Equals(value)) return;
				using (var ts = new TransactionScope(SessionInstance)) {
					int retryAttemptCount = 0;
					while (retryAttemptCount < SessionInstance.MaxNumberOfRetryAttempts) {
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCount);
								continue;
							}
							// Keeps the same order as the other setters: remote write, rollback
							// record of the old display value, field update, then commit after the
							// loop.
							GetChannel().set_DisplayValue(OID, ParentId,ServerObjectId,(double)value);
							RollbackManager.Set(_fieldDisplayValue, PropertyId.ScaledValue_DisplayValue, this);
							_fieldDisplayValue = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount,ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex) {
							ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount,ex, SessionInstance);
						}
						catch (Exception e) {
							Logger.DoLog("ScaledValue:double DisplayValue: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					ts.Commit();
				}
			}
		}
		#endregion Property DisplayValue


		#region OnUpdateAssociation
		/// <summary>
		/// Update the association for this ScaledValue
		/// </summary>
		protected override void OnUpdatedAssociation() {
			// Sends the stored association id to the service as an integer, through the usual
			// retry loop. Only the constructors that take an AssociationId set _aid here;
			// otherwise its default is sent.
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ScaledValue.OnUpdatedAssociation()");
			int retryAttemptCount = 0;
			while (retryAttemptCount < SessionInstance.MaxNumberOfRetryAttempts) {
				try {
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCount);
						continue;
					}
					GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId,(int)_aid);
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (CommunicationException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount,ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex) {
					ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCount,ex, SessionInstance);
				}
				catch (Exception e) {
					Logger.DoLog("ScaledValue.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}
		#endregion OnUpdateAssociation

		//___________________________________________________________________

		#region GetChannel
		private IScaledValue GetChannel() {
			// The channel is looked up by the name IScaledValue for this proxy's session on every
			// call. Nothing is cached in this class, so each remote operation asks the session
			// manager again.
			return SessionManager.GetChannel<IScaledValue>("IScaledValue", SessionInstance);
		}
		#endregion GetChannel
		
		//___________________________________________________________________

		#region GetProxy
		object IProxy.GetProxy() {
			// Exposes the same session-bound channel through IProxy, so callers of GetProxy
			// receive the IScaledValue channel object.
			return GetChannel();
		}
		#endregion GetProxy

		//___________________________________________________________________

		#region ProcessCreateNotification
		/// <summary>
		/// Processing the creation of a new subobject notification (potentially containing an update notification).
		/// </summary>
		/// <param name="notificationCreate"></param>
		internal override void ProcessCreateNotification(ProxyArchData.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
			// The association id is decoded, but the switch has no specific case. Every create
			// notification therefore goes to the custom hook.
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;
			switch (aid) {
				default: {
					OnCustomProcessCreateNotification(notificationCreate);
					break;
				}
			}
		}
		#endregion ProcessCreateNotification

		//___________________________________________________________________

		#region ProcessDeleteSubObjectNotification
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid) {			
			// This class has no sub-object handling of its own, and the hook's result is returned
			// unchanged.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		#endregion ProcessDeleteSubObjectNotification

		//___________________________________________________________________

		#region ProcessUpdateNotification
		/// <summary>
		/// Processing the update of some attribute(s) on this object.
		/// </summary>
		internal override void ProcessUpdateNotification(ProxyArchData.Architecture.Notifications.NotificationUpdate notificationUpdate) {
			// Each packet carries a property id, a version and a boxed new value. The three cached
			// properties go through SetVersionAndUpdate with that packet's version; any other id
			// goes to the custom hook. No rollback entry is recorded on this path. The casts unbox
			// NewValue, so it must be boxed as the matching type; for instance, a boxed float for
			// DisplayValue throws InvalidCastException.
			foreach ( ProxyArchData.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets ) {
				int packetVersion = packet.Version;
				switch((PropertyId)packet.PropertyId_Int) {
					case PropertyId.ScaledValue_Unit:
						SetVersionAndUpdate(PropertyId.ScaledValue_Unit, packetVersion, ref _fieldUnit, (ProxyBizTypes.SIUnit)packet.NewValue);
						break;
					case PropertyId.ScaledValue_ScalingFactorType:
						SetVersionAndUpdate(PropertyId.ScaledValue_ScalingFactorType, packetVersion, ref _fieldScalingFactorType, (ProxyBizTypes.ScalingFactor)packet.NewValue);
						break;
					case PropertyId.ScaledValue_DisplayValue:
						SetVersionAndUpdate(PropertyId.ScaledValue_DisplayValue, packetVersion, ref _fieldDisplayValue, (double)packet.NewValue);
						break;
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion ProcessUpdateNotification

		//___________________________________________________________________

		#region FindObject
		/// <summary>
		/// Recursive search for a sub object casted to IObject to the search for nOid
		/// </summary>
		public override ProxyArchInterfaces.IObject FindObject( int nOid ) {
			// Logs entry, delegates to InternalFindObject, and logs the outcome in finally. A "did
			// not find" line is therefore written even when an exception is being rethrown,
			// because rObject is still null at that point.
			ProxyArchInterfaces.IObject rObject = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ScaledValue[{1}]:FindObject({0})",nOid,OID);
			try {
				rObject = InternalFindObject(nOid );
			}
			catch (Exception e) {
				Logger.DoLog("ScaledValue.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally {
				if (rObject != null) Logger.DoLog("ScaledValue[{2}].FindObject({0}) found object type: {1}",nOid, rObject.GetType().Name,OID);
				else Logger.DoLog("ScaledValue[{1}].FindObject({0}) did not find Object",nOid,OID);
			}
			return rObject;
		}
		#endregion FindObject

		//___________________________________________________________________

		#region FindObjectDeep
		/// <summary>
		/// Deep search for a sub object casted to IObject to the search for nOid
		/// </summary>
		public override ProxyArchInterfaces.IObject FindObjectDeep( int nOid ) {
			// Same wrapper shape as FindObject, around the deep search.
			ProxyArchInterfaces.IObject rObject = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ScaledValue[{1}]:FindObjectDeep({0})",nOid,OID);
			try {
				rObject = InternalFindObjectDeep(nOid );
			}
			catch (Exception e) {
				Logger.DoLog("ScaledValue.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally {
				if (rObject != null) Logger.DoLog("ScaledValue[{2}].FindObjectDeep({0}) found object type: {1}",nOid, rObject.GetType().Name,OID);
				else Logger.DoLog("ScaledValue[{1}].FindObjectDeep({0}) did not find Object",nOid,OID);
			}
			return rObject;
		}
		#endregion FindObjectDeep

		//___________________________________________________________________

		#region GetChildServerObjects
		/// <summary>
		/// Recursive search for referenced serverobjects connected to this object.
		/// </summary>
		public override void GetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase,int> dictServerObjects ) {
			// A null dictionary is rejected before anything is logged. The finally block logs the
			// dictionary's count after the hook has added to it, including when a failure is being
			// rethrown.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ScaledValue[{2}]:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded,nHierarchyLevel,OID);
			try {
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e) {
				Logger.DoLog("ScaledValue.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally {
				Logger.DoLog("ScaledValue[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",bOnlyIncludeLoaded,nHierarchyLevel,OID,dictServerObjects.Count);
			}
		}
		#endregion GetChildServerObjects

		//___________________________________________________________________

		#region GetChildSubObjects
		/// <summary>
		/// Returns all child objects for deleting.
		/// </summary>
		public override void GetChildSubObjects( System.Collections.Generic.List<ProxyArchInterfaces.IObject> childObjects ) {
			// A null list is rejected. Otherwise the call delegates to the internal collector and
			// only adds logging for failures.
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			try {
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e) {
				Logger.DoLog("ScaledValue.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion GetChildSubObjects

	//___________________________________________________________________

		#region FindServerObject
		/// <summary>
		/// Recursive search for server objects from this objects children.
		/// </summary>
		public override ProxyArchInterfaces.IObject FindServerObject( int nServerObjectId ) {
			// Wrapper around InternalFindServerObject with the same logging in finally.
			ProxyArchInterfaces.IObject rObject = null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ScaledValue[{1}]:FindServerObject({0})",nServerObjectId,OID);
			try {
				rObject = InternalFindServerObject(nServerObjectId );
			}
			catch (Exception e) {
				Logger.DoLog("ScaledValue.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally {
				if (rObject != null) Logger.DoLog("ScaledValue[{2}].FindServerObject({0}) found object type: {1}",nServerObjectId, rObject.GetType().Name,OID);
				else Logger.DoLog("ScaledValue[{1}].FindServerObject({0}) did not find Object",nServerObjectId,OID);
			}
			return rObject;
		}
		#endregion FindServerObject
		
		//___________________________________________________________________

		#region IsReferencedInHierarchy
		/// <summary>
		/// Recursively Deep search for the existence of the Oid in any children of this object and this object.
		/// </summary>
		public override bool IsReferencedInHierarchy( int nOid ) {
			// Wrapper that logs the boolean result in finally, which reports false when an
			// exception interrupts the search.
			bool rObject = false;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ScaledValue[{1}]:IsReferencedInHierarchy({0})",nOid,OID);
			try {
				rObject = InternalIsReferencedInHierarchy(nOid );
			}
			catch (Exception e) {
				Logger.DoLog("ScaledValue.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally {
				Logger.DoLog("ScaledValue[{2}].IsReferencedInHierarchy({0}) returning: {1}",nOid, rObject, OID);
			}
			return rObject;
		}
		#endregion IsReferencedInHierarchy

		//___________________________________________________________________

		#region IUndo Interface
		void IUndo.Undo(UndoOperation operation) {
			// Only the first property of the operation is used. The matching field is swapped with
			// the recorded value, with no remote call and no transaction, so the service is not
			// told here. For example, if DisplayValue was changed from 2.5 to 4.0, the rollback
			// manager holds 2.5 and Undo puts 2.5 back into the field. Unknown ids go to
			// OnCustomUndo.
			UndoProperty property = operation[0];
			PropertyId propertyId = property.Id;
			object origValue = property.Value;
			switch(propertyId) {
				case PropertyId.ScaledValue_Unit: {
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUnit + "] Orig Value = [" + origValue + "].", "Undo");
					object value = _fieldUnit;
					_fieldUnit = (ProxyBizTypes.SIUnit)origValue;
					origValue = value;
				} 
				break;
				case PropertyId.ScaledValue_ScalingFactorType: {
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldScalingFactorType + "] Orig Value = [" + origValue + "].", "Undo");
					object value = _fieldScalingFactorType;
					_fieldScalingFactorType = (ProxyBizTypes.ScalingFactor)origValue;
					origValue = value;
				} 
				break;
				case PropertyId.ScaledValue_DisplayValue: {
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDisplayValue + "] Orig Value = [" + origValue + "].", "Undo");
					object value = _fieldDisplayValue;
					_fieldDisplayValue = (double)origValue;
					origValue = value;
				} 
				break;
				default: {
					origValue = OnCustomUndo(propertyId, origValue);
				}
				break;
			}
		}
		#endregion IUndo Interface

		#region Custom Internal part of FindObject
		/// <summary>
		/// Recursive search for a sub object casted to IObject to the search for nOid
		/// </summary>
		public override ProxyArchInterfaces.IObject InternalFindObject( int nOid ) {
			// Checks this object's own OID first, then asks the hook to search the children. The
			// result is null only when the hook returns null.
			try {
				if (OID == nOid) return this;
				ProxyArchInterfaces.IObject rObject = null;
				rObject = OnInternalFindObject(nOid);
				return rObject;
			}
			catch (Exception e) {
				Logger.DoLog("ScaledValue.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion Custom Internal part of FindObject
		
		//___________________________________________________________________

		#region Custom Internal part of FindObjectDeep
		/// <summary>
		/// Deep search for a sub object casted to IObject to the search for nOid
		/// </summary>
		public override ProxyArchInterfaces.IObject InternalFindObjectDeep( int nOid ) {
			// Uses the same check order as InternalFindObject; only the hook called differs.
			try {
				ProxyArchInterfaces.IObject rObject = null;
				if (OID == nOid) return this;
				rObject = OnInternalFindObjectDeep(nOid);
				return rObject;
			}
			catch (Exception e) {
				Logger.DoLog("ScaledValue.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion Custom Internal part of FindObjectDeep
		
		//___________________________________________________________________

		#region Custom Internal part of GetChildServerObjects
		/// <summary>
		/// Recursive search for referenced serverobjects connected to this object.
		/// </summary>
		public override void InternalGetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects ) {
			try {
				// The increment changes only the local copy, so the caller's level is untouched. A
				// call with level 0 hands 1 to the hook, which marks its results as one level
				// below this object.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e) {
				Logger.DoLog("ScaledValue.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion Custom Internal part of GetChildServerObjects

		//___________________________________________________________________

		#region InternalGetChildSubObjects
		/// <summary>
		/// Returns all child objects for deleting.
		/// </summary>
		public override void InternalGetChildSubObjects( System.Collections.Generic.List<ProxyArchInterfaces.IObject> childObjects ) {
			try {
				// This object is added before its children, so the list holds the parent ahead of
				// whatever sub-objects the hook appends.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e) {
				Logger.DoLog("ScaledValue.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion InternalGetChildSubObjects

		//___________________________________________________________________

		#region Custom Internal part of FindServerObject
		/// <summary>
		/// Recursive search for server objects from this objects children.
		/// </summary>
		public override ProxyArchInterfaces.IObject InternalFindServerObject( int nServerObjectId ) {
			try {
				ProxyArchInterfaces.IObject rObject = null;
				// Unlike the OID searches, this object's own ids are never compared here; the
				// result comes solely from the hook.
				rObject = OnInternalFindServerObject(nServerObjectId);
				return rObject;
			}
			catch (Exception e) {
				Logger.DoLog("ScaledValue.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion Custom Internal part of FindServerObject
		
		//___________________________________________________________________

		#region Custom Internal part of IsReferencedInHierarchy
		/// <summary>
		/// Deep search for the existence of the Oid in any children of this object and this object.
		/// </summary>	
		public override bool InternalIsReferencedInHierarchy( int nOid ) {
			try {
				// Returns true at once when the OID matches this object. Otherwise the hook
				// decides by searching the children.
				if (OID == nOid) return true;
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e) {
				Logger.DoLog("ScaledValue.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion Custom Internal part of IsReferencedInHierarchy
		
		//___________________________________________________________________

	} // end public sealed class
} // end namespace

/*
 * Client-side proxy for a server-held point with three double coordinates: each constructor,
 * setter and method that talks to the server fetches a service channel from the session and runs
 * the call in a retry loop that checks liveness and passes communication or socket failures to
 * ReliableChannelHelper. The X, Y and Z fields cache the values locally; LoadData fills them from
 * a contract data object, the setters update them after the server accepts a change, update
 * notifications overwrite them by property version, and Undo restores them from rollback entries.
 * Creating constructors and setters wrap the server call in a session TransactionScope and commit
 * once the loop ends. Lookup and hierarchy methods first test this object's own OID and then hand
 * off to On... hooks, logging around each call.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Conversion;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Contract=Cyretix.As.Oib.SiplacePro.Contracts;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using System;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using Types=Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Business=Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
	using Architecture=Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
	using ProxyDataContract=Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
	using Service=Cyretix.As.Oib.SiplacePro.Contracts.Service.Business;
	using System.Collections.Generic;
	using System.ServiceModel;
	using System.Net.Sockets;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Architecture.Rollback;
	using Types;
	using Objects;
	using Contracts.Data.Business;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ObjectCache;
	
	#pragma warning disable 1591
	
	/// <summary>
	/// Class that is a container for at least one of the coordinates.
	/// </summary>
	[Serializable]
	public sealed class Point3d : NonServerObjectBase,IProxy,
	IUndo , IDeserializationCallback{
		
		/// <summary>
		/// Locally cached coordinates, starting at 0.0. LoadData, the setters,
		/// OnSetXYZBusinessRuleCheck, ProcessUpdateNotification (by ref) and Undo write them, and
		/// the getters return them without calling the server.
		/// </summary>
		private double _fieldX = new double();
		private double _fieldY = new double();
		private double _fieldZ = new double();
		
		/// <summary>
		///  Constructor of class Point3d.
 		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Point3d(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Point3d(double? dX,double? dY,double? dZ) {
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting Point3d(dX,dY,dZ)");
			}
			// Creation runs inside a TransactionScope on the session. Commit is reached only when
			// the loop exits normally; a rethrown exception leaves the using block through Dispose
			// without Commit.
			using (TransactionScope trans = new TransactionScope(SessionInstance)) {
				// The loop header never increments nRetries. Only ForceCheckAlive and
				// HandleCommunicationError can change it, since they take it by ref, so the loop
				// ends by break on success, by those helpers raising the count to
				// MaxNumberOfRetryAttempts, or by a rethrow.
				for (int nRetries = 0; nRetries < SessionInstance.MaxNumberOfRetryAttempts; ) {
					try {
						// While the session marks the service as not alive and is not
						// initializing, the helper is asked to check liveness, and continue
						// restarts the iteration without calling the server.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							continue;
						}
						// Only non-null arguments are copied onto the contract object, so a null
						// coordinate keeps the contract type's own value. Example: (1.5, null,
						// 2.0) assigns X = 1.5 and Z = 2.0 and leaves Y untouched.
						Contract.Data.Business.Objects.Point3d data = new Contract.Data.Business.Objects.Point3d();
						if (dX != null ) {
							data.X = (System.Double) dX;
						}
						if (dY != null ) {
							data.Y = (System.Double) dY;
						}
						if (dZ != null ) {
							data.Z = (System.Double) dZ;
						}
						// The server creates the object from the initial data and returns its
						// data, from which LoadData takes the OID and coordinates. Setting
						// IsServiceAlive afterwards marks the session healthy for later calls.
						LoadData(GetChannel().CreateWithInitialData(data));
						SessionInstance.IsServiceAlive = true;
						break;
					} catch (CommunicationException cex) { 
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, cex, SessionInstance);
					} catch (SocketException sex) {
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, sex, SessionInstance);
					} catch (Exception ex) {
						Logger.DoLog("Point3d(double? dX,double? dY,double? dZ): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				trans.Commit();
			}
		}
		
		/// <summary>
		///  Constructor of class Point3d.
 		/// </summary>
		public Point3d(double? dX,double? dY,double? dZ, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
		:
		base(session) {
			// Same flow as the constructor above, but SessionInstance is the session passed to the
			// base constructor, so the channel, the retry limit and the transaction all belong to
			// that session.
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting Point3d(dX,dY,dZ)");
			}
			using (TransactionScope trans = new TransactionScope(SessionInstance)) {
				for (int nRetries = 0; nRetries < SessionInstance.MaxNumberOfRetryAttempts; ) {
					try {
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							continue;
						}
						Contract.Data.Business.Objects.Point3d data = new Contract.Data.Business.Objects.Point3d();
						if (dX != null ) {
							data.X = (System.Double) dX;
						}
						if (dY != null ) {
							data.Y = (System.Double) dY;
						}
						if (dZ != null ) {
							data.Z = (System.Double) dZ;
						}
						LoadData(GetChannel().CreateWithInitialData(data));
						SessionInstance.IsServiceAlive = true;
						break;
					} catch (CommunicationException cex) { 
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, cex, SessionInstance);
					} catch (SocketException sex) {
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, sex, SessionInstance);
					} catch (Exception ex) {
						Logger.DoLog("Point3d(double? dX,double? dY,double? dZ, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				trans.Commit();
			}
		}
		
		
		/// <summary>
		/// Handles business rule logic <see cref="SetXYZ(Double,Double,Double)" />
		/// </summary>
		/// <param name="dX"></param>
		/// <param name="dY"></param>
		/// <param name="dZ"></param>
		///	
		private void OnSetXYZBusinessRuleCheck(double dX,double dY,double dZ) {
			
			// Runs only after the server has accepted SetXYZ and copies the three values into the
			// cache. Unlike the single-property setters, it records no RollbackManager.Set entry;
			// the object is registered with the session through RequiresReloadOnRollback instead.
			_fieldX = dX;
			_fieldY = dY;
			_fieldZ = dZ;
			
			SessionInstance.RequiresReloadOnRollback(this);
		}
		/// <summary>
		/// Runs after the object is deserialized on the client.
		/// Sets references to this object on the client.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender) {
			//objects could be put in the session cache
			//so we want to fix the session so we know this object is associated with the new 
			//session
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			
			// Resource objects are also put in the new session's static non-server cache under
			// their OID, the same registration LoadData performs, so cache lookups on that session
			// return this instance.
			if (_session != null && 
				base.IsResourceObject) {
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			// Parent references are restored after the session has been reassigned, so they are
			// set up against the new session.
			SetParentsAfterDeserialization();
		}
		/// <summary>
		///  Client constructor of class Point3d.
 		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Point3d(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Point3d() {
			// Unlike the constructor that takes coordinates, this one opens no TransactionScope
			// around the server call.
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting Point3d()");
			}
			for (int nRetries = 0; nRetries < SessionInstance.MaxNumberOfRetryAttempts; ) {
				try {
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						continue;
					}
					// Create() sends no initial coordinates, so the values come entirely from the
					// data the server returns, and LoadData applies them along with the OID.
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				} catch (CommunicationException cex) { 
					ReliableChannelHelper.HandleCommunicationError(ref nRetries, cex, SessionInstance);
				} catch (SocketException sex) {
					ReliableChannelHelper.HandleCommunicationError(ref nRetries, sex, SessionInstance);
				} catch (Exception ex) {
					Logger.DoLog("Point3d(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		
		/// <summary>
		///  Constructor of class Point3d.
 		/// </summary>
		public Point3d(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
			: base(session) {
			// Same as the parameterless constructor, but bound to the given session's channel and
			// retry settings.
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting Point3d()");
			}
			for (int nRetries = 0; nRetries < SessionInstance.MaxNumberOfRetryAttempts; ) {
				try {
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						continue;
					}
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				} catch (CommunicationException cex) { 
					ReliableChannelHelper.HandleCommunicationError(ref nRetries, cex, SessionInstance);
				} catch (SocketException sex) {
					ReliableChannelHelper.HandleCommunicationError(ref nRetries, sex, SessionInstance);
				} catch (Exception ex) {
					Logger.DoLog("Point3d(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		/// <summary>
		///  Server constructor of class Point3d.
 		/// </summary>
		internal Point3d(Contract.Data.Business.Objects.Point3d data, 
			IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
			: base(session) {
			// Builds the proxy from data already fetched from the server, with no channel call.
			// The parent is set first, LoadData then assigns the OID and fields, and only after
			// that is the object added to the parent's sub-object cache.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
			
		}
		
		/// <summary>
		///  Server constructor of class Point3d.
 		/// </summary>
		internal Point3d(Contract.Data.Business.Objects.Point3d data, 
			IObject parent, Types.AssociationId aid, 
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
			: base(session) {
			// Same as the constructor above, but passes false as SetParent's second argument and
			// stores the association id, which OnUpdatedAssociation later sends to the server.
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
			
		}
		
		/// <summary>
		///  Constructor to create an object when a notification is received.
 		/// </summary>
		internal Point3d(IObject parent, 
			NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
			: base(session, notificationCreate) {
			// The object type is forced to Point3d. When the create notification carries an
			// update, its packets are applied so the fields start at the sent values; otherwise
			// they stay 0.0. The object is then marked loaded without calling LoadData.
			SetParent(parent, false, true);
			UpdateObjectType(Types.ObjectType.Point3d);
			if (null != notificationCreate.NotificationUpdate) {
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Builds an object with no data at all: the coordinates stay 0.0, only the type and
		/// association id are set, and the object is marked loaded so that it counts as
		/// initialised.
		/// </summary>
		internal Point3d(IObject parent, Types.AssociationId aid, 
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
			: base(session) {
			SetParent(parent, false, true);
			UpdateObjectType(Types.ObjectType.Point3d);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Accepts the general contract base type; anything that is not a Point3d contract object
		/// fails the as-cast and is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(ObjectBase data) {
			Contract.Data.Business.Objects.Point3d ourData = data as Contract.Data.Business.Objects.Point3d;
			if (null != ourData) {
				LoadData(ourData);
			}
		}
		
		/// <summary>
		/// Loads the private instance varibles with the data passed in.
		/// </summary>
		/// <param name="data"></param>
		internal void LoadData(Contract.Data.Business.Objects.Point3d data) {
			// Loads are serialised on LockObject. A resource object that is already loaded returns
			// at once and keeps its first values, so Reload leaves such objects unchanged.
			lock(LockObject) {
				if (IsLoaded && IsResourceObject)
					return;
				
				Logger.DoLog("Loading Point3d with OID: {0}", data.OID);
				// IsLoaded stays false while the fields are being replaced and becomes true only
				// at the end.
				IsLoaded = false;
				// A negative OID is swapped for its entry in the session's MapOids before SetOid.
				// Example: data.OID = -3 with MapOids[-3] = 42 gives the object OID 42 and
				// rewrites data.OID as well; -3 with no entry stays -3.
				if (data.OID < 0) {
					
					if (SessionInstance.MapOids.ContainsKey(data.OID)) {
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				SetOid(data.OID);
				
				// base.LoadData and the newly-created cache registration both run after SetOid, so
				// they see the final OID rather than an unmapped negative one.
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
				_fieldX = data.X;
				_fieldY = data.Y;
				_fieldZ = data.Z;
				// Resource objects are also registered in the static non-server cache, matching
				// what OnDeserialization does.
				if (base.IsResourceObject) {
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}
				UpdateObjectType(Types.ObjectType.Point3d);
				// The OnLoadDataComplete hook sees the data after the fields are set but while
				// IsLoaded is still false.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		
		
		/// <summary>
		///  Reload.
 		/// </summary>
		public override void Reload() {
			// Fetches the current server data by OID, ParentId and ServerObjectId and passes it
			// through LoadData, so its early return for loaded resource objects also applies here.
			// No transaction scope is opened.
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting Point3d.Reload()");
			}
			for (int nRetries = 0; nRetries < SessionInstance.MaxNumberOfRetryAttempts; ) {
				try {
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						continue;
					}
					Contract.Data.Business.Objects.Point3d data = GetChannel().Reload(OID, ParentId, ServerObjectId);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
					break;
				} catch (CommunicationException cex) { 
					ReliableChannelHelper.HandleCommunicationError(ref nRetries, cex, SessionInstance);
				} catch (SocketException sex) {
					ReliableChannelHelper.HandleCommunicationError(ref nRetries, sex, SessionInstance);
				} catch (Exception ex) {
					Logger.DoLog("Point3d.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		
		
		#region X
		/// <summary>
		/// The X coordinate.
 		/// </summary>
		[Documentation("X coordinate (length). Default: 0.0.For IPoint3d and IPoint2D, X coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.")]
		[DefaultValue(0)]
		[Model(true), PropertyStereoType(PropertyType.Primitive)]
		public double X {
		
			// Returns the cached value with no server call; it changes only through LoadData,
			// notifications, setters or Undo.
			get {
				return _fieldX;
			}
			set {
				// An equal value skips the server call and the transaction. double.Equals treats
				// NaN as equal to NaN and 0.0 as equal to -0.0, so setting either over its
				// counterpart also returns early.
				if (_fieldX.Equals(value)) {
					return;
				}
				using (TransactionScope trans = new TransactionScope(SessionInstance)) {
					for (int nRetries = 0; nRetries < SessionInstance.MaxNumberOfRetryAttempts; ) {
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
								continue;
							}
							
							System.Double val;
							val = (System.Double) value;
							
							// The server is updated first, then the old value is recorded for
							// rollback, then the cache changes; if set_X throws, neither the
							// rollback entry nor the field changes. Example: X is 1.0 and is set
							// to 2.5, so the server receives 2.5, rollback records 1.0 under
							// Point3d_X and the field becomes 2.5.
							GetChannel().set_X(OID, ParentId, ServerObjectId, val);
							RollbackManager.Set(_fieldX, Types.PropertyId.Point3d_X, this);
							_fieldX = value;
							SessionInstance.IsServiceAlive = true;
							break;
						} catch (CommunicationException cex) { 
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, cex, SessionInstance);
						} catch (SocketException sex) {
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, sex, SessionInstance);
						} catch (Exception ex) {
							Logger.DoLog("Point3d:double X: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					trans.Commit();
				}
			}
		}
		#endregion
		
		#region Y
		/// <summary>
		/// The Y coordinate.
 		/// </summary>
		[Documentation("Y coordinate (width). Default: 0.0.For IPoint3d and IPoint2D, Y coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.")]
		[DefaultValue(0)]
		[Model(true), PropertyStereoType(PropertyType.Primitive)]
		public double Y {
		
			get {
				return _fieldY;
			}
			set {
				if (_fieldY.Equals(value)) {
					return;
				}
				using (TransactionScope trans = new TransactionScope(SessionInstance)) {
					for (int nRetries = 0; nRetries < SessionInstance.MaxNumberOfRetryAttempts; ) {
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
								continue;
							}
							
							System.Double val;
							val = (System.Double) value;
							
							// Same server-then-rollback-then-cache order as X, keyed by Point3d_Y.
							GetChannel().set_Y(OID, ParentId, ServerObjectId, val);
							RollbackManager.Set(_fieldY, Types.PropertyId.Point3d_Y, this);
							_fieldY = value;
							SessionInstance.IsServiceAlive = true;
							break;
						} catch (CommunicationException cex) { 
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, cex, SessionInstance);
						} catch (SocketException sex) {
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, sex, SessionInstance);
						} catch (Exception ex) {
							Logger.DoLog("Point3d:double Y: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					trans.Commit();
				}
			}
		}
		#endregion
		
		#region Z
		/// <summary>
		/// The Z coordinate.
 		/// </summary>
		[Documentation("Z coordinate (height). Default: 0.0.For IPoint3d, Z coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.")]
		[DefaultValue(0)]
		[Model(true), PropertyStereoType(PropertyType.Primitive)]
		public double Z {
		
			get {
				return _fieldZ;
			}
			set {
				if (_fieldZ.Equals(value)) {
					return;
				}
				using (TransactionScope trans = new TransactionScope(SessionInstance)) {
					for (int nRetries = 0; nRetries < SessionInstance.MaxNumberOfRetryAttempts; ) {
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
								continue;
							}
							
							System.Double val;
							val = (System.Double) value;
							
							// Same order as X, keyed by Point3d_Z.
							GetChannel().set_Z(OID, ParentId, ServerObjectId, val);
							RollbackManager.Set(_fieldZ, Types.PropertyId.Point3d_Z, this);
							_fieldZ = value;
							SessionInstance.IsServiceAlive = true;
							break;
						} catch (CommunicationException cex) { 
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, cex, SessionInstance);
						} catch (SocketException sex) {
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, sex, SessionInstance);
						} catch (Exception ex) {
							Logger.DoLog("Point3d:double Z: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					trans.Commit();
				}
			}
		}
		#endregion
		
		#region Methods
		/// <summary>
		/// Retrieves the contents of all three coordinates (X, Y, Z).
 		/// </summary>
		/// <param name="pdX">
		/// X coordinate.
		/// </param> <param name="pdY">
		/// Y coordinate.
		/// </param> <param name="pdZ">
		/// Z coordinate.
		/// </param>
		public void GetXYZ(out double pdX,out double pdY,out double pdZ) {
			// The inner loop catches only communication and socket failures; any other exception
			// reaches this outer try, which logs and rethrows it.
			try {
				System.Double _pdX = new double();
				System.Double _pdY = new double();
				System.Double _pdZ = new double();
				// The out parameters start at 0.0 and keep that value unless the code after the
				// loop runs.
				pdX = new double();
				pdY = new double();
				pdZ = new double();
				using (TransactionScope trans = new TransactionScope(SessionInstance)) {
					for (int nRetries = 0; nRetries < SessionInstance.MaxNumberOfRetryAttempts; ) {
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
								continue;
							}
							// Reads the coordinates from the server rather than the cache, and
							// does not write them into _fieldX, _fieldY or _fieldZ.
							GetChannel().GetXYZ(OID, ParentId, ServerObjectId, out _pdX, out _pdY, out _pdZ);
							SessionInstance.IsServiceAlive = true;
							break;
						} catch (CommunicationException cex) { 
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, cex, SessionInstance);
						} catch (SocketException sex) {
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, sex, SessionInstance);
						}
					}
					pdX = (double)_pdX;
					pdY = (double)_pdY;
					pdZ = (double)_pdZ;
					trans.Commit();
				}
			} catch (Exception ex) {
				Logger.DoLog("Point3d.GetXYZ(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		/// <summary>
		/// Sets the contents of all three coordinates (X, Y, Z).
 		/// </summary>
		/// <param name="dX">
		/// X coordinate.
		/// </param> <param name="dY">
		/// Y coordinate.
		/// </param> <param name="dZ">
		/// Z coordinate.
		/// </param>
		public void SetXYZ(double dX,double dY,double dZ) {
			// Unlike the property setters there is no equality check, so the server is called even
			// when all three values match the cache.
			try {
				System.Double _dX = (double)dX;
				System.Double _dY = (double)dY;
				System.Double _dZ = (double)dZ;
				using (TransactionScope trans = new TransactionScope(SessionInstance)) {
					for (int nRetries = 0; nRetries < SessionInstance.MaxNumberOfRetryAttempts; ) {
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
								continue;
							}
							GetChannel().SetXYZ(OID, ParentId, ServerObjectId, _dX, _dY, _dZ);
							SessionInstance.IsServiceAlive = true;
							break;
						} catch (CommunicationException cex) { 
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, cex, SessionInstance);
						} catch (SocketException sex) {
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, sex, SessionInstance);
						}
					}
					trans.Commit();
				}
				
				// The cache is updated only after the transaction has committed and outside it; an
				// exception before this point leaves the cached coordinates unchanged.
				OnSetXYZBusinessRuleCheck(dX, dY, dZ);
				
			} catch (Exception ex) {
				Logger.DoLog("Point3d.SetXYZ(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		
		
		/// <summary>
		/// Sends the stored association id as an int through AssociationChanged_Int, together with
		/// ServerObjectId and ParentId, using the same retry pattern without a transaction scope.
		/// </summary>
		protected override void OnUpdatedAssociation() {
			if (Logger.IsDebugEnabled) {
				Logger.DoLog("Starting Point3d.OnUpdatedAssociation()");
			}
			for (int nRetries = 0; nRetries < SessionInstance.MaxNumberOfRetryAttempts; ) {
				try {
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						continue;
					}
					GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
					SessionInstance.IsServiceAlive = true;
					break;
				} catch (CommunicationException cex) { 
					ReliableChannelHelper.HandleCommunicationError(ref nRetries, cex, SessionInstance);
				} catch (SocketException sex) {
					ReliableChannelHelper.HandleCommunicationError(ref nRetries, sex, SessionInstance);
				} catch (Exception ex) {
					Logger.DoLog("Point3d.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		
		/// <summary>
		/// Retrieves the channel to the server.
		/// </summary>
		/// <returns></returns>
		private Service.Objects.IPoint3d GetChannel() {
			// The channel is requested from SessionManager under the "IPoint3d" key for this
			// object's session on every call; this class keeps no reference to it.
			return SessionManager.GetChannel<Service.Objects.IPoint3d>("IPoint3d", SessionInstance);
		}
		
		#region IProxy Members
		/// <summary>
		/// Exposes the same service channel the proxy itself uses.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
			return GetChannel();
		}
		#endregion
		
		/// <summary>
		/// Called when a CreateSubObjectNotification arrives for this class
		/// </summary>
		/// <param name="notificationCreate"></param>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate) {
			// The association id is read from the notification, but the notification is passed
			// unchanged to OnCustomProcessCreateNotification.
			Types.AssociationId aidInt = (Types.AssociationId)notificationCreate.AID_Int;
			
			OnCustomProcessCreateNotification(notificationCreate);
		}
		/// <summary>
		/// Deletion handling is left entirely to the hook, and its bool result is returned as is.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid) {
			return OnCustomProcessDeleteSubObjectNotification( nDeleteSubObjectOid);
		}
		
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate) {
			// Packets are applied in order. SetVersionAndUpdate receives the property id, the
			// packet version and the field by ref, so it decides whether the value is overwritten;
			// NewValue must hold a boxed double, or the unboxing cast throws InvalidCastException.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets) {
				int version = packet.Version;
				
				switch ((Types.PropertyId)packet.PropertyId_Int) {
					case Types.PropertyId.Point3d_X:
						SetVersionAndUpdate<double>(Types.PropertyId.Point3d_X, version, ref _fieldX, (double)packet.NewValue);
					break;
					case Types.PropertyId.Point3d_Y:
						SetVersionAndUpdate<double>(Types.PropertyId.Point3d_Y, version, ref _fieldY, (double)packet.NewValue);
					break;
					case Types.PropertyId.Point3d_Z:
						SetVersionAndUpdate<double>(Types.PropertyId.Point3d_Z, version, ref _fieldZ, (double)packet.NewValue);
					break;
					// Property ids other than the three coordinates go to the custom hook.
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		
		/// <summary>
		/// Locates the object with the specified OID in a nonserver object cache. 
		/// Server objects cannot be searched for here (ByID is a method on ServerObjectBase type object for that).
		/// 
		/// If there is not a match, we do a shallow search the specified objects in the hierarchy.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override IObject FindObject(int nOid) {
			// Debug-gated start log, then the search; the result log in finally is written
			// whatever the debug level, and a null result means no match.
			IObject foundObject = null;
			
			if(Logger.IsDebugEnabled) {
				Logger.DoLog("Starting Point3d[{1}]:FindObject({0})", nOid, OID);
			}
			try {
				
				foundObject = InternalFindObject(nOid);
			} catch (Exception ex) {
				Logger.DoLog("Point3d.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			} finally {
				if (foundObject != null) {
					Logger.DoLog("Point3d[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID);
				} else {
					Logger.DoLog("Point3d[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
				
			}
			return foundObject;
		}
		
		
		/// <summary>
		/// Locates the object with the specified OID in a nonserver object cache. 
		/// Server objects cannot be searched for here (ByID is a method on ServerObjectBase type object for that).
		/// 
		/// This does a deep search of the specified objects in the hierarchy.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override IObject FindObjectDeep(int nOid) {
			// Same wrapper as FindObject, delegating to the deep search.
			IObject foundObject = null;
			
			if(Logger.IsDebugEnabled) {
				Logger.DoLog("Starting Point3d[{1}]:FindObjectDeep({0})", nOid, OID);
			}
			try {
				
				foundObject = InternalFindObjectDeep(nOid);
			} catch (Exception ex) {
				Logger.DoLog("Point3d.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			} finally {
				if (foundObject != null) {
					Logger.DoLog("Point3d[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID);
				} else {
					Logger.DoLog("Point3d[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
				
			}
			return foundObject;
		}
		
		
		/// <summary>
		/// Gets the server objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">true to only include loaded objects, false to return all server objects</param>
		/// <param name="nHierarchyLevel"><see cref="Architecture.Interfaces.IObject.GetChildServerObjects"/></param>
		/// <param name="dictServerObjects">A dictionary of children server objects with the hierarchy level stored as a key/value</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
			// The null check must come before the try, because the finally block reads
			// dictServerObjects.Count.
			if(dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			
			if(Logger.IsDebugEnabled) {
				Logger.DoLog("Starting Point3d[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}
			try {
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			} catch (Exception ex) {
				Logger.DoLog("Point3d.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			} finally {
				Logger.DoLog("Point3d[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}
		
		/// <summary>
		/// Gets all child objects of this object but does not go beyond boundaries of another serverobject.
		/// </summary>
		/// <param name="childObjects">List of child objects up to but not beyond server objects</param>
		public override void GetChildSubObjects(List<IObject> childObjects) {
			// Checked up front so the failure is an ArgumentNullException rather than a logged
			// failure from the internal call.
			if(childObjects == null) throw new ArgumentNullException("childObjects");
			try {
				InternalGetChildSubObjects(childObjects);
			} catch (Exception ex) {
				Logger.DoLog("Point3d.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		
		/// <summary>
		/// Locates the object with the specified ServerID
		/// Note that this does a linear search which means try only to use this method on ServerIDs that have been
		///  used recently.
		/// </summary>
		/// <param name="nServerObjectId"></param>
		/// <returns></returns>
		public override IObject FindServerObject(int nServerObjectId) {
			// Delegates to InternalFindServerObject, which never compares this object's own ids,
			// so a Point3d is found here only if a hook returns it.
			IObject foundObject = null;
			
			if(Logger.IsDebugEnabled) {
				Logger.DoLog("Starting Point3d[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}
			try {
				
				foundObject = InternalFindServerObject(nServerObjectId);
			} catch (Exception ex) {
				Logger.DoLog("Point3d.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			} finally {
				if (foundObject != null) {
					Logger.DoLog("Point3d[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID);
				} else {
					Logger.DoLog("Point3d[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
				
			}
			return foundObject;
		}
		
		/// <summary>
		/// Searches for object in self, child, and down the hierarchy.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override bool IsReferencedInHierarchy(int nOid) {
			// Returns true as soon as this object's OID matches, otherwise the hook's answer; the
			// finally block logs the result either way.
			bool referenced = false;
			
			if(Logger.IsDebugEnabled) {
				Logger.DoLog("Starting Point3d[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}
			try {
				
				referenced = InternalIsReferencedInHierarchy(nOid);
			} catch (Exception ex) {
				Logger.DoLog("Point3d.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			} finally {
				Logger.DoLog("Point3d[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, referenced, OID);
			}
			return referenced;
		}
		
		/// <summary>
		/// Helper method for Undo of Rollback.
		/// </summary>
		/// <param name="operation"></param>
		void IUndo.Undo(UndoOperation operation) {
			// Only the first property of the operation is handled. Its recorded value replaces the
			// matching field. Example: rollback recorded 1.0 for X while the field holds 2.5, so
			// _fieldX becomes 1.0.
			UndoProperty property = operation[0];
			Types.PropertyId propertyId = property.Id;
			object val = property.Value;
			switch (propertyId) {
				case Types.PropertyId.Point3d_X:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldX + "] Orig Value = [" + val + "].","Undo");
					Object X = _fieldX;
					_fieldX = (double)val;
					val = X;
					break;
				case Types.PropertyId.Point3d_Y:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldY + "] Orig Value = [" + val + "].","Undo");
					Object Y = _fieldY;
					_fieldY = (double)val;
					val = Y;
					break;
				case Types.PropertyId.Point3d_Z:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldZ + "] Orig Value = [" + val + "].","Undo");
					Object Z = _fieldZ;
					_fieldZ = (double)val;
					val = Z;
					break;
				// Property ids outside the three coordinates are passed to OnCustomUndo with the
				// recorded value.
				default:
					val = OnCustomUndo(propertyId, val);
					break;
			}
		}
		/// <summary>
		/// A match on this object's own OID returns it immediately; otherwise the result comes from
		/// OnInternalFindObject and may be null.
		/// </summary>
		public override IObject InternalFindObject(int nOid) {
			try {
				if(OID == nOid) {
					return this;
				}
				
				IObject foundObject = null;
				foundObject = OnInternalFindObject(nOid);
				return foundObject;
			}
			catch (Exception ex) {
				Logger.DoLog("Point3d.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		
		/// <summary>
		/// Same self-match as InternalFindObject, then the deep hook.
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid) {
			try {
				IObject foundObject = null;
				if(OID == nOid) {
					return this;
				}
				
				foundObject = OnInternalFindObjectDeep(nOid);
				return foundObject;
			}
			catch (Exception ex) {
				Logger.DoLog("Point3d.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		
		/// <summary>
		/// No self-check here; the result comes only from OnInternalFindServerObject.
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId) {
			try {
				IObject foundObject = null;
				foundObject = OnInternalFindServerObject(nServerObjectId);
				return foundObject;
			}
			catch (Exception ex) {
				Logger.DoLog("Point3d.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
			try {
				// The level is raised before the hook runs, so children are recorded one level
				// below the caller. Example: a call with 0 passes 1 to
				// OnInternalGetChildServerObjects.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex) {
				Logger.DoLog("Point3d.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		public override void InternalGetChildSubObjects(List<IObject> childObjects) {
			try {
				// This object is added before the hook appends anything, so it comes ahead of its
				// sub-objects in the list.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex) {
				Logger.DoLog("Point3d.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// True for this object's own OID; otherwise the hook decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid) {
			try {
				if(OID == nOid) {
					return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex) {
				Logger.DoLog("Point3d.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		#endregion
		
	}
}
#pragma warning restore 1591

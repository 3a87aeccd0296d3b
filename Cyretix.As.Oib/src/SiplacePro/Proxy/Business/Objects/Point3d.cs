/*
 * Keeps a client-side copy of a 3-D point whose real state lives in a remote service, reached
 * through an IPoint3d channel from the object's session. Some constructors ask the service to
 * create the point, optionally with initial coordinates, and then apply the returned data through
 * LoadData. The others build the proxy from data, a create notification or an association id
 * supplied by a parent. Reads of X, Y and Z use the cached fields. The single-property setters
 * call the service first, then record the old value with the RollbackManager, then update the
 * field. Every remote call here shares one retry loop driven by the session's alive flag and retry
 * limit.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Net.Sockets;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interfaces;
using Point3dData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d;
using ObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Sealed proxy whose only added state is the three coordinate fields; OID, parent, session,
	/// association id and cache membership are handled through NonServerObjectBase members.
	/// IDeserializationCallback rebinds a deserialized instance to a session, and IUndo lets
	/// rollback restore single coordinates.
	/// </summary>
	[Serializable]
	public sealed class Point3d : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Attribute Fields

		/// <summary>
		/// Cached X. It is changed by LoadData, by the X setter once the service accepts the value,
		/// by SetXYZ, by update notifications and by Undo; the getter never calls the service.
		/// </summary>
		private double _fieldX = default(double);
		private double _fieldY = default(double);
		private double _fieldZ = default(double);

		#endregion Attribute Fields

		#region Initializing Constructors

		/// <summary>
		/// Takes its session from the parameterless base constructor's SessionInstance; otherwise
		/// it matches the overload that takes an explicit session.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. " +
              "Please use Point3d(ProxyArch.Session session) if you are connecting to more " +
              "than one adapter.")]
		public Point3d(double? dX, double? dY, double? dZ)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Point3d(dX,dY,dZ)");
			}
			// The creation runs inside a transaction scope that is committed only when the loop
			// exits without an exception; a rethrown exception skips Commit and the using block
			// disposes the scope.
			using (TransactionScope ts = new TransactionScope(base.SessionInstance))
			{
				// Passed by ref to ReliableChannelHelper, so the helper can advance it; in this
				// method it changes nowhere else.
				int numRetryAttempts = 0;

				lock (LockObject)
				{
					// The loop ends on a successful break, on a rethrown non-communication
					// exception, or when the counter reaches MaxNumberOfRetryAttempts; in that
					// last case the code after the loop runs anyway.
					while (numRetryAttempts < base.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// With the session flagged as not alive and not initializing, the
							// helper is asked to check liveness instead of making the call;
							// continue then re-tests the retry limit and the flag before any
							// remote call.
							if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref numRetryAttempts);
								continue;
							}
							// Only coordinates that have a value are copied; for example (1.5,
							// null, 2.0) sets X to 1.5 and Z to 2.0 and leaves Y as Point3dData's
							// constructor left it.
							Point3dData pData = new Point3dData();
							if (dX.HasValue) pData.X = dX.Value;
							if (dY.HasValue) pData.Y = dY.Value;
							if (dZ.HasValue) pData.Z = dZ.Value;
							// The service creates the object from the initial data and returns its
							// full data, which LoadData applies to this proxy, giving it an OID
							// and cache entries.
							this.LoadData(this.GetChannel().CreateWithInitialData(pData));
							// A successful call marks the service alive, so later calls skip the
							// liveness check.
							base.SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException comExc)
						{
							// Communication and socket failures are handed to the helper with the
							// counter; the loop then tries again while the counter stays below the
							// limit.
							ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, comExc, base.SessionInstance);
						}
						catch (SocketException socketExc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, socketExc, base.SessionInstance);
						}
						catch (Exception exc)
						{
							// Any other exception is logged and rethrown, leaving the loop at
							// once.
							Logger.DoLog("Point3d(double? dX,double? dY,double? dZ): Got exception!", Logger.LogLevel.Error, exc);
							throw;
						}
					}
				}
				ts.Commit();
			}
		}

		/// <summary>
		/// Same creation sequence as the obsolete overload, but the base constructor binds the
		/// proxy to the given session, so the channel and caches used are that session's.
		/// </summary>
		public Point3d(double? dX, double? dY, double? dZ, Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Point3d(dX,dY,dZ)");
			}
			using (TransactionScope ts = new TransactionScope(base.SessionInstance))
			{
				int numRetryAttempts = 0;

				lock (LockObject)
				{
					while (numRetryAttempts < base.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref numRetryAttempts);
								continue;
							}
							Point3dData pData = new Point3dData();
							if (dX.HasValue) pData.X = dX.Value;
							if (dY.HasValue) pData.Y = dY.Value;
							if (dZ.HasValue) pData.Z = dZ.Value;
							this.LoadData(this.GetChannel().CreateWithInitialData(pData));
							base.SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException comExc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, comExc, base.SessionInstance);
						}
						catch (SocketException socketExc)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, socketExc, base.SessionInstance);
						}
						catch (Exception exc)
						{
							Logger.DoLog("Point3d(double? dX,double? dY,double? dZ, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
							throw;
						}
					}
				}
				ts.Commit();
			}
		}

		/// <summary>
		/// Applies SetXYZ's values to the cache after the service call. It registers the object
		/// with the session for a reload on rollback, since SetXYZ records no per-coordinate old
		/// values.
		/// </summary>
		private void OnSetXYZBusinessRuleCheck(double dX, double dY, double dZ)
		{
			this._fieldX = dX;
			this._fieldY = dY;
			this._fieldZ = dZ;
			this.SessionInstance.RequiresReloadOnRollback(this);
		}

		/// <summary>
		/// After deserialization the instance is attached to the session used for deserialization.
		/// A resource object is re-registered in that session's static non-server cache under its
		/// OID, so lookups return this instance. Parent links are restored last.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Asks the service to create a point with the service's defaults; unlike the coordinate
		/// constructors, this one opens no TransactionScope.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. " +
              "Please use Point3d(ProxyArch.Session session) if you are connecting to more " +
              "than one adapter.")]
		public Point3d()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Point3d()");
			}
			int numRetryAttempts = 0;

			lock (LockObject)
			{
				while (numRetryAttempts < base.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref numRetryAttempts);
							continue;
						}
						// Create returns the new object's data, and LoadData applies it, setting
						// the OID and coordinates.
						this.LoadData(this.GetChannel().Create());
						base.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException comExc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, comExc, base.SessionInstance);
					}
					catch (SocketException socketExc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, socketExc, base.SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("Point3d(): Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Same as the parameterless constructor, but bound to the given session.
		/// </summary>
		public Point3d(Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Point3d()");
			}
			int numRetryAttempts = 0;

			lock (LockObject)
			{
				while (numRetryAttempts < base.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref numRetryAttempts);
							continue;
						}
						this.LoadData(this.GetChannel().Create());
						base.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException comExc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, comExc, base.SessionInstance);
					}
					catch (SocketException socketExc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, socketExc, base.SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("Point3d(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Builds the proxy from data the caller already holds, with no remote call. The parent is
		/// set before loading, and the subobject cache entry is added after it, so the cache only
		/// receives a loaded proxy.
		/// </summary>
		internal Point3d(Point3dData data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Session session)
			: base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Differs from the overload above only in the first SetParent flag and in storing the
		/// association id used later by OnUpdatedAssociation.
		/// </summary>
		internal Point3d(Point3dData data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Built from a create notification without LoadData; the coordinates stay 0.0 unless the
		/// embedded update notification carries packets for them.
		/// </summary>
		internal Point3d(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			// The type is set before the update packets are processed, and IsLoaded is set only
			// afterwards.
			this.UpdateObjectType(ObjectType.Point3d);
			if (notificationCreate.NotificationUpdate != null)
			{
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			this.IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates a loaded placeholder that holds only parent, type and association id; X, Y and Z
		/// read as 0.0 until data or notifications arrive.
		/// </summary>
		internal Point3d(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			this.UpdateObjectType(ObjectType.Point3d);
			this._aid = aid;
			this.IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion Initializing Constructors

        #region Methods

		/// <summary>
		/// Dispatch from the base type: data that is not Point3dData is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(ObjectBaseData data)
		{
			Point3dData dataSpecific = data as Point3dData;
			if (dataSpecific != null)
			{
				LoadData(dataSpecific);
			}
		}

		/// <summary>
		/// Applies service data to this proxy under LockObject. A resource object that is already
		/// loaded returns at once, so later loads and Reload calls leave it unchanged.
		/// </summary>
		internal void LoadData(Point3dData data)
		{
			lock (LockObject)
			{
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				Logger.DoLog("Loading Point3d with OID: {0}", data.OID_Long);
				// IsLoaded stays false while fields are applied, and becomes true only at the end;
				// an exception midway leaves it false.
				IsLoaded = false;
				// A negative OID that the session has mapped is replaced in the data itself, so
				// base.LoadData sees the mapped value too; for example data OID -5 with
				// MapOids[-5] = 1234 gives this proxy OID 1234.
				if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);

				base.LoadData(data);

				// Every loaded instance goes into the newly-created non-server cache under its
				// final OID; resource objects are also placed in the static non-server cache
				// below.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				this._fieldX = data.X;
				this._fieldY = data.Y;
				this._fieldZ = data.Z;
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				UpdateObjectType(ObjectType.Point3d);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches the current data by OID, parent id and server object id, and reapplies it
		/// through LoadData, using the same retry loop as the constructors but with no transaction
		/// scope.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Point3d.Reload()");
			}
			int numRetryAttempts = 0;

			lock (LockObject)
			{
				while (numRetryAttempts < base.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref numRetryAttempts);
							continue;
						}
						Point3dData data = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);

						this.LoadData(data);
						base.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException comExc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, comExc, base.SessionInstance);
					}
					catch (SocketException socketExc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, socketExc, base.SessionInstance);
					}
					catch (Exception exc)
					{
						Logger.DoLog("Point3d.Reload(): Got exception!", Logger.LogLevel.Error, exc);
						throw;
					}
				}
			}
		}

		#endregion // Methods

		#region Properties

		[Documentation(@"X coordinate (length). Default: 0.0.For IPoint3d and IPoint2D, X coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.")]
		[Model(true)]
		[DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double X
		{
			get
			{
				return this._fieldX;
			}
			set
			{
				// An equal value returns before any service call or rollback entry; double.Equals
				// treats NaN as equal to NaN, so writing NaN over NaN also does nothing.
				if (this._fieldX.Equals(value))
				{
					return; //same value so do nothing
				}
				using (TransactionScope ts = new TransactionScope(base.SessionInstance))
				{
					int numRetryAttempts = 0;

					lock (LockObject)
					{
						while (numRetryAttempts < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref numRetryAttempts);
									continue;
								}
								// The service is called first; the rollback entry and the cached
								// field change only after it returns, so a failed call leaves both
								// untouched.
								this.GetChannel().set_X_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								// The old value is stored under PropertyId.Point3d_X, the key
								// IUndo.Undo switches on to put it back.
								base.RollbackManager.Set(this._fieldX, PropertyId.Point3d_X, this);
								this._fieldX = value;
								base.SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException comExc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, comExc, base.SessionInstance);
							}
							catch (SocketException socketExc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, socketExc, base.SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("Point3d:double X: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}
					ts.Commit();
				}
			}
		}

		[Documentation(@"Y coordinate (width). Default: 0.0.For IPoint3d and IPoint2D, Y coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.")]
		[Model(true)]
		[DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Y
		{
			get
			{
				return this._fieldY;
			}
			set
			{
				// Same sequence as the X setter, keyed by PropertyId.Point3d_Y.
				if (this._fieldY.Equals(value))
				{
					return; //same value so do nothing
				}
				using (TransactionScope ts = new TransactionScope(base.SessionInstance))
				{
					int numRetryAttempts = 0;

					lock (LockObject)
					{
						while (numRetryAttempts < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref numRetryAttempts);
									continue;
								}
								this.GetChannel().set_Y_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								base.RollbackManager.Set(this._fieldY, PropertyId.Point3d_Y, this);
								this._fieldY = value;
								base.SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException comExc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, comExc, base.SessionInstance);
							}
							catch (SocketException socketExc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, socketExc, base.SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("Point3d:double Y: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}
					ts.Commit();
				}
			}
		}

		[Documentation(@"Z coordinate (height). Default: 0.0.For IPoint3d, Z coordinate relates to a point in the representation of a table or other piece of equipment in an Editor of SIPLACE Pro Desk.")]
		[Model(true)]
		[DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Z
		{
			get
			{
				return this._fieldZ;
			}
			set
			{
				// Same sequence as the X setter, keyed by PropertyId.Point3d_Z.
				if (this._fieldZ.Equals(value))
				{
					return; //same value so do nothing
				}
				using (TransactionScope ts = new TransactionScope(base.SessionInstance))
				{
					int numRetryAttempts = 0;

					lock (LockObject)
					{
						while (numRetryAttempts < base.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref numRetryAttempts);
									continue;
								}
								this.GetChannel().set_Z_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								base.RollbackManager.Set(this._fieldZ, PropertyId.Point3d_Z, this);
								this._fieldZ = value;
								base.SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (System.ServiceModel.CommunicationException comExc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, comExc, base.SessionInstance);
							}
							catch (SocketException socketExc)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, socketExc, base.SessionInstance);
							}
							catch (Exception exc)
							{
								Logger.DoLog("Point3d:double Z: Got exception!", Logger.LogLevel.Error, exc);
								throw;
							}
						}
					}
					ts.Commit();
				}
			}
		}

		#endregion // Properties

		#region Methods

		/// <summary>
		/// Reads all three coordinates from the service rather than from the cached fields, and
		/// does not update those fields.
		/// </summary>
		public void GetXYZ(out double pdX, out double pdY, out double pdZ)
		{
			try
			{
				Double tmppdX = default(Double);
				Double tmppdY = default(Double);
				Double tmppdZ = default(Double);
				// C# requires out parameters to be assigned on every path; if the loop ends
				// without a successful call, the outputs come from the temporaries, which are
				// still 0.0.
				pdX = default(double);
				pdY = default(double);
				pdZ = default(double);
				int numRetryAttempts = 0;

				lock (LockObject)
				{
					while (numRetryAttempts < base.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref numRetryAttempts);
								continue;
							}
							// Communication and socket failures go to the helper here; any other
							// exception escapes to the outer catch, which logs and rethrows it.
							this.GetChannel().GetXYZ_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, out tmppdX, out tmppdY, out tmppdZ);
						base.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException comExc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, comExc, base.SessionInstance);
					}
					catch (SocketException socketExc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, socketExc, base.SessionInstance);
					}
				}
			}
			pdX = (double)tmppdX;
			pdY = (double)tmppdY;
			pdZ = (double)tmppdZ;
		}
		catch (Exception exc)
		{
			Logger.DoLog("Point3d.GetXYZ(): Got exception!", Logger.LogLevel.Error, exc);
			throw;
		}
	}
	
	/// <summary>
	/// Sends all three coordinates in one service call. Unlike the property setters, it makes no
	/// equality check, so it calls the service even when nothing changes.
	/// </summary>
	public void SetXYZ(double dX, double dY, double dZ)
	{
		try
		{
			Double tmpdX = (double)dX;
			Double tmpdY = (double)dY;
			Double tmpdZ = (double)dZ;
			using (TransactionScope ts = new TransactionScope(base.SessionInstance))
			{
				int numRetryAttempts = 0;

				lock (LockObject)
				{
					while (numRetryAttempts < base.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref numRetryAttempts);
								continue;
							}
							this.GetChannel().SetXYZ_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, tmpdX, tmpdY, tmpdZ);
						base.SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException comExc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, comExc, base.SessionInstance);
					}
					catch (SocketException socketExc)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, socketExc, base.SessionInstance);
					}
				}
			}
			// OnSetXYZBusinessRuleCheck runs after this using block, that is after Commit and
			// disposal of the scope.
			ts.Commit();
		} OnSetXYZBusinessRuleCheck(dX, dY, dZ);
	}
	catch (Exception exc)
	{
		Logger.DoLog("Point3d.SetXYZ(): Got exception!", Logger.LogLevel.Error, exc);
		throw;
	}
}


/// <summary>
/// Reports the stored association id, cast to int, to the service, using the same retry loop as the
/// other remote calls.
/// </summary>
protected override void OnUpdatedAssociation()
{
	if (Logger.IsDebugEnabled)
	{
		Logger.DoLog("Starting Point3d.OnUpdatedAssociation()");
	}
	int numRetryAttempts = 0;

	lock (LockObject)
	{
		while (numRetryAttempts < base.SessionInstance.MaxNumberOfRetryAttempts)
		{
			try
			{
				if (!base.SessionInstance.IsServiceAlive && !base.SessionInstance.IsInitializing)
				{
					ReliableChannelHelper.ForceCheckAlive(base.SessionInstance, ref numRetryAttempts);
					continue;
				}
				this.GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
				base.SessionInstance.IsServiceAlive = true;
				break;
			}
			catch (System.ServiceModel.CommunicationException comExc)
			{
				ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, comExc, base.SessionInstance);
			}
			catch (SocketException socketExc)
			{
				ReliableChannelHelper.HandleCommunicationError(ref numRetryAttempts, socketExc, base.SessionInstance);
			}
			catch (Exception exc)
			{
				Logger.DoLog("Point3d.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}
	}
}

/// <summary>
/// The channel is looked up on each call by contract name and this object's session, so every
/// remote call goes to the adapter of the session the proxy belongs to.
/// </summary>
private IPoint3d GetChannel()
{
	return SessionManager.GetChannel<IPoint3d>("IPoint3d", SessionInstance);
}

/// <summary>
/// Exposes that same session-bound channel to callers that only know IProxy.
/// </summary>
object IProxy.GetProxy()
{
	return this.GetChannel();
}


/// <summary>
/// All create handling is left to the custom hook.
/// </summary>
internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
{
	int Aid = notificationCreate.AID_Int;
	OnCustomProcessCreateNotification(notificationCreate);
}

internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
{
	return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
}

/// <summary>
/// Packets are applied in order. Known property ids update the matching field through
/// SetVersionAndUpdate with the packet's version, and all other ids go to the custom hook. The
/// (double) cast unboxes NewValue and requires a boxed double.
/// </summary>
internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
{
	foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
	{
		int nVersion = packet.Version;
		switch ((PropertyId)packet.PropertyId_Int)
		{
		case PropertyId.Point3d_X:
			this.SetVersionAndUpdate(PropertyId.Point3d_X, nVersion, ref _fieldX, (double)packet.NewValue);
			break;
		case PropertyId.Point3d_Y:
			this.SetVersionAndUpdate(PropertyId.Point3d_Y, nVersion, ref _fieldY, (double)packet.NewValue);
			break;
		case PropertyId.Point3d_Z:
			this.SetVersionAndUpdate(PropertyId.Point3d_Z, nVersion, ref _fieldZ, (double)packet.NewValue);
			break;
		default:
			OnCustomProcessUpdateNotification(packet);
			break;
		}
	}
}

/// <summary>
/// Widens the int OID to long and delegates, so both overloads behave the same.
/// </summary>
[Obsolete("Please use the new overloaded method which uses OID of type long.")]
public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
{
	return this.FindObject((long)nOid);
}

/// <summary>
/// Wraps InternalFindObject with logging. The finally block logs even when an exception is
/// rethrown; in that case ret is still null and the "did not find" message is written.
/// </summary>
public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
{
	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject ret = null;
	if (Logger.IsDebugEnabled)
	{
		Logger.DoLog("Starting Point3d[{1}]:FindObject({0})", nOid, this.OID_Long);
	}
	try
	{
		ret = InternalFindObject(nOid);
	}
	catch (Exception exc)
	{
		Logger.DoLog("Point3d.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
		throw;
	}
	finally
	{
		if (ret != null)
		{
			Logger.DoLog("Point3d[{2}].FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, this.OID_Long);
		}
		else
		{
			Logger.DoLog("Point3d[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
		}
	}
	return ret;
}

[Obsolete("Please use the new overloaded method which uses OID of type long.")]
public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
{
	return this.FindObjectDeep((long)nOid);
}

/// <summary>
/// Same wrapper shape as FindObject, around InternalFindObjectDeep.
/// </summary>
public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
{
	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject ret = null;
	if (Logger.IsDebugEnabled)
	{
		Logger.DoLog("Starting Point3d[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
	}
	try
	{
		ret = this.InternalFindObjectDeep(nOid);
	}
	catch (Exception exc)
	{
		Logger.DoLog("Point3d.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
		throw;
	}
	finally
	{
		if (ret != null)
		{
			Logger.DoLog("Point3d[{2}].FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, this.OID_Long);
		}
		else
		{
			Logger.DoLog("Point3d[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
		}
	}
	return ret;
}

/// <summary>
/// The null check comes before logging and the call, so the finally block can read
/// dictServerObjects.Count without failing.
/// </summary>
public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
{
	if (dictServerObjects == null)
	{
		throw new ArgumentNullException("dictServerObjects");
	}
	if (Logger.IsDebugEnabled)
	{
		Logger.DoLog("Starting Point3d[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
	}
	try
	{
		InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
	}
	catch (Exception exc)
	{
		Logger.DoLog("Point3d.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
		throw;
	}
	finally
	{
		Logger.DoLog("Point3d[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
	}
}

/// <summary>
/// Validates the list, then delegates; no start or result logging here, unlike the find methods.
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
	catch (Exception exc)
	{
		Logger.DoLog("Point3d.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
		throw;
	}
}

[Obsolete("Please use the new overloaded method which uses OID of type long.")]
public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
{
	return this.FindServerObject((long)nServerObjectId);
}

/// <summary>
/// Same wrapper shape as FindObject, around InternalFindServerObject.
/// </summary>
public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
{
	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject ret = null;
	if (Logger.IsDebugEnabled)
	{
		Logger.DoLog("Starting Point3d[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
	}
	try
	{
		ret = InternalFindServerObject(nServerObjectId);
	}
	catch (Exception exc)
	{
		Logger.DoLog("Point3d.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
		throw;
	}
	finally
	{
		if (ret != null)
		{
			Logger.DoLog("Point3d[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, this.OID_Long);
		}
		else
		{
			Logger.DoLog("Point3d[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
		}
	}
	return ret;
}

[Obsolete("Please use the new overloaded method which uses OID of type long.")]
public override bool IsReferencedInHierarchy(int nOid)
{
	return this.IsReferencedInHierarchy((long)nOid);
}

/// <summary>
/// Same wrapper shape as FindObject; the finally block logs false when an exception is rethrown.
/// </summary>
public override bool IsReferencedInHierarchy(long nOid)
{
	bool ret = false;
	if (Logger.IsDebugEnabled)
	{
		Logger.DoLog("Starting Point3d[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
	}
	try
	{
		ret = InternalIsReferencedInHierarchy(nOid);
	}
	catch (Exception exc)
	{
		Logger.DoLog("Point3d.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
		throw;
	}
	finally
	{
		Logger.DoLog("Point3d[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, ret, this.OID_Long);
	}
	return ret;
}

/// <summary>
/// Uses only the first UndoProperty of the operation. It swaps the stored value into the matching
/// field without any service call. Unknown ids go to OnCustomUndo, and the cast requires the stored
/// value to be a boxed double.
/// </summary>
void IUndo.Undo(UndoOperation operation)
{
	UndoProperty cutz = operation[0];
	PropertyId p = cutz.Id;
	Object val = cutz.Value;
	switch (p)
	{
	case PropertyId.Point3d_X:
		{
			Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + this._fieldX.ToString() + "] Orig Value = [" + val + "].", "Undo");
			object tmpVal = this._fieldX;
			this._fieldX = (double)val;
			val = tmpVal;
			break;
		}
	case PropertyId.Point3d_Y:
		{
			Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + this._fieldY.ToString() + "] Orig Value = [" + val + "].", "Undo");
			object tmpVal = this._fieldY;
			this._fieldY = (double)val;
			val = tmpVal;
			break;
		}
	case PropertyId.Point3d_Z:
		{
			Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + p.ToString() + "] Value ] [" + this._fieldZ.ToString() + "] Orig Value = [" + val + "].", "Undo");
			object tmpVal = this._fieldZ;
			this._fieldZ = (double)val;
			val = tmpVal;
			break;
		}
	default:
		val = OnCustomUndo(p, val);
		break;
	}
}

[Obsolete("Please use the new overloaded method which uses OID of type long.")]
public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
{
	return this.InternalFindObject((long)nOid);
}

/// <summary>
/// Matches this proxy's own OID first, and only otherwise asks the hook.
/// </summary>
public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
{
	try
	{
		if (OID_Long == nOid)
		{
			return this;
		}
		return OnInternalFindObject(nOid);
	}
	catch (Exception exc)
	{
		Logger.DoLog("Point3d.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
		throw;
	}
}

[Obsolete("Please use the new overloaded method which uses OID of type long.")]
public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
{
	return this.InternalFindObjectDeep((long)nOid);
}

public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
{
	try
	{
		if (OID_Long == nOid)
		{
			return this;
		}
		return OnInternalFindObjectDeep(nOid);
	}
	catch (Exception exc)
	{
		Logger.DoLog("Point3d.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
		throw;
	}
}

[Obsolete("Please use the new overloaded method which uses OID of type long.")]
public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
{
	return this.InternalFindServerObject((long)nServerObjectId);
}

/// <summary>
/// Does not compare any id of its own, and passes the lookup straight to the hook.
/// </summary>
public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
{
	try
	{
		return OnInternalFindServerObject(nServerObjectId);
	}
	catch (Exception exc)
	{
		Logger.DoLog("Point3d.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
		throw;
	}
}

public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
{
	try
	{
		// The level is raised before delegating, so entries below this point are recorded one
		// level deeper; a call with 2 reaches the hook as 3.
		nHierarchyLevel++;
		OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
	}
	catch (Exception exc)
	{
		Logger.DoLog("Point3d.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
		throw;
	}
}

public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
{
	try
	{
		// Adds itself before the hook adds sub-objects, so this proxy comes before its descendants
		// in the list.
		childObjects.Add(this);
		OnInternalGetChildSubObjects(childObjects);
	}
	catch (Exception exc)
	{
		Logger.DoLog("Point3d.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
		throw;
	}
}

[Obsolete("Please use the new overloaded method which uses OID of type long.")]
public override bool InternalIsReferencedInHierarchy(int nOid)
{
	return this.InternalIsReferencedInHierarchy((long)nOid);
}

/// <summary>
/// Returns true on this proxy's own OID; otherwise the hook decides.
/// </summary>
public override bool InternalIsReferencedInHierarchy(long nOid)
{
	try
	{
		if (OID_Long == nOid)
		{
			return true;
		}
		return OnInternalIsReferencedInHierarchy(nOid);
	}
	catch (Exception exc)
	{
		Logger.DoLog("Point3d.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
		throw;
	}
}


#endregion // Methods
}
}

/*
 * Client-side proxy for a cylinder-shaped body sub-object. Its five values (angle, color,
 * reflectivity, height and diameter) live on a remote service and are mirrored in private fields.
 * Each property write, remote create, Reload and association update sends its call over a service
 * channel fetched per call, inside the same retry loop. In that loop a dead, non-initializing
 * session is probed first, communication and socket faults go to a shared handler that advances
 * the retry counter by reference, and any other exception is logged and rethrown. Local fields
 * change only after the remote call returns, and each change is recorded with the rollback manager
 * so IUndo.Undo can restore it. Server pushes reach the fields through ProcessUpdateNotification,
 * and tree searches check this object's own OID before deferring to base-class hooks.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Compilation;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Serializable and IDeserializationCallback together let a deserialized copy re-attach itself
	/// to a session and, for resource objects, to the static cache.
	/// </summary>
	[Serializable]
	public sealed class BodyVCyl : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// No initializer here, so until LoadData or an update packet sets it the field holds
		/// default(Color), the empty color.
		/// </summary>
		private Color _fieldColor;
		/// <summary>
		/// These initial values match the DefaultValue attributes on the properties. They are what
		/// an object built from a notification or an association id keeps until an update packet
		/// overwrites them.
		/// </summary>
		private double _fieldAngle = 0.0;
		private int _fieldReflectivity = -1;
		private double _fieldHeight = 10.0;
		private double _fieldDiameter = 5;

		#region Constructor(s)

		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Please use BodyVCyl(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use BodyVCyl(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public BodyVCyl(double? dAngle, Color? objColor, int? nReflectivity, double? dHeight, double? dDiameter)
		{
			// No session is passed to the base here, so every call below uses whatever
			// SessionInstance the base class holds without one.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting BodyVCyl(dAngle,objColor,nReflectivity,dHeight,dDiameter)"); }
			// The remote create runs inside a TransactionScope that is committed only when the
			// loop ends without an escaping exception; the rethrow in the general catch skips
			// Commit and leaves the scope to be disposed uncommitted.
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				int nCommunicationRetryCount = 0;
				// The loop ends on break after a successful create, or when the counter reaches
				// MaxNumberOfRetryAttempts. Within this method only the two helper calls change
				// the counter, through ref.
				while (nCommunicationRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the session marks the service dead and no initialization is
						// running, a pass only probes the connection; the create itself waits for
						// a later pass.
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCommunicationRetryCount);
						}
						else
						{
							// Only non-null arguments are copied, so a null leaves that value as
							// the data contract constructs it. For example, passing only dHeight
							// 12.5 sends 12.5 for height and the contract's own values for the
							// other four.
							As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyVCyl initialData = new As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyVCyl();
							if (dAngle != null) { initialData.Angle = dAngle.Value; }
							if (objColor != null) { initialData.Color = objColor.Value; }
							if (nReflectivity != null) { initialData.Reflectivity = nReflectivity.Value; }
							if (dHeight != null) { initialData.Height = dHeight.Value; }
							if (dDiameter != null) { initialData.Diameter = dDiameter.Value; }
							// The service returns the created object's data, which LoadData copies
							// into the fields and registers under its OID; the session is then
							// marked alive because a round trip just succeeded.
							this.LoadData(this.GetChannel().CreateWithInitialData(initialData));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						// Communication and socket failures go to the shared handler with the
						// counter by reference, and the loop re-tests the counter after it
						// returns.
						ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetryCount, ex, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetryCount, ex, this.SessionInstance);
					}
					catch (Exception ex)
					{
						// Any other exception is not retried: it is logged at error level and
						// rethrown unchanged.
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl(double? dAngle,System.Drawing.Color? objColor,int? nReflectivity,double? dHeight,double? dDiameter): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// Reached after a successful create or after the counter runs out; in the second
				// case LoadData never ran, yet the scope still commits.
				scope.Commit();
			}
		}

		/// <summary>
		/// Creates a new instance of the "BodyVCyl" object.
		/// </summary>
		public BodyVCyl(double? dAngle, Color? objColor, int? nReflectivity, double? dHeight, double? dDiameter, Session session) :
		    base(session)
		{
			// Same flow as the obsolete overload, but SessionInstance is the session passed to the
			// base constructor, so GetChannel looks the channel up for that session.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting BodyVCyl(dAngle,objColor,nReflectivity,dHeight,dDiameter)"); }
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				int nCommunicationRetryCount = 0;
				// As in the other overload, running out of retries ends the loop without a create,
				// and scope.Commit below still runs.
				while (nCommunicationRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCommunicationRetryCount);
						}
						else
						{
							As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyVCyl initialData = new As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyVCyl();
							if (dAngle != null) { initialData.Angle = dAngle.Value; }
							if (objColor != null) { initialData.Color = objColor.Value; }
							if (nReflectivity != null) { initialData.Reflectivity = nReflectivity.Value; }
							if (dHeight != null) { initialData.Height = dHeight.Value; }
							if (dDiameter != null) { initialData.Diameter = dDiameter.Value; }
							this.LoadData(this.GetChannel().CreateWithInitialData(initialData));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetryCount, ex, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetryCount, ex, this.SessionInstance);
					}
					catch (Exception ex)
					{
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl(double? dAngle,System.Drawing.Color? objColor,int? nReflectivity,double? dHeight,double? dDiameter, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
				scope.Commit();
			}
		}
		#endregion Constructor(s)

		#region Properties (1)

		/// <summary>
		/// Assign the angle of rotation (degrees)
		/// </summary>
		[Documentation("Assign the angle of rotation (degrees)")]
		[System.ComponentModel.DefaultValueAttribute(0.0)]
		public double AngleDegrees
		{
			get 
			{
				// Derived on every read from the radian field via Globals.RADTODEG; no degree
				// value is stored.
				return (Globals.RADTODEG * Angle);
			}
			set
			{
				// Routed through the Angle setter, so a degree write costs the same equality
				// check, remote call, rollback record and transaction as writing Angle directly.
				this.Angle = value * Globals.DEGTORAD;
			}
		}
		#endregion

		#region ISerializable & IDeserializationCallback Members

		/// <summary>
		/// Implementation of the IDeserializationCallback interface that allows deserialization of the custom class.
		/// </summary>
		/// <param name="sender">
		/// The object that initiated the callback. The functionality for this parameter is not currently implemented.
		/// </param>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// will be called upon client-proxy deserialization
			this.SetSessionInstance(Session.InitializingSessionForDeserialization);

			// The session is switched first so the cache call below uses the deserialization
			// session. Resource objects are re-registered in the static non-server cache under
			// their OID; other objects are not cached here.
			if (_session != null)
			{
				if (this.IsResourceObject)
				{
					_session.ObjectCache.AddStaticNonServer(this.OID, this);
				}
			}
			// Parent links are rebuilt last, after any cache registration.
			SetParentsAfterDeserialization();
		}

		#endregion

		#region Constructors

		/// <summary>
		/// This constructor only works when connecting to one SPI adapter. Please use BodyVCyl(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use BodyVCyl(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public BodyVCyl()
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting BodyVCyl()"); }
			// Unlike the constructors with initial values, the two parameterless-data create paths
			// run without a TransactionScope.
			int nCommunicationRetryCount = 0;
			while (nCommunicationRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCommunicationRetryCount);
					}
					else
					{
						// Create takes no arguments, so every field value comes from what the
						// service returns.
						this.LoadData(this.GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetryCount, ex, this.SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetryCount, ex, this.SessionInstance);
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Creates a new instance of the "BodyVCyl" object.
		/// </summary>
		public BodyVCyl(Session session) :
		    base(session)
		{
			// Same create flow as the parameterless overload, bound to the session given to the
			// base.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting BodyVCyl()"); }
			int nCommunicationRetryCount = 0;
			while (nCommunicationRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCommunicationRetryCount);
					}
					else
					{
						this.LoadData(this.GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetryCount, ex, this.SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetryCount, ex, this.SessionInstance);
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Builds the proxy from data already fetched with its parent, with no remote call. Parent
		/// is linked first, LoadData then sets the OID, and only after that is the object added to
		/// the server object's sub-object cache. This is the only constructor passing true as
		/// SetParent's first flag.
		/// </summary>
		internal BodyVCyl(As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyVCyl data, IObject parent, Session session) :
		    base(session)
		{
			this.SetParent(parent, true, true);
			this.LoadData(data);

			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the data constructor, but it also stores the association id in _aid, which
		/// OnUpdatedAssociation later sends to the service.
		/// </summary>
		internal BodyVCyl(As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyVCyl data, IObject parent, AssociationId aid, Session session) :
		    base(session)
		{
			this.SetParent(parent, false, true);
			this.LoadData(data);
			this._aid = aid;
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Built from a create notification without any LoadData call: the object type is set
		/// explicitly, and only properties carried in the attached update packets overwrite the
		/// field initializers. Example: an update that carries only height 20 leaves Diameter 5,
		/// Reflectivity -1 and Color empty. IsLoaded is then forced true.
		/// </summary>
		internal BodyVCyl(IObject parent, NotificationCreateSubObject notificationCreate, Session session) :
		    base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.BodyVCyl);
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			this.IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Placeholder with no data at all: every field keeps its initializer while IsLoaded is set
		/// true, so a later LoadData on a resource object would return early.
		/// </summary>
		internal BodyVCyl(IObject parent, AssociationId aid, Session session) :
		    base(session)
		{
			this.SetParent(parent, false, true);
			UpdateObjectType(ObjectType.BodyVCyl);
			this._aid = aid;
			this.IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}
		#endregion Constructors

		#region LoadDataFromBase

		/// <summary>
		/// Typed entry point for base-class code; data of any other contract type is ignored
		/// without error.
		/// </summary>
		internal override void LoadDataFromBase(As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyVCyl obj = data as As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyVCyl;
			if (obj != null)
			{
				this.LoadData(obj);
			}
		}
		#endregion LoadDataFromBase

		#region LoadData

		internal void LoadData(As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyVCyl data)
		{
			// Loads on the same object are serialized on LockObject, so two copies into the fields
			// cannot interleave.
			lock (this.LockObject)
			{
				// A resource object is loaded once; after that, every later call, including the
				// one from Reload, returns here and leaves the fields untouched.
				if (this.IsLoaded && this.IsResourceObject) return;
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading BodyVCyl with OID: {0}", data.OID);

				// IsLoaded stays false for the whole copy and turns true only at the end, so an
				// exception part way leaves the object marked unloaded.
				this.IsLoaded = false;
				// A negative OID is replaced when the session maps it. For example, -4 mapped to
				// 1750 rewrites data.OID on the incoming object and gives this proxy OID 1750. A
				// negative OID without a mapping is kept as is.
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				SetOid(data.OID);

				base.LoadData(data);

				// Cached as newly created under the OID just set, before the property fields are
				// copied.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID, this);

				this._fieldAngle = data.Angle;
				this._fieldColor = data.Color;
				this._fieldReflectivity = data.Reflectivity;
				this._fieldHeight = data.Height;
				this._fieldDiameter = data.Diameter;

				// Resource objects also go into the static non-server cache, the same one
				// OnDeserialization repopulates.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);
				}
				UpdateObjectType(ObjectType.BodyVCyl);
				// The completion hook runs while the lock is still held and before IsLoaded turns
				// true.
				OnLoadDataComplete(data);
				this.IsLoaded = true;
			}
		}
		#endregion LoadData

		#region Reload

		/// <summary>
		/// Reloads the internal data from the SIPLACE Pro SPI backend server.
		/// A reload is only possible for a created object that does not contain any 
		/// unsubmitted changes of associations or new subobjects. Reload serves 
		/// purely recovery purposes if an automatical update - usually after submit - 
		/// for some reason goes wrong. You rarely will need this function as the lifecycle 
		/// of SIPLACE Pro objects usually is very short.
		/// As reloads of objects are quite expensive you should avoid reloads except for 
		/// recovery purposes.
		///
		/// This method also fires an OnLoad Event. If no new data could be loaded no data will 
		/// be updated but the OnLoad event will still fire.
		/// </summary>
		public override void Reload()
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting BodyVCyl.Reload()"); }
			int nCommunicationRetryCount = 0;
			// If retries run out, Reload returns normally and the fields keep their previous
			// values.
			while (nCommunicationRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCommunicationRetryCount);
					}
					else
					{
						// The service identifies the object by OID, parent id and server object id
						// together. The result goes through LoadData, so for an already loaded
						// resource object it is ignored.
						As.Oib.SiplacePro.Contracts.Data.Business.Objects.BodyVCyl data = this.GetChannel().Reload(this.OID, this.ParentId, this.ServerObjectId);
						this.LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetryCount, ex, this.SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetryCount, ex, this.SessionInstance);
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		#endregion Reload

		#region Properties

		/// <summary>
		/// Body angle, as expressed in radians for offset purposes. Default: 0.0
		/// </summary>
		[Documentation("Body angle, as expressed in radians for offset purposes. Default: 0.0")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(0)]
		public double Angle
		{
			get
			{
				return _fieldAngle;
			}
			set
			{
				// An equal value returns before any remote call, rollback record or transaction.
				// double.Equals treats NaN as equal to NaN, so assigning NaN twice also skips the
				// call.
				if (this._fieldAngle.Equals(value))
				{
					return;
				}

				// Each setter wraps its remote write in its own TransactionScope, committed after
				// the loop unless an exception escapes.
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int nCommunicationRetryCount = 0;
					while (nCommunicationRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCommunicationRetryCount);
							}
							else
							{
								// Order matters: the service is updated first, then the old field
								// value is handed to RollbackManager under this property's id, and
								// only then does the field change. If the remote call throws,
								// neither the rollback record nor the field is touched, so the
								// local value does not run ahead of the server.
								this.GetChannel().set_Angle(this.OID, this.ParentId, this.ServerObjectId, (double)value);
								RollbackManager.Set(this._fieldAngle, PropertyId.BodyVCyl_Angle, this);
								this._fieldAngle = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetryCount, ex, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetryCount, ex, this.SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl:double Angle: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Changes an object's color in SIPLACE Pro Desk.
		/// </summary>
		[Documentation("Changes an object's color in SIPLACE Pro Desk.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue((string)null)]
		public Color Color
		{
			get
			{
				return _fieldColor;
			}
			set
			{
				// Color.Equals compares the whole struct, including whether it is a named color. A
				// named color and a FromArgb color with the same ARGB therefore count as different
				// and trigger a remote call.
				if (this._fieldColor.Equals(value))
				{
					return;
				}

				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int nCommunicationRetryCount = 0;
					while (nCommunicationRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCommunicationRetryCount);
							}
							else
							{
								this.GetChannel().set_Color(this.OID, this.ParentId, this.ServerObjectId, value);
								RollbackManager.Set(this._fieldColor, PropertyId.BodyVCyl_Color, this);
								this._fieldColor = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetryCount, ex, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetryCount, ex, this.SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl:System.Drawing.Color Color: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.
		/// </summary>
		[RangeValue(-1, 100)]
		[System.ComponentModel.DefaultValue(-1)]
		[Documentation("Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int Reflectivity
		{
			get
			{
				return _fieldReflectivity;
			}
			set
			{
				// The -1 to 100 range is declared only by the attribute; this setter checks
				// equality alone and passes any int to the service.
				if (this._fieldReflectivity.Equals(value))
				{
					return;
				}

				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int nCommunicationRetryCount = 0;
					while (nCommunicationRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCommunicationRetryCount);
							}
							else
							{
								this.GetChannel().set_Reflectivity(this.OID, this.ParentId, this.ServerObjectId, value);
								RollbackManager.Set(this._fieldReflectivity, PropertyId.BodyVCyl_Reflectivity, this);
								this._fieldReflectivity = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetryCount, ex, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetryCount, ex, this.SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl:int Reflectivity: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Height of specified object in mm's.
		/// </summary>
		[RangeValue(0, 300)]
		[System.ComponentModel.DefaultValue(10)]
		[Documentation("Height of specified object in mm's.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Height
		{
			get
			{
				return _fieldHeight;
			}
			set
			{
				// The 0 to 300 range is declared only by the attribute; out-of-range heights reach
				// the service unchanged.
				if (this._fieldHeight.Equals(value))
				{
					return;
				}

				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int nCommunicationRetryCount = 0;
					while (nCommunicationRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCommunicationRetryCount);
							}
							else
							{
								this.GetChannel().set_Height(this.OID, this.ParentId, this.ServerObjectId, (double)value);
								RollbackManager.Set(this._fieldHeight, PropertyId.BodyVCyl_Height, this);
								this._fieldHeight = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetryCount, ex, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetryCount, ex, this.SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl:double Height: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Object diameter as expressed in mm's
		/// </summary>
		[RangeValue(0, 300)]
		[System.ComponentModel.DefaultValue(5)]
		[Documentation("Object diameter as expressed in mm's")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Diameter
		{
			get
			{
				return _fieldDiameter;
			}
			set
			{
				// As with Height, the 0 to 300 range is not enforced here, only the equality
				// short-cut.
				if (this._fieldDiameter.Equals(value))
				{
					return;
				}

				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int nCommunicationRetryCount = 0;
					while (nCommunicationRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCommunicationRetryCount);
							}
							else
							{
								this.GetChannel().set_Diameter(this.OID, this.ParentId, this.ServerObjectId, (double)value);
								RollbackManager.Set(this._fieldDiameter, PropertyId.BodyVCyl_Diameter, this);
								this._fieldDiameter = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetryCount, ex, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetryCount, ex, this.SessionInstance);
						}
						catch (Exception ex)
						{
							Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl:double Diameter: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}
		#endregion Properties

		#region OnUpdatedAssociation

		protected override void OnUpdatedAssociation()
		{
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting BodyVCyl.OnUpdatedAssociation()"); }
			int nCommunicationRetryCount = 0;
			// Same retry loop as Reload; if retries run out, the association change is never
			// reported and the method still returns normally.
			while (nCommunicationRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nCommunicationRetryCount);
					}
					else
					{
						// The stored association id is sent as an int. _aid is set only by the two
						// association constructors, so other instances send whatever value it
						// holds by default.
						this.GetChannel().AssociationChanged_Int(this.ServerObjectId, this.ParentId, this.ServerObjectId, (int)this._aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetryCount, ex, this.SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nCommunicationRetryCount, ex, this.SessionInstance);
				}
				catch (Exception ex)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		#endregion

		#region GetChannel

		private As.Oib.SiplacePro.Contracts.Service.Business.Objects.IBodyVCyl GetChannel()
		{
			// The channel is looked up on every call by contract name and session instead of being
			// stored, so each retry pass asks the session manager again.
			return SessionManager.GetChannel<As.Oib.SiplacePro.Contracts.Service.Business.Objects.IBodyVCyl>("IBodyVCyl", this.SessionInstance);
		}
		#endregion GetChannel

		#region IProxy Members

		object IProxy.GetProxy()
		{
			// Gives IProxy callers the same per-call channel lookup.
			return this.GetChannel();
		}
		#endregion IProxy Members

		#region ProcessCreateNotification

		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;
			// The create notification is passed on unchanged to the custom hook.
			OnCustomProcessCreateNotification(notificationCreate);
		}
		#endregion ProcessCreateNotification

		#region ProcessDeleteSubObjectNotification

		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// The result is whatever the custom hook reports for the deleted sub-object OID.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		#endregion ProcessDeleteSubObjectNotification

		#region ProcessUpdateNotification

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Packets are applied in the order given; version handling for each property is left
			// to SetVersionAndUpdate.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.BodyVCyl_Angle:
						// Notification updates write the fields directly, so no remote call,
						// transaction or rollback record results.
						SetVersionAndUpdate(PropertyId.BodyVCyl_Angle, version, ref this._fieldAngle, (double)packet.NewValue);
						break;
					case PropertyId.BodyVCyl_Color:
						// Color is taken from the packet's ColorValue and assigned without a
						// version, unlike the numeric properties.
						this._fieldColor = packet.ColorValue;
						break;
					case PropertyId.BodyVCyl_Reflectivity:
						SetVersionAndUpdate(PropertyId.BodyVCyl_Reflectivity, version, ref this._fieldReflectivity, (int)packet.NewValue);
						break;
					case PropertyId.BodyVCyl_Height:
						SetVersionAndUpdate(PropertyId.BodyVCyl_Height, version, ref this._fieldHeight, (double)packet.NewValue);
						break;
					case PropertyId.BodyVCyl_Diameter:
						SetVersionAndUpdate(PropertyId.BodyVCyl_Diameter, version, ref this._fieldDiameter, (double)packet.NewValue);
						break;
					default:
						// Property ids this class does not handle go to the custom hook, packet by
						// packet.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion ProcessUpdateNotification

		#region FindObject

		/// <summary>
		/// Searches the object tree of this instance and returns the object
		/// with the OID passed. If an object with the OID cannot be found, the 
		/// method returns null. The search is performed in a level first 
		/// approach for refernced objects.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override IObject FindObject(int nOid)
		{
			IObject obj = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting BodyVCyl[{1}]:FindObject({0})", nOid, this.OID); }
			try
			{
				// The finally block logs on both paths, so a throwing search also writes a "did
				// not find" line before the exception propagates.
				obj = (IObject)InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, this.OID);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl[{1}].FindObject({0}) did not find Object", nOid, this.OID);
				}
			}
			return obj;
		}
		#endregion FindObject

		#region FindObjectDeep

		/// <summary>
		/// Searches the object tree of this instance and returns the object
		/// with the OID passed. If an object with the OID cannot be found, the 
		/// method returns null. The search is performed in a deep approach for
		/// references.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject obj = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting BodyVCyl[{1}]:FindObjectDeep({0})", nOid, this.OID); }
			try
			{
				// Same logging wrapper as FindObject, around the deep search.
				obj = (IObject)InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, this.OID);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
				}
			}
			return obj;
		}
		#endregion FindObjectDeep

		#region GetChildServerObjects

		/// <summary>
		/// Supplies all child ServerObjects in the objecttree of the supplied object OID.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded"></param>
		/// <param name="nHierarchyLevel"></param>
		/// <param name="dictServerObjects"></param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// Checked before the try so the finally block never reads Count on a null dictionary.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting BodyVCyl[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID); }
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The logged count includes entries already in the dictionary before the call, not
				// only those added here.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
			}
		}
		#endregion GetChildServerObjects

		#region GetChildSubObjects

		/// <summary>
		/// Supplies all child NonServerObjects in the objecttree of the supplied object OID.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Unlike the other public wrappers, this one logs neither start nor result, only
			// errors.
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion GetChildSubObjects

		#region FindServerObject

		/// <summary>
		/// Returns the ServerObject beneath this instance.
		/// </summary>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject obj = null;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting BodyVCyl[{1}]:FindServerObject({0})", nServerObjectId, this.OID); }
			try
			{
				// No OID check here; the result is whatever InternalFindServerObject returns.
				obj = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, this.OID);
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
				}
			}
			return obj;
		}
		#endregion FindServerObject

		#region IsReferencedInHierarchy

		/// <summary>
		/// Determines wether or not the object with the submitted OID is refernced beneath, or is the specified object.
		/// </summary>
		/// <param name="nOid">Oid of referenced object.</param>
		/// <returns>True or false.</returns>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool bResult = false;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) { Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting BodyVCyl[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID); }
			try
			{
				// bResult stays false when the call throws, and that false is what the finally
				// block logs.
				bResult = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, this.OID);
			}
			return bResult;
		}
		#endregion IsReferencedInHierarchy

		#region Undo

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is read; its Value is the old value
			// recorded by the matching setter.
			UndoProperty oProp = operation[0];

			PropertyId propId = oProp.Id;
			object oldValue = oProp.Value;
			// Each case puts the recorded value back into the field without calling the service or
			// recording a new rollback entry. The unboxing cast must match the type stored for
			// that id; for example a Reflectivity entry must hold an Int32, not a Double.
			switch (propId)
			{
				case PropertyId.BodyVCyl_Angle:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldAngle + "] Orig Value = [" + oldValue + "].", "Undo");
					object Angle = this._fieldAngle;
					this._fieldAngle = (Double)oldValue;
					oldValue = Angle;
					break;
				case PropertyId.BodyVCyl_Color:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldColor + "] Orig Value = [" + oldValue + "].", "Undo");
					object Color = this._fieldColor;
					this._fieldColor = (System.Drawing.Color)oldValue;
					oldValue = Color;
					break;
				case PropertyId.BodyVCyl_Reflectivity:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldReflectivity + "] Orig Value = [" + oldValue + "].", "Undo");
					object Reflectivity = this._fieldReflectivity;
					this._fieldReflectivity = (Int32)oldValue;
					oldValue = Reflectivity;
					break;
				case PropertyId.BodyVCyl_Height:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldHeight + "] Orig Value = [" + oldValue + "].", "Undo");
					object Height = this._fieldHeight;
					this._fieldHeight = (Double)oldValue;
					oldValue = Height;
					break;
				case PropertyId.BodyVCyl_Diameter:
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldDiameter + "] Orig Value = [" + oldValue + "].", "Undo");
					object Diameter = this._fieldDiameter;
					this._fieldDiameter = (Double)oldValue;
					oldValue = Diameter;
					break;
				default:
					// Ids this class does not handle go to the custom undo hook.
					oldValue = OnCustomUndo(propId, oldValue);
					break;
			}
		}
		#endregion Undo

		#region InternalFindObject

		/// <summary>
		/// Searches the object tree of this instance and returns the object
		/// with the OID passed. If an object with the OID cannot be found, the 
		/// method returns null. The search is performed in a level first 
		/// approach for refernced objects.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				// This object matches first; only otherwise is the hook asked, and a null from it
				// means not found.
				if (OID == nOid)
				{
					return this;
				}
				IObject foundObject = null;
				foundObject = OnInternalFindObject(nOid);
				return foundObject;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion InternalFindObject

		#region InternalFindObjectDeep

		/// <summary>
		/// Searches the object tree of this instance and returns the object
		/// with the OID passed. If an object with the OID cannot be found, the 
		/// method returns null. The search is performed in a deep approach for
		/// references.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject foundObject = null;
				// Same self-check as InternalFindObject before the deep hook.
				if (OID == nOid)
				{
					return this;
				}
				foundObject = OnInternalFindObjectDeep(nOid);
				return foundObject;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion InternalFindobjectDeep

		#region InternalFindServerObject

		/// <summary>
		/// Returns the ServerObject beneath this instance.
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject foundObject = null;
				// This object itself is never tested, so only what the hook finds below it can be
				// returned.
				foundObject = OnInternalFindServerObject(nServerObjectId);
				return foundObject;
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion InternalFindServerObject

		#region InternalGetChildServerObjects

		/// <summary>
		/// Supplies all child ServerObjects in the objecttree of the supplied object OID.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded"></param>
		/// <param name="nHierarchyLevel"></param>
		/// <param name="dictServerObjects"></param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before delegating, so a caller passing 0 makes the hook see
				// level 1 for this object's children.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion InternalGetChildServerObjects

		#region InternalGetChildSubObjects

		/// <summary>
		/// Supplies all child NonServerObjects in the objecttree of the supplied object OID.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its descendants, so the list contains it even when
				// the hook adds nothing; unlike the public wrapper, this method does not check for
				// a null list.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion InternalGetChildSubObjects

		#region InternalIsReferencedInHierarchy

		/// <summary>
		/// Determines wether or not the object with the submitted OID is refernced beneath, or is the specified object.
		/// </summary>
		/// <param name="nOid">Oid of referenced object.</param>
		/// <returns>True or false.</returns>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// True for this object itself without consulting the hook.
				if (OID == nOid)
				{
					return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("BodyVCyl.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion InternalIsReferencedInHierarchy
	}
}

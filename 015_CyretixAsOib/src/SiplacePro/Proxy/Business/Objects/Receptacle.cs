/*
 * Client-side proxy for a receptacle object held by a remote service, reached through a typed
 * channel that GetChannel obtains from SessionManager for the current session. Every remote call
 * runs under a lock on LockObject inside a retry loop, and calls that change data are also wrapped
 * in a TransactionScope that is committed after the loop. Offsets and color are cached in fields:
 * their setters record the previous value with RollbackManager so IUndo.Undo can swap it back, and
 * server notifications update the cache through ProcessUpdateNotification. Sizes are read from the
 * server on each get unless the object is a resource object. LoadData fills the cache from a
 * contract data object, and the Find and GetChild methods test this object before handing off to
 * the base-class hooks.
 */
#region Using directives

using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Drawing;
using System.ComponentModel;
using System.Collections.Generic;

using Cyretix.As.Oib.Common.Proxy.Logging;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyArchObj = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArchInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using ProxyArchAttribs = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyArchBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyCol = Cyretix.As.Oib.SiplacePro.Proxy.Collections;
using ProxyArchExceptions = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.CustomAttributes.Exceptions;
using ProxyArchRollback= Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ProxyArchCache = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Cache;

using AccessSiplace = Cyretix.As.Oib.SiplacePro.Contracts;
using Core = Cyretix.As.Oib.Common.Proxy;
using Util = Cyretix.As.Oib.Common.Utilities;
#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// A rectangular area of the stencil image.
	/// It defines the position and geometry of the stencil image.
	/// A stencil aperture is usually positioned on a component pad it can be moved anywhere during the aperture definition by dragging, numerically, or by using the autocenter feature.
	/// </summary>
	[Serializable]
	public sealed class Receptacle : ProxyArch::BaseClasses.NonServerObjectBase, 
			IDeserializationCallback,
			ProxyArchInterfaces.IProxy,
			ProxyArchInterfaces.IUndo

	{

		#region Private fields

		/// <summary>
		/// Cached offset components. LoadData, the OffsetZeroPoint setters, SetOffsetZeroPoint
		/// (through its follow-up method), update notifications and Undo all write these fields.
		/// The OffsetZeroPoint getters return them without a server call.
		/// </summary>
		private System.Double _fieldOffsetZeroPointX = 0;
		private System.Double _fieldOffsetZeroPointY = 0;
		private System.Double _fieldOffsetZeroPointZ = 0;
		/// <summary>
		/// Cached sizes, written only by LoadData. The Size getters return them only when
		/// IsResourceObject is true; in every other case they query the server.
		/// </summary>
		private System.Double _fieldSizeX = 0;
		private System.Double _fieldSizeY = 0;
		private System.Double _fieldSizeZ = 0;
		/// <summary>
		/// Cached color. The Color getter returns it directly, and the setter, update notifications
		/// and Undo keep it current.
		/// </summary>
		private System.Drawing.Color _fieldColor;
		#endregion

		#region Constructors

		/// <summary>
		/// This constructor does not chain to base(session), so SessionInstance here is whatever
		/// the base class's parameterless constructor provides.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Receptacle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Receptacle(System.Double? dOffsetZeroPointX, System.Double? dOffsetZeroPointY, System.Double? dOffsetZeroPointZ, System.Double? dSizeX, System.Double? dSizeY, System.Double? dSizeZ, System.Drawing.Color? objColor)
		{
			// The scope is disposed at the end of the block. It names the context for log lines
			// written during construction.
			using (Util.Log4NetRuntimeContextScope logContext = new Util.Log4NetRuntimeContextScope("Receptacle"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting Receptacle(dOffsetZeroPointX,dOffsetZeroPointY,dOffsetZeroPointZ,dSizeX,dSizeY,dSizeZ,objColor)");
				}

			// Commit is reached only after the retry loop ends. An exception that escapes the loop
			// skips Commit and leaves the scope through its Dispose.
			using (ProxyArchObj::TransactionScope txScope = new ProxyArchObj::TransactionScope(this.SessionInstance))
			{
				// The retry pattern used throughout this class starts here. The counter is never
				// incremented directly in this class; only ForceCheckAlive and
				// HandleCommunicationError receive it by ref.
				int currentRetryAttempt = 0;
				lock (this.LockObject)
				{
				// The loop ends either by break after a successful call or by the counter reaching
				// MaxNumberOfRetryAttempts. If the maximum is zero, the body never runs.
				while (currentRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// A remote call is made only when the service is marked alive or the
						// session is still initializing. Otherwise this pass is spent on a
						// liveness check.
						if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
						{
							ProxyArchObj::ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref currentRetryAttempt);
						}
						else
						{
                            // This is the contract-side data object that carries the initial
                            // values to the server.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle();
							// Only supplied values are copied. Passing null for dSizeX, for
							// example, leaves data.SizeX at the value the new contract object
							// starts with, and the server receives that value.
							if(dOffsetZeroPointX.HasValue) { data.OffsetZeroPointX = dOffsetZeroPointX.Value; }
			if(dOffsetZeroPointY.HasValue) { data.OffsetZeroPointY = dOffsetZeroPointY.Value; }
			if(dOffsetZeroPointZ.HasValue) { data.OffsetZeroPointZ = dOffsetZeroPointZ.Value; }
			if(dSizeX.HasValue) { data.SizeX = dSizeX.Value; }
			if(dSizeY.HasValue) { data.SizeY = dSizeY.Value; }
			if(dSizeZ.HasValue) { data.SizeZ = dSizeZ.Value; }
			if(objColor.HasValue) { data.Color = objColor.Value; }
			
							// The server returns the created object's data. LoadData then assigns
							// the OID and fills every cached field from it.
							this.LoadData(this.GetChannel().CreateWithInitialData(data));
							// A successful call marks the service alive again, so later calls skip
							// the liveness check.
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						// WCF communication failures are passed to the helper together with the
						// counter, and the loop retries while the counter allows.
						ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, ex, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException scktEx)
					{
						ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, scktEx, this.SessionInstance);
					}
					catch (Exception ex)
					{
						// Any other exception is logged and rethrown at once, without a retry. The
						// transaction scope is then disposed without Commit.
						Logger.DoLog("Receptacle(double? dOffsetZeroPointX,double? dOffsetZeroPointY,double? dOffsetZeroPointZ,double? dSizeX,double? dSizeY,double? dSizeZ,System.Drawing.Color? objColor): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
					}
					// The commit runs after a successful break and also after the loop ends
					// because the retry limit was reached.
					txScope.Commit();
					return;
				}
			}
		}

		/// <summary>
		/// This constructor uses the same flow as the obsolete one, except that the base is bound
		/// to the given session. The optional values are sent to the server in a single create
		/// call.
		/// </summary>
		public Receptacle(System.Double? dOffsetZeroPointX, System.Double? dOffsetZeroPointY, System.Double? dOffsetZeroPointZ, System.Double? dSizeX, System.Double? dSizeY, System.Double? dSizeZ, System.Drawing.Color? objColor, ProxyArchObj::Session session) 
			: base (session)
		{
			using (Util.Log4NetRuntimeContextScope logContext = new Util.Log4NetRuntimeContextScope("Receptacle"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting Receptacle(dOffsetZeroPointX,dOffsetZeroPointY,dOffsetZeroPointZ,dSizeX,dSizeY,dSizeZ,objColor)");
				}

				using (ProxyArchObj::TransactionScope txScope = new ProxyArchObj::TransactionScope(this.SessionInstance))
				{
					int currentRetryAttempt = 0;
					lock (this.LockObject)
					{
					while (currentRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
							{
								ProxyArchObj::ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref currentRetryAttempt);
							}
							else
							{
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle();
								// As above, a null argument leaves that member of the contract
								// object untouched.
								if(dOffsetZeroPointX.HasValue) { data.OffsetZeroPointX = dOffsetZeroPointX.Value; }
			if(dOffsetZeroPointY.HasValue) { data.OffsetZeroPointY = dOffsetZeroPointY.Value; }
			if(dOffsetZeroPointZ.HasValue) { data.OffsetZeroPointZ = dOffsetZeroPointZ.Value; }
			if(dSizeX.HasValue) { data.SizeX = dSizeX.Value; }
			if(dSizeY.HasValue) { data.SizeY = dSizeY.Value; }
			if(dSizeZ.HasValue) { data.SizeZ = dSizeZ.Value; }
			if(objColor.HasValue) { data.Color = objColor.Value; }
								// The returned data is loaded under the lock that is already held.
								// LoadData takes the same lock again, which is permitted because
								// Monitor locks are reentrant.
								this.LoadData(this.GetChannel().CreateWithInitialData(data));
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, ex, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException scktEx)
						{
							ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, scktEx, this.SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Receptacle(double? dOffsetZeroPointX,double? dOffsetZeroPointY,double? dOffsetZeroPointZ,double? dSizeX,double? dSizeY,double? dSizeZ,System.Drawing.Color? objColor, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					}
					txScope.Commit();
				}
			}
		}

		#endregion

        #region Private methods

		/// <summary>
		/// SetOffsetZeroPoint calls this after its transaction commits. It copies the three
		/// components into the cache and calls RequiresReloadOnRollback on the session, because no
		/// RollbackManager record is made for these fields on this path.
		/// </summary>
		private void OnSetOffsetZeroPointBusinessRuleCheck (System.Double dX, System.Double dY, System.Double dZ)
		{
			_fieldOffsetZeroPointX = dX;
			_fieldOffsetZeroPointY = dY;
			_fieldOffsetZeroPointZ = dZ;
			SessionInstance.RequiresReloadOnRollback(this);
		}


		/// <summary>
		/// The method has no body. SetSize calls it after committing, so SetSize leaves the cached
		/// size fields unchanged.
		/// </summary>
		private void OnSetSizeBusinessRuleCheck (System.Double dX, System.Double dY, System.Double dZ)
		{
		}




        #endregion

        #region De-serialization callback

		/// <summary>
		/// This runs after binary deserialization has rebuilt the object graph. The order of steps
		/// matters: the session must be set before the cache registration that uses _session.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// A deserialized object has no live session, so it is bound to the shared initializing
			// session first.
			SetSessionInstance(ProxyArchObj::Session.InitializingSessionForDeserialization);
			// Only resource objects are put back into the static non-server cache, keyed by OID.
			// This matches the registration LoadData performs.
			if ((this._session != null) && (this.IsResourceObject))
			{
				this._session.ObjectCache.AddStaticNonServer(this.OID_Long,this);
			}
			// Parent links are restored last, after the session and cache entries are in place.
			SetParentsAfterDeserialization();
		}

		#endregion

		#region Internal constructors

		/// <summary>
		/// Unlike the value constructors, this obsolete constructor asks the server to create an
		/// object with default data and opens no TransactionScope.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Receptacle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Receptacle()
		{
			
			using (Util.Log4NetRuntimeContextScope logContext = new Util.Log4NetRuntimeContextScope("Receptacle()"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting Receptacle()");
				}

			int currentRetryAttempt = 0;
			lock (this.LockObject)
			{
			while (currentRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
					{
						ProxyArchObj::ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref currentRetryAttempt);
					}
					else
					{
						// Create() returns the new object's data, which LoadData caches.
						this.LoadData(this.GetChannel().Create());
						this.SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, ex, this.SessionInstance);
				}
				catch (System.Net.Sockets.SocketException scktEx)
				{
					ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, scktEx, this.SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Receptacle(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			}
			}
		}

		/// <summary>
		/// This constructor creates an object with default data on the server, bound to the given
		/// session. No TransactionScope is opened.
		/// </summary>
		public Receptacle (ProxyArchObj::Session session) 
			: base (session)
		{
			using (Util.Log4NetRuntimeContextScope logContext = new Util.Log4NetRuntimeContextScope("Receptacle(ProxyArch.Session session)"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting Receptacle()");
				}

				int currentRetryAttempt = 0;
				lock (this.LockObject)
				{
				while (currentRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
						{
							ProxyArchObj::ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref currentRetryAttempt);
						}
						else
						{
							this.LoadData(this.GetChannel().Create());
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, ex, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException scktEx)
					{
						ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, scktEx, this.SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Receptacle(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				}
			}
		}

		/// <summary>
		/// This constructor wraps data received from the server under a parent. It makes no remote
		/// call. The object is parented, loaded from data and registered in the parent's sub-object
		/// cache, in that order.
		/// </summary>
		internal Receptacle (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle data, ProxyArchInterfaces::IObject parent, ProxyArchObj::Session session)
			: base (session)
		{
			// The flag arguments here differ from the association-id constructors, which pass
			// false as the second argument.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// This variant also records the association id, which OnUpdatedAssociation later sends to
		/// the server as an int.
		/// </summary>
		internal Receptacle (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle data, ProxyArchInterfaces::IObject parent, ProxyTypes::AssociationId aid, ProxyArchObj::Session session)
			: base (session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			this._aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// This constructor builds the object from a server create notification and passes the
		/// notification to the base.
		/// </summary>
		internal Receptacle(ProxyArchInterfaces::IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArchObj::Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes::ObjectType.Receptacle);
			// A create notification may carry an update. If present, its packets fill the cached
			// fields through ProcessUpdateNotification; if absent, the fields keep their defaults.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// The object is marked loaded even when no data arrived, so LoadData will return early
			// for it afterwards if it is a resource object.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// This constructor builds a placeholder with only a parent and an association id. The
		/// cached fields stay at zero and default color, yet IsLoaded is set.
		/// </summary>
		internal Receptacle (ProxyArchInterfaces::IObject parent, ProxyTypes::AssociationId aid, ProxyArchObj::Session session)
			: base (session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes::ObjectType.Receptacle);
			this._aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion

		#region Internal methods

		/// <summary>
		/// This is the base-class entry for loading. Data of any other contract type fails the "as"
		/// cast and is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle objectData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle;
			if (objectData != null)
			{
				LoadData(objectData);
			}
		}

		/// <summary>
		/// LoadData fills this proxy from server data under LockObject. It may be called from
		/// constructors, Reload and LoadDataFromBase.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle data)
		{
			lock (this.LockObject)
			{
				// A resource object is loaded only once. Later calls, including those from Reload,
				// return here without applying the new data.
				if (this.IsLoaded && IsResourceObject)
				{
					return;
				}
				// else continue
				Logger.DoLog("Loading Receptacle with OID: {0}", data.OID_Long);

				// IsLoaded stays false for the whole load. If any step below throws, the object is
				// left marked as not loaded.
				this.IsLoaded = false;

				// A negative OID that has an entry in the session's MapOids is replaced by the
				// mapped value. For example, data carrying -7 with MapOids[-7] = 4100 is stored
				// and cached as 4100. A negative OID without an entry is kept as it is.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				// The OID must be set before the cache calls below, because they key on OID_Long.
				SetOid(data.OID_Long);


				base.LoadData(data);
				// Making sure newly created object is added to the fresh cache so complex property rollback will be able to find it
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				// All seven cached fields are overwritten from the data. This is the only place
				// the size fields are written.
				this._fieldOffsetZeroPointX = data.OffsetZeroPointX;
				this._fieldOffsetZeroPointY = data.OffsetZeroPointY;
				this._fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
				this._fieldSizeX = data.SizeX;
				this._fieldSizeY = data.SizeY;
				this._fieldSizeZ = data.SizeZ;
				this._fieldColor = data.Color;
				// Resource objects are also registered in the session's static non-server cache,
				// as OnDeserialization does.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long,this);
				}
				// The object type is set before OnLoadDataComplete runs, so that hook sees the
				// final type.
				this.UpdateObjectType(ProxyTypes::ObjectType.Receptacle);
				OnLoadDataComplete(data);
				// The object is marked loaded only after every step above has succeeded.
				this.IsLoaded = true;
			}
		}

		#endregion

		#region Public methods

		/// <summary>
		/// Reload fetches the current data for this object's OID, parent and server object id, and
		/// reloads it through the usual retry pattern. No TransactionScope is used.
		/// </summary>
		public override void Reload ()
		{
			using (Util.Log4NetRuntimeContextScope logContext = new Util.Log4NetRuntimeContextScope("Reload"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting Receptacle.Reload()");
				}

				int currentRetryAttempt = 0;
				lock (this.LockObject)
				{
				while (currentRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
						{
							ProxyArchObj::ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref currentRetryAttempt);
						}
						else
						{
							// The fetched data goes through LoadData, so a resource object that is
							// already loaded keeps its cached values.
							Contracts.Data.Business.Objects.Receptacle data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(data);
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, ex, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException scktEx)
					{
						ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, scktEx, this.SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Receptacle.Reload(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				}
			}
		}

		#endregion

		#region Public properties

			#region Non Complex

		/// <summary>
		/// The attributes describe a range of -999.999 to 999.999. The setter itself does not check
		/// the value against that range.
		/// </summary>
		[ProxyArchAttribs::RangeValue(-999.999d, 999.999d)]
		[DefaultValue(0)]
			[ProxyArchAttribs::Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardSide, IPanel, IReceptacle, and ITrayReserveType only in [mm]. Refer to online help for more extensive offset information.")]
			[ProxyArchAttribs::Model(true)]
		[ProxyArchAttribs::PropertyStereoType(ProxyArchTypes::PropertyType.Primitive)]
		public System.Double OffsetZeroPointX
		{
			get { return _fieldOffsetZeroPointX; }
			set
			{
				using (Util.Log4NetRuntimeContextScope logContext = new Util.Log4NetRuntimeContextScope("set_double OffsetZeroPointX"))
				{
					// Setting the cached value again is a no-op: there is no server call, no
					// transaction and no rollback record. Equals on double also treats NaN as
					// equal to NaN.
					if (_fieldOffsetZeroPointX.Equals(value)) { return; }

					using (ProxyArchObj::TransactionScope txScope = new ProxyArchObj::TransactionScope(SessionInstance))
					{
						int currentRetryAttempt = 0;
						lock (this.LockObject)
						{
						while (currentRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
								{
									ProxyArchObj::ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref currentRetryAttempt);
								}
								else
								{
									// The order here matters. The server is updated first. If that
									// call throws, nothing below runs, so the rollback record and
									// the cache stay untouched.
									GetChannel().set_OffsetZeroPointX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The old value is recorded under its property id before the
									// field changes. IUndo.Undo later receives this value and
									// swaps it back.
									RollbackManager.Set(_fieldOffsetZeroPointX, ProxyTypes::PropertyId.Receptacle_OffsetZeroPointX, this);
									_fieldOffsetZeroPointX = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, ex, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException scktEx)
							{
								ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, scktEx, this.SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Receptacle:double OffsetZeroPointX: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
						}
						txScope.Commit();
						return;
					}
				}
			}
		}

		/// <summary>
		/// This property mirrors OffsetZeroPointX for the Y component, with the same range
		/// attribute and the same server, rollback and cache steps.
		/// </summary>
		[ProxyArchAttribs::RangeValue(-999.999d, 999.999d)]
		[DefaultValue(0)]
			[ProxyArchAttribs::Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardSide, IPanel, IReceptacle, and ITrayReserveType only in [mm].  Refer to online help for more extensive offset information. Refer to OffsetZeroPointY Property for a code example.")]
			[ProxyArchAttribs::Model(true)]
		[ProxyArchAttribs::PropertyStereoType(ProxyArchTypes::PropertyType.Primitive)]
		public System.Double OffsetZeroPointY
		{
			get { return _fieldOffsetZeroPointY; }
			set
			{
				using (Util.Log4NetRuntimeContextScope logContext = new Util.Log4NetRuntimeContextScope("set_double OffsetZeroPointY"))
				{
					// An equal value returns without any remote call.
					if (_fieldOffsetZeroPointY.Equals(value)) { return; }

					using (ProxyArchObj::TransactionScope txScope = new ProxyArchObj::TransactionScope(SessionInstance))
					{
						int currentRetryAttempt = 0;
						lock (this.LockObject)
						{
						while (currentRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
								{
									ProxyArchObj::ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref currentRetryAttempt);
								}
								else
								{
									GetChannel().set_OffsetZeroPointY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The previous Y value is recorded for rollback before the
									// cache is overwritten.
									RollbackManager.Set(_fieldOffsetZeroPointY, ProxyTypes::PropertyId.Receptacle_OffsetZeroPointY, this);
									_fieldOffsetZeroPointY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, ex, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException scktEx)
							{
								ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, scktEx, this.SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Receptacle:double OffsetZeroPointY: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
						}
						txScope.Commit();
						return;
					}
				}
			}
		}

		/// <summary>
		/// This property mirrors OffsetZeroPointX for the Z component.
		/// </summary>
		[ProxyArchAttribs::RangeValue(-999.999d, 999.999d)]
		[DefaultValue(0)]
			[ProxyArchAttribs::Documentation("Offset Z vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only. Refer to online help for more extensive offset information.")]
			[ProxyArchAttribs::Model(true)]
		[ProxyArchAttribs::PropertyStereoType(ProxyArchTypes::PropertyType.Primitive)]
		public System.Double OffsetZeroPointZ
		{
			get { return _fieldOffsetZeroPointZ; }
			set
			{
				using (Util.Log4NetRuntimeContextScope logContext = new Util.Log4NetRuntimeContextScope("set_double OffsetZeroPointZ"))
				{
					// An equal value returns without any remote call.
					if (_fieldOffsetZeroPointZ.Equals(value)) { return; }

					using (ProxyArchObj::TransactionScope txScope = new ProxyArchObj::TransactionScope(SessionInstance))
					{
						int currentRetryAttempt = 0;
						lock (this.LockObject)
						{
						while (currentRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
								{
									ProxyArchObj::ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref currentRetryAttempt);
								}
								else
								{
									GetChannel().set_OffsetZeroPointZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The previous Z value is recorded for rollback before the
									// cache is overwritten.
									RollbackManager.Set(_fieldOffsetZeroPointZ, ProxyTypes::PropertyId.Receptacle_OffsetZeroPointZ, this);
									_fieldOffsetZeroPointZ = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, ex, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException scktEx)
							{
								ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, scktEx, this.SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Receptacle:double OffsetZeroPointZ: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
						}
						txScope.Commit();
						return;
					}
				}
			}
		}

		/// <summary>
		/// SizeX is not served from the cache for server-backed objects. Its getter asks the server
		/// on each read, and its setter records nothing for rollback.
		/// </summary>
		[ProxyArchAttribs::RangeValue(0.0d, 999.999d)]
		[DefaultValue(0)]
			[ProxyArchAttribs::Documentation("The overall x dimensions (length) of the clear (e.g., not filled with solder paste) area of the stencil aperture. Default: 0.0")]
			[ProxyArchAttribs::Model(false)]
		[ProxyArchAttribs::PropertyStereoType(ProxyArchTypes::PropertyType.Primitive)]
		public System.Double SizeX
		{
			get 
			{
				// For resource objects the getter returns the value cached by LoadData, with no
				// lock or retry.
				if (IsResourceObject)
				{
					return _fieldSizeX;
				}
				using (Util.Log4NetRuntimeContextScope logContext = new Util.Log4NetRuntimeContextScope("get_double SizeX"))
				{
					// This starts at 0. If the loop ends without a successful call, 0 is returned.
					System.Double retVal = new System.Double();

					int currentRetryAttempt = 0;
					lock (this.LockObject)
					{
					while (currentRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
							{
								ProxyArchObj::ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref currentRetryAttempt);
							}
							else
							{
								// The value read from the server is returned but not stored in
								// _fieldSizeX.
								retVal = GetChannel().get_SizeX_Long(OID_Long, ParentId_Long, ServerObjectId);
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, ex, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException scktEx)
						{
							ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, scktEx, this.SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Receptacle:double SizeX: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					}
					return retVal;
				}
			}
			// This setter has no equality short-circuit, no RollbackManager entry and no cache
			// update. Each assignment makes a server call inside a transaction.
			set
			{
				using (Util.Log4NetRuntimeContextScope logContext = new Util.Log4NetRuntimeContextScope("set_double SizeX"))
				{

					using (ProxyArchObj::TransactionScope txScope = new ProxyArchObj::TransactionScope(SessionInstance))
					{
						int currentRetryAttempt = 0;
						lock (this.LockObject)
						{
						while (currentRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
								{
									ProxyArchObj::ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref currentRetryAttempt);
								}
								else
								{
									GetChannel().set_SizeX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, ex, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException scktEx)
							{
								ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, scktEx, this.SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Receptacle:double SizeX: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
						}
						txScope.Commit();
						return;
					}
				}
			}
		}

		/// <summary>
		/// SizeY works the same way as SizeX: the getter returns the cache only for resource
		/// objects, and the setter only writes to the server.
		/// </summary>
		[ProxyArchAttribs::RangeValue(0.0d, 999.999d)]
		[DefaultValue(0)]
			[ProxyArchAttribs::Documentation("The overall y dimension of the clear (e.g., not filled with solder paste) area of the stencil aperture. Default: 0.0")]
			[ProxyArchAttribs::Model(false)]
		[ProxyArchAttribs::PropertyStereoType(ProxyArchTypes::PropertyType.Primitive)]
		public System.Double SizeY
		{
			get 
			{
				// Resource objects return the cached value without a remote call.
				if (IsResourceObject)
				{
					return _fieldSizeY;
				}
				using (Util.Log4NetRuntimeContextScope logContext = new Util.Log4NetRuntimeContextScope("get_double SizeY"))
				{
					System.Double retVal = new System.Double();

					int currentRetryAttempt = 0;
					lock (this.LockObject)
					{
					while (currentRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
							{
								ProxyArchObj::ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref currentRetryAttempt);
							}
							else
							{
								// The server's value is returned without being cached.
								retVal = GetChannel().get_SizeY_Long(OID_Long, ParentId_Long, ServerObjectId);
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, ex, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException scktEx)
						{
							ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, scktEx, this.SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Receptacle:double SizeY: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					}
					return retVal;
				}
			}
			// Like the SizeX setter, this always calls the server and leaves _fieldSizeY
			// unchanged.
			set
			{
				using (Util.Log4NetRuntimeContextScope logContext = new Util.Log4NetRuntimeContextScope("set_double SizeY"))
				{

					using (ProxyArchObj::TransactionScope txScope = new ProxyArchObj::TransactionScope(SessionInstance))
					{
						int currentRetryAttempt = 0;
						lock (this.LockObject)
						{
						while (currentRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
								{
									ProxyArchObj::ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref currentRetryAttempt);
								}
								else
								{
									GetChannel().set_SizeY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, ex, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException scktEx)
							{
								ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, scktEx, this.SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Receptacle:double SizeY: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
						}
						txScope.Commit();
						return;
					}
				}
			}
		}

		/// <summary>
		/// SizeZ works the same way as SizeX and SizeY, with a cached read for resource objects and
		/// a server read otherwise.
		/// </summary>
		[ProxyArchAttribs::RangeValue(0.0d, 999.999d)]
		[DefaultValue(0)]
			[ProxyArchAttribs::Documentation("Read only. Z dimensions (height) of an object.")]
			[ProxyArchAttribs::Model(false)]
		[ProxyArchAttribs::PropertyStereoType(ProxyArchTypes::PropertyType.Primitive)]
		public System.Double SizeZ
		{
			get 
			{
				// Resource objects return the cached value without a remote call.
				if (IsResourceObject)
				{
					return _fieldSizeZ;
				}
				using (Util.Log4NetRuntimeContextScope logContext = new Util.Log4NetRuntimeContextScope("get_double SizeZ"))
				{
					System.Double retVal = new System.Double();

					int currentRetryAttempt = 0;
					lock (this.LockObject)
					{
					while (currentRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
							{
								ProxyArchObj::ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref currentRetryAttempt);
							}
							else
							{
								retVal = GetChannel().get_SizeZ_Long(OID_Long, ParentId_Long, ServerObjectId);
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, ex, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException scktEx)
						{
							ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, scktEx, this.SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Receptacle:double SizeZ: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					}
					return retVal;
				}
			}
			// Like the other size setters, this always calls the server and leaves _fieldSizeZ
			// unchanged.
			set
			{
				using (Util.Log4NetRuntimeContextScope logContext = new Util.Log4NetRuntimeContextScope("set_double SizeZ"))
				{

					using (ProxyArchObj::TransactionScope txScope = new ProxyArchObj::TransactionScope(SessionInstance))
					{
						int currentRetryAttempt = 0;
						lock (this.LockObject)
						{
						while (currentRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
								{
									ProxyArchObj::ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref currentRetryAttempt);
								}
								else
								{
									GetChannel().set_SizeZ_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, ex, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException scktEx)
							{
								ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, scktEx, this.SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Receptacle:double SizeZ: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
						}
						txScope.Commit();
						return;
					}
				}
			}
		}

		/// <summary>
		/// Color follows the same pattern as the offset properties: a cached getter, and a setter
		/// that writes to the server and records the old value for rollback.
		/// </summary>
		[ProxyArchAttribs::Documentation("Changes an object's color in SIPLACE Pro Desk.")]
		[DefaultValue(null)]
			[ProxyArchAttribs::Model(true)]
		[ProxyArchAttribs::PropertyStereoType(ProxyArchTypes::PropertyType.Primitive)]
		public System.Drawing.Color Color
		{
			get { return _fieldColor; }
			set
			{
				using (Util.Log4NetRuntimeContextScope logContext = new Util.Log4NetRuntimeContextScope("set_System.Drawing.Color Color"))
				{
					// Color.Equals compares the ARGB value and also the name and known-color
					// state, so two colors with the same ARGB but different names still count as a
					// change.
					if (_fieldColor.Equals(value)) { return; }

					using (ProxyArchObj::TransactionScope txScope = new ProxyArchObj::TransactionScope(SessionInstance))
					{
						int currentRetryAttempt = 0;
						lock (this.LockObject)
						{
						while (currentRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
								{
									ProxyArchObj::ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref currentRetryAttempt);
								}
								else
								{
									// As with the offsets, the server call comes first, then the
									// rollback record of the old color, then the cache update.
									GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldColor, ProxyTypes::PropertyId.Receptacle_Color, this);
									_fieldColor = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, ex, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException scktEx)
							{
								ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, scktEx, this.SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Receptacle:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
						}
						txScope.Commit();
						return;
					}
				}
			}
		}
			#endregion

		#endregion

		#region Public methods


		/// <summary>
		/// offSet A vector to the zero point using the current coordinate system.
		/// </summary>
		public void GetOffsetZeroPoint(out System.Double pdX, out System.Double pdY, out System.Double pdZ)
		{
			// The three components are read from the server in one call, under the usual lock and
			// retry. Unlike the other methods, this loop catches only communication and socket
			// errors; any other exception passes to the outer catch, which logs it and rethrows.
			using (Util.Log4NetRuntimeContextScope logContext = new Util.Log4NetRuntimeContextScope("GetOffsetZeroPoint_Long"))
			{
				try
				{
					// The locals start at 0 and are filled by the channel's out arguments.
					System.Double dX = new System.Double();
					System.Double dY = new System.Double();
					System.Double dZ = new System.Double();

					// The caller's out parameters are assigned before any remote work is done.
					pdX = 0;
					pdY = 0;
					pdZ = 0;
					int currentRetryAttempt = 0;
					lock (this.LockObject)
					{
					while (currentRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
							{
								ProxyArchObj::ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref currentRetryAttempt);
							}
							else
							{
								// The values are returned to the caller without updating the
								// cached offset fields.
								GetChannel().GetOffsetZeroPoint_Long(OID_Long, ParentId_Long, ServerObjectId, out dX, out dY, out dZ);
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, ex, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException scktEx)
						{
							ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, scktEx, this.SessionInstance);
						}
					}
					}
					// The results are copied out only after the loop. If every attempt failed, the
					// caller receives 0, 0, 0.
					pdX = dX;
					pdY = dY;
					pdZ = dZ;
				}
				catch (Exception ex)
				{
					Logger.DoLog("Receptacle.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// offSet A vector to the zero point using the current coordinate system.
		/// </summary>
		public void SetOffsetZeroPoint(System.Double dX, System.Double dY, System.Double dZ)
		{
			using (Util.Log4NetRuntimeContextScope logContext = new Util.Log4NetRuntimeContextScope("SetOffsetZeroPoint_Long"))
			{
				try
				{
					// These are plain copies of the arguments that are sent to the server. The
					// untouched arguments are passed to the follow-up method after the commit.
					System.Double localdX = (System.Double) dX;
					System.Double localdY = (System.Double) dY;
					System.Double localdZ = (System.Double) dZ;

					using (ProxyArchObj::TransactionScope txScope = new ProxyArchObj::TransactionScope(SessionInstance))
					{
						int currentRetryAttempt = 0;
						lock (this.LockObject)
						{
						while (currentRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
								{
									ProxyArchObj::ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref currentRetryAttempt);
								}
								else
								{
									// All three components are sent in a single server call, with
									// no RollbackManager entry.
									GetChannel().SetOffsetZeroPoint_Long(OID_Long, ParentId_Long, ServerObjectId, localdX, localdY, localdZ);
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, ex, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException scktEx)
							{
								ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, scktEx, this.SessionInstance);
							}
						}
						}
						// The transaction is committed before the cache is touched.
						txScope.Commit();
					}
					// The cache is updated only after the transaction has committed and no
					// exception has escaped. If the loop ran out of retries without an exception,
					// this line still runs.
					OnSetOffsetZeroPointBusinessRuleCheck(dX,dY,dZ);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Receptacle.SetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}


		/// <summary>
		/// Returns the receptacle X, Y, and Z dimensions that correspond to the area of the trays associated with this rack receptacle.
		///
		/// This includes locating tray reserves and peel-off sheets.
		/// The X dimensions depend upon the tray reserve type and peel-off sheet type used.
		/// </summary>
		/// <remarks>
		/// <p>
		/// Visual Basic Code:
		/// </p>
		/// <code>
		/// Private Sub ShowReceptacleSizeAndOffsets()
		/// Dim receptacle As SiplacePro.Receptacle
		/// Dim x As Double, y As Double, z As Double
		/// Dim x1 As Double, y1 As Double, z1 As Double
		/// Dim mountID As Integer
		/// mountID = 14081
		///
		/// Set receptacle = Client.FindObject.Receptacle(eSelection_CentreRjct, mountID, Null)
		///
		/// receptacle.GetOffsetZeroPoint x, y, z
		/// receptacle.GetSize x1,y1,z:
		/// MsgBox "Offsets are: X=" &amp; x &amp; vbCrLf &amp; "Y=" &amp; y &amp; vbCrLf &amp; "Z=" &amp; z &amp; vbCrLf &amp; "Size:" &amp; "X=" &amp; x1 &amp; vbCrLf &amp; "Y=" &amp; y1
		/// Set receptacle = Nothing
		/// End Sub
		///</code>
		///
		/// </remarks>
		public void GetSize(out System.Double pdX, out System.Double pdY, out System.Double pdZ)
		{
			using (Util.Log4NetRuntimeContextScope logContext = new Util.Log4NetRuntimeContextScope("GetSize_Long"))
			{
				try
				{
					// As in GetOffsetZeroPoint, the locals start at 0 and receive the server's
					// values through out arguments.
					System.Double dX = new System.Double();
					System.Double dY = new System.Double();
					System.Double dZ = new System.Double();

					pdX = 0;
					pdY = 0;
					pdZ = 0;
					int currentRetryAttempt = 0;
					lock (this.LockObject)
					{
					while (currentRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
							{
								ProxyArchObj::ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref currentRetryAttempt);
							}
							else
							{
								// The sizes are fetched in one call and are not written to the
								// cached size fields.
								GetChannel().GetSize_Long(OID_Long, ParentId_Long, ServerObjectId, out dX, out dY, out dZ);
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, ex, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException scktEx)
						{
							ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, scktEx, this.SessionInstance);
						}
					}
					}
					// The values are copied out after the loop. If no attempt succeeded, all three
					// are 0.
					pdX = dX;
					pdY = dY;
					pdZ = dZ;
				}
				catch (Exception ex)
				{
					Logger.DoLog("Receptacle.GetSize(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Sets the receptacle X, Y, and Z dimensions that correspond to the area of the trays associated with this rack receptacle.
		///
		/// This includes locating tray reserves and peel-off sheets.
		/// The X dimensions depend upon the tray reserve type and peel-off sheet type used.
		/// </summary>
		/// <remarks>
		/// <p>
		/// Visual Basic Code:
		/// </p>
		/// <code>
		/// Private Sub ShowReceptacleSizeAndOffsets()
		/// Dim receptacle As SiplacePro.Receptacle
		/// Dim x As Double, y As Double, z As Double
		/// Dim x1 As Double, y1 As Double, z1 As Double
		/// Dim mountID As Integer
		/// mountID = 14081
		///
		/// Set receptacle = Client.FindObject.Receptacle(eSelection_CentreRjct, mountID, Null)
		///
		/// receptacle.GetOffsetZeroPoint x, y, z
		/// receptacle.GetSize x1,y1,z:
		/// MsgBox "Offsets are: X=" &amp; x &amp; vbCrLf &amp; "Y=" &amp; y &amp; vbCrLf &amp; "Z=" &amp; z &amp; vbCrLf &amp; "Size:" &amp; "X=" &amp; x1 &amp; vbCrLf &amp; "Y=" &amp; y1
		/// Set receptacle = Nothing
		/// End Sub
		///</code>
		///
		/// </remarks>
		public void SetSize(System.Double dX, System.Double dY, System.Double dZ)
		{
			using (Util.Log4NetRuntimeContextScope logContext = new Util.Log4NetRuntimeContextScope("SetSize_Long"))
			{
				try
				{
					// These are copies of the arguments for the remote call. The originals go to
					// OnSetSizeBusinessRuleCheck after the commit.
					System.Double localdX = (System.Double) dX;
					System.Double localdY = (System.Double) dY;
					System.Double localdZ = (System.Double) dZ;

					using (ProxyArchObj::TransactionScope txScope = new ProxyArchObj::TransactionScope(SessionInstance))
					{
						int currentRetryAttempt = 0;
						lock (this.LockObject)
						{
						while (currentRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
								{
									ProxyArchObj::ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref currentRetryAttempt);
								}
								else
								{
									// All three sizes are sent in one server call, inside the
									// transaction.
									GetChannel().SetSize_Long(OID_Long, ParentId_Long, ServerObjectId, localdX, localdY, localdZ);
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, ex, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException scktEx)
							{
								ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, scktEx, this.SessionInstance);
							}
						}
						}
						txScope.Commit();
					}
					// This runs after the commit. Its body is empty, so the cached sizes remain as
					// LoadData left them.
					OnSetSizeBusinessRuleCheck(dX,dY,dZ);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Receptacle.SetSize(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		#endregion

		#region Overridden methods



		/// <summary>
		/// This sends the current association id to the server under the usual retry pattern,
		/// without a TransactionScope.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using (Util.Log4NetRuntimeContextScope logContext = new Util.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting Receptacle.OnUpdatedAssociation()");
				}

				int currentRetryAttempt = 0;
				lock (this.LockObject)
				{
				while (currentRetryAttempt < this.SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!this.SessionInstance.IsServiceAlive) && (!this.SessionInstance.IsInitializing))
						{
							ProxyArchObj::ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref currentRetryAttempt);
						}
						else
						{
							// _aid is sent as an int. It is set only by the constructors that take
							// an AssociationId.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							this.SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, ex, this.SessionInstance);
					}
					catch (System.Net.Sockets.SocketException scktEx)
					{
						ProxyArchObj::ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempt, scktEx, this.SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("Receptacle.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				}
			}
		}







		/// <summary>
		/// The channel is looked up from SessionManager on each call, by interface name and
		/// session. No channel is stored in the object.
		/// </summary>
		private AccessSiplace::Service.Business.Objects.IReceptacle GetChannel() => ProxyArchObj::SessionManager.GetChannel<AccessSiplace::Service.Business.Objects.IReceptacle>("IReceptacle", this.SessionInstance);

		/// <summary>
		/// The explicit IProxy implementation returns the same channel that GetChannel yields.
		/// </summary>
		object ProxyArchInterfaces::IProxy.GetProxy() { return GetChannel(); }

		/// <summary>
		/// The notification is passed unchanged to the custom hook. The property id read from it
		/// does not affect what happens.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			int propId = notificationCreate.AID_Int;

			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// The delete decision is left entirely to the custom hook, and its result is returned.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(System.Int64 nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}


		/// <summary>
		/// Packets are applied in order. The offsets and color are handled here; every other
		/// property id, including the sizes, goes to OnCustomProcessUpdateNotification.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				// The packet version is passed to SetVersionAndUpdate together with the property
				// id for the offset cases.
				int version = packet.Version;
				switch ((ProxyTypes::PropertyId)packet.PropertyId_Int)
				{ 

					// SIMPLE PROPERTIES
			            case ProxyTypes::PropertyId.Receptacle_OffsetZeroPointX:
							// The offset fields are passed by ref, so SetVersionAndUpdate can
							// write the new double value directly into the cache.
							SetVersionAndUpdate(ProxyTypes::PropertyId.Receptacle_OffsetZeroPointX, version, ref _fieldOffsetZeroPointX, (System.Double) packet.NewValue);
							break;			            case ProxyTypes::PropertyId.Receptacle_OffsetZeroPointY:
							SetVersionAndUpdate(ProxyTypes::PropertyId.Receptacle_OffsetZeroPointY, version, ref _fieldOffsetZeroPointY, (System.Double) packet.NewValue);
							break;			            case ProxyTypes::PropertyId.Receptacle_OffsetZeroPointZ:
							SetVersionAndUpdate(ProxyTypes::PropertyId.Receptacle_OffsetZeroPointZ, version, ref _fieldOffsetZeroPointZ, (System.Double) packet.NewValue);
							// Color is taken from packet.ColorValue rather than NewValue, and is
							// assigned directly without passing through SetVersionAndUpdate or the
							// version.
							break;			            case ProxyTypes::PropertyId.Receptacle_Color:
							_fieldColor = packet.ColorValue;
							break;                	default:
                    OnCustomProcessUpdateNotification(packet);
                	break;
				}
				}
        }



		/// <summary>
		/// Use this method to find an object by its oid. If the object is not loaded into the current session oid, it will automatically be retrieved.
		/// </summary>
		/// <remarks>
		/// <para>In Visual Basic run-time environment:</para>
		/// <code>
		/// Function: FindObject(ByRef pvarOid As Long) As Object
		/// </code>
		/// <para>or in .NET run-time environment:</para>
		/// <code>
		/// Function: FindObject(ref System.Int32 pvarOid) --> Object
		/// </code>
		/// <para>In C++ run-time environment:</para>
		///<code>
		/// HRESULT: FindObject(VARIANT* pvarOid, VARIANT* pvarRetVal)
		/// </code>
		/// </remarks>
		/// <param name="pvarOid">OID</param>
		/// <returns>If there is no object with this oid, the return value is Nothing. </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]	
		public override ProxyArchInterfaces::IObject FindObject(int nOid)
		{
		    // This overload widens the int OID to long and uses the long overload.
		    return FindObject((long)nOid);
		}
		/// <summary>
		/// Use this method to find an object by its oid. If the object is not loaded into the current session oid, it will automatically be retrieved.
		/// </summary>
		/// <remarks>
		/// <para>In Visual Basic run-time environment:</para>
		/// <code>
		/// Function: FindObject(ByRef pvarOid As Long) As Object
		/// </code>
		/// <para>or in .NET run-time environment:</para>
		/// <code>
		/// Function: FindObject(ref System.Int32 pvarOid) --> Object
		/// </code>
		/// <para>In C++ run-time environment:</para>
		///<code>
		/// HRESULT: FindObject(VARIANT* pvarOid, VARIANT* pvarRetVal)
		/// </code>
		/// </remarks>
		/// <param name="pvarOid">OID</param>
		/// <returns>If there is no object with this oid, the return value is Nothing. </returns>
		public override ProxyArchInterfaces::IObject FindObject(System.Int64 nOid)
		{
			// retval stays null if the search throws, so the finally block then logs that nothing
			// was found.
			ProxyArchInterfaces::IObject retval = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Receptacle[{1}]:FindObject({0})", nOid, this.OID_Long);
			}
			try
			{
				// InternalFindObject matches this object's own OID first, then asks the hook.
				retval = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The outcome is logged on every exit, including when an exception is propagating.
				if (retval != null)
					Logger.DoLog("Receptacle[{2}].FindObject({0}) found object type: {1}", nOid, retval.GetType().Name, this.OID_Long);
				else
					Logger.DoLog("Receptacle[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
			}
			return retval;
		}

		/// <summary>
		/// This is a special method that is used internally by the Execute module to locate the object on which a condition is to be evaluated. Use FindObject rather than this method.
		/// </summary>
		/// <remarks>
		/// <para>In Visual Basic run-time environment:</para>
		/// <code>
		/// Function: FindObjectDeep(ByRef pvarOid As Long) As Object
		/// </code>
		/// <para>or in .NET run-time environment:</para>
		/// <code>
		/// Function: FindObjectDeep(ref System.Int32 pvarOid) --> Object
		/// </code>
		/// <para>In C++ run-time environment:</para>
		///<code>
		/// HRESULT: FindObjectDeep(VARIANT* pvarOid, VARIANT* pvarRetVal)
		/// </code>
		/// </remarks>
		/// <param name="pvarOid"></param>
		/// <returns>Object reference</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]	
		public override  ProxyArchInterfaces::IObject FindObjectDeep(int nOid)
		{
		    // This overload widens the int OID to long and forwards to the long overload.
		    return FindObjectDeep((long)nOid);
		}
		/// <summary>
		/// This is a special method that is used internally by the Execute module to locate the object on which a condition is to be evaluated. Use FindObject rather than this method.
		/// </summary>
		/// <remarks>
		/// <para>In Visual Basic run-time environment:</para>
		/// <code>
		/// Function: FindObjectDeep(ByRef pvarOid As Long) As Object
		/// </code>
		/// <para>or in .NET run-time environment:</para>
		/// <code>
		/// Function: FindObjectDeep(ref System.Int32 pvarOid) --> Object
		/// </code>
		/// <para>In C++ run-time environment:</para>
		///<code>
		/// HRESULT: FindObjectDeep(VARIANT* pvarOid, VARIANT* pvarRetVal)
		/// </code>
		/// </remarks>
		/// <param name="pvarOid"></param>
		/// <returns>Object reference</returns>
		public override ProxyArchInterfaces::IObject FindObjectDeep(System.Int64 nOid)
		{
			using (Util.Log4NetRuntimeContextScope logContext = new Util.Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				ProxyArchInterfaces::IObject retval = null;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting Receptacle[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
				}
				try
				{
					// The deep search also returns this object when the OID matches, and otherwise
					// asks OnInternalFindObjectDeep.
					retval = InternalFindObjectDeep(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Receptacle.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (retval != null)
						Logger.DoLog("Receptacle[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retval.GetType().Name, this.OID_Long);
					else
						Logger.DoLog("Receptacle[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
				}
				return retval;
			}
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArchBase::ServerObjectBase, int> dictServerObjects)
		{
			using (Util.Log4NetRuntimeContextScope logContext = new Util.Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// A null dictionary is rejected before anything is logged or searched.
				if (dictServerObjects == null) { throw new System.ArgumentNullException("dictServerObjects"); }
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting Receptacle[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
				}
				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Receptacle.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					// This logs the dictionary's total count after the call, which includes any
					// entries the caller put there beforehand.
					Logger.DoLog("Receptacle[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
				}
			}
		}

		public override void GetChildSubObjects(List<ProxyArchInterfaces::IObject> childObjects)
		{
			// A null list is rejected at once.
			if (childObjects == null) { throw new System.ArgumentNullException("childObjects"); }
			try
			{
				// The internal call adds this object to the list before any children.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]	
		public override ProxyArchInterfaces::IObject FindServerObject(int nServerObjectId)
		{
		    // This overload widens the int id to long and forwards to the long overload.
		    return FindServerObject((long)nServerObjectId);
		}
		public override ProxyArchInterfaces::IObject FindServerObject(System.Int64 nServerObjectId)
		{
			ProxyArchInterfaces::IObject retval = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Receptacle[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			}
			try
			{
				// There is no self-match for server object ids; the search is left to the hook.
				retval = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retval != null)
					Logger.DoLog("Receptacle[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retval.GetType().Name, this.OID_Long);
				else
					Logger.DoLog("Receptacle[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
			}
			return retval;
		}
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]	
		public override bool IsReferencedInHierarchy(int nOid)
		{
		    // This overload widens the int OID to long and forwards to the long overload.
		    return IsReferencedInHierarchy((long)nOid);
		}
		public override bool IsReferencedInHierarchy(System.Int64 nOid)
		{
			using (Util.Log4NetRuntimeContextScope logContext = new Util.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool retVal = false;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting Receptacle[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
				}
				try
				{
					// The result is true when the OID is this object's own, and otherwise comes
					// from the hook.
					retVal = InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("Receptacle.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					// The result is logged on every exit; it stays false if an exception was
					// thrown.
					Logger.DoLog("Receptacle[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, this.OID_Long);
				}
				return retVal;
			}
		}


		void ProxyArchInterfaces::IUndo.Undo(ProxyArchRollback::UndoOperation operation)
		{
			// Only the first UndoProperty in the operation is applied, even if the operation holds
			// more.
			ProxyArchRollback::UndoProperty undoProperty = operation[0];
            ProxyTypes::PropertyId eProperty = undoProperty.Id;
			object origValue = undoProperty.Value;

            switch (eProperty)
            {
                case ProxyTypes::PropertyId.Receptacle_OffsetZeroPointX:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + eProperty.ToString() + "] Value ] [" + this._fieldOffsetZeroPointX.ToString() + "] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + "].", "Undo");
					// The current value is boxed before it is overwritten and is assigned to
					// origValue, which is a local and is not used after the switch.
					object tmpOffsetZeroPointX = this._fieldOffsetZeroPointX;
					// This unboxing cast needs origValue to be a boxed double. A null value makes
					// it throw NullReferenceException.
					this._fieldOffsetZeroPointX = (System.Double)origValue;
					origValue = tmpOffsetZeroPointX;
					break;
                case ProxyTypes::PropertyId.Receptacle_OffsetZeroPointY:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + eProperty.ToString() + "] Value ] [" + this._fieldOffsetZeroPointY.ToString() + "] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + "].", "Undo");
					object tmpOffsetZeroPointY = this._fieldOffsetZeroPointY;
					this._fieldOffsetZeroPointY = (System.Double)origValue;
					origValue = tmpOffsetZeroPointY;
					break;
                case ProxyTypes::PropertyId.Receptacle_OffsetZeroPointZ:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + eProperty.ToString() + "] Value ] [" + this._fieldOffsetZeroPointZ.ToString() + "] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + "].", "Undo");
					object tmpOffsetZeroPointZ = this._fieldOffsetZeroPointZ;
					this._fieldOffsetZeroPointZ = (System.Double)origValue;
					origValue = tmpOffsetZeroPointZ;
					break;
                case ProxyTypes::PropertyId.Receptacle_Color:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + eProperty.ToString() + "] Value ] [" + this._fieldColor.ToString() + "] Orig Value = [" + (origValue == null ? null : origValue.ToString()) + "].", "Undo");
					object tmpColor = this._fieldColor;
					// The stored value must be a boxed Color for this cast to succeed.
					this._fieldColor = (System.Drawing.Color)origValue;
					origValue = tmpColor;
					break;
                default:
                    // Property ids this class does not cache are left to OnCustomUndo.
                    origValue = OnCustomUndo(eProperty, origValue);
                    break;
            }
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]	
		public override ProxyArchInterfaces::IObject InternalFindObject(int nOid)
		{
		    // This overload widens the int OID to long and forwards to the long overload.
		    return InternalFindObject((long)nOid);
		}
		public override ProxyArchInterfaces::IObject InternalFindObject(System.Int64 nOid)
		{
			try
			{
				// The method returns itself when the OID matches, without consulting the hook.
				if (this.OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]	
		public override ProxyArchInterfaces::IObject InternalFindObjectDeep(int nOid)
		{
		    return InternalFindObjectDeep((long)nOid);
		}
		public override ProxyArchInterfaces::IObject InternalFindObjectDeep(System.Int64 nOid)
		{
			try
			{
				if (this.OID_Long == nOid)
				{
					return this;
				}
				// For any other OID, the result comes from the deep-search hook, which may be
				// null.
				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]	
		public override ProxyArchInterfaces::IObject InternalFindServerObject(int nServerObjectId)
		{
		    // This overload widens the int id to long and forwards to the long overload.
		    return InternalFindServerObject((long)nServerObjectId);
		}
		public override ProxyArchInterfaces::IObject InternalFindServerObject(System.Int64 nServerObjectId)
		{
			try
			{
			// Unlike the OID searches, there is no comparison with this object here.
			return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArchBase::ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised by one before the hook sees it. A call with level 0 reaches
				// OnInternalGetChildServerObjects with level 1.
				nHierarchyLevel = nHierarchyLevel + 1;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<ProxyArchInterfaces::IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so it comes ahead of anything the hook
				// appends.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]	
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
		    return InternalIsReferencedInHierarchy((long)nOid);
		}
		public override bool InternalIsReferencedInHierarchy(System.Int64 nOid)
		{
			try
			{
				// A match on its own OID counts as referenced in the hierarchy without consulting
				// the hook.
				if (this.OID_Long == nOid)
				{
					return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("Receptacle.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion
	}
}

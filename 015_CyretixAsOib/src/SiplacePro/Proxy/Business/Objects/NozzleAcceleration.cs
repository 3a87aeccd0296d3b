using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Sockets;
using System.ServiceModel;
using System.Diagnostics.CodeAnalysis;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using NozzleAccelerationData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleAcceleration;
using ObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region class / struct

	/// <summary>
	/// Nozzle Acceleration
	///<para>Nozzle acceleration settings.  They are only applicable when Nozzle acceleration is available.</para>
	/// </summary>
	[Serializable()]
	public sealed class NozzleAcceleration : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region constructor/destructor

		/// <summary>
		/// Initializes a new instance of a InternalObject instance (OBSOLETE).
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleAcceleration(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public NozzleAcceleration(Nullable<double> dReducedXAccel, Nullable<double> dReducedZAccelUp, Nullable<double> dReducedZAccelDown, Nullable<double> dReducedDPDAccel, Nullable<double> dReducedStarAccel, Nullable<double> dReducedYAccel) : base()
		{
			using (new Log4NetRuntimeContextScope("NozzleAcceleration"))
			{
			#region logging
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration(dReducedXAccel,dReducedZAccelUp,dReducedZAccelDown,dReducedDPDAccel,dReducedStarAccel,dReducedYAccel)");
			} 
			#endregion
			// Creation runs inside a transaction scope that commits only after the loop. The
			// parameterless constructors use no scope.
			using (var scope = new TransactionScope(SessionInstance))
			{
				var retryAttempt = 0;
				lock(LockObject)
				{
					while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// checks the communication state
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
								continue;
							}
							// Only arguments that are not null are copied. Null arguments leave
							// whatever defaults the data contract sets, and the server creates the
							// object from that data.
							NozzleAccelerationData data = new NozzleAccelerationData();
							if (dReducedXAccel != null) 
							{
								data.ReducedXAccel = dReducedXAccel.Value;
							}
							if (dReducedZAccelUp != null) 
							{
								data.ReducedZAccelUp = dReducedZAccelUp.Value;
							}
							if (dReducedZAccelDown != null) 
							{
								data.ReducedZAccelDown = dReducedZAccelDown.Value;
							}
							if (dReducedDPDAccel != null) 
							{
								data.ReducedDPDAccel = dReducedDPDAccel.Value;
							}
							if (dReducedStarAccel != null) 
							{
								data.ReducedStarAccel = dReducedStarAccel.Value;
							}
							if (dReducedYAccel != null) 
							{
								data.ReducedYAccel = dReducedYAccel.Value;
							}
							// The server returns the created object, and LoadData takes its OID
							// and values from it, including a mapped OID for a temporary one.
							LoadData(GetChannel().CreateWithInitialData(data));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("NozzleAcceleration(double? dReducedXAccel,double? dReducedZAccelUp,double? dReducedZAccelDown,double? dReducedDPDAccel,double? dReducedStarAccel,double? dReducedYAccel): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				scope.Commit();
			}			}
		}

		/// <summary>
		/// Initializes a new instance of a InternalObject instance.
		/// </summary>
		public NozzleAcceleration(Nullable<double> dReducedXAccel, Nullable<double> dReducedZAccelUp, Nullable<double> dReducedZAccelDown, Nullable<double> dReducedDPDAccel, Nullable<double> dReducedStarAccel, Nullable<double> dReducedYAccel, Session session) : base(session)
		{
			using (new Log4NetRuntimeContextScope("NozzleAcceleration"))
			{
			#region logging
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration(dReducedXAccel,dReducedZAccelUp,dReducedZAccelDown,dReducedDPDAccel,dReducedStarAccel,dReducedYAccel)");
			} 
			#endregion
			using (var scope = new TransactionScope(SessionInstance))
			{
				var retryAttempt = 0;
				lock(LockObject)
				{
					while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// checks the communication state
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
								continue;
							}
							NozzleAccelerationData data = new NozzleAccelerationData();
							if (dReducedXAccel != null) 
							{
								data.ReducedXAccel = dReducedXAccel.Value;
							}
							if (dReducedZAccelUp != null) 
							{
								data.ReducedZAccelUp = dReducedZAccelUp.Value;
							}
							if (dReducedZAccelDown != null) 
							{
								data.ReducedZAccelDown = dReducedZAccelDown.Value;
							}
							if (dReducedDPDAccel != null) 
							{
								data.ReducedDPDAccel = dReducedDPDAccel.Value;
							}
							if (dReducedStarAccel != null) 
							{
								data.ReducedStarAccel = dReducedStarAccel.Value;
							}
							if (dReducedYAccel != null) 
							{
								data.ReducedYAccel = dReducedYAccel.Value;
							}
							LoadData(GetChannel().CreateWithInitialData(data));
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException ex)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
						}
						catch (SocketException ex)
						{
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("NozzleAcceleration(double? dReducedXAccel,double? dReducedZAccelUp,double? dReducedZAccelDown,double? dReducedDPDAccel,double? dReducedStarAccel,double? dReducedYAccel, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				scope.Commit();
			}			}
		}
		#endregion
		#region serialization

		void IDeserializationCallback.OnDeserialization(Object sender) 
		{
			// After deserialization the object is bound to the session that is currently being
			// initialized for deserialization, not to the one it was serialized from.
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Resource objects are put back into the static cache, as LoadData does, so lookups by
			// OID find this instance.
			if ((_session != null) && IsResourceObject)
			{
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			SetParentsAfterDeserialization();
		}  
		#endregion
        #region constructor/destructor

        /// <summary>
        /// Initializes a new instance of a InternalObject instance (OBSOLETE).
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use NozzleAcceleration(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public NozzleAcceleration() : base()
        {
            using (new Log4NetRuntimeContextScope("NozzleAcceleration()"))
            {
                #region logging
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting NozzleAcceleration()");
                }
                #endregion
                var retryAttempt = 0;
                lock(LockObject)
                {
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // checks the communication state
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                continue;
                            }
                            // Create with no initial data leaves the server to choose every value.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NozzleAcceleration(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of a InternalObject instance.
        /// </summary>
        public NozzleAcceleration(Session session) : base(session)
        {
            using (new Log4NetRuntimeContextScope("NozzleAcceleration(ProxyArch.Session session)"))
            {
                #region logging
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting NozzleAcceleration()");
                }
                #endregion
                var retryAttempt = 0;
                lock(LockObject)
                {
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // checks the communication state
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                continue;
                            }
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NozzleAcceleration(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
		#endregion
		#region constructor/destructor

		/// <summary>
		/// Initializes a new instance of a Nozzle Acceleration instance.
		/// </summary>
		internal NozzleAcceleration(NozzleAccelerationData data, IObject parent, ProxyArch.Session session) : base(session)
		{
			// The last two flags differ from the constructor that takes an association: here the
			// second one is true, there false.
			SetParent(parent, true, true);

			LoadData(data);
			// The object is registered in its parent's sub-object cache so the parent can find it
			// through the Find methods.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Initializes a new instance of a Nozzle Acceleration instance.
		/// </summary>
		internal NozzleAcceleration(NozzleAccelerationData data, IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
		{
			SetParent(parent, false, true);

			LoadData(data);
			// The association id is stored after loading, so OnUpdatedAssociation can report it to
			// the server.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Initializes a new instance of a Nozzle Acceleration instance from a NotificationCreateSubObject.
		/// </summary>
		internal NozzleAcceleration(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);

			// Built from a notification, the object has no data object to load, so the type is set
			// directly and any update carried along supplies the values.
			UpdateObjectType(ObjectType.NozzleAcceleration);

			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// IsLoaded is set directly because LoadData is never called on this path.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Initializes a new instance of a Nozzle Acceleration instance.
		/// </summary>
		internal NozzleAcceleration(IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
		{
			SetParent(parent, false, true);
		
			// No data is loaded. The fields keep their initializer defaults until an update
			// notification or Reload changes them.
			UpdateObjectType(ObjectType.NozzleAcceleration);
			_aid= aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion
		#region internal methods

		/// <summary>
		/// overriden method to load data for a specific InternalObject instance.
		/// </summary>
		/// <param name="data">data for one InternalObject instance.</param>
		internal override void LoadDataFromBase(ObjectBase data)
		{
			var specificObject = data as NozzleAccelerationData;
			if (specificObject != null)
			{
				LoadData(specificObject);
			}
		}

		/// <summary>
		/// overriden method to load data for a specific InternalObject instance.
		/// </summary>
		/// <param name="data">data for one InternalObject instance.</param>
		internal void LoadData(NozzleAccelerationData data)
		{
			lock(LockObject)
			{
			#region Logging
			// Resource objects load only once. A second LoadData on a loaded resource object,
			// including one from Reload, is ignored.
			if (IsLoaded && IsResourceObject)
			{
				return;
			}

			Logger.DoLog("Loading NozzleAcceleration with OID: {0}", data.OID_Long);
			// IsLoaded stays false until every field is copied, and it goes back to true only at
			// the end. An exception midway leaves it false.
			IsLoaded = false;
			#endregion

			// reset OID on Temporary objects from server.
			if ((long)data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey((long)data.OID_Long))
			{
				// This writes back into the incoming data object, so base.LoadData and
				// OnLoadDataComplete see the mapped OID too.
				data.OID_Long = SessionInstance.MapOids[(long)data.OID_Long];
			}

			// add this object to the cache now to avoid loops
			SetOid(data.OID_Long);
			base.LoadData(data);

			SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

			_fieldReducedXAccel = data.ReducedXAccel;
			_fieldReducedZAccelUp = data.ReducedZAccelUp;
			_fieldReducedZAccelDown = data.ReducedZAccelDown;
			_fieldReducedDPDAccel = data.ReducedDPDAccel;
			_fieldReducedStarAccel = data.ReducedStarAccel;
			_fieldReducedYAccel = data.ReducedYAccel;
		
			// Resource objects are also added to the static non-server cache, which keeps them
			// across cache resets. OnDeserialization repeats this step.
			if (IsResourceObject)
			{
				SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			UpdateObjectType(ObjectType.NozzleAcceleration);
			OnLoadDataComplete(data);

			IsLoaded = true;
			}
		}

		/// <summary>
		/// reloads the InternalObject data. For internal use only.
		/// </summary>
		public override void Reload()
		{
			using (new Log4NetRuntimeContextScope("Reload"))
			{
			#region logging
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration.Reload()");
			} 
			#endregion
			var retryAttempt = 0;
			lock(LockObject)
			{
				while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// checks the communication state
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
							continue;
						}
						NozzleAccelerationData data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("NozzleAcceleration.Reload(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}			}
		}
		#endregion
		#region properties
		// field for ReducedXAccel
		double _fieldReducedXAccel = 4.0;

		/// <summary>
		/// Reduces the acceleration of a nozzle along a station's X/Y axis. [m/s^2]
		/// </summary>
		/// <value>
		/// type:double;access:readwrite;required:true;minimum:0.01;maximum:100;default:4;unit=[m/s^2];
		/// </value>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(4)]
		[RangeValue(0.01, 100.0)]
		[Documentation("Reduces the acceleration of a nozzle along a station's X/Y axis. [m/s^2]")]
		public double ReducedXAccel
		{
			get
			{
				return _fieldReducedXAccel;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double ReducedXAccel"))
				{
				// An unchanged value skips the server call and records no rollback entry. Equals
				// on double treats NaN as equal to NaN.
				if (_fieldReducedXAccel.Equals(value))
				{
					return;
				}

				// If every retry fails without throwing, the loop ends and the scope still
				// commits, so the setter returns with the field unchanged.
				using (var scope = new TransactionScope(SessionInstance))
				{
				var retryAttempt = 0;
				lock(LockObject)
				{
				// retryAttempt is advanced only by the helper calls, through ref. A successful
				// call breaks out, and anything other than a communication or socket failure is
				// rethrown.
				while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// checks the communication state
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							// When the service is marked dead, the check-alive helper updates
							// retryAttempt and the loop tries again. If the session is still
							// initializing, the call is attempted anyway.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
							continue;
						}
						// The server is written first, and the rollback entry and local field
						// change only after the call succeeds. A failed call therefore leaves
						// neither the local value nor a rollback record changed.
						GetChannel().set_ReducedXAccel_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						// The old value is recorded so the enclosing transaction scope can restore
						// it on rollback. This must happen before the field is overwritten.
						RollbackManager.Set(_fieldReducedXAccel, PropertyId.NozzleAcceleration_ReducedXAccel, this);
						_fieldReducedXAccel = value;

						// A successful call marks the service alive again, so later calls skip the
						// check-alive step.
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("NozzleAcceleration:double ReducedXAccel: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				}
				// This commit runs only when the loop exits without an exception.
				// Non-communication exceptions are rethrown past it, leaving the scope uncommitted
				// when it is disposed.
				scope.Commit();
				}
				}
			}
		}
		// field for ReducedZAccelUp
		double _fieldReducedZAccelUp = 6.4;

		/// <summary>
		/// Reduces the acceleration of a nozzle moving in a positive direction along a station's z axis.[m/s^2]
		/// </summary>
		/// <value>
		/// type:double;access:readwrite;required:true;minimum:0.01;maximum:100;default:6.4;unit=[m/s^2];
		/// </value>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(6.4)]
		[RangeValue(0.01, 100.0)]
		[Documentation("Reduces the acceleration of a nozzle moving in a positive direction along a station's z axis.[m/s^2]")]
		public double ReducedZAccelUp
		{
			get
			{
				return _fieldReducedZAccelUp;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double ReducedZAccelUp"))
				{
				if (_fieldReducedZAccelUp.Equals(value))
				{
					return;
				}

				using (var scope = new TransactionScope(SessionInstance))
				{
				var retryAttempt = 0;
				lock(LockObject)
				{
				while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// checks the communication state
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
							continue;
						}
						// This follows the same order as ReducedXAccel: server write, then
						// rollback record, then local field.
						GetChannel().set_ReducedZAccelUp_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						RollbackManager.Set(_fieldReducedZAccelUp, PropertyId.NozzleAcceleration_ReducedZAccelUp, this);
						_fieldReducedZAccelUp = value;

						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("NozzleAcceleration:double ReducedZAccelUp: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				}
				scope.Commit();
				}
				}
			}
		}
		// field for ReducedZAccelDown
		double _fieldReducedZAccelDown = 6.4;

		/// <summary>
		/// Reduces the acceleration of a nozzle moving in a negative direction along a station's z axis. [m/s^2]
		/// </summary>
		/// <value>
		/// type:double;access:readwrite;required:true;minimum:0.01;maximum:100;default:6.4;unit=[m/s^2];
		/// </value>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(6.4)]
		[RangeValue(0.01, 100.0)]
		[Documentation("Reduces the acceleration of a nozzle moving in a negative direction along a station's z axis. [m/s^2]")]
		public double ReducedZAccelDown
		{
			get
			{
				return _fieldReducedZAccelDown;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double ReducedZAccelDown"))
				{
				if (_fieldReducedZAccelDown.Equals(value))
				{
					return;
				}

				using (var scope = new TransactionScope(SessionInstance))
				{
				var retryAttempt = 0;
				lock(LockObject)
				{
				while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// checks the communication state
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
							continue;
						}
						// This follows the same order as ReducedXAccel: server write, then
						// rollback record, then local field.
						GetChannel().set_ReducedZAccelDown_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						RollbackManager.Set(_fieldReducedZAccelDown, PropertyId.NozzleAcceleration_ReducedZAccelDown, this);
						_fieldReducedZAccelDown = value;

						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("NozzleAcceleration:double ReducedZAccelDown: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				}
				scope.Commit();
				}
				}
			}
		}
		// field for ReducedDPDAccel
		double _fieldReducedDPDAccel = 3103;

		/// <summary>
		/// The size and weight of a component may require nozzle segment acceleration to be reduced; otherwise, dropped components may result.  This property reduces the turning acceleration of individual nozzles segments on IC or revolver heads. [rad/s^2], DP
		/// - the rotation axis for individual segment
		/// </summary>
		/// <value>
		/// type:double;access:readwrite;required:true;minimum:10;maximum:10000;default:3103;unit=[rad/s^2];
		/// </value>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(3103)]
		[RangeValue(10, 10000)]
		[Documentation("The size and weight of a component may require nozzle segment acceleration to be reduced; otherwise, dropped components may result.  This property reduces the turning acceleration of individual nozzles segments on IC or revolver heads. [rad/s^2], DP" +
		@" - the rotation axis for individual segment")]
		public double ReducedDPDAccel
		{
			get
			{
				return _fieldReducedDPDAccel;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double ReducedDPDAccel"))
				{
				if (_fieldReducedDPDAccel.Equals(value))
				{
					return;
				}

				using (var scope = new TransactionScope(SessionInstance))
				{
				var retryAttempt = 0;
				lock(LockObject)
				{
				while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// checks the communication state
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
							continue;
						}
						// This follows the same order as ReducedXAccel: server write, then
						// rollback record, then local field.
						GetChannel().set_ReducedDPDAccel_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						RollbackManager.Set(_fieldReducedDPDAccel, PropertyId.NozzleAcceleration_ReducedDPDAccel, this);
						_fieldReducedDPDAccel = value;

						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("NozzleAcceleration:double ReducedDPDAccel: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				}
				scope.Commit();
				}
				}
			}
		}
		// field for ReducedStarAccel
		double _fieldReducedStarAccel = 13.18;

		/// <summary>
		/// Reduces the turning acceleration of a revolver head. [m/s^2]
		/// </summary>
		/// <value>
		/// type:double;access:readwrite;required:true;minimum:0.01;maximum:100;default:13.18;unit=[m/s^2];
		/// </value>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(13.18)]
		[RangeValue(0.01, 100.0)]
		[Documentation("Reduces the turning acceleration of a revolver head. [m/s^2]")]
		public double ReducedStarAccel
		{
			get
			{
				return _fieldReducedStarAccel;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double ReducedStarAccel"))
				{
				if (_fieldReducedStarAccel.Equals(value))
				{
					return;
				}

				using (var scope = new TransactionScope(SessionInstance))
				{
				var retryAttempt = 0;
				lock(LockObject)
				{
				while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// checks the communication state
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
							continue;
						}
						// This follows the same order as ReducedXAccel: server write, then
						// rollback record, then local field.
						GetChannel().set_ReducedStarAccel_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						RollbackManager.Set(_fieldReducedStarAccel, PropertyId.NozzleAcceleration_ReducedStarAccel, this);
						_fieldReducedStarAccel = value;

						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("NozzleAcceleration:double ReducedStarAccel: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				}
				scope.Commit();
				}
				}
			}
		}
		// field for ReducedYAccel
		double _fieldReducedYAccel = 4.0;

		/// <summary>
		/// Reduces the acceleration of a nozzle along a station's X/Y axis. [m/s^2]
		/// </summary>
		/// <value>
		/// type:double;access:readwrite;required:true;minimum:0.01;maximum:100;default:4;unit=[m/s^2];
		/// </value>
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[DefaultValue(4)]
		[RangeValue(0.01, 100.0)]
		[Documentation("Reduces the acceleration of a nozzle along a station's X/Y axis. [m/s^2]")]
		public double ReducedYAccel
		{
			get
			{
				return _fieldReducedYAccel;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double ReducedYAccel"))
				{
				if (_fieldReducedYAccel.Equals(value))
				{
					return;
				}

				using (var scope = new TransactionScope(SessionInstance))
				{
				var retryAttempt = 0;
				lock(LockObject)
				{
				while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// checks the communication state
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
							continue;
						}
						// This follows the same order as ReducedXAccel: server write, then
						// rollback record, then local field.
						GetChannel().set_ReducedYAccel_Long(OID_Long, ParentId_Long, ServerObjectId, value);
						RollbackManager.Set(_fieldReducedYAccel, PropertyId.NozzleAcceleration_ReducedYAccel, this);
						_fieldReducedYAccel = value;

						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException ex)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
					}
					catch (SocketException ex)
					{
                        ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("NozzleAcceleration:double ReducedYAccel: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				}
				scope.Commit();
				}
				}
			}
		}
		/// <summary>
		/// will try to suggest a new acceleration setting value for the specific nozzle based on the Nozzle acceleration property and the 4 station acceleration properties (XimAccel2Up, XimAccel2Down,
		/// YimAccel2Up, YimAccel2Down). If the station acceleration property is not available (beam universal) will use the beam acceleration properties (XAccel,YAccel)
		/// The suggested value is in %: 100 means no reduction, 80 means reduce with 20%. This will need to be modified for each nozzle to ensure that no product damage will occur, and that no mis-picks, or drops will occur.
		/// &quot;Suggested Reduced (Negative) Z Accel. (%)&quot; will suggest a value of % acceleration for the Nozzle during the pick. A high nozzle acceleration that turns on while traveling to pick can cause parts to be misaligned.
		/// </summary>
		/// <value>
		/// type:string;access:read;readonly
		/// </value>
		[Model(false)]
		public string SuggestedReducedXAccel
		{
			get
			{
				using (new Log4NetRuntimeContextScope("get_string SuggestedReducedXAccel"))
				{
				string data = null;
				var retryAttempt = 0;
				// Without a session no server call is made and null is returned. The result is
				// also null if all retries fail without an exception.
				if (SessionInstance != null)
				{
					lock(LockObject)
					{
						while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// checks the communication state
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
									continue;
								}
								// The suggestion is fetched fresh from the server on every read
								// and is never cached.
								data = GetChannel().get_SuggestedReducedXAccel_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
							}
							catch (SocketException ex)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("NozzleAcceleration:string SuggestedReducedXAccel: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}

				return data;
				}
			}
		}
		/// <summary>
		/// will try to suggest a new acceleration setting value for the specific nozzle based on the Nozzle acceleration property and the 4 station acceleration properties (XimAccel2Up, XimAccel2Down,
		/// YimAccel2Up, YimAccel2Down). If the station acceleration property is not available (beam universal) will use the beam acceleration properties (XAccel,YAccel)
		/// The suggested value is in %: 100 means no reduction, 80 means reduce with 20%. This will need to be modified for each nozzle to ensure that no product damage will occur, and that no mis-picks, or drops will occur.
		/// &quot;Suggested Reduced (Negative) Z Accel. (%)&quot; will suggest a value of % acceleration for the Nozzle during the pick. A high nozzle acceleration that turns on while traveling to pick can cause parts to be misaligned.
		/// </summary>
		/// <value>
		/// type:string;access:read;readonly
		/// </value>
		[Model(false)]
		public string SuggestedReducedYAccel
		{
			get
			{
				using (new Log4NetRuntimeContextScope("get_string SuggestedReducedYAccel"))
				{
				string data = null;
				var retryAttempt = 0;
				if (SessionInstance != null)
				{
					lock(LockObject)
					{
						while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// checks the communication state
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
									continue;
								}
								data = GetChannel().get_SuggestedReducedYAccel_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
							}
							catch (SocketException ex)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("NozzleAcceleration:string SuggestedReducedYAccel: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}

				return data;
				}
			}
		}
		/// <summary>
		/// will try to suggest a new acceleration setting value for the specific nozzle based on the Nozzle acceleration property and the 4 station acceleration properties (XimAccel2Up, XimAccel2Down,
		/// YimAccel2Up, YimAccel2Down). If the station acceleration property is not available (beam universal) will use the beam acceleration properties (XAccel,YAccel)
		/// &quot;Suggested Reduced (Negative) Z Accel. (%)&quot; will suggest a value of % acceleration for the Nozzle during the pick. A high nozzle acceleration that turns on while traveling to pick can cause parts to be misaligned.
		/// </summary>
		/// <value>
		/// type:string;access:read;readonly
		/// </value>
		[Model(false)]
		public string SuggestedReducedDPDAccel
		{
			get
			{
				using (new Log4NetRuntimeContextScope("get_string SuggestedReducedDPDAccel"))
				{
				string data = null;
				var retryAttempt = 0;
				if (SessionInstance != null)
				{
					lock(LockObject)
					{
						while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// checks the communication state
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
									continue;
								}
								data = GetChannel().get_SuggestedReducedDPDAccel_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ex)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
							}
							catch (SocketException ex)
							{
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("NozzleAcceleration:string SuggestedReducedDPDAccel: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}

				return data;
				}
			}
		}
		#endregion

		#region associations

        /// <summary>
        /// method called after the Association is updated.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                #region logging
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting NozzleAcceleration.OnUpdatedAssociation()");
                }
                #endregion
                var retryAttempt = 0;
                lock (LockObject)
                {
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // checks the communication state
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                continue;
                            }
                            var parentchannel = GetChannel();
                            var objid = ServerObjectId;
                            var parentid = ParentId_Long;
                            // The server object id is passed both as the first argument and as the
                            // third. The association id is sent as an int.
                            parentchannel.AssociationChanged_Int_Long(objid, parentid, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("NozzleAcceleration.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
		#endregion


        #region private methods

        /// <summary>
        /// Gets the NozzleAcceleration WCF DuplexChannel to the server.
        /// </summary>
        private INozzleAcceleration GetChannel()
        {
            // The channel is looked up for each call, so each retry picks up whatever channel the
            // session holds at that moment.
            return SessionManager.GetChannel<INozzleAcceleration>("INozzleAcceleration", SessionInstance);
        }
        #endregion

        #region IProxy Members

        object IProxy.GetProxy()
        {
            // The cast returns the same channel object typed as the service interface.
            return (INozzleAcceleration)GetChannel();
        }
        #endregion

		/// <summary>
		/// adds a child SubObject to the internal objects.
		/// </summary>
        /// <param name="notificationCreate">Create Parameters.</param>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// NozzleAcceleration declares no sub-objects of its own, so every create notification
			// goes to the custom hook.
			var data = notificationCreate.AID_Int;
			switch (data)
			{
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
		/// Deletes an embedded SubObject.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// handles a notification to change the internal properties.
		/// </summary>
		/// <param name="notificationUpdate">object with update notifications.</param>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (var notificationUpdatePacket in notificationUpdate.Packets)
			{
				// The packet version is passed on so SetVersionAndUpdate can decide whether to
				// apply the new value.
				var nextVersion = notificationUpdatePacket.Version;

				switch ((PropertyId)notificationUpdatePacket.PropertyId_Int)
				{
					case PropertyId.NozzleAcceleration_ReducedXAccel:
						// NewValue is unboxed as double. A packet carrying another boxed type
						// throws InvalidCastException.
						SetVersionAndUpdate<double>(PropertyId.NozzleAcceleration_ReducedXAccel, nextVersion, ref _fieldReducedXAccel, (double)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.NozzleAcceleration_ReducedZAccelUp:
						SetVersionAndUpdate<double>(PropertyId.NozzleAcceleration_ReducedZAccelUp, nextVersion, ref _fieldReducedZAccelUp, (double)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.NozzleAcceleration_ReducedZAccelDown:
						SetVersionAndUpdate<double>(PropertyId.NozzleAcceleration_ReducedZAccelDown, nextVersion, ref _fieldReducedZAccelDown, (double)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.NozzleAcceleration_ReducedDPDAccel:
						SetVersionAndUpdate<double>(PropertyId.NozzleAcceleration_ReducedDPDAccel, nextVersion, ref _fieldReducedDPDAccel, (double)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.NozzleAcceleration_ReducedStarAccel:
						SetVersionAndUpdate<double>(PropertyId.NozzleAcceleration_ReducedStarAccel, nextVersion, ref _fieldReducedStarAccel, (double)notificationUpdatePacket.NewValue);
						break;
					case PropertyId.NozzleAcceleration_ReducedYAccel:
						SetVersionAndUpdate<double>(PropertyId.NozzleAcceleration_ReducedYAccel, nextVersion, ref _fieldReducedYAccel, (double)notificationUpdatePacket.NewValue);
						break;
					default:
						// Property ids not listed here are handed to the custom hook instead of
						// being dropped.
						OnCustomProcessUpdateNotification(notificationUpdatePacket);
						break;
				}
			}		
		}

        #region find methods
		/// <summary>
		/// finds object with given Oid in itself or child objects.
		/// </summary>
		/// <param name="nOid">the Oid to search for.</param>
		/// <returns>found object or null.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
        {
            // Widening int to long never loses the value, so the obsolete int overloads act
            // exactly like the long ones.
            return FindObject((long)nOid);
        }

		/// <summary>
		/// finds object with given Oid in itself or child objects.
		/// </summary>
		/// <param name="nOid">the Oid to search for.</param>
		/// <returns>found object or null.</returns>
		public override IObject FindObject(long nOid)
		{
			IObject retVal = null;

		#region logging
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting NozzleAcceleration[{1}]:FindObject({0})", nOid, OID_Long);
		}
		#endregion
			try
			{
				retVal = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleAcceleration.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
            finally
            {
                if (retVal != null)
                {
                    Logger.DoLog("NozzleAcceleration[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("NozzleAcceleration[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

			return retVal;
        }

		/// <summary>
		/// finds object with given Oid in itself or child objects recursively.
		/// </summary>
		/// <param name="nOid">the Oid to search for.</param>
		/// <returns>found object or null.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

		/// <summary>
		/// finds object with given Oid in itself or child objects recursively.
		/// </summary>
		/// <param name="nOid">the Oid to search for.</param>
		/// <returns>found object or null.</returns>
		public override IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
			IObject retVal = null;

		#region logging
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting NozzleAcceleration[{1}]:FindObjectDeep({0})", nOid, OID_Long);
		}
		#endregion
			try
			{
				retVal = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleAcceleration.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
            finally
            {
                if (retVal != null)
                {
                    Logger.DoLog("NozzleAcceleration[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("NozzleAcceleration[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }

			return retVal;
			}
        }

		/// <summary>
		/// finds objects between this child objects.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
			if(dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

		#region logging
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting NozzleAcceleration[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
		}
		#endregion

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleAcceleration.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
            finally
            {
                // This runs in finally, so the count is logged even when the search throws.
                // dictServerObjects was checked for null above, so it cannot be null here.
                Logger.DoLog("NozzleAcceleration[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
			}
		}

		/// <summary>
		/// finds the first child sub objects (embedded objects)
		/// </summary>
		/// <param name="childObjects">The list of all child objects.</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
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
				Logger.DoLog("NozzleAcceleration.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// finds the object with the given server object ID.
		/// </summary>
		/// <param name="nServerObjectId">the server object ID.</param>
		/// <returns>the object found or null.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

		/// <summary>
		/// finds the object with the given server object ID.
		/// </summary>
		/// <param name="nServerObjectId">the server object ID.</param>
		/// <returns>the object found or null.</returns>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject retVal = null;

		#region logging
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting NozzleAcceleration[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
		}
		#endregion

			try
			{
				retVal = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleAcceleration.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					Logger.DoLog("NozzleAcceleration[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("NozzleAcceleration[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}

			return retVal;
		}

		/// <summary>
		/// checks for an object with the given Oid being referenced by this or any child object.
		/// </summary>
		/// <param name="nOid">the Oid to search for.</param>
		/// <returns>the child object referencing the given Oid.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

		/// <summary>
		/// checks for an object with the given Oid being referenced by this or any child object.
		/// </summary>
		/// <param name="nOid">the Oid to search for.</param>
		/// <returns>the child object referencing the given Oid.</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
			bool retVal = false;

		#region logging
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting NozzleAcceleration[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
		}
		#endregion
			try
			{
				retVal = InternalIsReferencedInHierarchy(nOid);				
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleAcceleration.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
            finally
            {
                // This runs in finally, so false is logged both when no reference is found and
                // when the search throws.
                Logger.DoLog("NozzleAcceleration[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
            }

			return retVal;
			}
		}
		#endregion
        #region IUndo Members

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the undo operation is read; any further entries are ignored
            // here.
            var data = operation[0];
            var propertyId = (PropertyId)data.Id;
            var value = data.Value;
            switch (propertyId)
            {
				case PropertyId.NozzleAcceleration_ReducedXAccel:
				{
					// This logs the current field value next to the recorded value before the two
					// are swapped.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldReducedXAccel.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					var temp = _fieldReducedXAccel;
					// The cast assumes the recorded value is a boxed double. Any other type throws
					// InvalidCastException.
					_fieldReducedXAccel = (double)value;
					value = temp;
					break;
				}
				case PropertyId.NozzleAcceleration_ReducedZAccelUp:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldReducedZAccelUp.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					var temp = _fieldReducedZAccelUp;
					_fieldReducedZAccelUp = (double)value;
					value = temp;
					break;
				}
				case PropertyId.NozzleAcceleration_ReducedZAccelDown:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldReducedZAccelDown.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					var temp = _fieldReducedZAccelDown;
					_fieldReducedZAccelDown = (double)value;
					value = temp;
					break;
				}
				case PropertyId.NozzleAcceleration_ReducedDPDAccel:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldReducedDPDAccel.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					var temp = _fieldReducedDPDAccel;
					_fieldReducedDPDAccel = (double)value;
					value = temp;
					break;
				}
				case PropertyId.NozzleAcceleration_ReducedStarAccel:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldReducedStarAccel.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					var temp = _fieldReducedStarAccel;
					_fieldReducedStarAccel = (double)value;
					value = temp;
					break;
				}
				case PropertyId.NozzleAcceleration_ReducedYAccel:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldReducedYAccel.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
					var temp = _fieldReducedYAccel;
					// The restored value goes to a local and is then dropped, so OnCustomUndo only
					// sees the recorded value in the default case.
					_fieldReducedYAccel = (double)value;
					value = temp;
					break;
				}
                default:
                    value = OnCustomUndo(propertyId, value);
                    break;
            }
        }

        #endregion
        #region internal overridden helper methods

        /// <summary>
        /// finds the object with the given Oid.
        /// </summary>
        /// <param name="nOid">the Oid to look for.</param>
        /// <returns>the object with the given Oid.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// finds the object with the given Oid.
        /// </summary>
        /// <param name="nOid">the Oid to look for.</param>
        /// <returns>the object with the given Oid.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // This object matches on its own OID before the search is handed to the custom
                // hook.
                if (OID_Long == (long)nOid)
                {
                    return (IObject)this;
                }
			    return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleAcceleration.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// finds the object with the given Oid recursively.
        /// </summary>
        /// <param name="nOid">the Oid to look for.</param>
        /// <returns>the object with the given Oid.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// finds the object with the given Oid recursively.
        /// </summary>
        /// <param name="nOid">the Oid to look for.</param>
        /// <returns>the object with the given Oid.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == (long)nOid)
                {
                    return (IObject)this;
                }
			    return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleAcceleration.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

		/// <summary>
		/// finds the object with the given server object ID.
		/// </summary>
		/// <param name="nServerObjectId">the server object ID.</param>
		/// <returns>the object found or null.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

		/// <summary>
		/// finds the object with the given server object ID.
		/// </summary>
		/// <param name="nServerObjectId">the server object ID.</param>
		/// <returns>the object found or null.</returns>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
			    // This object is not a server object, so the search is only handed to the hook and
			    // never matches this instance.
			    return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleAcceleration.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// finds objects between this child objects.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
                // The level is raised before descending, so children are recorded one level below
                // the caller. The increment affects only this local copy.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleAcceleration.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// finds the first child sub objects (embedded objects)
		/// </summary>
		/// <param name="childObjects">The list of all child objects.</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added to the list before its children, so the list holds it ahead
				// of its sub-objects.
				childObjects.Add((IObject)this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("NozzleAcceleration.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// checks for an object with the given Oid being referenced by this or any child object.
		/// </summary>
		/// <param name="nOid">the Oid to search for.</param>
		/// <returns>the child object referencing the given Oid.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

		/// <summary>
		/// checks for an object with the given Oid being referenced by this or any child object.
		/// </summary>
		/// <param name="nOid">the Oid to search for.</param>
		/// <returns>the child object referencing the given Oid.</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // An object counts as referenced in its own hierarchy when the OID is its own.
                if (OID_Long == (long)nOid)
                {
                    return true;
                }
			    return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleAcceleration.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
	}
	
	#endregion
}

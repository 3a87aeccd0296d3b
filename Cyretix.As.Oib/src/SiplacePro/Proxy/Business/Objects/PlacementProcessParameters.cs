using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Net.Sockets;

using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using BaseTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using BusinessTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using ProxyInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Placement force and travel profiles for pick and place.
	/// </summary>
	[Serializable]
	public sealed class PlacementProcessParameters : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
        /// <summary>
        /// converted method from IDeserializationCallback interface
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be restored before anything else here. The cache registration and
            // the parent wiring that follow both depend on _session.
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);

            // Only resource objects are put in the static cache. A deserialized object with no
            // session is not registered.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent links are rebuilt last, after the object is reachable through the cache.
            SetParentsAfterDeserialization();
        }

		#region CONSTRUCTORS

		/// <summary>
		/// This constructor uses the current session and only works when connecting to one SPI adapter. Please use the 'Session Session' constructor if you are connecting to more than one adapter.
		/// Initializes a new instance of the <see cref="PlacementProcessParameters"/> class.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use PlacementProcessParameters(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public PlacementProcessParameters()
		{
			using (new Log4NetRuntimeContextScope("PlacementProcessParameters()"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PlacementProcessParameters()");
				}

				// Load Data
				int nLoopCount = 0;
				lock (LockObject)
				{
					// The loop ends in one of three ways: a break after a successful call, a
					// rethrown non-communication exception, or nLoopCount reaching
					// MaxNumberOfRetryAttempts through the helper calls. In the last case nothing
					// is thrown here, and the constructor returns without LoadData having run.
					while (nLoopCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the session is marked dead, no service call is made. The
							// helper checks liveness and advances nLoopCount instead.
							// IsInitializing lets calls through during session start-up, before
							// liveness has been established.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoopCount);
							}
							else
							{
								// Get channel and see if we are already loaded
								LoadData(GetChannel().Create());
								// This is set only after a successful load, so a later caller
								// skips the liveness check.
								SessionInstance.IsServiceAlive = true;

								// We're good to leave the loop....
								break;
							}
						}
						catch (CommunicationException exception)
						{
							// Communication and socket failures are handed to the helper together
							// with the loop counter, so it decides whether another attempt is
							// made. Any other exception is logged and rethrown at once, without a
							// retry.
							ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
						}
						catch (SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("PlacementProcessParameters(): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="PlacementProcessParameters"/> class.
		/// </summary>
		/// <param name="session">The session.</param>
		public PlacementProcessParameters(ProxyArch.Session session) : base(session)
		{
			using (new Log4NetRuntimeContextScope("PlacementProcessParameters(ProxyArch.Session session)"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PlacementProcessParameters()");
				}

				// Load Data
				int nLoopCount = 0;
				lock (LockObject)
				{
					while (nLoopCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoopCount);
							}
							else
							{
								// Get channel and see if we are already loaded
								LoadData(GetChannel().Create());
								SessionInstance.IsServiceAlive = true;

								// We're good to leave the loop....
								break;
							}
						}
						catch (CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
						}
						catch (SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("PlacementProcessParameters(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
			}
		}


 		/// <summary>
 		/// Initializes a new instance of the <see cref="PlacementProcessParameters"/> class.
 		/// </summary>
 		/// <param name="data">The data.</param>
 		/// <param name="parent">The parent.</param>
		/// <param name="session">The session.</param>
		internal PlacementProcessParameters(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementProcessParameters data, IObject parent, ProxyArch.Session session)
			: base(session)
		{


			// This overload of SetParent is used only here. The other constructors pass false
			// explicitly.
			SetParent(parent);
			LoadData(data);

            // This runs after LoadData, so the sub-object cache of the parent gets the object
            // under its loaded OID.
            AddToServerObjectSubObjectCache(parent);
		}

 		/// <summary>
		/// Initializes a new instance of the <see cref="PlacementProcessParameters"/> class.
        /// </summary>
        /// <param name="data">The data.</param>
 		/// <param name="parent">The parent.</param>
 		/// <param name="aid">The aid is the aggregation type</param>
		/// <param name="session">The session.</param>
		internal PlacementProcessParameters(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementProcessParameters data, IObject parent, AssociationId aid, ProxyArch.Session session)
			: base(session)
		{


			SetParent(parent, false);
			LoadData(data);
			// The association id is stored after loading. OnUpdatedAssociation later sends it to
			// the server as an int.
			_aid = aid;

            AddToServerObjectSubObjectCache(parent);
		}

		#endregion CONSTRUCTORS

		#region INTERNAL_CONSTRUCTORS

		/// <summary>
		/// Initializes a new instance of the <see cref="PlacementProcessParameters"/> class.
		/// </summary>
		/// <param name="parent">The parent.</param>
		/// <param name="notificationCreate">The notification create.</param>
		/// <param name="session">The session.</param>
		internal PlacementProcessParameters(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false);
			// The object type is set explicitly, because this path never runs LoadData, which
			// would otherwise set it.
			UpdateObjectType(ObjectType.PlacementProcessParameters);

			// A create notification may come without an update. The fields then keep their
			// initializer values: 0.05, 150, 2 and the Standard enum members.
			if (notificationCreate.NotificationUpdate != null)
			{
				// Update packets are applied before IsLoaded is set, so their values are in place
				// by the time the object counts as loaded.
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// The object is marked loaded without any service call, because its state comes from
			// the notification.
			IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// Initializes a new instance of the <see cref="PlacementProcessParameters"/> class.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="aid">The aid is the aggregation type</param>
        /// <param name="session">The session.</param>
        internal PlacementProcessParameters(IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent, false);
            // The type is set here for the same reason. No data load takes place.
            UpdateObjectType(ObjectType.PlacementProcessParameters);
            _aid = aid;
            // No data is fetched. The object is marked loaded with the field initializer values
            // only.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

		/// <summary>
		/// Loads the data from the given Contracts.Data.Architecture.BaseClasses.ObjectBase.
		/// </summary>
		/// <param name="data">The instance of Contracts.Data.Architecture.BaseClasses.ObjectBase containing the data to be loaded.</param>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// The cast yields null for any other contract type, and such data is ignored silently
			// rather than raising an error.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementProcessParameters currentData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementProcessParameters;

			if (currentData != null)
			{
				LoadData(currentData);
			}
		}

		/// <summary>
		/// Load Data Override
		/// </summary>
		/// <param name="data">The instance of Contracts.Data.Business.Objects.PlacementProcessParameters containing the data to be loaded.</param>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementProcessParameters data)
		{
			lock (LockObject)
			{
				// Load data in a data package
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				Logger.DoLog("Loading PlacementProcessParameters with OID: {0}", data.OID_Long);

				// IsLoaded stays false until every field is copied, so a partly populated object
				// is never reported as loaded.
				IsLoaded = false;

				// Map Oids
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					long OID = data.OID_Long;
					data.OID_Long = SessionInstance.MapOids[OID];
				}


				// The OID must be set before the cache calls below, because both are keyed on
				// OID_Long.
				SetOid(data.OID_Long);

				// Load Data
				base.LoadData(data);
				// Add to object cache
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				// Load Data Members
				_fieldSpecialPlacementProcess = (BusinessTypes.SpecialPlacementProcess)data.SpecialPlacementProcess_Int;
				// Casting an int to an enum does not check the value. A number with no matching
				// member is stored as it is.
				_fieldPlacementForceSetting = (BusinessTypes.PlacementForceSetting)data.PlacementForceSetting_Int;
				_fieldCompressionDistance = (double)data.CompressionDistance;
				_fieldTouchlessPlacementZDistance = (double)data.TouchlessPlacementZDistance;
				_fieldBlastAirPlacement = (int)data.BlastAirPlacement;
				_fieldTravelProfileTypePlaceLower = (BusinessTypes.TravelProfileTypePlacementMoveDown)data.TravelProfileTypePlaceLower_Int;
				_fieldTravelProfileTypePlaceHeightMeasurement = (BusinessTypes.TravelProfileTypePlacementHeightMeasuring)data.TravelProfileTypePlaceHeightMeasurement_Int;
				_fieldForce = (double)data.Force;

				// Add to session object directory .... this uses the OID value stored
				if (IsResourceObject)
				{
					// This uses the OID set above. Registering before SetOid would put the object
					// under the wrong key.
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long,this);
				}

				UpdateObjectType(ObjectType.PlacementProcessParameters);

				// The completion hook runs while IsLoaded is still false, so it sees the object as
				// loading.
				OnLoadDataComplete(data);
				// This is reached only if nothing above threw. After an exception the object stays
				// marked as not loaded.
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Reload Data
		/// </summary>
		public override void Reload()
		{
			using (new Log4NetRuntimeContextScope("Reload"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PlacementProcessParameters.Reload()");
				}

				// Data from communication channel
				int nLoopCount = 0;
				lock (LockObject)
				{
					while (nLoopCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoopCount);
							}
							else
							{
								// The reload goes through the same LoadData as construction. For a
								// resource object that is already loaded, the server data is
								// fetched but not applied.
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacementProcessParameters data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
								LoadData(data);
								SessionInstance.IsServiceAlive = true;

								// We're good to leave the loop....
								break;
							}
						}
						catch (CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
						}
						catch (SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("PlacementProcessParameters.Reload(): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
			}
		}

		#endregion INTERNAL_CONSTRUCTORS

		#region PROPERTIES

		/// <summary>
		/// Mark a component shape as a  component shape, which requires special advanced processing technology (e.g. 0201, 01005)
		/// </summary>
		/// <value>Type: <see cref="BusinessTypes.SpecialPlacementProcess"/>.</value>
		[DefaultValue(BusinessTypes.SpecialPlacementProcess.Standard)]
		[Documentation("Marks a component shape as a  component shape, which requires special advanced processing technology (e.g. 0201, 01005)")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public BusinessTypes.SpecialPlacementProcess SpecialPlacementProcess
		{
			get
			{
				return _fieldSpecialPlacementProcess;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.SpecialPlacementProcess SpecialPlacementProcess"))
				{
					// Setting the current value returns early, with no server call, no transaction
					// and no rollback entry. For doubles, Equals treats NaN as equal to NaN, so
					// assigning NaN twice sends it only once.
					if (_fieldSpecialPlacementProcess.Equals(value))
					{
						return;
					}

			    	// The transaction is opened before the lock is taken, and it is disposed on
			    	// every exit path. If the body throws before Commit, the commit is skipped.
			    	using (TransactionScope transaction = new TransactionScope(SessionInstance))
			    	{
					int nLoopCount = 0;
					lock (LockObject)
					{
						while (nLoopCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoopCount);
								}
								else
								{
									// The server is updated before anything local. If the call
									// throws, neither the rollback entry nor the field has
									// changed, so the next retry can resend the same value without
									// leaving a half-applied state.
									GetChannel().set_SpecialPlacementProcess_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
									// The old value is recorded only after the server accepts the
									// new one. This gives the rollback a value to restore for a
									// change that really reached the server. Setting the field
									// first would record the new value as the old one.
									RollbackManager.Set(_fieldSpecialPlacementProcess, PropertyId.PlacementProcessParameters_SpecialPlacementProcess, this);
									// The field is assigned last. A local read therefore never
									// shows a value the server has not accepted.
									_fieldSpecialPlacementProcess = value;
									SessionInstance.IsServiceAlive = true;

									// We're good to leave the loop....
									break;
								}
							}
							catch (CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
							}
							catch (SocketException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("PlacementProcessParameters:ProxyBizTypes.SpecialPlacementProcess SpecialPlacementProcess: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					// Commit runs even when the retries run out without a successful call. In that
					// case the field and the server both keep the old value.
					transaction.Commit();
			    	}
				}
			}
		}
		/// <summary>
		/// Special settings for the placement force.
		/// </summary>
		/// <value>Type: <see cref="BusinessTypes.PlacementForceSetting"/>.</value>
		[DefaultValue(BusinessTypes.PlacementForceSetting.Standard)]
		[Documentation("Special settings for the placement force.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public BusinessTypes.PlacementForceSetting PlacementForceSetting
		{
			get
			{
				return _fieldPlacementForceSetting;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.PlacementForceSetting PlacementForceSetting"))
				{
					if (_fieldPlacementForceSetting.Equals(value))
					{
						return;
					}

			    	using (TransactionScope transaction = new TransactionScope(SessionInstance))
			    	{
					int nLoopCount = 0;
					lock (LockObject)
					{
						while (nLoopCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoopCount);
								}
								else
								{
									GetChannel().set_PlacementForceSetting_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
									RollbackManager.Set(_fieldPlacementForceSetting, PropertyId.PlacementProcessParameters_PlacementForceSetting, this);
									_fieldPlacementForceSetting = value;
									SessionInstance.IsServiceAlive = true;

									// We're good to leave the loop....
									break;
								}
							}
							catch (CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
							}
							catch (SocketException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("PlacementProcessParameters:ProxyBizTypes.PlacementForceSetting PlacementForceSetting: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transaction.Commit();
			    	}
				}
			}
		}
		/// <summary>
		/// Defines the distance, the component shape is to be compressed. This is used in order to place soft springs in the solder paste.
		/// </summary>
		/// <value>Type: <see cref="double"/>.</value>
		[RangeValue(-1000, 1000)]
		[DefaultValue(0)]
		[Documentation("Defines the distance, the component shape is to be compressed. This is used in order to place soft springs in the solder paste.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double CompressionDistance
		{
			get
			{
				return _fieldCompressionDistance;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double CompressionDistance"))
				{
					// Comparing exactly with Equals means that 0.1 + 0.2 is not equal to 0.3, so a
					// value that differs only by rounding still goes to the server.
					if (_fieldCompressionDistance.Equals(value))
					{
						return;
					}

			    	using (TransactionScope transaction = new TransactionScope(SessionInstance))
			    	{
					int nLoopCount = 0;
					lock (LockObject)
					{
						while (nLoopCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoopCount);
								}
								else
								{
									GetChannel().set_CompressionDistance_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldCompressionDistance, PropertyId.PlacementProcessParameters_CompressionDistance, this);
									_fieldCompressionDistance = value;
									SessionInstance.IsServiceAlive = true;

									// We're good to leave the loop....
									break;
								}
							}
							catch (CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
							}
							catch (SocketException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("PlacementProcessParameters:double CompressionDistance: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transaction.Commit();
			    	}
				}
			}
		}
		/// <summary>
		/// Distance in Z Direction where the Z Axis targets to drop the component. Used only for touchless placement.
		/// </summary>
		/// <value>Type: <see cref="double"/>.</value>
		[RangeValue(-100, 100)]
		[DefaultValue(0.05)]
		[Documentation("Distance in Z Direction where the Z Axis targets to drop the component. Used only for touchless placement.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double TouchlessPlacementZDistance
		{
			get
			{
				return _fieldTouchlessPlacementZDistance;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double TouchlessPlacementZDistance"))
				{
					if (_fieldTouchlessPlacementZDistance.Equals(value))
					{
						return;
					}

			    	using (TransactionScope transaction = new TransactionScope(SessionInstance))
			    	{
					int nLoopCount = 0;
					lock (LockObject)
					{
						while (nLoopCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoopCount);
								}
								else
								{
									GetChannel().set_TouchlessPlacementZDistance_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldTouchlessPlacementZDistance, PropertyId.PlacementProcessParameters_TouchlessPlacementZDistance, this);
									_fieldTouchlessPlacementZDistance = value;
									SessionInstance.IsServiceAlive = true;

									// We're good to leave the loop....
									break;
								}
							}
							catch (CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
							}
							catch (SocketException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("PlacementProcessParameters:double TouchlessPlacementZDistance: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transaction.Commit();
			    	}
				}
			}
		}
		/// <summary>
		/// Amount of force (e.g., air pressure) required to clear the component from a nozzle during placement. Units are in mBar(For 0201 Placement Process Support)
		/// </summary>
		/// <value>Type: <see cref="int"/>.</value>
		[RangeValue(0, 450)]
		[DefaultValue(150)]
		[Documentation("Amount of force (e.g., air pressure) required to clear the component from a nozzle during placement. Units are in mBar(For 0201 Placement Process Support)")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int BlastAirPlacement
		{
			get
			{
				return _fieldBlastAirPlacement;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_int BlastAirPlacement"))
				{
					if (_fieldBlastAirPlacement.Equals(value))
					{
						return;
					}

			    	using (TransactionScope transaction = new TransactionScope(SessionInstance))
			    	{
					int nLoopCount = 0;
					lock (LockObject)
					{
						while (nLoopCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoopCount);
								}
								else
								{
									GetChannel().set_BlastAirPlacement_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldBlastAirPlacement, PropertyId.PlacementProcessParameters_BlastAirPlacement, this);
									_fieldBlastAirPlacement = value;
									SessionInstance.IsServiceAlive = true;

									// We're good to leave the loop....
									break;
								}
							}
							catch (CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
							}
							catch (SocketException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("PlacementProcessParameters:int BlastAirPlacement: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transaction.Commit();
			    	}
				}
			}
		}
		/// <summary>
		/// Z axis movement profile of the downward motion, when placing a component on the board.
		/// </summary>
		/// <value>Type: <see cref="BusinessTypes.TravelProfileTypePlacementMoveDown"/>.</value>
		[DefaultValue(BusinessTypes.TravelProfileTypePlacementMoveDown.Standard)]
		[Documentation("Z axis movement profile of the downward motion, when placing a component on the board.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public BusinessTypes.TravelProfileTypePlacementMoveDown TravelProfileTypePlaceLower
		{
			get
			{
				return _fieldTravelProfileTypePlaceLower;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.TravelProfileTypePlacementMoveDown TravelProfileTypePlaceLower"))
				{
					if (_fieldTravelProfileTypePlaceLower.Equals(value))
					{
						return;
					}

			    	using (TransactionScope transaction = new TransactionScope(SessionInstance))
			    	{
					int nLoopCount = 0;
					lock (LockObject)
					{
						while (nLoopCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoopCount);
								}
								else
								{
									GetChannel().set_TravelProfileTypePlaceLower_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
									RollbackManager.Set(_fieldTravelProfileTypePlaceLower, PropertyId.PlacementProcessParameters_TravelProfileTypePlaceLower, this);
									_fieldTravelProfileTypePlaceLower = value;
									SessionInstance.IsServiceAlive = true;

									// We're good to leave the loop....
									break;
								}
							}
							catch (CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
							}
							catch (SocketException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("PlacementProcessParameters:ProxyBizTypes.TravelProfileTypePlacementMoveDown TravelProfileTypePlaceLower: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transaction.Commit();
			    	}
				}
			}
		}
		/// <summary>
		/// Z axis movement profile of the downward motion, when placing a component on the board which is used for placement height measuring.
		/// </summary>
		/// <value>Type: <see cref="BusinessTypes.TravelProfileTypePlacementHeightMeasuring"/>.</value>
		[DefaultValue(BusinessTypes.TravelProfileTypePlacementHeightMeasuring.Standard)]
		[Documentation("Z axis movement profile of the downward motion, when placing a component on the board which is used for placement height measuring.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public BusinessTypes.TravelProfileTypePlacementHeightMeasuring TravelProfileTypePlaceHeightMeasurement
		{
			get
			{
				return _fieldTravelProfileTypePlaceHeightMeasurement;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.TravelProfileTypePlacementHeightMeasuring TravelProfileTypePlaceHeightMeasurement"))
				{
					if (_fieldTravelProfileTypePlaceHeightMeasurement.Equals(value))
					{
						return;
					}

			    	using (TransactionScope transaction = new TransactionScope(SessionInstance))
			    	{
					int nLoopCount = 0;
					lock (LockObject)
					{
						while (nLoopCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoopCount);
								}
								else
								{
									GetChannel().set_TravelProfileTypePlaceHeightMeasurement_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
									RollbackManager.Set(_fieldTravelProfileTypePlaceHeightMeasurement, PropertyId.PlacementProcessParameters_TravelProfileTypePlaceHeightMeasurement, this);
									_fieldTravelProfileTypePlaceHeightMeasurement = value;
									SessionInstance.IsServiceAlive = true;

									// We're good to leave the loop....
									break;
								}
							}
							catch (CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
							}
							catch (SocketException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("PlacementProcessParameters:ProxyBizTypes.TravelProfileTypePlacementHeightMeasuring TravelProfileTypePlaceHeightMeasurement: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transaction.Commit();
			    	}
				}
			}
		}
		/// <summary>
		/// Has special placement process with fixed parameters.
		/// </summary>
		/// <value>Type: <see cref="bool"/>.</value>
		[Model(false)]
		public bool HasSpecialPlacementProcessWithFixedParameters
		{
			get
			{
				using (new Log4NetRuntimeContextScope("get_bool HasSpecialPlacementProcessWithFixedParameters"))
				{
					// The getter returns false when there is no session or when the retries run
					// out without a successful call. Callers cannot tell that case from a real
					// false.
					bool ret = default(bool);
					int nLoopCount = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (nLoopCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoopCount);
									}
									else
									{
										// This value is never cached. Each read is a separate
										// service round trip under the lock.
										ret = GetChannel().get_HasSpecialPlacementProcessWithFixedParameters_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;

										// We're good to leave the loop....
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("PlacementProcessParameters:bool HasSpecialPlacementProcessWithFixedParameters: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
					}

					return ret;
				}
			}
		}
		/// <summary>
		/// Force to place a component on a board.  The placement force depends on the following parameters: material and size of the component, nozzle material, and composition (consistency) of the adhesive or solder paste used to place the component.In case PlacementForceSetting is set to Standard this property will return 2.0 N.In case PlacementForceSetting is set to VeryLowForce this property will return 0.5 N. In case the special placement process is set to touch less or spring, the force will always be 0.0 N
		/// </summary>
		/// <value>Type: <see cref="double"/>.</value>
		[RangeValue(0, 100)]
		[DefaultValue(2)]
		[Documentation("Force to place a component on a board.  The placement force depends on the following parameters: material and size of the component, nozzle material, and composition (consistency) of the adhesive or solder paste used to place the component.In case PlacementForceSetting is set to Standard this property will return 2.0 N.In case PlacementForceSetting is set to VeryLowForce this property will return 0.5 N. In case the special placement process is set to touch less or spring, the force will always be 0.0 N")]
		[Model(true)]
		public double Force
		{
			get
			{
				return _fieldForce;
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_double Force"))
				{
					if (_fieldForce.Equals(value))
					{
						return;
					}

			    	using (TransactionScope transaction = new TransactionScope(SessionInstance))
			    	{
					int nLoopCount = 0;
					lock (LockObject)
					{
						while (nLoopCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoopCount);
								}
								else
								{
									GetChannel().set_Force_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldForce, PropertyId.PlacementProcessParameters_Force, this);
									_fieldForce = value;
									SessionInstance.IsServiceAlive = true;

									// We're good to leave the loop....
									break;
								}
							}
							catch (CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
							}
							catch (SocketException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("PlacementProcessParameters:double Force: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transaction.Commit();
			    	}
				}
			}
		}
		/// <summary>
		/// Force to place a component on a board. The placement force depends on the following parameters: material and size of the component, nozzle material, and composition (consistency) of the adhesive or solder paste used to place the component.Does not take the UseStandardForcePickUp into account. And returns the raw force value.
		/// </summary>
		/// <value>Type: <see cref="double"/>.</value>
		[RangeValue(0, 100)]
		[DefaultValue(2)]
		[Documentation("Force to place a component on a board. The placement force depends on the following parameters: material and size of the component, nozzle material, and composition (consistency) of the adhesive or solder paste used to place the component.Does not take the UseStandardForcePickUp into account. And returns the raw force value.")]
		[Model(false)]
		public double PlacementForceRaw
		{
			get
			{
				using (new Log4NetRuntimeContextScope("get_double PlacementForceRaw"))
				{
					// The default here is 0.0, so a failed read looks the same as a stored force
					// of zero.
					double ret = default(double);
					int nLoopCount = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (nLoopCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoopCount);
									}
									else
									{
										// The value from the channel is cast to double. Through
										// this property it is never served from _fieldForce.
										ret = GetChannel().get_PlacementForceRaw_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;

										// We're good to leave the loop....
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("PlacementProcessParameters:double PlacementForceRaw: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
					}

					return ret;
				}
			}
			// Unlike the stored properties, this setter has no equality check, so every assignment
			// makes a server call. It also keeps no local field and records no rollback entry, so
			// the next get reads the value back from the server.
			set
			{
				using (new Log4NetRuntimeContextScope("set_double PlacementForceRaw"))
				{

			    	using (TransactionScope transaction = new TransactionScope(SessionInstance))
			    	{
					int nLoopCount = 0;
					lock (LockObject)
					{
						while (nLoopCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoopCount);
								}
								else
								{
									GetChannel().set_PlacementForceRaw_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									SessionInstance.IsServiceAlive = true;

									// We're good to leave the loop....
									break;
								}
							}
							catch (CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
							}
							catch (SocketException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("PlacementProcessParameters:double PlacementForceRaw: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transaction.Commit();
			    	}
				}
			}
		}
		/// <summary>
		/// Force to place a component on a board. The placement force depends on the following parameters: material and size of the component, nozzle material, and composition (consistency) of the adhesive or solder paste used to place the component.Does not take the UseStandardForcePickUp into account. And returns the raw force value.
		/// </summary>
		/// <value>Type: <see cref="int"/>.</value>
		[RangeValue(0, 100)]
		[DefaultValue(2)]
		[Documentation("Force to place a component on a board. The placement force depends on the following parameters: material and size of the component, nozzle material, and composition (consistency) of the adhesive or solder paste used to place the component.Does not take the UseStandardForcePickUp into account. And returns the raw force value.")]
		[Model(false)]
		public int PlacementForceInteger
		{
			get
			{
				using (new Log4NetRuntimeContextScope("get_int PlacementForceInteger"))
				{
					// A failed read returns 0.
					int ret = default(int);
					int nLoopCount = 0;
					if (SessionInstance != null)
					{
						lock (LockObject)
						{
							while (nLoopCount < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									{
										ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoopCount);
									}
									else
									{
										ret = GetChannel().get_PlacementForceInteger_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;

										// We're good to leave the loop....
										break;
									}
								}
								catch (CommunicationException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
								}
								catch (SocketException exception)
								{
									ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
								}
								catch (Exception exception)
								{
									Logger.DoLog("PlacementProcessParameters:int PlacementForceInteger: Got exception!", Logger.LogLevel.Error, exception);
									throw;
								}
							}
						}
					}

					return ret;
				}
			}
			// This has the same pattern as the PlacementForceRaw setter: it always calls the
			// server and keeps no local copy.
			set
			{
				using (new Log4NetRuntimeContextScope("set_int PlacementForceInteger"))
				{

			    	using (TransactionScope transaction = new TransactionScope(SessionInstance))
			    	{
					int nLoopCount = 0;
					lock (LockObject)
					{
						while (nLoopCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoopCount);
								}
								else
								{
									GetChannel().set_PlacementForceInteger_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									SessionInstance.IsServiceAlive = true;

									// We're good to leave the loop....
									break;
								}
							}
							catch (CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
							}
							catch (SocketException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("PlacementProcessParameters:int PlacementForceInteger: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					transaction.Commit();
			    	}
				}
			}
		}

		#region ASSOCIATIONS

		/// <summary>
		/// On the updated association.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PlacementProcessParameters.OnUpdatedAssociation()");
				}

				// Update Association
				int nLoopCount = 0;
				lock (LockObject)
				{
					while (nLoopCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nLoopCount);
							}
							else
							{
								// The association id is sent as its underlying int, so the enum
								// values must match the numbers the service expects.
								GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
								SessionInstance.IsServiceAlive = true;

								// We're good to leave the loop....
								break;
							}
						}
						catch (CommunicationException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
						}
						catch (SocketException exception)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nLoopCount, exception, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("PlacementProcessParameters.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
				}
			}
		}

		#endregion ASSOCIATIONS

		#endregion PROPERTIES

		#region CHANNELS

		/// <summary>Gets the channel.</summary>
		private Contracts.Service.Business.Objects.IPlacementProcessParameters GetChannel()
		{
			// The channel is looked up from the session on every call, using the contract name as
			// its key. Each retry therefore asks SessionManager again.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPlacementProcessParameters>("IPlacementProcessParameters", SessionInstance);
		}

		/// <summary>Gets the proxy.gets used to pass to server for parameters that are these object types</summary>
		object IProxy.GetProxy()
		{
			// The channel is handed out as the proxy. Server calls that take this object as a
			// parameter receive the service channel for it.
			return GetChannel();
		}

		#endregion CHANNELS

		#region NOTIFICATIONS

		/// <summary>
		/// Process create notification.
		/// </summary>
		/// <param name="notificationCreate">The notification create.</param>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// Get Association Type if any
			int nAid = notificationCreate.AID_Int;
			// Everything about a create notification is left to the custom hook, including the
			// association id that was read above.
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// Process delete notification.
		/// </summary>
		/// <param name="nDeleteSubObjectOid">The n delete sub object oid.</param>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// The result of the custom hook decides whether the sub-object delete counts as
			// handled.
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Process update notification.
		/// </summary>
		/// <param name="notificationUpdate">The notification update.</param>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Process all update packets
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				// Each packet carries its own version. SetVersionAndUpdate receives it together
				// with the new value, so the packets are applied one by one, in the order they
				// arrive.
				int version = packet.Version;

				// The int is cast to PropertyId without any check. An id that does not belong to
				// this class ends up in the default branch.
				switch ((PropertyId)packet.PropertyId_Int)
				{
				case PropertyId.PlacementProcessParameters_SpecialPlacementProcess:
					// NewValue is unboxed, so the boxed type must match exactly. For example, a
					// boxed int of 2 arriving for a double field throws InvalidCastException
					// rather than converting to 2.0.
					this.SetVersionAndUpdate(PropertyId.PlacementProcessParameters_SpecialPlacementProcess, version, ref _fieldSpecialPlacementProcess, (BusinessTypes.SpecialPlacementProcess)packet.NewValue);
					break;
				case PropertyId.PlacementProcessParameters_PlacementForceSetting:
					this.SetVersionAndUpdate(PropertyId.PlacementProcessParameters_PlacementForceSetting, version, ref _fieldPlacementForceSetting, (BusinessTypes.PlacementForceSetting)packet.NewValue);
					break;
				case PropertyId.PlacementProcessParameters_CompressionDistance:
					this.SetVersionAndUpdate(PropertyId.PlacementProcessParameters_CompressionDistance, version, ref _fieldCompressionDistance, (double)packet.NewValue);
					break;
				case PropertyId.PlacementProcessParameters_TouchlessPlacementZDistance:
					this.SetVersionAndUpdate(PropertyId.PlacementProcessParameters_TouchlessPlacementZDistance, version, ref _fieldTouchlessPlacementZDistance, (double)packet.NewValue);
					break;
				case PropertyId.PlacementProcessParameters_BlastAirPlacement:
					this.SetVersionAndUpdate(PropertyId.PlacementProcessParameters_BlastAirPlacement, version, ref _fieldBlastAirPlacement, (int)packet.NewValue);
					break;
				case PropertyId.PlacementProcessParameters_TravelProfileTypePlaceLower:
					this.SetVersionAndUpdate(PropertyId.PlacementProcessParameters_TravelProfileTypePlaceLower, version, ref _fieldTravelProfileTypePlaceLower, (BusinessTypes.TravelProfileTypePlacementMoveDown)packet.NewValue);
					break;
				case PropertyId.PlacementProcessParameters_TravelProfileTypePlaceHeightMeasurement:
					this.SetVersionAndUpdate(PropertyId.PlacementProcessParameters_TravelProfileTypePlaceHeightMeasurement, version, ref _fieldTravelProfileTypePlaceHeightMeasurement, (BusinessTypes.TravelProfileTypePlacementHeightMeasuring)packet.NewValue);
					break;
				case PropertyId.PlacementProcessParameters_Force:
					this.SetVersionAndUpdate(PropertyId.PlacementProcessParameters_Force, version, ref _fieldForce, (double)packet.NewValue);
					break;
				default:
					// Packets for properties that are not stored as fields here, such as the
					// derived force values, are passed to the custom hook.
					OnCustomProcessUpdateNotification(packet);
					break;
				}
			}
		}

		#endregion NOTIFICATIONS

		#region INTERNAL_METHODS

		#region INTERNAL_FINDS

		/// <summary>
		/// Internal find object.
		/// </summary>
		/// <param name="nOid">The OID to find.</param>
		/// <returns>Interface pointer to the object.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// Widening an int to a long is lossless, so every obsolete int overload behaves
			// exactly like its long counterpart.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Internal find object.
		/// </summary>
		/// <param name="nOid">The OID to find.</param>
		/// <returns>Interface pointer to the object.</returns>
		public override IObject FindObject(long nOid)
		{
			IObject retVal = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PlacementProcessParameters[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				// The result is logged in the finally block. If InternalFindObject throws, retVal
				// is still null, so a "did not find" line is written before the exception
				// propagates.
				retVal = InternalFindObject(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PlacementProcessParameters.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					Logger.DoLog("PlacementProcessParameters[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("PlacementProcessParameters[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
			return retVal;
		}

		/// <summary>
		/// Internal find object deep.
		/// </summary>
		/// <param name="nOid">The OID to find.</param>
		/// <returns>Interface pointer to the object.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(Int32 nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Internal find object deep.
		/// </summary>
		/// <param name="nOid">The OID to find.</param>
		/// <returns>Interface pointer to the object.</returns>
		public override IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContextScope("FindObjectDeep"))
			{
				IObject retVal = null;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PlacementProcessParameters[{1}]:FindObjectDeep({0})", nOid, OID_Long);
				}

				try
				{
					retVal = InternalFindObjectDeep(nOid);
				}
				catch (Exception exception)
				{
					Logger.DoLog("PlacementProcessParameters.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
				finally
				{
					if (retVal != null)
					{
						Logger.DoLog("PlacementProcessParameters[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
					}
					else
					{
						Logger.DoLog("PlacementProcessParameters[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}
				return retVal;
			}
		}

		/// <summary>
		/// Gets the children of type Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ServerObjectBase.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">If true, only loaded children will be included in the returned array.</param>
		/// <param name="nHierarchyLevel">Current hierarchy level</param>
		/// <param name="dictServerObjects">Dictionary to return the resulting children.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
			{
				// This check must come before the try block, because the finally block reads
				// dictServerObjects.Count.
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}

				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PlacementProcessParameters[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
				}

				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					return;
				}
				catch (Exception exception)
				{
					Logger.DoLog("PlacementProcessParameters.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
				finally
				{
					// The count is logged even when the search throws. It then includes whatever
					// was added before the failure.
					Logger.DoLog("PlacementProcessParameters[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
				}
			}
		}

		/// <summary>
		/// Gets the children of type Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SubObject.
		/// </summary>
		/// <param name="childObjects">The child objects.</param>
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
			catch (Exception exception)
			{
				Logger.DoLog("PlacementProcessParameters.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Internal find server object.
		/// </summary>
		/// <param name="nServerObjectId">The server object id to find.</param>
		/// <returns>The object.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(Int32 nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Internal find server object.
		/// </summary>
		/// <param name="nServerObjectId">The server object id to find.</param>
		/// <returns>The object.</returns>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject retVal = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting PlacementProcessParameters[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				retVal = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PlacementProcessParameters.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					Logger.DoLog("PlacementProcessParameters[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("PlacementProcessParameters[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
			return retVal;
		}

		/// <summary>
		/// Determines whether [is referenced in hierarchy] [the specified n oid].
		/// </summary>
		/// <param name="nOid">The OID to find.</param>
		/// <returns>True if the object's OID is found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(Int32 nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Determines whether [is referenced in hierarchy] [the specified n oid].
		/// </summary>
		/// <param name="nOid">The OID to find.</param>
		/// <returns>True if the object's OID is found.</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
			{
				bool retVal = false;
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting PlacementProcessParameters[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
				}

				try
				{
					retVal = InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception exception)
				{
					Logger.DoLog("PlacementProcessParameters.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
				finally
				{
					Logger.DoLog("PlacementProcessParameters[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
				}
				return retVal;
			}
		}

		#endregion INTERNAL_FINDS

		#region INTERNAL_UNDOS

		/// <summary>
		/// This is the standard udno context for all classes implementing IUndo. This method is used to undo an operation based on the description interface returned by GetOperationDescription().
		/// </summary>
		/// <param name="operation">The object description to be applied.</param>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property entry in the operation is applied. Any further entries are
			// ignored.
			UndoProperty undoPropertyDescription = operation[0];
			PropertyId Id = undoPropertyDescription.Id;
			object value = undoPropertyDescription.Value;

			switch (Id)
			{
				case PropertyId.PlacementProcessParameters_SpecialPlacementProcess:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + Id.ToString() + "] Value ] [" + _fieldSpecialPlacementProcess.ToString() + "] Orig Value = [" + (value==null?null:value.ToString()) + "].", "Undo");
					// Undo writes the field directly, without a server call or a transaction. The
					// unbox has the same exact-type rule as the notification path, and a null
					// value throws.
					_fieldSpecialPlacementProcess = (BusinessTypes.SpecialPlacementProcess)value;
					break;

				case PropertyId.PlacementProcessParameters_PlacementForceSetting:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + Id.ToString() + "] Value ] [" + _fieldPlacementForceSetting.ToString() + "] Orig Value = [" + (value==null?null:value.ToString()) + "].", "Undo");
					_fieldPlacementForceSetting = (BusinessTypes.PlacementForceSetting)value;
					break;

				case PropertyId.PlacementProcessParameters_CompressionDistance:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + Id.ToString() + "] Value ] [" + _fieldCompressionDistance.ToString() + "] Orig Value = [" + (value==null?null:value.ToString()) + "].", "Undo");
					_fieldCompressionDistance = (double)value;
					break;

				case PropertyId.PlacementProcessParameters_TouchlessPlacementZDistance:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + Id.ToString() + "] Value ] [" + _fieldTouchlessPlacementZDistance.ToString() + "] Orig Value = [" + (value==null?null:value.ToString()) + "].", "Undo");
					_fieldTouchlessPlacementZDistance = (double)value;
					break;

				case PropertyId.PlacementProcessParameters_BlastAirPlacement:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + Id.ToString() + "] Value ] [" + _fieldBlastAirPlacement.ToString() + "] Orig Value = [" + (value==null?null:value.ToString()) + "].", "Undo");
					_fieldBlastAirPlacement = (int)value;
					break;

				case PropertyId.PlacementProcessParameters_TravelProfileTypePlaceLower:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + Id.ToString() + "] Value ] [" + _fieldTravelProfileTypePlaceLower.ToString() + "] Orig Value = [" + (value==null?null:value.ToString()) + "].", "Undo");
					_fieldTravelProfileTypePlaceLower = (BusinessTypes.TravelProfileTypePlacementMoveDown)value;
					break;

				case PropertyId.PlacementProcessParameters_TravelProfileTypePlaceHeightMeasurement:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + Id.ToString() + "] Value ] [" + _fieldTravelProfileTypePlaceHeightMeasurement.ToString() + "] Orig Value = [" + (value==null?null:value.ToString()) + "].", "Undo");
					_fieldTravelProfileTypePlaceHeightMeasurement = (BusinessTypes.TravelProfileTypePlacementHeightMeasuring)value;
					break;

				case PropertyId.PlacementProcessParameters_Force:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + Id.ToString() + "] Value ] [" + _fieldForce.ToString() + "] Orig Value = [" + (value==null?null:value.ToString()) + "].", "Undo");
					_fieldForce = (double)value;
					break;

				default:
					// Undo for properties not handled above is delegated. Its returned value is
					// assigned to a local variable and is not used again.
					value = OnCustomUndo(Id, value);
					break;
			}
		}

		#endregion INTERNAL_UNDOS

		#region INTERNAL_METHODS_IMPLEMENTATION

		#region INTERNAL_FINDS_IMPLEMENTATION

		/// <summary>
		/// Validates the current object's oid. If successful, calls the OnInternalFindObject method to check the children.
		/// </summary>
		/// <param name="nOid">The OID to find.</param>
		/// <returns>Interface pointer to the object.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(Int32 nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Validates the current object's oid. If successful, calls the OnInternalFindObject method to check the children.
		/// </summary>
		/// <param name="nOid">The OID to find.</param>
		/// <returns>Interface pointer to the object.</returns>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// A match on this object's own OID ends the search. Only otherwise are the
				// children searched through the hook.
				if (OID_Long == nOid)
				{
					return this;
				}
				// Call on internal for derived classed to implement
				return OnInternalFindObject(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PlacementProcessParameters.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Internal find object deep.
		/// </summary>
		/// <param name="nOid">The OID to find.</param>
		/// <returns>Interface pointer to the object.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(Int32 nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Internal find object deep.
		/// </summary>
		/// <param name="nOid">The OID to find.</param>
		/// <returns>Interface pointer to the object.</returns>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					// The deep search also stops at this object before descending.
					return this;
				}
				// Call on internal for derived classed to implement
				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PlacementProcessParameters.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Internal find server object.
		/// </summary>
		/// <param name="nServerObjectId">The server object id to find.</param>
		/// <returns>The object.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Internal find server object.
		/// </summary>
		/// <param name="nServerObjectId">The server object id to find.</param>
		/// <returns>The object.</returns>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				// Call on internal for derived classed to implement
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PlacementProcessParameters.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Internals the get child server objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">if set to <c>true</c> only included loaded objects in the returned dictionary.</param>
		/// <param name="nHierarchyLevel">Hierarchy level.</param>
		/// <param name="dictServerObjects">The dictionary of server objects found in the current hierarchy level.</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
				// Children are reported one level deeper than the level that was passed in. For
				// example, a call at level 0 hands level 1 to the hook. The increment is on a
				// copy, so the caller's value is unchanged.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PlacementProcessParameters.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Internals the get child SubObjects.
		/// </summary>
		/// <param name="childObjects">The child objects.</param>
		public override void InternalGetChildSubObjects(List<ProxyInterfaces.IObject> childObjects)
		{
			try
			{
				// The object adds itself before its sub-objects, so it always comes before them in
				// the list.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PlacementProcessParameters.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// Internals the is referenced in hierarchy.
		/// </summary>
		/// <param name="nOid">The OID to find.</param>
		/// <returns>True if the current object OID is found.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(Int32 nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Internals the is referenced in hierarchy.
		/// </summary>
		/// <param name="nOid">The OID to find.</param>
		/// <returns>True if the current object OID is found.</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					// The own OID counts as referenced, before the hook is asked about the
					// children.
					return true;
				}
				// Call on internal for derived classed to implement
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("PlacementProcessParameters.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		#endregion INTERNAL_FINDS_IMPLEMENTATION

		#endregion INTERNAL_METHODS_IMPLEMENTATION

		#endregion INTERNAL_METHODS

		#region FIELDS

		/// <summary>
		/// This field has no initializer, so it starts at the enum member whose value is 0. The
		/// other fields start at the values in their DefaultValue attributes.
		/// </summary>
		private BusinessTypes.SpecialPlacementProcess _fieldSpecialPlacementProcess;
		private BusinessTypes.PlacementForceSetting _fieldPlacementForceSetting = BusinessTypes.PlacementForceSetting.Standard;
		private double _fieldCompressionDistance;
		/// <summary>
		/// 0.05 matches the DefaultValue attribute on TouchlessPlacementZDistance. Changing one
		/// without the other makes the declared default differ from the actual starting value.
		/// </summary>
		private double _fieldTouchlessPlacementZDistance = 0.05;
		/// <summary>
		/// 150 matches the DefaultValue attribute of BlastAirPlacement and lies inside its declared
		/// range of 0 to 450.
		/// </summary>
		private int _fieldBlastAirPlacement = 150;
		private BusinessTypes.TravelProfileTypePlacementMoveDown _fieldTravelProfileTypePlaceLower = BusinessTypes.TravelProfileTypePlacementMoveDown.Standard;
		private BusinessTypes.TravelProfileTypePlacementHeightMeasuring _fieldTravelProfileTypePlaceHeightMeasurement = BusinessTypes.TravelProfileTypePlacementHeightMeasuring.Standard;
		/// <summary>
		/// 2 matches the DefaultValue attribute of Force and lies inside its declared range of 0 to
		/// 100.
		/// </summary>
		private double _fieldForce = 2;

		#endregion FIELDS

	}
}

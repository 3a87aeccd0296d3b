namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.ServiceModel;
	using System.Runtime.Serialization;
	using System.ComponentModel;

    using Cyretix.As.Oib.Common.Proxy;
    using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Contracts;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;

	/// <summary>
	/// Class GlueDot.
	/// </summary>
	[Serializable()]
	public sealed class GlueDot : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
	#region Fields

		/// <summary>
		/// The initial values of Inspect, Diameter and DiameterTol below match their DefaultValue
		/// attributes (true, 1 and 0.005). Offsets and target sizes start at 0, which also matches
		/// their attributes.
		/// </summary>
		private double _fieldOffsetX;
		private double _fieldOffsetY;
		private double _fieldTargetRectangleSizeX;
		private double _fieldTargetRectangleSizeY;
		private bool _fieldInspect = true;
		private double _fieldDiameter = 1d;
		private double _fieldDiameterTol = 0.005;

	#endregion Fields

	#region Ctors and Dtor

		/// <summary>
		/// Initializes a new instance of the <see cref="GlueDot" /> class.
		/// </summary>
		/// <remarks>
		/// This constructor will use the current context to create the object on the server.
		/// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GlueDot(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GlueDot(bool? bInspect, double? dDiameter, double? dDiameterTol, double? dOffsetX, double? dOffsetY, double? dTargetRectangleSizeX, double? dTargetRectangleSizeY)
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting GlueDot(bInspect,dDiameter,dDiameterTol,dOffsetX,dOffsetY,dTargetRectangleSizeX,dTargetRectangleSizeY)");


			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetry = 0;

				lock (LockObject)
				{
					while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							//Are we alive?
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								//NOTE: This will throw an exception if server is not alive.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							}
							else
							{
								// Any argument left null is not assigned, so that property keeps
								// whatever value the new contract object starts with.
								SiplacePro.Contracts.Data.Business.Objects.GlueDot createObject = new SiplacePro.Contracts.Data.Business.Objects.GlueDot();

								if (bInspect != null)
								{
									createObject.Inspect = bInspect.Value;
								}

								if (dDiameter != null)
								{
									createObject.Diameter = dDiameter.Value;
								}

								if (dDiameterTol != null)
								{
									createObject.DiameterTol = dDiameterTol.Value;
								}

								if (dOffsetX != null)
								{
									createObject.OffsetX = dOffsetX.Value;
								}

								if (dOffsetY != null)
								{
									createObject.OffsetY = dOffsetY.Value;
								}

								if (dTargetRectangleSizeX != null)
								{
									createObject.TargetRectangleSizeX = dTargetRectangleSizeX.Value;
								}

								if (dTargetRectangleSizeY != null)
								{
									createObject.TargetRectangleSizeY = dTargetRectangleSizeY.Value;
								}

								// The server's reply, not the arguments, becomes the local state,
								// so server-side adjustments to the values are what this object
								// holds.
								LoadData(GetChannel().CreateWithInitialData(createObject));

								//Mark us alive!
								SessionInstance.IsServiceAlive = true;


								break;
							}
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketEx, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("GlueDot(bool? bInspect,double? dDiameter,double? dDiameterTol,double? dOffsetX,double? dOffsetY,double? dTargetRectangleSizeX,double? dTargetRectangleSizeY): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				// The commit is reached only when no exception escaped the retry loop.
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GlueDot" /> class.
		/// </summary>
		/// <param name="session">The Session object to use to connect to the server.</param>
		/// <remarks>
		/// This constructor will require you to specify the session object to use when talking to the server.
		/// </remarks>
		public GlueDot(bool? bInspect, double? dDiameter, double? dDiameterTol, double? dOffsetX, double? dOffsetY, double? dTargetRectangleSizeX, double? dTargetRectangleSizeY, Session session) : base(session)
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting GlueDot(bInspect,dDiameter,dDiameterTol,dOffsetX,dOffsetY,dTargetRectangleSizeX,dTargetRectangleSizeY)");


			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				int nRetry = 0;

				lock (LockObject)
				{
					while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							//Are we alive?
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								//NOTE: This will throw an exception if server is not alive.
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
							}
							else
							{
								SiplacePro.Contracts.Data.Business.Objects.GlueDot createObject = new SiplacePro.Contracts.Data.Business.Objects.GlueDot();

								if (bInspect != null)
								{
									createObject.Inspect = bInspect.Value;
								}

								if (dDiameter != null)
								{
									createObject.Diameter = dDiameter.Value;
								}

								if (dDiameterTol != null)
								{
									createObject.DiameterTol = dDiameterTol.Value;
								}

								if (dOffsetX != null)
								{
									createObject.OffsetX = dOffsetX.Value;
								}

								if (dOffsetY != null)
								{
									createObject.OffsetY = dOffsetY.Value;
								}

								if (dTargetRectangleSizeX != null)
								{
									createObject.TargetRectangleSizeX = dTargetRectangleSizeX.Value;
								}

								if (dTargetRectangleSizeY != null)
								{
									createObject.TargetRectangleSizeY = dTargetRectangleSizeY.Value;
								}

								LoadData(GetChannel().CreateWithInitialData(createObject));

								//Mark us alive!
								SessionInstance.IsServiceAlive = true;


								break;
							}
						}
						catch (CommunicationException cex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketEx, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("GlueDot(bool? bInspect,double? dDiameter,double? dDiameterTol,double? dOffsetX,double? dOffsetY,double? dTargetRectangleSizeX,double? dTargetRectangleSizeY, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}

				transactionScope.Commit();
			}
		}

		/// <summary>
		/// The OnDeserialization method is called after the object has been deserialized.
		/// This method must be implemented so the proxy object can re-add itself to the 
		/// object cache.
		/// </summary>
		/// <param name="sender">The source of the deserialization event.</param>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			//
			// Set the session to our static Initializing session.
			//
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			//
			// If we are a resource object (i.e. static on the server) then add ourselves to the object
			// cache, and don't re-establish our parent. Resource objects do not have a parent.
			//
			if (_session != null && IsResourceObject)
			{
				// Resource objects are keyed by OID_Long in the static cache, so OID_Long must
				// already be valid after deserialization.
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			//
			// Re-associate parents with their child objects.
			//
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GlueDot" /> class.
		/// </summary>
		/// <remarks>
		/// This constructor will use the current context to create the object on the server.
		/// </remarks>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GlueDot(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GlueDot()
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting GlueDot()");


			int nRetry = 0;

			lock (LockObject)
			{
				while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						//Are we alive?
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							//NOTE: This will throw an exception if server is not alive.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
						}
						else
						{
							// The local state is filled only from what the server returns for the
							// new object.
							LoadData(GetChannel().Create());

							//Mark us alive!
							SessionInstance.IsServiceAlive = true;

							// Success! We did it! Yahoo!!!
							break;
						}
					}
					catch (CommunicationException cex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketEx, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("GlueDot(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GlueDot" /> class.
		/// </summary>
		/// <param name="session">The Session object to use to connect to the server.</param>
		/// <remarks>
		/// This constructor will require you to specify the session object to use when talking to the server.
		/// </remarks>
		public GlueDot(Session session) : base(session)
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting GlueDot()");


			int nRetry = 0;

			lock (LockObject)
			{
				while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						//Are we alive?
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							//NOTE: This will throw an exception if server is not alive.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
						}
						else
						{
							LoadData(GetChannel().Create());

							//Mark us alive!
							SessionInstance.IsServiceAlive = true;

							// Success! We did it! Yahoo!!!
							break;
						}
					}
					catch (CommunicationException cex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketEx, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("GlueDot(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GlueDot" /> class.
		/// </summary>
		/// <param name="data">The <see cref="SiplacePro.Contracts.Data.Business.Objects.GlueDot" /> object to obtain our data from.</param>
		/// <param name="parent">The parent object of this object.</param>
		/// <param name="session">The session to use to communicate with the server.</param>
		internal GlueDot(SiplacePro.Contracts.Data.Business.Objects.GlueDot data, IObject parent, Session session) : base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GlueDot" /> class.
		/// </summary>
		/// <param name="data">The <see cref="SiplacePro.Contracts.Data.Business.Objects.GlueDot" /> object to obtain our data from.</param>
		/// <param name="parent">The parent object of this object.</param>
		/// <param name="aid">Our association ID.</param>
		/// <param name="session">The session to use to communicate with the server.</param>
		internal GlueDot(SiplacePro.Contracts.Data.Business.Objects.GlueDot data, IObject parent, AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false, true);
			// The association id is stored after LoadData, so LoadData runs before _aid holds the
			// new value.
			LoadData(data);

			_aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="GlueDot" /> class.
		/// </summary>
		/// <remarks>
		/// This constructor does not populate any data.
		/// </remarks>
		internal GlueDot(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);

			UpdateObjectType(ObjectType.GlueDot);

			// The update packets are applied before IsLoaded is set, so the object is reported as
			// loaded only once its values are in.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// The object counts as loaded even without an update packet; the fields then keep
			// their initial values.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		internal GlueDot(IObject parent, AssociationId aid, Session session) : base(session)
		{
			// Called when we are deserializing parent and it serializes its children.
			SetParent(parent, false, true);

			UpdateObjectType(ObjectType.GlueDot);

			_aid = aid;
			// The object is marked loaded without any data, so the fields keep their initial
			// values until an update or reload arrives.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		#endregion

		#region LoadData

		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			SiplacePro.Contracts.Data.Business.Objects.GlueDot objectData = data as SiplacePro.Contracts.Data.Business.Objects.GlueDot;

			if (objectData != null)
			{
				LoadData(objectData);
			}
		}

		/// <summary>
		/// Loads the data contained within data into this object.
		/// </summary>
		/// <param name="data">The data to use to populate this object.</param>
		internal void LoadData(SiplacePro.Contracts.Data.Business.Objects.GlueDot data)
		{
			lock (LockObject)
			{
				// A resource object that is already loaded is never reloaded, so later LoadData
				// calls (including from Reload) leave its fields as they are.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				Logger.DoLog("Loading GlueDot with OID: {0}", data.OID_Long);

				// IsLoaded stays false while the fields are copied and is set back to true only at
				// the end, so an exception part-way leaves the object marked as not loaded.
				IsLoaded = false;

				// Only negative OIDs that have an entry in MapOids are replaced. Any other OID is
				// used as the server sent it.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// We sent a CreateObject call to the server and either the CreateObject was called
					// or a resource object existed. In either case the server has sent us a positive value
					// and we need to map that value to our current value so references are updated.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				// The OID must be set, after any mapping above, before the cache registrations
				// below, because they key on OID_Long.
				SetOid(data.OID_Long);
				base.LoadData(data);

				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				// Copy all properties (non-recursively)
				_fieldInspect = data.Inspect;
				_fieldDiameter = data.Diameter;
				_fieldDiameterTol = data.DiameterTol;
				_fieldOffsetX = data.OffsetX;
				_fieldOffsetY = data.OffsetY;
				_fieldTargetRectangleSizeX = data.TargetRectangleSizeX;
				_fieldTargetRectangleSizeY = data.TargetRectangleSizeY;



				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				UpdateObjectType(ObjectType.GlueDot);

				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}

		#endregion LoadData

		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting GlueDot.Reload()");


			int nRetry = 0;

			lock (LockObject)
			{
				while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						//Are we alive?
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							//NOTE: This will throw an exception if server is not alive.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
						}
						else
						{
							// The OID, the parent id and the server object id all identify the
							// object to the server.
							SiplacePro.Contracts.Data.Business.Objects.GlueDot reloadObject = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);

							LoadData(reloadObject);

							//Mark us alive!
							SessionInstance.IsServiceAlive = true;

							// Success! We did it! Yahoo!!!
							break;
						}
					}
					catch (CommunicationException cex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketEx, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("GlueDot.Reload(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		#region Properties

		/// <summary>
		/// If true the vision system inspects the glue dot
		/// </summary>
		[DefaultValue(true)]
		[Documentation("If true the vision system inspects the glue dot")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool Inspect
		{
			get
			{
				return _fieldInspect;
			}
			set
			{
				// An unchanged value returns here without a server call, transaction or rollback
				// entry. double.Equals treats NaN as equal to NaN and 0.0 as equal to -0.0, so
				// neither counts as a change.
				if (_fieldInspect.Equals(value))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetry = 0;

					lock (LockObject)
					{
						// The loop ends only on break after success, on a rethrown
						// non-communication exception, or when nRetry reaches
						// MaxNumberOfRetryAttempts. If that limit is zero or less, the body never
						// runs and the server is not called.
						while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//Are we alive?
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									//NOTE: This will throw an exception if server is not alive.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
								}
								else
								{
									GetChannel().set_Inspect_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// Order matters: the server call comes first, so if it throws,
									// no rollback entry is recorded and the field keeps its old
									// value. The rollback entry must capture the old value before
									// the assignment below overwrites it.
									RollbackManager.Set(_fieldInspect, PropertyId.GlueDot_Inspect, this);
									_fieldInspect = value;

									//Mark us alive!
									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (CommunicationException cex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketEx, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GlueDot:bool Inspect: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// The diameter of the glue dot. (used for inspection) in [mm]
		/// </summary>
		[RangeValue(0, 1000)]
		[DefaultValue(1)]
		[Documentation("The diameter of the glue dot. (used for inspection) in [mm]")]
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
				if (_fieldDiameter.Equals(value))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetry = 0;

					lock (LockObject)
					{
						while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//Are we alive?
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									//NOTE: This will throw an exception if server is not alive.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
								}
								else
								{
									GetChannel().set_Diameter_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldDiameter, PropertyId.GlueDot_Diameter, this);
									_fieldDiameter = value;

									//Mark us alive!
									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (CommunicationException cex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketEx, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GlueDot:double Diameter: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// The plus minus tolerance of the diameter in [mm].
		/// </summary>
		[RangeValue(0, 1000)]
		[DefaultValue(0.005)]
		[Documentation("The plus minus tolerance of the diameter in [mm].")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double DiameterTol
		{
			get
			{
				return _fieldDiameterTol;
			}
			set
			{
				if (_fieldDiameterTol.Equals(value))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetry = 0;

					lock (LockObject)
					{
						while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//Are we alive?
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									//NOTE: This will throw an exception if server is not alive.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
								}
								else
								{
									GetChannel().set_DiameterTol_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldDiameterTol, PropertyId.GlueDot_DiameterTol, this);
									_fieldDiameterTol = value;

									//Mark us alive!
									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (CommunicationException cex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketEx, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GlueDot:double DiameterTol: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Position in X of the glue dot, vector relative to the parent object in mm's.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Position in X of the glue dot, vector relative to the parent object in mm's.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetX
		{
			get
			{
				return _fieldOffsetX;
			}
			set
			{
				if (_fieldOffsetX.Equals(value))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetry = 0;

					lock (LockObject)
					{
						while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//Are we alive?
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									//NOTE: This will throw an exception if server is not alive.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
								}
								else
								{
									GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldOffsetX, PropertyId.GlueDot_OffsetX, this);
									_fieldOffsetX = value;

									//Mark us alive!
									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (CommunicationException cex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketEx, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GlueDot:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Position in Y of the glue dot, vector relative to the parent object in mm's.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Position in Y of the glue dot, vector relative to the parent object in mm's.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetY
		{
			get
			{
				return _fieldOffsetY;
			}
			set
			{
				if (_fieldOffsetY.Equals(value))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetry = 0;

					lock (LockObject)
					{
						while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//Are we alive?
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									//NOTE: This will throw an exception if server is not alive.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
								}
								else
								{
									GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldOffsetY, PropertyId.GlueDot_OffsetY, this);
									_fieldOffsetY = value;

									//Mark us alive!
									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (CommunicationException cex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketEx, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GlueDot:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Size of the target rectangle in X. The target rectangle defines a rectangle around the position of the dot in which the whole dot must fit.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Size of the target rectangle in X. The target rectangle defines a rectangle around the position of the dot in which the whole dot must fit.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double TargetRectangleSizeX
		{
			get
			{
				return _fieldTargetRectangleSizeX;
			}
			set
			{
				if (_fieldTargetRectangleSizeX.Equals(value))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetry = 0;

					lock (LockObject)
					{
						while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//Are we alive?
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									//NOTE: This will throw an exception if server is not alive.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
								}
								else
								{
									GetChannel().set_TargetRectangleSizeX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldTargetRectangleSizeX, PropertyId.GlueDot_TargetRectangleSizeX, this);
									_fieldTargetRectangleSizeX = value;

									//Mark us alive!
									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (CommunicationException cex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketEx, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GlueDot:double TargetRectangleSizeX: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}

		/// <summary>
		/// Size of the target rectangle in Y. The target rectangle defines a rectangle around the position of the dot in which the whole dot must fit.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Size of the target rectangle in Y. The target rectangle defines a rectangle around the position of the dot in which the whole dot must fit.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double TargetRectangleSizeY
		{
			get
			{
				return _fieldTargetRectangleSizeY;
			}
			set
			{
				if (_fieldTargetRectangleSizeY.Equals(value))
				{
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int nRetry = 0;

					lock (LockObject)
					{
						while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								//Are we alive?
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									//NOTE: This will throw an exception if server is not alive.
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
								}
								else
								{
									GetChannel().set_TargetRectangleSizeY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldTargetRectangleSizeY, PropertyId.GlueDot_TargetRectangleSizeY, this);
									_fieldTargetRectangleSizeY = value;

									//Mark us alive!
									SessionInstance.IsServiceAlive = true;

									break;
								}
							}
							catch (CommunicationException cex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException socketEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketEx, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("GlueDot:double TargetRectangleSizeY: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}

					transactionScope.Commit();
				}
			}
		}
		#endregion Properties

		#region Association Changes

		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting GlueDot.OnUpdatedAssociation()");


			int nRetry = 0;

			lock (LockObject)
			{
				while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						//Are we alive?
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							//NOTE: This will throw an exception if server is not alive.
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
						}
						else
						{
							// The association id is sent as its int value.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);

							//Mark us alive!
							SessionInstance.IsServiceAlive = true;

							// Success! We did it! Yahoo!!!
							break;
						}
					}
					catch (CommunicationException cex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, cex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketEx, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("GlueDot.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		#endregion Association Changes

		#region IProxy

		/// <summary>
		/// Gets the Channel of type IGlueDot.
		/// </summary>
		/// <returns>The IGlueDot associated with this object.</returns>
		private IGlueDot GetChannel()
		{
			// A new channel lookup is made on every call, so each retry asks SessionManager again.
			return SessionManager.GetChannel<IGlueDot>("IGlueDot", SessionInstance);
		}

		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion IProxy

		#region Process Notifications

		internal override void ProcessCreateNotification(SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;
			OnCustomProcessCreateNotification(notificationCreate);
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int updateNotifyPropVersion = packet.Version;

				// NewValue is unboxed with an exact cast. A packet whose boxed type is not bool or
				// double for these ids throws InvalidCastException.
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.GlueDot_Inspect:
						SetVersionAndUpdate(PropertyId.GlueDot_Inspect, updateNotifyPropVersion, ref _fieldInspect, (bool)packet.NewValue);
						break;

					case PropertyId.GlueDot_Diameter:
						SetVersionAndUpdate(PropertyId.GlueDot_Diameter, updateNotifyPropVersion, ref _fieldDiameter, (double)packet.NewValue);
						break;

					case PropertyId.GlueDot_DiameterTol:
						SetVersionAndUpdate(PropertyId.GlueDot_DiameterTol, updateNotifyPropVersion, ref _fieldDiameterTol, (double)packet.NewValue);
						break;

					case PropertyId.GlueDot_OffsetX:
						SetVersionAndUpdate(PropertyId.GlueDot_OffsetX, updateNotifyPropVersion, ref _fieldOffsetX, (double)packet.NewValue);
						break;

					case PropertyId.GlueDot_OffsetY:
						SetVersionAndUpdate(PropertyId.GlueDot_OffsetY, updateNotifyPropVersion, ref _fieldOffsetY, (double)packet.NewValue);
						break;

					case PropertyId.GlueDot_TargetRectangleSizeX:
						SetVersionAndUpdate(PropertyId.GlueDot_TargetRectangleSizeX, updateNotifyPropVersion, ref _fieldTargetRectangleSizeX, (double)packet.NewValue);
						break;

					case PropertyId.GlueDot_TargetRectangleSizeY:
						SetVersionAndUpdate(PropertyId.GlueDot_TargetRectangleSizeY, updateNotifyPropVersion, ref _fieldTargetRectangleSizeY, (double)packet.NewValue);
						break;

					default:
						// Property ids not owned by GlueDot are passed on to the custom handler,
						// not ignored.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		#endregion Process Notifications

		#region Architecture Methods

		/// <summary>
		/// Internal method used to find an object.
		/// </summary>
		/// <param name="nOid">Object ID.</param>
		/// <returns>The object.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// Widening int to long is lossless, so this overload behaves exactly like the long
			// one.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Internal method used to find an object.
		/// </summary>
		/// <param name="nOid">Object ID.</param>
		/// <returns>The object.</returns>
		public override IObject FindObject(long nOid)
		{
			IObject rc = null;


			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting GlueDot[{1}]:FindObject({0})", nOid, OID_Long);


			try
			{
				rc = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GlueDot.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// This runs in finally, so a thrown exception is logged as "did not find Object".
				if (rc != null)
					Logger.DoLog("GlueDot[{2}].FindObject({0}) found object type: {1}", nOid, rc.GetType().Name, OID_Long);
				else
					Logger.DoLog("GlueDot[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}

			return rc;
		}

		/// <summary>
		/// Method used to search entirely through an objects sub tree through all children.
		/// </summary>
		/// <param name="nOid">Object ID.</param>
		/// <returns>The object.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Method used to search entirely through an objects sub tree through all children.
		/// </summary>
		/// <param name="nOid">Object ID.</param>
		/// <returns>The object.</returns>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject rc = null;


			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting GlueDot[{1}]:FindObjectDeep({0})", nOid, OID_Long);


			try
			{
				rc = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GlueDot.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (rc != null)
					Logger.DoLog("GlueDot[{2}].FindObjectDeep({0}) found object type: {1}", nOid, rc.GetType().Name, OID_Long);
				else
					Logger.DoLog("GlueDot[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
			}

			return rc;
		}

		/// <summary>
		/// Internal method used to get all the server objects within this tree.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Whether or not to include only loaded objects.</param>
		/// <param name="nHierarchyLevel">The hierarchy level we are at.</param>
		/// <param name="dictServerObjects">An array list containing the server objects we find.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");


			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting GlueDot[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);


			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GlueDot.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// This runs in finally, so the count is logged even when the walk throws.
				Logger.DoLog("GlueDot[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Method used to get all the children sub objects including this one.
		/// </summary>
		/// <param name="childObjects">An array list containing the children objects.</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");


			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GlueDot.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Method used to find a Server Object.
		/// </summary>
		/// <param name="nServerObjectId">Oid.</param>
		/// <returns>The Server object.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Method used to find a Server Object.
		/// </summary>
		/// <param name="nServerObjectId">Oid.</param>
		/// <returns>The Server object.</returns>
		/// <returns>The object.</returns>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject rc = null;


			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting GlueDot[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);


			try
			{
				rc = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GlueDot.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (rc != null)
					Logger.DoLog("GlueDot[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, rc.GetType().Name, OID_Long);
				else
					Logger.DoLog("GlueDot[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}

			return rc;
		}

		/// <summary>
		/// Used to find out whether this object is referenced in the tree.
		/// The root parses the entire tree, and pivot calls root to find out.
		/// </summary>
		/// <param name="nOid">The object ID.</param>
		/// <returns>True if the object is referenced. False otherwise.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Used to find out whether this object is referenced in the tree.
		/// The root parses the entire tree, and pivot calls root to find out.
		/// </summary>
		/// <param name="nOid">The object ID.</param>
		/// <returns>True if the object is referenced. False otherwise.</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool rc = false;


			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting GlueDot[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);


			try
			{
				rc = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GlueDot.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// This runs in finally, so on an exception the log shows false, which is the
				// initial value of rc.
				Logger.DoLog("GlueDot[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, rc, OID_Long);
			}

			return rc;
		}

		#endregion Architecture Methods

		#region Undo

		void IUndo.Undo(UndoOperation operation)
		{
			// At this point, we should only have ONE undo
			// property to deal with. UndoMulti should be used
			// to undo multiple properties.
			UndoProperty undoProperty = operation[0];

			// Retrieve the property ID and the value.
			PropertyId property = undoProperty.Id;
			object undoValue = undoProperty.Value;

			switch (property)
			{
				case PropertyId.GlueDot_Inspect:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property + "] Value ] [" + _fieldInspect + "] Orig Value = [" + undoValue + "].", "Undo");

						object temp = _fieldInspect;
						// The stored value must be a boxed bool here (and a boxed double in the
						// other cases), or the unboxing cast throws InvalidCastException.
						_fieldInspect = (bool)undoValue;
						undoValue = temp;

						break;
					}

				case PropertyId.GlueDot_Diameter:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property + "] Value ] [" + _fieldDiameter + "] Orig Value = [" + undoValue + "].", "Undo");

						object temp = _fieldDiameter;
						_fieldDiameter = (double)undoValue;
						undoValue = temp;

						break;
					}

				case PropertyId.GlueDot_DiameterTol:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property + "] Value ] [" + _fieldDiameterTol + "] Orig Value = [" + undoValue + "].", "Undo");

						object temp = _fieldDiameterTol;
						_fieldDiameterTol = (double)undoValue;
						undoValue = temp;

						break;
					}

				case PropertyId.GlueDot_OffsetX:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + undoValue + "].", "Undo");

						object temp = _fieldOffsetX;
						_fieldOffsetX = (double)undoValue;
						undoValue = temp;

						break;
					}

				case PropertyId.GlueDot_OffsetY:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + undoValue + "].", "Undo");

						object temp = _fieldOffsetY;
						_fieldOffsetY = (double)undoValue;
						undoValue = temp;

						break;
					}

				case PropertyId.GlueDot_TargetRectangleSizeX:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property + "] Value ] [" + _fieldTargetRectangleSizeX + "] Orig Value = [" + undoValue + "].", "Undo");

						object temp = _fieldTargetRectangleSizeX;
						_fieldTargetRectangleSizeX = (double)undoValue;
						undoValue = temp;

						break;
					}

				case PropertyId.GlueDot_TargetRectangleSizeY:
					{
						Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property + "] Value ] [" + _fieldTargetRectangleSizeY + "] Orig Value = [" + undoValue + "].", "Undo");

						object temp = _fieldTargetRectangleSizeY;
						_fieldTargetRectangleSizeY = (double)undoValue;
						undoValue = temp;

						break;
					}

				default:
					undoValue = OnCustomUndo(property, undoValue);
					break;
			}
		}

		#endregion Undo

		#region Internal Architecture Methods

		/// <summary>
		/// Internal method used to find an object.
		/// </summary>
		/// <param name="nOid">The OID.</param>
		/// <returns>The object.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Internal method used to find an object.
		/// </summary>
		/// <param name="nOid">The OID.</param>
		/// <returns>The object.</returns>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// The object's own OID is checked first, so a match never searches the children.
				if (OID_Long == nOid)
				{
					return this;
				}
				else
				{
					return OnInternalFindObject(nOid);
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("GlueDot.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Internal method used to find an object.
		/// </summary>
		/// <param name="nOid">The OID.</param>
		/// <returns>The object.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Internal method used to find an object.
		/// </summary>
		/// <param name="nOid">The OID.</param>
		/// <returns>The object.</returns>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				else
				{
					return OnInternalFindObjectDeep(nOid);
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("GlueDot.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Internal method used to find a Server Object.
		/// </summary>
		/// <param name="nServerObjectId">Oid.</param>
		/// <returns>The Server object.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Internal method used to find a Server Object.
		/// </summary>
		/// <param name="nServerObjectId">Oid.</param>
		/// <returns>The Server object.</returns>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GlueDot.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Internal method used to get all the server objects within this tree.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Whether or not to include only loaded objects.</param>
		/// <param name="nHierarchyLevel">The hierarchy level we are at.</param>
		/// <param name="dictServerObjects">An array list containing the server objects we find.</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// nHierarchyLevel is passed by value, so the increment affects only the children.
				// For example, a call with level 0 passes level 1 down, and the caller still sees
				// 0.
				nHierarchyLevel++;

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GlueDot.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Method used to get all the children sub objects including this one.
		/// </summary>
		/// <param name="childObjects">An array list containing the children objects.</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so the list always has a parent ahead
				// of its sub objects.
				childObjects.Add(this);

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GlueDot.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Used to find out whether this object is referenced in the tree.
		/// The root parses the entire tree, and pivot calls root to find out.
		/// </summary>
		/// <param name="nOid">The object ID.</param>
		/// <returns>True if the object is referenced. False otherwise.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Used to find out whether this object is referenced in the tree.
		/// The root parses the entire tree, and pivot calls root to find out.
		/// </summary>
		/// <param name="nOid">The object ID.</param>
		/// <returns>True if the object is referenced. False otherwise.</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Matching the object's own OID counts as referenced without asking the children.
				if (OID_Long == nOid)
				{
					return true;
				}
				else
				{
					return OnInternalIsReferencedInHierarchy(nOid);
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("GlueDot.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion Internal Architecture Methods
	}
}

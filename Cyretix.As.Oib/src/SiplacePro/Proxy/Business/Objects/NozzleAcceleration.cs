using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{ 
	/// <summary>
	/// Nozzle accelerations for the NozzleShape object
	/// </summary>
	[Serializable()]
	public sealed class NozzleAcceleration : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Public Methods
		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="NozzleAcceleration"/> object
		/// </summary>
		/// <param name="dReducedXAccel">[optional] Value for property ReducedXAccel. This parameter is optional you may pass less parameters to the method if desired.</param>
		/// <param name="dReducedZAccelUp">[optional] Value for property ReducedZAccelUp. This parameter is optional you may pass less parameters to the method if desired.</param>
		/// <param name="dReducedZAccelDown">[optional] Value for property ReducedZAccelDown. This parameter is optional you may pass less parameters to the method if desired.</param>
		/// <param name="dReducedDPDAccel">[optional] Value for property ReducedDPDAccel. This parameter is optional you may pass less parameters to the method if desired.</param>
		/// <param name="dReducedStarAccel">[optional] Value for property ReducedStarAccel. This parameter is optional you may pass less parameters to the method if desired.</param>
		/// <param name="dReducedYAccel">[optional] Value for property ReducedYAccel. This parameter is optional you may pass less parameters to the method if desired.</param>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. " +
		"Please use NozzleAcceleration(ProxyArch.Session session) if you are " +
		"connecting to more than one adapter.")]
		public NozzleAcceleration(double? dReducedXAccel, double? dReducedZAccelUp, double? dReducedZAccelDown, double? dReducedDPDAccel, double? dReducedStarAccel, double? dReducedYAccel)
			: base()
		{

			if(Logger.IsDebugEnabled)
			{
				// The message is logged only when debug logging is on. Whether a session is
				// attached is decided by the base constructor before this line runs.
				Logger.DoLog("Starting NozzleAcceleration(dReducedXAccel,dReducedZAccelUp,dReducedZAccelDown,dReducedDPDAccel,dReducedStarAccel,dReducedYAccel)");
			}
			// The whole create, including retries, runs in one transaction on the session, so the
			// created object can be rolled back together with the other changes in that session.
			using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				//reliable channel try count
				int nTryCount = 0;

				// The lock is held across all retries and the server call. Other threads using the
				// same LockObject wait for the full create, including the time spent on
				// communication errors.
				lock(LockObject)
				{
					// The retry loop is bounded by the session's MaxNumberOfRetryAttempts. Both
					// ForceCheckAlive and HandleCommunicationError get the counter by ref and
					// decide how far it advances. The loop is left early only by the break after a
					// successful server call or by a rethrown non-communication exception.
					while(nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the service is marked dead, no server call is made. The
							// attempt is used to check liveness instead. During session
							// initialization the server is called even if it is not yet marked
							// alive.
							if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
							}
							else
							{
								// Only the arguments that have a value are copied. Any parameter
								// passed as null leaves the contract object's own default for that
								// field, and the server decides the value. The fields of this
								// object are then filled from the server's reply by LoadData.
								Contracts.Data.Business.Objects.NozzleAcceleration structCreateData= new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleAcceleration();

								if (dReducedXAccel.HasValue)
								{
									structCreateData.ReducedXAccel = dReducedXAccel.Value;
								}
								if (dReducedZAccelUp.HasValue)
								{
									structCreateData.ReducedZAccelUp = dReducedZAccelUp.Value;
								}
								if (dReducedZAccelDown.HasValue)
								{
									structCreateData.ReducedZAccelDown = dReducedZAccelDown.Value;
								}
								if (dReducedDPDAccel.HasValue)
								{
									structCreateData.ReducedDPDAccel = dReducedDPDAccel.Value;
								}
								if (dReducedStarAccel.HasValue)
								{
									structCreateData.ReducedStarAccel = dReducedStarAccel.Value;
								}
								if (dReducedYAccel.HasValue)
								{
									structCreateData.ReducedYAccel = dReducedYAccel.Value;
								}

								// The values stored locally are the ones the server returns, not
								// the arguments. Any adjustment the server makes is therefore
								// reflected in the proxy.
								Contracts.Data.Business.Objects.NozzleAcceleration structData = GetChannel().CreateWithInitialData(structCreateData);

								LoadData(structData);
								// A successful call proves the service is reachable, so the alive
								// flag is restored here. This lets later calls skip the liveness
								// check.
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch(System.ServiceModel.CommunicationException Ex)
						{
							// Reliable Channel retry.
							ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
						}
						catch(SocketException Ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
						}
						catch(Exception Ex)
						{
							Logger.DoLog(
								"NozzleAcceleration(double? dReducedXAccel,double? dReducedZAccelUp,double? dReducedZAccelDown,double? dReducedDPDAccel,double? dReducedStarAccel,double? dReducedYAccel): Got exception!",
								Logger.LogLevel.Error,
								Ex);
							// Only CommunicationException and SocketException are retried. Every
							// other exception is logged and rethrown, which ends construction
							// without committing the transaction.
							throw;
						}
					}
				}
				// Commit runs once the loop has ended. It is reached either after the break or
				// after the retry attempts run out.
				transactionScope.Commit();
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="NozzleAcceleration"/> object
		/// </summary>
		/// <param name="session">The session to be used for this object</param>
		/// <param name="dReducedXAccel">[optional] Value for property ReducedXAccel. This parameter is optional you may pass less parameters to the method if desired.</param>
		/// <param name="dReducedZAccelUp">[optional] Value for property ReducedZAccelUp. This parameter is optional you may pass less parameters to the method if desired.</param>
		/// <param name="dReducedZAccelDown">[optional] Value for property ReducedZAccelDown. This parameter is optional you may pass less parameters to the method if desired.</param>
		/// <param name="dReducedDPDAccel">[optional] Value for property ReducedDPDAccel. This parameter is optional you may pass less parameters to the method if desired.</param>
		/// <param name="dReducedStarAccel">[optional] Value for property ReducedStarAccel. This parameter is optional you may pass less parameters to the method if desired.</param>
		/// <param name="dReducedYAccel">[optional] Value for property ReducedYAccel. This parameter is optional you may pass less parameters to the method if desired.</param>
		public NozzleAcceleration(double? dReducedXAccel, double? dReducedZAccelUp, double? dReducedZAccelDown, double? dReducedDPDAccel, double? dReducedStarAccel, double? dReducedYAccel, Session session) : base(session)
		{

			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration(dReducedXAccel,dReducedZAccelUp,dReducedZAccelDown,dReducedDPDAccel,dReducedStarAccel,dReducedYAccel)");
			}
			// This constructor mirrors the one without a session, but uses the session passed in.
			// That makes it usable when more than one adapter is connected.
			using(TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				//reliable channel try count
				int nTryCount = 0;

				lock(LockObject)
				{
					while(nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
							}
							else
							{
								Contracts.Data.Business.Objects.NozzleAcceleration structCreateData= new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleAcceleration();

								if (dReducedXAccel.HasValue)
								{
									structCreateData.ReducedXAccel = dReducedXAccel.Value;
								}
								if (dReducedZAccelUp.HasValue)
								{
									structCreateData.ReducedZAccelUp = dReducedZAccelUp.Value;
								}
								if (dReducedZAccelDown.HasValue)
								{
									structCreateData.ReducedZAccelDown = dReducedZAccelDown.Value;
								}
								if (dReducedDPDAccel.HasValue)
								{
									structCreateData.ReducedDPDAccel = dReducedDPDAccel.Value;
								}
								if (dReducedStarAccel.HasValue)
								{
									structCreateData.ReducedStarAccel = dReducedStarAccel.Value;
								}
								if (dReducedYAccel.HasValue)
								{
									structCreateData.ReducedYAccel = dReducedYAccel.Value;
								}

								// The server's reply, not the arguments, becomes the local state
								// through LoadData.
								Contracts.Data.Business.Objects.NozzleAcceleration structData = GetChannel().CreateWithInitialData(structCreateData);

								LoadData(structData);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch(System.ServiceModel.CommunicationException Ex)
						{
							// Reliable Channel retry.
							ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
						}
						catch(SocketException Ex)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
						}
						catch(Exception Ex)
						{
							Logger.DoLog(
								"NozzleAcceleration(double? dReducedXAccel,double? dReducedZAccelUp,double? dReducedZAccelDown,double? dReducedDPDAccel,double? dReducedStarAccel,double? dReducedYAccel, ProxyArch.Session session): Got exception!",
								Logger.LogLevel.Error,
								Ex);
							throw;
						}
					}
				}
				// The transaction commits after the loop ends, whether it was left by a successful
				// call or by running out of retry attempts.
				transactionScope.Commit();
			}
		}

		#endregion

		#region IDeserialization Interface

		#region OnDeserialization

		/// <summary>
		/// IDeserialization specific implementation called after object instance has been deserialized 
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			// The session has to be attached before the cache is used below, because _session is
			// read right after this call.
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Add the objects for which IsResourceObject= true to the objectCache
			// Object which are not resourceobjects will not be in the cache, 
			// so they are retrieved (refreshed) from the SPI(S) server on deserialization
			if ((this._session != null) && (IsResourceObject))
			{
				// Only resource objects are put back into the cache on deserialization. Other
				// objects are left out and are later refreshed from the server.
				this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
			}

			// Parent links are restored last, after the session and cache are in place.
			SetParentsAfterDeserialization();
		}

		#endregion

		#endregion

		#endregion

		#region Internal Methods
		#region Constructors

		/// <summary>
		/// NozzleAcceleration constructor
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. " +
			"Please use NozzleAcceleration(ProxyArch.Session session) if you are " +
			"connecting to more than one adapter.")]
		public NozzleAcceleration()
			: base()
		{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration()");
			}
			int nTryCount = 0;

			lock(LockObject)
			{
				while(nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
						}
						else
						{
							// The constructors without initial data create the object on the
							// server with the server's defaults. Unlike the constructors with
							// initial data, they do not use a transaction scope.
							Contracts.Data.Business.Objects.NozzleAcceleration structData = GetChannel().Create();

							LoadData(structData);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch(System.ServiceModel.CommunicationException Ex)
					{
						// Reliable Channel retry.
						ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
					}
					catch(SocketException Ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
					}
					catch(Exception Ex)
					{
						Logger.DoLog(
							"NozzleAcceleration(): Got exception!",
							Logger.LogLevel.Error,
							Ex);
						throw;
					}
				}
			}
		}


		/// <summary>
		/// NozzleAcceleration constructor
		/// </summary>
		/// <param name="session">Current session instance. Used for mocking when unit testing</param>
		public NozzleAcceleration(Session session) : base(session)
		{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration()");
			}
			int nTryCount = 0;

			lock(LockObject)
			{
				while(nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
						}
						else
						{
							// The server chooses every initial value. The session passed in
							// selects which adapter's channel is used.
							Contracts.Data.Business.Objects.NozzleAcceleration structData = GetChannel().Create();

							LoadData(structData);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch(System.ServiceModel.CommunicationException Ex)
					{
						// Reliable Channel retry.
						ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
					}
					catch(SocketException Ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
					}
					catch(Exception Ex)
					{
						Logger.DoLog(
							"NozzleAcceleration(ProxyArch.Session session): Got exception!",
							Logger.LogLevel.Error,
							Ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// NozzleAcceleration constructor, parentobject known from server
		/// </summary>
		/// <param name="data">belonging values</param>
		/// <param name="parent">Parent object of this instance</param>
		/// <param name="session">Session</param>
		internal NozzleAcceleration(Contracts.Data.Business.Objects.NozzleAcceleration data, IObject parent, Session session) : base(session)
		{
			// The parent is set before LoadData, so code that runs during loading already sees the
			// parent. The cache registration that follows uses the same parent.
			SetParent(parent, true, true);
			LoadData(data);
			//Add the instances to the cache of the parent object.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// NozzleAcceleration constructor, parentobject known from server
		/// </summary>
		/// <param name="data">belonging values</param>
		/// <param name="parent">Parent object of this instance</param>
		/// <param name="associationId">The association for this instance</param>
		/// <param name="session">Session</param>
		internal NozzleAcceleration(Contracts.Data.Business.Objects.NozzleAcceleration data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId associationId, Session session) : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// The association id is assigned after LoadData, so a value set during loading cannot
			// overwrite it.
			_aid = associationId;
			//Add the instances to the cache of the parent object.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// NozzleAcceleration constructor, parentobject known from notification
		/// </summary>
		/// <param name="parent">Parent object of this instance</param>
		/// <param name="notificationCreate">notification create object</param>
		/// <param name="session">the session used by this object</param>
		internal NozzleAcceleration(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{
			// For an object announced by a create notification there is no contract data to load.
			// The type is set explicitly, and the values come only from the notification's
			// embedded update, if there is one.
			SetParent(parent, false, true);
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NozzleAcceleration);

			//Process notification update here because of informations about id, which this object
			//gets from notification create
			if(notificationCreate.NotificationUpdate != null)
			{
				// The update is applied while IsLoaded is still not set. If the notification has
				// no update, the six fields keep their field-initializer defaults: 4, 6.4, 6.4,
				// 3103, 13.18 and 4.
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			IsLoaded = true;
			//Add the instances to the cache of the parent object.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// NozzleAcceleration constructor, parentobject and tableid known from notification
		/// </summary>
		/// <param name="parent">Parent object of this instance</param>
		/// <param name="associationId">The association for this instance</param>
		/// <param name="session">Session object of this instance</param>
		internal NozzleAcceleration(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId associationId, Session session) 
			: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NozzleAcceleration);
			_aid = associationId;
			// This object is marked loaded without any server data, so its six values are the
			// field-initializer defaults until a notification or Reload changes them.
			IsLoaded = true;
			//Add the instances to the cache of the parent object.
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion

		#region LoadData

		#region LoadDataFromBase

		/// <summary>
		/// Load data from base structure, this is necessary because of using "new"
		/// </summary>
		/// <param name="data">contract data with all belonging properties</param>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// The base hands over the base contract type. Data of any other concrete type is
			// ignored without an error, because the "as" cast gives null.
			Contracts.Data.Business.Objects.NozzleAcceleration dataNozzleAcceleration = data as Contracts.Data.Business.Objects.NozzleAcceleration;

			if (dataNozzleAcceleration != null)
			{
				LoadData(dataNozzleAcceleration);
			}
		}

		#endregion

		/// <summary>
		/// Loads the contract data into the proxy object
		/// </summary>
		/// <param name="data">Contract data of this object</param>
		internal void LoadData(Contracts.Data.Business.Objects.NozzleAcceleration data)
		{
			lock (LockObject)
			{
				// A resource object that is already loaded is not reloaded. The data is ignored
				// here, so a later LoadData on such an object does not refresh its six fields.
				// Only Reload paths on non-resource objects replace the values.
				if ((this.IsLoaded == true) && (this.IsResourceObject))
				{
					// for the resourceobject optimize the double load of objects
					return;
				}

				Logger.DoLog("Loading NozzleAcceleration with OID: {0}", data.OID_Long);
				// IsLoaded stays false for the whole load and is set to true only at the end. An
				// exception in between leaves the object marked as not loaded.
				this.IsLoaded = false;

				#region If OID received is negative

				//// Check if OID is negative, which means that the clientside server 
				//// connector was used to create this object and it didn't know
				//// the OID until the SPI server created it. In this case the
				//// SPI server returns a localized negative OID for a short 
				//// period of time until the server creates the object. It then
				//// sends out the notification create telling the client that 
				//// the object has been created and the actual OID. In the meantime
				//// the client may get other events about changes to this item and
				//// we need to localize the OID sent in by the event to tie the event 
				//// into the correct object. We use a Dictionary to keep track of
				//// the old-new OID's.

				if (data.OID_Long < 0)
				{
					//We didn't know the actual correct OID when we created
					//this object so we created it with a localized OID, so 
					//we update the oid here.

					if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
					{
						// This writes back into the incoming contract data as well, so the
						// caller's data object carries the mapped OID afterwards.
						data.OID_Long = SessionInstance.MapOids[data.OID_Long];
					}
				}

				#endregion
				//Set the OID and set it also to SessionInstance, if the object is a resourceobject
				this.SetOid(data.OID_Long);

				base.LoadData(data);

				// Every load registers the object in the newly-created cache. Resource objects are
				// also put in the static cache below, which is the same cache OnDeserialization
				// fills.
				this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				this._fieldReducedXAccel = data.ReducedXAccel;
				this._fieldReducedZAccelUp = data.ReducedZAccelUp;
				this._fieldReducedZAccelDown = data.ReducedZAccelDown;
				this._fieldReducedDPDAccel = data.ReducedDPDAccel;
				this._fieldReducedStarAccel = data.ReducedStarAccel;
				this._fieldReducedYAccel = data.ReducedYAccel;
				if (this.IsResourceObject)
				{
					this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
				}

				// The object type is set after the base data is loaded, so the type this class
				// stands for is not overwritten by anything base.LoadData sets.
				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NozzleAcceleration);

				// The completion hook runs while the lock is still held and before IsLoaded
				// becomes true. Code in the hook therefore sees the fields already filled but the
				// object not yet marked as loaded.
				OnLoadDataComplete(data);

				//Finally set this object as loaded
				this.IsLoaded = true;
			}
		}

		#endregion

		#region Reload

		/// <summary>
		/// Reloads this object and it's subobjects form the server, 
		/// this method is implemented to support Live data and this object must not be &lt;&lt;Cached&gt;&gt;
		/// </summary>
		public override void Reload()
		{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration.Reload()");
			}

			int nTryCount = 0;

			lock(LockObject)
			{
				while(nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
						}
						else
						{

							// The server is asked for fresh data using the OID, parent id and
							// server object id. The reply goes through LoadData, so for a resource
							// object that is already loaded the early return in LoadData keeps the
							// current values.
							Contracts.Data.Business.Objects.NozzleAcceleration dataNozzleAcceleration = GetChannel().Reload_Long(OID_Long,ParentId_Long,ServerObjectId);
							LoadData(dataNozzleAcceleration);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch(System.ServiceModel.CommunicationException Ex)
					{
						// Reliable Channel retry.
						ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
					}
					catch(SocketException Ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
					}
					catch(Exception Ex)
					{
						Logger.DoLog(
							"NozzleAcceleration.Reload(): Got exception!",
							Logger.LogLevel.Error,
							Ex);
						throw;
					}
				}
			}
		}
		#endregion

		#endregion

		#region Properties


		/// <summary>
		/// Reduces the acceleration of a nozzle along a station's X/Y axis. [m/s^2]
		/// </summary>
		[System.ComponentModel.DefaultValue(4)]
		[Documentation("Reduces the acceleration of a nozzle along a station's X/Y axis. [m/s^2]")]
		[RangeValue(0.01, 100.0)]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public double ReducedXAccel
		{
			get
			{
				return this._fieldReducedXAccel;
			}
			set
			{
				// Double.Equals is used, so setting the current value again skips the server round
				// trip, the transaction and the rollback entry. Unlike ==, Equals treats NaN as
				// equal to NaN, so assigning NaN twice is also skipped.
				if (this._fieldReducedXAccel.Equals(value) == true)
				{
					// no update required
					return;
				}

				// The transaction scope wraps the whole retry loop, so the server change and its
				// rollback entry belong to one unit that commits only after the loop ends. An
				// exception other than a communication error leaves the scope without Commit.
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					//reliable channel try count
					int nTryCount = 0;

					lock (LockObject)
					{
						while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
								}
								else
								{
									// The server is called before any local state changes. If the
									// call throws, the field keeps its old value and no rollback
									// entry is recorded, so client and server stay in step.
									GetChannel().set_ReducedXAccel_Long(OID_Long,ParentId_Long,ServerObjectId,value);

									// The old value is recorded before it is overwritten, because
									// the rollback entry must hold the value from before the
									// change. Swapping these two lines would record the new value
									// and make a rollback a no-op.
									this.RollbackManager.Set(this._fieldReducedXAccel, PropertyId.NozzleAcceleration_ReducedXAccel, this);
									this._fieldReducedXAccel = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException Ex)
							{
								// Reliable Channel retry.
								ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
							}
							catch (SocketException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
							}
							catch (Exception Ex)
							{

								Logger.DoLog(
								  "NozzleAcceleration:double ReducedXAccel: Got exception!",
								  Logger.LogLevel.Error,
								  Ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}


		/// <summary>
		/// Reduces the acceleration of a nozzle moving in a positive direction along a station's z axis.[m/s^2]
		/// </summary>
		[System.ComponentModel.DefaultValue(6.4)]
		[Documentation("Reduces the acceleration of a nozzle moving in a positive direction along a station's z axis.[m/s^2]")]
		[RangeValue(0.01, 100.0)]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public double ReducedZAccelUp
		{
			get
			{
				return this._fieldReducedZAccelUp;
			}
			set
			{
				if (this._fieldReducedZAccelUp.Equals(value) == true)
				{
					// no update required
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					//reliable channel try count
					int nTryCount = 0;

					lock (LockObject)
					{
						while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
								}
								else
								{
									GetChannel().set_ReducedZAccelUp_Long(OID_Long,ParentId_Long,ServerObjectId,value);

									this.RollbackManager.Set(this._fieldReducedZAccelUp, PropertyId.NozzleAcceleration_ReducedZAccelUp, this);
									this._fieldReducedZAccelUp = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException Ex)
							{
								// Reliable Channel retry.
								ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
							}
							catch (SocketException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
							}
							catch (Exception Ex)
							{

								Logger.DoLog(
								  "NozzleAcceleration:double ReducedZAccelUp: Got exception!",
								  Logger.LogLevel.Error,
								  Ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}


		/// <summary>
		/// Reduces the acceleration of a nozzle moving in a negative direction along a station's z axis. [m/s^2]
		/// </summary>
		[System.ComponentModel.DefaultValue(6.4)]
		[Documentation("Reduces the acceleration of a nozzle moving in a negative direction along a station's z axis. [m/s^2]")]
		[RangeValue(0.01, 100.0)]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public double ReducedZAccelDown
		{
			get
			{
				return this._fieldReducedZAccelDown;
			}
			set
			{
				if (this._fieldReducedZAccelDown.Equals(value) == true)
				{
					// no update required
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					//reliable channel try count
					int nTryCount = 0;

					lock (LockObject)
					{
						while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
								}
								else
								{
									GetChannel().set_ReducedZAccelDown_Long(OID_Long,ParentId_Long,ServerObjectId,value);

									this.RollbackManager.Set(this._fieldReducedZAccelDown, PropertyId.NozzleAcceleration_ReducedZAccelDown, this);
									this._fieldReducedZAccelDown = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException Ex)
							{
								// Reliable Channel retry.
								ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
							}
							catch (SocketException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
							}
							catch (Exception Ex)
							{

								Logger.DoLog(
								  "NozzleAcceleration:double ReducedZAccelDown: Got exception!",
								  Logger.LogLevel.Error,
								  Ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}


		/// <summary>
		/// The size and weight of a component may require nozzle segment acceleration to be reduced; otherwise, dropped components may result.  This property reduces the turning acceleration of individual nozzles segments on IC or revolver heads. [rad/s^2], DP - the rotation axis for individual segment
		/// </summary>
		[System.ComponentModel.DefaultValue(3103)]
		[Documentation("The size and weight of a component may require nozzle segment acceleration to be reduced; otherwise, dropped components may result.  This property reduces the turning acceleration of individual nozzles segments on IC or revolver heads. [rad/s^2], DP - the rotation axis for individual segment")]
		[RangeValue(10, 10000)]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public double ReducedDPDAccel
		{
			get
			{
				return this._fieldReducedDPDAccel;
			}
			set
			{
				if (this._fieldReducedDPDAccel.Equals(value) == true)
				{
					// no update required
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					//reliable channel try count
					int nTryCount = 0;

					lock (LockObject)
					{
						while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
								}
								else
								{
									GetChannel().set_ReducedDPDAccel_Long(OID_Long,ParentId_Long,ServerObjectId,value);

									this.RollbackManager.Set(this._fieldReducedDPDAccel, PropertyId.NozzleAcceleration_ReducedDPDAccel, this);
									this._fieldReducedDPDAccel = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException Ex)
							{
								// Reliable Channel retry.
								ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
							}
							catch (SocketException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
							}
							catch (Exception Ex)
							{

								Logger.DoLog(
								  "NozzleAcceleration:double ReducedDPDAccel: Got exception!",
								  Logger.LogLevel.Error,
								  Ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}


		/// <summary>
		/// Reduces the turning acceleration of a revolver head. [m/s^2]
		/// </summary>
		[System.ComponentModel.DefaultValue(13.18)]
		[Documentation("Reduces the turning acceleration of a revolver head. [m/s^2]")]
		[RangeValue(0.01, 100.0)]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public double ReducedStarAccel
		{
			get
			{
				return this._fieldReducedStarAccel;
			}
			set
			{
				if (this._fieldReducedStarAccel.Equals(value) == true)
				{
					// no update required
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					//reliable channel try count
					int nTryCount = 0;

					lock (LockObject)
					{
						while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
								}
								else
								{
									GetChannel().set_ReducedStarAccel_Long(OID_Long,ParentId_Long,ServerObjectId,value);

									this.RollbackManager.Set(this._fieldReducedStarAccel, PropertyId.NozzleAcceleration_ReducedStarAccel, this);
									this._fieldReducedStarAccel = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException Ex)
							{
								// Reliable Channel retry.
								ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
							}
							catch (SocketException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
							}
							catch (Exception Ex)
							{

								Logger.DoLog(
								  "NozzleAcceleration:double ReducedStarAccel: Got exception!",
								  Logger.LogLevel.Error,
								  Ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}


		/// <summary>
		/// Reduces the acceleration of a nozzle along a station's X/Y axis. [m/s^2]
		/// </summary>
		[System.ComponentModel.DefaultValue(4)]
		[Documentation("Reduces the acceleration of a nozzle along a station's X/Y axis. [m/s^2]")]
		[RangeValue(0.01, 100.0)]
		[Model(true)]
		[PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		public double ReducedYAccel
		{
			get
			{
				return this._fieldReducedYAccel;
			}
			set
			{
				if (this._fieldReducedYAccel.Equals(value) == true)
				{
					// no update required
					return;
				}

				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					//reliable channel try count
					int nTryCount = 0;

					lock (LockObject)
					{
						while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
								}
								else
								{
									GetChannel().set_ReducedYAccel_Long(OID_Long,ParentId_Long,ServerObjectId,value);

									this.RollbackManager.Set(this._fieldReducedYAccel, PropertyId.NozzleAcceleration_ReducedYAccel, this);
									this._fieldReducedYAccel = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException Ex)
							{
								// Reliable Channel retry.
								ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
							}
							catch (SocketException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
							}
							catch (Exception Ex)
							{

								Logger.DoLog(
								  "NozzleAcceleration:double ReducedYAccel: Got exception!",
								  Logger.LogLevel.Error,
								  Ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}



		/// <summary>
		/// Model(false) sets this server-computed string apart from the six stored acceleration
		/// properties, which are marked Model(true).
		/// </summary>
		[Model(false)]
		public string SuggestedReducedXAccel
		{
			get
			{
				// The value stays null if there is no session, or if all retry attempts fail
				// without an exception reaching the caller.
				string value = null;

				//reliable channel try count
				int nTryCount = 0;

				// Without a session the server is not contacted at all. Unlike the setters, this
				// getter tolerates a missing SessionInstance.
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
								}
								else
								{
									// Suggested values come straight from the server on every read
									// and are never cached. Each access costs a round trip and may
									// use retries.
									value = GetChannel().get_SuggestedReducedXAccel_Long(OID_Long,ParentId_Long,ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException Ex)
							{
								// Reliable Channel retry.
								ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
							}
							catch (SocketException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
							}
							catch (Exception Ex)
							{

								Logger.DoLog(
								  "NozzleAcceleration:string SuggestedReducedXAccel: Got exception!",
								  Logger.LogLevel.Error,
								  Ex);
								throw;
							}
						}
					}
				}
				return value;
			}
		}



		[Model(false)]
		public string SuggestedReducedYAccel
		{
			get
			{
				string value = null;

				//reliable channel try count
				int nTryCount = 0;

				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
								}
								else
								{
									value = GetChannel().get_SuggestedReducedYAccel_Long(OID_Long,ParentId_Long,ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException Ex)
							{
								// Reliable Channel retry.
								ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
							}
							catch (SocketException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
							}
							catch (Exception Ex)
							{

								Logger.DoLog(
								  "NozzleAcceleration:string SuggestedReducedYAccel: Got exception!",
								  Logger.LogLevel.Error,
								  Ex);
								throw;
							}
						}
					}
				}
				return value;
			}
		}



		[Model(false)]
		public string SuggestedReducedDPDAccel
		{
			get
			{
				string value = null;

				//reliable channel try count
				int nTryCount = 0;

				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
								}
								else
								{
									value = GetChannel().get_SuggestedReducedDPDAccel_Long(OID_Long,ParentId_Long,ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException Ex)
							{
								// Reliable Channel retry.
								ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
							}
							catch (SocketException Ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
							}
							catch (Exception Ex)
							{

								Logger.DoLog(
								  "NozzleAcceleration:string SuggestedReducedDPDAccel: Got exception!",
								  Logger.LogLevel.Error,
								  Ex);
								throw;
							}
						}
					}
				}
				return value;
			}
		}

		#endregion

		#region Methods
		/// <summary>
		/// AssociationChanged notification callback handler
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration.OnUpdatedAssociation()");
			}
			int nTryCount = 0;

			lock(LockObject)
			{
				while(nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
						}
						else
						{
							// The association id is sent as its integer value. This call has to
							// run after _aid is assigned by the constructor or by whoever
							// triggered the association change.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long,ServerObjectId,(int)this._aid );
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch(System.ServiceModel.CommunicationException Ex)
					{
						// Reliable Channel retry.
						ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
					}
					catch(SocketException Ex)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nTryCount, Ex, SessionInstance);
					}
					catch(Exception Ex)
					{
						Logger.DoLog(
							"NozzleAcceleration.OnUpdatedAssociation(): Got exception!",
							Logger.LogLevel.Error,
							Ex);
						throw;
					}
				}
			}
		}


		#endregion
		#region Private Methods
		/// <summary>
		/// Returns the corresponding channel for the current instance
		/// </summary>
		/// <returns>The WCF corresponding channel with this proxy instance</returns>
		private Contracts.Service.Business.Objects.INozzleAcceleration GetChannel()
		{
			// The channel is taken from the session manager on each call and keyed by the service
			// name and this object's session. Objects in different sessions therefore talk to
			// different adapters.
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.INozzleAcceleration>("INozzleAcceleration",SessionInstance);
		}
		
		/// <summary>
		/// IProxy specific method
		/// </summary>
		/// <returns>The WCF corresponding channel with this proxy instance</returns>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion
		#region Callbacks Methods
		/// <summary>
		/// Process create notification
		/// </summary>
		/// <param name="notificationCreate">create notification to be processed</param>
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			//process part specific create and call OnCustomCreateNotification
			OnCustomProcessCreateNotification(notificationCreate);
		}
		
		/// <summary>
		/// Process delete notification
		/// </summary>
		/// <param name="nDeleteSubObjectOid">ServerObjectId of the object to be removed</param>
		/// <returns>true if object is found and removed, false otherwise</returns>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			//check part specif objects and call OnCustomProcessDeleteNotification
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
	
		/// <summary>
		/// Process update notification
		/// </summary>
		/// <param name="notificationUpdate">update notification case of NotificationUpdate class</param>
		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in order. Each one goes through SetVersionAndUpdate with its
			// version, which updates the field in place by ref.
			foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.NozzleAcceleration_ReducedXAccel:
						// packet.NewValue is unboxed straight to double. A packet holding a boxed
						// value of any other numeric type, such as an int or a float, throws
						// InvalidCastException instead of being converted.
						this.SetVersionAndUpdate<double>(PropertyId.NozzleAcceleration_ReducedXAccel, version, ref this._fieldReducedXAccel, (double)packet.NewValue );
					break;
					
					case PropertyId.NozzleAcceleration_ReducedZAccelUp:
						this.SetVersionAndUpdate<double>(PropertyId.NozzleAcceleration_ReducedZAccelUp, version, ref this._fieldReducedZAccelUp, (double)packet.NewValue );
					break;
					
					case PropertyId.NozzleAcceleration_ReducedZAccelDown:
						this.SetVersionAndUpdate<double>(PropertyId.NozzleAcceleration_ReducedZAccelDown, version, ref this._fieldReducedZAccelDown, (double)packet.NewValue );
					break;
					
					case PropertyId.NozzleAcceleration_ReducedDPDAccel:
						this.SetVersionAndUpdate<double>(PropertyId.NozzleAcceleration_ReducedDPDAccel, version, ref this._fieldReducedDPDAccel, (double)packet.NewValue );
					break;
					
					case PropertyId.NozzleAcceleration_ReducedStarAccel:
						this.SetVersionAndUpdate<double>(PropertyId.NozzleAcceleration_ReducedStarAccel, version, ref this._fieldReducedStarAccel, (double)packet.NewValue );
					break;
					
					case PropertyId.NozzleAcceleration_ReducedYAccel:
						this.SetVersionAndUpdate<double>(PropertyId.NozzleAcceleration_ReducedYAccel, version, ref this._fieldReducedYAccel, (double)packet.NewValue );
					break;
					

					default:
						// check the custom properties
						OnCustomProcessUpdateNotification(packet);
						break;

				}
			}
		}


		#endregion
		#region ProxyArch.Interfaces.IObject Members
		/// <summary>
		/// Returns a reference of the object with the specified oid. Please note that this method will only find objects which are currently 
		/// in the local proxy cache. To access an instance of an object which may only exist on the remote
		/// server your client must ensure that the object is loaded to the cache first
		/// </summary>
		/// <param name="nOid">Oid which is requested</param>
		/// <returns>The found object instance if found, otherwise null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindObject(int nOid)
		{
			// The int overloads widen to long without loss, so both overloads find the same
			// objects. Negative values stay negative.
			return FindObject((long)nOid);
		}
		/// <summary>
		/// Returns a reference of the object with the specified oid. Please note that this method will only find objects which are currently 
		/// in the local proxy cache. To access an instance of an object which may only exist on the remote
		/// server your client must ensure that the object is loaded to the cache first
		/// </summary>
		/// <param name="nOid">Oid which is requested</param>
		/// <returns>The found object instance if found, otherwise null</returns>
		public override Architecture.Interfaces.IObject FindObject(long nOid)
		{

			Architecture.Interfaces.IObject found = null;

			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration[{1}]:FindObject({0})", nOid, this.OID_Long);
			}
			try
			{
				// Only the local cache is searched here. A miss returns null and does not contact
				// the server.
				found = InternalFindObject(nOid);
			
			}
			catch(Exception Ex)
			{
				Logger.DoLog(
					"NozzleAcceleration.FindObject(): Got exception!",
					Logger.LogLevel.Error,
					Ex);
				throw;
			}
			finally
			{
				// The result is logged in finally. On an exception, found is still null, so the
				// "did not find" message is also written alongside the error log.
				if (found != null)
				{
					Logger.DoLog("NozzleAcceleration[{2}].FindObject({0}) found object type: {1}",nOid, found.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("NozzleAcceleration[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
				}
			}

			return found;
		}

		/// <summary>
		/// Returns a reference of the object with the specified oid. Please note that this method will only find objects which are currently 
		/// in the local proxy cache. To access an instance of an object which may only exist on the remote
		/// server your client must ensure that the object is loaded to the cache first. This method will automatically load all objects in the 
		/// hierarchy to ensure the requested oid can be found. 
		/// </summary>
		/// <param name="nOid">Oid which is requested</param>
		/// <returns>The found object instance if found, otherwise null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Returns a reference of the object with the specified oid. Please note that this method will only find objects which are currently 
		/// in the local proxy cache. To access an instance of an object which may only exist on the remote
		/// server your client must ensure that the object is loaded to the cache first. This method will automatically load all objects in the 
		/// hierarchy to ensure the requested oid can be found. 
		/// </summary> 
		/// <param name="nOid">Oid which is requested</param>
		/// <returns>The found object instance if found, otherwise null</returns>
		public override Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
			Architecture.Interfaces.IObject found = null;

			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
			}
			try
			{
				found = InternalFindObjectDeep(nOid);
			}

			catch(Exception Ex)
			{
				Logger.DoLog(
					"NozzleAcceleration.FindObjectDeep(): Got exception!",
					Logger.LogLevel.Error,
					Ex);
				throw;
			}
			finally
			{
				if (found != null)
				{
					Logger.DoLog("NozzleAcceleration[{2}].FindObjectDeep({0}) found object type: {1}", nOid, found.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("NozzleAcceleration[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
				}
			}

			return found;
		}
		/// <summary>
		/// Returns the child server objects of this instance. This method will load any non-resident child server objects from the server.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Flag to only include server objects which are loaded in the cache in the result, this flag is only useful for very
		/// advanced scenarios meant to locate objects which are currently not in use</param>
		/// <param name="nHierarchyLevel">Flag to specify how many levels to descend in the hierarchy while populating the collection. Pass -1 for
		/// full depth</param>
		/// <param name="dictServerObjects">Dictionary to put the results into</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			// This check must come before the try block, because the finally block reads
			// dictServerObjects.Count and would throw a NullReferenceException for a null
			// dictionary.
			if(dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel,this.OID_Long);
			}

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		
			}
			catch(Exception Ex)
			{
				Logger.DoLog(
					"NozzleAcceleration.GetChildServerObjects(): Got exception!",
					Logger.LogLevel.Error,
					Ex);
				throw;
			}
			finally
			{
				Logger.DoLog("NozzleAcceleration[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
			}
		}
		/// <summary>
		/// Returns the child sub objects of this instance. This method will not load the sub objects from the server this method will only return
		/// the sub objects currently loaded in the client side cache
		/// </summary>
		/// <param name="childObjects">List to put the results into</param>
		public override void GetChildSubObjects(System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
		{
			// A null list is rejected before any work, because InternalGetChildSubObjects adds to
			// it unchecked.
			if(childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception Ex)
			{
				Logger.DoLog(
					"NozzleAcceleration.GetChildSubObjects(): Got exception!",
					Logger.LogLevel.Error,
					Ex);
				throw;
			}
		}
		/// <summary>
		/// This method returns a referenced to the requested server object instance. The server object may not be hierarchically referenced to this instance but exist in the
		/// client cache. The server will be contacted automatically if the object doesn't exist locally. A resource object may exist without having a reference ot it loaded
		/// in a compound object. You can use this method to retrieve a reference to such a resource object.
		/// </summary>
		/// <param name="nServerObjectId">ServerObjectId of the ServerObject requested.</param>
		/// <returns>The Found ServerObject or null if not found</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// This method returns a referenced to the requested server object instance. The server object may not be hierarchically referenced to this instance but exist in the
		/// client cache. The server will be contacted automatically if the object doesn't exist locally. A resource object may exist without having a reference ot it loaded
		/// in a compound object. You can use this method to retrieve a reference to such a resource object.
		/// </summary>
		/// <param name="nServerObjectId">ServerObjectId of the ServerObject requested.</param>
		/// <returns>The Found ServerObject or null if not found</returns>
		public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			Architecture.Interfaces.IObject found = null;


			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			}
			try
			{
				found = InternalFindServerObject(nServerObjectId);

			}
			catch(Exception Ex)
			{
				Logger.DoLog(
					"NozzleAcceleration.FindServerObject(): Got exception!",
					Logger.LogLevel.Error,
					Ex);
				throw;
			}
			finally
			{
				if (found != null)
				{
					Logger.DoLog("NozzleAcceleration[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, found.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("NozzleAcceleration[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
				}
			}

			return found;
		}

		/// <summary>
		/// Determines if an OID exists in this hierarchy
		/// </summary>
		/// <param name="nOid">OID to look for</param>
		/// <returns>true if object is found, false otherwise</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(Int32 nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Determines if an OID exists in this hierarchy
		/// </summary>
		/// <param name="nOid">OID to look for</param>
		/// <returns>true if object is found, false otherwise</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool bRVal = false;

			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting NozzleAcceleration[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
			}
			try
			{
				bRVal = InternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception Ex)
			{
				Logger.DoLog(
					"NozzleAcceleration.IsReferencedInHierarchy(): Got exception!",
					Logger.LogLevel.Error,
					Ex);

				throw;
			}
			finally
			{
				Logger.DoLog("NozzleAcceleration[{2}].IsReferencedInHierarchy({0}) returning: {1}",nOid, bRVal, this.OID_Long);
			}
			return bRVal;
		}
		#endregion

		#region ProxyArch.Interfaces.IUndo Members
		/// <summary>
		/// An undo restores the local field only. The server is expected to hold the restored value
		/// through its own rollback handling, which this method does not trigger.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first entry of the undo operation is applied. The stored value is written
			// back into the field directly, with no server call and no new rollback entry.
			UndoProperty up = operation[0];
			PropertyId propId = up.Id;
			object origValue = up.Value;

			switch(propId)
			{
				case PropertyId.NozzleAcceleration_ReducedXAccel :
					Logger.DoLog(
						"Object [" + ObjectTypeName + "]" +
						" OID [" + OID_Long.ToString() + "]" +
						" PropertyId [" + propId.ToString() + "]" +
						" Value ] [" + this._fieldReducedXAccel.ToString() + "]" +
						" Orig Value = [" + ((origValue == null) ? null : origValue.ToString()) + "].", "Undo");
					object backupReducedXAccel = this._fieldReducedXAccel;
					// origValue must hold a boxed double. A null or any other boxed type throws
					// InvalidCastException on unboxing.
					this._fieldReducedXAccel = (System.Double)origValue;
					// After the swap, origValue holds the value that was replaced. It is only a
					// local variable, so the swapped-out value is not passed back to the caller.
					origValue = backupReducedXAccel;
					break;
				
				case PropertyId.NozzleAcceleration_ReducedZAccelUp :
					Logger.DoLog(
						"Object [" + ObjectTypeName + "]" +
						" OID [" + OID_Long.ToString() + "]" +
						" PropertyId [" + propId.ToString() + "]" +
						" Value ] [" + this._fieldReducedZAccelUp.ToString() + "]" +
						" Orig Value = [" + ((origValue == null) ? null : origValue.ToString()) + "].", "Undo");
					object backupReducedZAccelUp = this._fieldReducedZAccelUp;
					this._fieldReducedZAccelUp = (System.Double)origValue;
					origValue = backupReducedZAccelUp;
					break;
				
				case PropertyId.NozzleAcceleration_ReducedZAccelDown :
					Logger.DoLog(
						"Object [" + ObjectTypeName + "]" +
						" OID [" + OID_Long.ToString() + "]" +
						" PropertyId [" + propId.ToString() + "]" +
						" Value ] [" + this._fieldReducedZAccelDown.ToString() + "]" +
						" Orig Value = [" + ((origValue == null) ? null : origValue.ToString()) + "].", "Undo");
					object backupReducedZAccelDown = this._fieldReducedZAccelDown;
					this._fieldReducedZAccelDown = (System.Double)origValue;
					origValue = backupReducedZAccelDown;
					break;
				
				case PropertyId.NozzleAcceleration_ReducedDPDAccel :
					Logger.DoLog(
						"Object [" + ObjectTypeName + "]" +
						" OID [" + OID_Long.ToString() + "]" +
						" PropertyId [" + propId.ToString() + "]" +
						" Value ] [" + this._fieldReducedDPDAccel.ToString() + "]" +
						" Orig Value = [" + ((origValue == null) ? null : origValue.ToString()) + "].", "Undo");
					object backupReducedDPDAccel = this._fieldReducedDPDAccel;
					this._fieldReducedDPDAccel = (System.Double)origValue;
					origValue = backupReducedDPDAccel;
					break;
				
				case PropertyId.NozzleAcceleration_ReducedStarAccel :
					Logger.DoLog(
						"Object [" + ObjectTypeName + "]" +
						" OID [" + OID_Long.ToString() + "]" +
						" PropertyId [" + propId.ToString() + "]" +
						" Value ] [" + this._fieldReducedStarAccel.ToString() + "]" +
						" Orig Value = [" + ((origValue == null) ? null : origValue.ToString()) + "].", "Undo");
					object backupReducedStarAccel = this._fieldReducedStarAccel;
					this._fieldReducedStarAccel = (System.Double)origValue;
					origValue = backupReducedStarAccel;
					break;
				
				case PropertyId.NozzleAcceleration_ReducedYAccel :
					Logger.DoLog(
						"Object [" + ObjectTypeName + "]" +
						" OID [" + OID_Long.ToString() + "]" +
						" PropertyId [" + propId.ToString() + "]" +
						" Value ] [" + this._fieldReducedYAccel.ToString() + "]" +
						" Orig Value = [" + ((origValue == null) ? null : origValue.ToString()) + "].", "Undo");
					object backupReducedYAccel = this._fieldReducedYAccel;
					this._fieldReducedYAccel = (System.Double)origValue;
					origValue = backupReducedYAccel;
					break;
				

				default:
					// Property ids outside the six accelerations go to the custom undo hook.
					origValue = OnCustomUndo(propId, origValue);
					break;

			}
		}


		#endregion

		#region Internal Find Methods

		#region InternalFindObject

		/// <summary>
		/// Returns a reference of the object with the specified oid. Please note that this method will only find objects which are currently 
		/// in the local proxy cache.
		/// </summary>
		/// <param name="nOid">Oid which is requested</param>
		/// <returns>The found object instance if found, otherwise null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject InternalFindObject(Int32 nOid)
		{
			return InternalFindObject((long)nOid);
		}
		/// <summary>
		/// Returns a reference of the object with the specified oid. Please note that this method will only find objects which are currently 
		/// in the local proxy cache.
		/// </summary>
		/// <param name="nOid">Oid which is requested</param>
		/// <returns>The found object instance if found, otherwise null</returns>
		public override Architecture.Interfaces.IObject InternalFindObject(Int64 nOid)
		{

			try
			{
				// The object itself matches its own OID before its children are searched. Because
				// of this, a lookup for the object's own OID never reaches the hook.
				if(this.OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObject(nOid);

			}
			catch(Exception Ex)
			{
				Logger.DoLog(
					"NozzleAcceleration.InternalFindObject(): Got exception!",
					Logger.LogLevel.Error,
					Ex);
				throw;
			}
			
		}
		#endregion
		#region InternalFindObjectDeep
		/// <summary>
		/// Returns a reference of the object with the specified oid. Please note that this method will only find objects which are currently 
		/// in the local proxy cache. 
		/// </summary> 
		/// <param name="nOid">Oid which is requested</param>
		/// <returns>The found object instance if found, otherwise null</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject InternalFindObjectDeep(Int32 nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Returns a reference of the object with the specified oid. Please note that this method will only find objects which are currently 
		/// in the local proxy cache. 
		/// </summary> 
		/// <param name="nOid">Oid which is requested</param>
		/// <returns>The found object instance if found, otherwise null</returns>
		public override Architecture.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
		{

			try
			{
				if(this.OID_Long == nOid)
				{
					return this;
				}

				return OnInternalFindObjectDeep(nOid);
			}
			catch(Exception Ex)
			{
				Logger.DoLog(
					"NozzleAcceleration.InternalFindObjectDeep(): Got exception!",
					Logger.LogLevel.Error,
					Ex);
				throw;
			}
			
		}
		#endregion
		#region InternalFindServerObject
		/// <summary>
		/// This method returns a referenced to the requested server object instance. The server object may not be hierarchically referenced to this instance but exist in the
		/// client cache. The server will be contacted automatically if the object doesn't exist locally. A resource object may exist without having a reference ot it loaded
		/// in a compound object. You can use this method to retrieve a reference to such a resource object.
		/// </summary>
		/// <param name="nServerObjectId">ServerObjectId of the ServerObject requested.</param>
		/// <returns>The Found ServerObject or null if not found</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// This method returns a referenced to the requested server object instance. The server object may not be hierarchically referenced to this instance but exist in the
		/// client cache. The server will be contacted automatically if the object doesn't exist locally. A resource object may exist without having a reference ot it loaded
		/// in a compound object. You can use this method to retrieve a reference to such a resource object.
		/// </summary>
		/// <param name="nServerObjectId">ServerObjectId of the ServerObject requested.</param>
		/// <returns>The Found ServerObject or null if not found</returns>
		public override Architecture.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
		{

			try
			{
				// No OID shortcut is made here, because a server object id is not this sub
				// object's OID. The lookup is left entirely to the hook.
				return OnInternalFindServerObject(nServerObjectId);

			}
			catch(Exception Ex)
			{
				Logger.DoLog(
					"NozzleAcceleration.InternalFindServerObject(): Got exception!",
					Logger.LogLevel.Error,
					Ex);

				throw;
			}
			
		}
		#endregion
		#region InternalGetChildServerObjects

		/// <summary>
		/// Internal implementation to get child server objects
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
			try
			{
				// The level is raised only in the local copy of the parameter, since it is passed
				// by value. The hook sees the next depth, and the caller's value stays unchanged.
				// For example, a caller passing 0 leads the hook to receive 1.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

			}
			catch(Exception Ex)
			{
				Logger.DoLog(
					"NozzleAcceleration.InternalGetChildServerObjects(): Got exception!",
					Logger.LogLevel.Error,
					Ex);
				throw;
			}

		}
		#endregion
		#region InternalGetChildSubObjects

		/// <summary>
		/// Internal implementation which populatesan existing list with the child subobjects of this instance
		/// </summary>
		/// <param name="childObjects">List to populate</param>
		public override void InternalGetChildSubObjects(System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object is added before its sub objects, so the list is in parent-first
				// order. The method does not check for duplicates, so calling it twice on the same
				// list adds the object twice.
				childObjects.Add(this);

				OnInternalGetChildSubObjects(childObjects);

			}
			catch(Exception Ex)
			{
				Logger.DoLog(
					"NozzleAcceleration.InternalGetChildSubObjects(): Got exception!",
					Logger.LogLevel.Error,
					Ex);
				throw;
			}
			
		}
		#endregion
		#region InternalIsReferencedInHierarchy
		/// <summary>
		/// Determines if an OID exists in this hierarchy
		/// </summary>
		/// <param name="nOid">OID to look for</param>
		/// <returns>true if object is found, false otherwise</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(Int32 nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Determines if an OID exists in this hierarchy
		/// </summary>
		/// <param name="nOid">OID to look for</param>
		/// <returns>true if object is found, false otherwise</returns>
		public override bool InternalIsReferencedInHierarchy(Int64 nOid)
		{

			try
			{
				// An OID matches this object first, before the hook is asked about referenced
				// objects.
				if(this.OID_Long == nOid)
				{
					return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);

			}
			catch(Exception Ex)
			{
				Logger.DoLog(
					"NozzleAcceleration.InternalIsReferencedInHierarchy(): Got exception!",
					Logger.LogLevel.Error,
					Ex);
				throw;
			}

		}
		#endregion
		#endregion

		#region private and proteced fields

		/// <summary>
		/// These initializers match the DefaultValue attributes on the properties. They hold until
		/// the first LoadData or notification, and objects created from notifications without data
		/// keep them. RangeValue gives 0.01 to 100.0 for the linear and star values and 10 to 10000
		/// for the DPD value. The setters do not check these ranges themselves.
		/// </summary>
		double _fieldReducedXAccel = 4;
		double _fieldReducedZAccelUp = 6.4;
		double _fieldReducedZAccelDown = 6.4;
		double _fieldReducedDPDAccel = 3103;
		double _fieldReducedStarAccel = 13.18;
		double _fieldReducedYAccel = 4;

		#endregion
	}
}

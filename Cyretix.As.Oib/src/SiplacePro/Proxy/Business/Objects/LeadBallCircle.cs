/*
 * A client-side proxy mirrors one lead-ball circle record held by a remote service and keeps seven
 * local fields in step with it. Public constructors, Reload and every property setter call the
 * service through a channel looked up per session. They run inside a retry loop held under
 * LockObject, and each copies the server's answer or the accepted value into the fields. Setters
 * and the value-taking constructors wrap that loop in a TransactionScope and commit it afterwards.
 * Server-pushed notifications and IUndo.Undo write the fields directly without calling the
 * service. The lookup and hierarchy methods first test this object's own OID and otherwise hand
 * off to the base class's On… hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Windows.Forms;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ServiceContractTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data;

#pragma warning disable 0105
using System.Drawing;
#pragma warning restore 0105

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Proxy Wrapper for the <see cref="Contracts.Data.Business.Objects.LeadBallCircle">LeadBallCircle</see> class on the server
    /// </summary>
	[Serializable()]
	public sealed class LeadBallCircle : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Fields

		/// <summary>
		/// These fields are the only storage the getters read; the service is never asked on a get.
		/// They are written only by LoadData, by setters after a successful service call, by update
		/// notifications and by Undo.
		/// </summary>
		private Color _fieldColor;
		/// <summary>
		/// The initial values match each property's DefaultValue attribute, except Color, which
		/// starts as default(Color). A proxy built by the AssociationId-only constructor keeps
		/// exactly these values.
		/// </summary>
		private int _fieldReflectivity = -1;
		private double _fieldDiameter = 0.25;
		private double _fieldDiameterTol = 0.005;
		private double _fieldOffsetX = 0;
		private double _fieldOffsetY = 0;
		private bool _fieldFeatureIsBright = true;

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor for when connected to a single SPI. 
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadBallCircle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LeadBallCircle(Color? objColor, int? nReflectivity, double? dDiameter, double? dDiameterTol, double? dOffsetX, double? dOffsetY, bool? bFeatureIsBright)
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting LeadBallCircle(objColor,nReflectivity,dDiameter,dDiameterTol,dOffsetX,dOffsetY,bFeatureIsBright)");
			// The scope is committed only after control leaves the lock and the retry loop. An
			// exception rethrown inside the loop skips Commit, and the using block then disposes
			// the scope uncommitted.
			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{
				int retries = 0;
				// The lock is held across every retry, including the remote calls, so other
				// members locking LockObject on this object wait until construction finishes.
				lock(LockObject)
				{
					// The loop ends in one of three ways: break after a successful create, a
					// rethrown non-communication exception, or the retry counter reaching the
					// session's MaxNumberOfRetryAttempts. The counter changes only inside the
					// ReliableChannelHelper calls, which take it by reference.
					while(retries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// When the session marks the service as not alive and is not
							// initializing, no create is attempted on this pass. Only the liveness
							// check runs, and the loop comes round again.
							if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retries);
							}
							else
							{
								// Only arguments that are not null are copied onto the transfer
								// object. For example, passing null for dDiameter leaves the
								// transfer object's own Diameter untouched rather than writing
								// 0.25.
								ServiceContractTypes.Business.Objects.LeadBallCircle tmpArg = new ServiceContractTypes.Business.Objects.LeadBallCircle();
								if(objColor != null)
								{
									tmpArg.Color = objColor.Value;
								}
								if(nReflectivity != null)
								{
									tmpArg.Reflectivity = nReflectivity.Value;
								}
								if(dDiameter != null)
								{
									tmpArg.Diameter = dDiameter.Value;
								}
								if(dDiameterTol != null)
								{
									tmpArg.DiameterTol = dDiameterTol.Value;
								}
								if(dOffsetX != null)
								{
									tmpArg.OffsetX = dOffsetX.Value;
								}
								if(dOffsetY != null)
								{
									tmpArg.OffsetY = dOffsetY.Value;
								}
								if(bFeatureIsBright != null)
								{
									tmpArg.FeatureIsBright = bFeatureIsBright.Value;
								}
								// The fields are filled from the object the server returns, not
								// from the arguments directly. Any value the server changes on
								// create is what ends up mirrored locally.
								LoadData(GetChannel().CreateWithInitialData(tmpArg));
								SessionInstance.IsServiceAlive = true;

								break;
							}
						}
						catch(CommunicationException ce)
						{
							// CommunicationException and SocketException are routed to the same
							// helper and do not leave the loop, so the next pass can retry.
							ReliableChannelHelper.HandleCommunicationError(ref retries,ce,SessionInstance);
						}
						catch(System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retries,se,SessionInstance);
						}
						catch(Exception ex)
						{
							// Any other exception is treated as fatal: it is logged with the
							// constructor signature and rethrown without further retries.
							Logger.DoLog("LeadBallCircle(System.Drawing.Color? objColor,int? nReflectivity,double? dDiameter,double? dDiameterTol,double? dOffsetX,double? dOffsetY,bool? bFeatureIsBright): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				// This point is reached after a successful break and also when the retry counter
				// runs out.
				scope.Commit();
			}
		}

		/// <summary>
		/// The steps match the obsolete overload above, but SessionInstance comes from the session
		/// given to the base constructor, so several sessions can each create their own objects.
		/// </summary>
		public LeadBallCircle(Color? objColor, int? nReflectivity, double? dDiameter, double? dDiameterTol, double? dOffsetX, double? dOffsetY, bool? bFeatureIsBright, Architecture.Objects.Session session) : base(session)
		{
			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting LeadBallCircle(objColor,nReflectivity,dDiameter,dDiameterTol,dOffsetX,dOffsetY,bFeatureIsBright)");
			using(TransactionScope scope = new TransactionScope(SessionInstance))
			{
				int retries = 0;
				lock(LockObject)
				{
					while(retries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retries);
							}
							else
							{
								ServiceContractTypes.Business.Objects.LeadBallCircle tmpArg = new ServiceContractTypes.Business.Objects.LeadBallCircle();
								if(objColor != null)
								{
									tmpArg.Color = objColor.Value;
								}
								if(nReflectivity != null)
								{
									tmpArg.Reflectivity = nReflectivity.Value;
								}
								if(dDiameter != null)
								{
									tmpArg.Diameter = dDiameter.Value;
								}
								if(dDiameterTol != null)
								{
									tmpArg.DiameterTol = dDiameterTol.Value;
								}
								if(dOffsetX != null)
								{
									tmpArg.OffsetX = dOffsetX.Value;
								}
								if(dOffsetY != null)
								{
									tmpArg.OffsetY = dOffsetY.Value;
								}
								if(bFeatureIsBright != null)
								{
									tmpArg.FeatureIsBright = bFeatureIsBright.Value;
								}
								LoadData(GetChannel().CreateWithInitialData(tmpArg));
								SessionInstance.IsServiceAlive = true;

								break;
							}
						}
						catch(CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retries,ce,SessionInstance);
						}
						catch(System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retries,se,SessionInstance);
						}
						catch(Exception ex)
						{
							Logger.DoLog("LeadBallCircle(System.Drawing.Color? objColor,int? nReflectivity,double? dDiameter,double? dDiameterTol,double? dOffsetX,double? dOffsetY,bool? bFeatureIsBright, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				scope.Commit();
			}
		}

		// we need to have this the interface IDeserializationCallback is implemented to get the session parameter right during the latetype added Event
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session is switched to the one designated for deserialization before anything
			// else, because the cache registration and parent wiring below go through it.
			SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);

			// Resource objects are registered again in the session's static cache under their OID,
			// the same registration LoadData performs for freshly loaded resources.
			if(_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			SetParentsAfterDeserialization();
		}
		/// <summary>
		/// Constructor for when connected to a single SPI.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadBallCircle(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LeadBallCircle()
		{
			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting LeadBallCircle()");
			// Unlike the value-taking constructors, this path opens no TransactionScope. It leaves
			// through return on success, so nothing after the loop runs in that case.
			int retries = 0;
			lock(LockObject)
			{
				while(retries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retries);
						}
						else
						{
							// The server creates the object with its own defaults, and LoadData
							// then copies them into the fields and registers the object in the
							// cache.
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch(CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retries,ce,SessionInstance);
					}
					catch(System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retries,se,SessionInstance);
					}
					catch(Exception ex)
					{
						Logger.DoLog("LeadBallCircle(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
		/// <summary>
		/// This is the same create-with-defaults flow as the obsolete parameterless constructor,
		/// but bound to the given session.
		/// </summary>
		public LeadBallCircle(Architecture.Objects.Session session) : base(session)
		{
			if(Logger.IsDebugEnabled)
				Logger.DoLog("Starting LeadBallCircle()");
			int retries = 0;
			lock(LockObject)
			{
				while(retries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retries);
						}
						else
						{
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch(CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retries,ce,SessionInstance);
					}
					catch(System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retries,se,SessionInstance);
					}
					catch(Exception ex)
					{
						Logger.DoLog("LeadBallCircle(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		internal LeadBallCircle(ServiceContractTypes.Business.Objects.LeadBallCircle data, IObject parent, Architecture.Objects.Session session) : base(session)
		{
			// Used when the server has already supplied the data. The parent is set before
			// LoadData, and the sub-object cache entry is added last, once the OID is known.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		internal LeadBallCircle(ServiceContractTypes.Business.Objects.LeadBallCircle data, IObject parent, AssociationId aid,Architecture.Objects.Session session) : base(session)
		{
			// This differs from the overload above only in the second SetParent flag and in
			// storing the association id, which OnUpdatedAssociation later sends to the server.
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Built from a server create notification without any service call. The object type is set
		/// explicitly because no transfer object passes through LoadData here.
		/// </summary>
		internal LeadBallCircle(IObject parent, ServiceContractTypes.Architecture.Notifications.NotificationCreateSubObject notificationCreate,Architecture.Objects.Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.LeadBallCircle);
			if(notificationCreate.NotificationUpdate != null)
			{
				// A nested update is optional. When present, it is applied through the same packet
				// switch used for later updates, so the fields start from the notified values
				// instead of the initializers.
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// No data is loaded: all seven fields keep their initializer defaults, yet IsLoaded is set
		/// to true.
		/// </summary>
		internal LeadBallCircle(IObject parent, AssociationId aid,Architecture.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.LeadBallCircle);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#region Methods

		/// <summary>
		/// Loads an object from a data transfer object.
		/// <para>Do not call this method.</para>
		/// </summary>
		/// <param name="data">The data transfer object to load the object from</param>
		internal override void LoadDataFromBase(ServiceContractTypes.Architecture.BaseClasses.ObjectBase data)
		{
			// A transfer object of any other type fails the as-cast and is ignored without an
			// error.
			ServiceContractTypes.Business.Objects.LeadBallCircle convertedData = data as ServiceContractTypes.Business.Objects.LeadBallCircle;
			if (convertedData != null)
			{
				LoadData(convertedData);
			}
		}

		/// <summary>
		/// Loads an object from a data transfer object.
		/// <para>Do not call this method.</para>
		/// </summary>
		/// <param name="data">The data transfer object to load the object from</param>
		internal void LoadData(ServiceContractTypes.Business.Objects.LeadBallCircle data)
		{
			// The whole load runs under LockObject, so a concurrent getter or setter on this
			// instance cannot see a half-copied set of fields.
			lock(LockObject)
			{
				//  if we are a reference to a loaded resource, we are having already valid data in our object
				if(IsLoaded && IsResourceObject)
				{
					// An already loaded resource object keeps its current fields. This also means
					// Reload on such an object fetches from the server but changes nothing
					// locally.
					return;
				}
				Logger.DoLog("Loading LeadBallCircle with OID: {0}", data.OID_Long);
				// IsLoaded goes back to true only at the end, so an exception anywhere below
				// leaves the object marked as not loaded.
				IsLoaded = false;
				
				// A negative OID that the session has mapped is swapped for its mapped value
				// before use. For example, -3 mapped to 1042 makes this object, and its cache
				// entries, use 1042.
				if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				// from here, load all data members
				SetOid(data.OID_Long);
				
				// Load all data from base class
				base.LoadData(data);

				//  Then, add object to cache
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				//  Last, load all members from data transfer object
				_fieldColor = data.Color;
				_fieldReflectivity = data.Reflectivity;
				_fieldDiameter = data.Diameter;
				_fieldDiameterTol = data.DiameterTol;
				_fieldOffsetX = data.OffsetX;
				_fieldOffsetY = data.OffsetY;
				_fieldFeatureIsBright = data.FeatureIsBright;

				//  add this object to the static resource cache
				if(IsResourceObject)
				{
					// Only resource objects also go into the static cache, in addition to the
					// newly-created cache entry added above.
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				UpdateObjectType(ObjectType.LeadBallCircle);

				// The hook runs after all fields and the object type are set, so it sees a fully
				// populated object.
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}

		/// <summary>
		/// Reloads an object from the server
		/// </summary>
		/// <remarks>
		/// <para>This method reloads the data of an object from the server.</para>
		/// </remarks>
		public override void Reload()
		{
			// The retry loop has the same shape as the constructors', but without a transaction.
			// Success leaves through return after LoadData.
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting LeadBallCircle.Reload()");
			int retries = 0;
			lock(LockObject)
			{
				while(retries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retries);
						}
						else
						{
							// The server is addressed by three identifiers: this object's OID, its
							// parent's id and the owning server object id. The same trio is used
							// by every property setter.
							ServiceContractTypes.Business.Objects.LeadBallCircle dataFromServer = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(dataFromServer);
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch(CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retries,ce,SessionInstance);
					}
					catch(System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retries,se,SessionInstance);
					}
					catch(Exception ex)
					{
						Logger.DoLog("LeadBallCircle.Reload(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// No RangeValue applies to Color. The setter sends whatever Color it is given.
		/// </summary>
		[DefaultValue(null)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[Documentation("Color of the lead.")]
		public Color Color
		{
			get
			{
				return _fieldColor;
			}
			set
			{
				// An unchanged value returns at once, so no service call, rollback record or
				// transaction is created.
				if(_fieldColor.Equals(value))
				{
					return;
				}
				using(TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retries = 0;
					lock(LockObject)
					{
						while(retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retries);
								}
								else
								{
									// The service call comes first. If it throws, neither the
									// rollback record nor the field is touched, so local state
									// never runs ahead of the server.
									GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The old value is recorded before the field is overwritten,
									// so a later undo gets the value from before this set.
									RollbackManager.Set(_fieldColor, PropertyId.LeadBallCircle_Color, this);
									_fieldColor = value;
									SessionInstance.IsServiceAlive = true;
									
									break;
								}
							}
							catch(CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries,ce,SessionInstance);
							}
							catch(System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries,se,SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("LeadBallCircle:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// The setter does not check the RangeValue bounds of -1 to 100; the value goes to the
		/// service as given.
		/// </summary>
		[DefaultValue(-1)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[Documentation("Illumination values between -1 (dull) and 100 (reflective) to be used with a placement machine vision system.  Default = -1.")]
		[RangeValue(-1, 100)]
		public int Reflectivity
		{
			get
			{
				return _fieldReflectivity;
			}
			set
			{
				// For example, setting 5 twice makes one service call; the second set returns
				// here.
				if(_fieldReflectivity.Equals(value))
				{
					return;
				}
				using(TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retries = 0;
					lock(LockObject)
					{
						while(retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retries);
								}
								else
								{
									GetChannel().set_Reflectivity_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldReflectivity, PropertyId.LeadBallCircle_Reflectivity, this);
									_fieldReflectivity = value;
									SessionInstance.IsServiceAlive = true;
									
									break;
								}
							}
							catch(CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries,ce,SessionInstance);
							}
							catch(System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries,se,SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("LeadBallCircle:int Reflectivity: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// For a double, Equals uses exact comparison, so 0.25 against the default 0.25 returns
		/// early. A value that differs only by rounding, such as 0.25000000000000006, still
		/// triggers a call.
		/// </summary>
		[DefaultValue(0.25)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[Documentation("Object diameter as expressed in mm's.")]
		[RangeValue(0, 1000)]
		public double Diameter
		{
			get
			{
				return _fieldDiameter;
			}
			set
			{
				if(_fieldDiameter.Equals(value))
				{
					return;
				}
				using(TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retries = 0;
					lock(LockObject)
					{
						while(retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retries);
								}
								else
								{
									// This follows the same call-record-assign order as the other
									// setters.
									GetChannel().set_Diameter_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldDiameter, PropertyId.LeadBallCircle_Diameter, this);
									_fieldDiameter = value;
									SessionInstance.IsServiceAlive = true;
									
									break;
								}
							}
							catch(CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries,ce,SessionInstance);
							}
							catch(System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries,se,SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("LeadBallCircle:double Diameter: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// The tolerance has the same flow; the 0 to 100 range is metadata only and is not checked
		/// here.
		/// </summary>
		[DefaultValue(0.005)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[Documentation("Tolerances affect the vision system search area. Typically you would adjust these properties only when dealing with leads of unusual dimensions.  Excessively small tolerances result in unusually high rejection rates while larger tolerances can result in skewing and/or the placing of less than acceptable components.")]
		[RangeValue(0, 100)]
		public double DiameterTol
		{
			get
			{
				return _fieldDiameterTol;
			}
			set
			{
				// Note that Equals treats NaN as equal to NaN, so repeating a NaN does not reach
				// the service.
				if(_fieldDiameterTol.Equals(value))
				{
					return;
				}
				using(TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retries = 0;
					lock(LockObject)
					{
						while(retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retries);
								}
								else
								{
									GetChannel().set_DiameterTol_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldDiameterTol, PropertyId.LeadBallCircle_DiameterTol, this);
									_fieldDiameterTol = value;
									SessionInstance.IsServiceAlive = true;
									
									break;
								}
							}
							catch(CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries,ce,SessionInstance);
							}
							catch(System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries,se,SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("LeadBallCircle:double DiameterTol: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Offsets use the same transaction and retry pattern. The -100 to 100 bounds are not
		/// enforced by this setter.
		/// </summary>
		[DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.")]
		[RangeValue(-100, 100)]
		public double OffsetX
		{
			get
			{
				return _fieldOffsetX;
			}
			set
			{
				if(_fieldOffsetX.Equals(value))
				{
					return;
				}
				using(TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retries = 0;
					lock(LockObject)
					{
						while(retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retries);
								}
								else
								{
									GetChannel().set_OffsetX_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldOffsetX, PropertyId.LeadBallCircle_OffsetX, this);
									_fieldOffsetX = value;
									SessionInstance.IsServiceAlive = true;
									
									break;
								}
							}
							catch(CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries,ce,SessionInstance);
							}
							catch(System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries,se,SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("LeadBallCircle:double OffsetX: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Same pattern as OffsetX, writing through set_OffsetY_Long.
		/// </summary>
		[DefaultValue(0)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.")]
		[RangeValue(-100, 100)]
		public double OffsetY
		{
			get
			{
				return _fieldOffsetY;
			}
			set
			{
				if(_fieldOffsetY.Equals(value))
				{
					return;
				}
				using(TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retries = 0;
					lock(LockObject)
					{
						while(retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retries);
								}
								else
								{
									GetChannel().set_OffsetY_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldOffsetY, PropertyId.LeadBallCircle_OffsetY, this);
									_fieldOffsetY = value;
									SessionInstance.IsServiceAlive = true;
									
									break;
								}
							}
							catch(CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries,ce,SessionInstance);
							}
							catch(System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries,se,SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("LeadBallCircle:double OffsetY: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// The bool setter follows the same order: the service call, then the rollback record, then
		/// the field.
		/// </summary>
		[DefaultValue(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[Model(true)]
		[Documentation("Specifies if lead is brighter than background (contrast)")]
		public bool FeatureIsBright
		{
			get
			{
				return _fieldFeatureIsBright;
			}
			set
			{
				if(_fieldFeatureIsBright.Equals(value))
				{
					return;
				}
				using(TransactionScope scope = new TransactionScope(SessionInstance))
				{
					int retries = 0;
					lock(LockObject)
					{
						while(retries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retries);
								}
								else
								{
									GetChannel().set_FeatureIsBright_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldFeatureIsBright, PropertyId.LeadBallCircle_FeatureIsBright, this);
									_fieldFeatureIsBright = value;
									SessionInstance.IsServiceAlive = true;
									
									break;
								}
							}
							catch(CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries,ce,SessionInstance);
							}
							catch(System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref retries,se,SessionInstance);
							}
							catch(Exception ex)
							{
								Logger.DoLog("LeadBallCircle:bool FeatureIsBright: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}

		#endregion

		#region Architecture Methods

		/// <summary>
		/// The current association id is pushed to the server with the standard retry loop. No
		/// transaction is opened, and success exits through return.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting LeadBallCircle.OnUpdatedAssociation()");
			int retries = 0;
			lock(LockObject)
			{
				while(retries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance,ref retries);
						}
						else
						{
							// The association id travels as an int. On an instance whose _aid was
							// never set, that is the default enum value.
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch(CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retries,ce,SessionInstance);
					}
					catch(System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retries,se,SessionInstance);
					}
					catch(Exception ex)
					{
						Logger.DoLog("LeadBallCircle.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// The channel is looked up on every call, by interface name and session, rather than held
		/// in a field, so each call uses whatever channel the session manager currently holds.
		/// </summary>
		private ILeadBallCircle GetChannel()
		{
			return SessionManager.GetChannel<ILeadBallCircle>("ILeadBallCircle", SessionInstance);
		}

		/// <summary>
		/// IProxy exposes the same per-session channel that the members above use.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		internal override void ProcessCreateNotification(ServiceContractTypes.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			ProxyTypes.AssociationId aid = (ProxyTypes.AssociationId)notificationCreate.AID_Int;
			// All handling of create notifications is delegated to the custom hook.
			OnCustomProcessCreateNotification(notificationCreate);
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Each packet is applied in order. For a property that appears twice, the later packet is
		/// processed after the earlier one.
		/// </summary>
		internal override void ProcessUpdateNotification(ServiceContractTypes.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach(ServiceContractTypes.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
				switch((PropertyId)packet.PropertyId_Int)
				{
					case ProxyTypes.PropertyId.LeadBallCircle_Color:
					{
						// Color is assigned straight from the packet's ColorValue, without going
						// through the version check the other properties use.
						_fieldColor = packet.ColorValue;
						break;
					}
					case ProxyTypes.PropertyId.LeadBallCircle_Reflectivity:
					{
						// NewValue is unboxed with a direct cast, so the packet must carry a boxed
						// value of exactly the field's type. For example, a boxed long here would
						// throw InvalidCastException.
						SetVersionAndUpdate(PropertyId.LeadBallCircle_Reflectivity, version, ref _fieldReflectivity, (int)packet.NewValue);
						break;
					}
					case ProxyTypes.PropertyId.LeadBallCircle_Diameter:
					{
						SetVersionAndUpdate(PropertyId.LeadBallCircle_Diameter, version, ref _fieldDiameter, (double)packet.NewValue);
						break;
					}
					case ProxyTypes.PropertyId.LeadBallCircle_DiameterTol:
					{
						SetVersionAndUpdate(PropertyId.LeadBallCircle_DiameterTol, version, ref _fieldDiameterTol, (double)packet.NewValue);
						break;
					}
					case ProxyTypes.PropertyId.LeadBallCircle_OffsetX:
					{
						SetVersionAndUpdate(PropertyId.LeadBallCircle_OffsetX, version, ref _fieldOffsetX, (double)packet.NewValue);
						break;
					}
					case ProxyTypes.PropertyId.LeadBallCircle_OffsetY:
					{
						SetVersionAndUpdate(PropertyId.LeadBallCircle_OffsetY, version, ref _fieldOffsetY, (double)packet.NewValue);
						break;
					}
					case ProxyTypes.PropertyId.LeadBallCircle_FeatureIsBright:
					{
						SetVersionAndUpdate(PropertyId.LeadBallCircle_FeatureIsBright, version, ref _fieldFeatureIsBright, (bool)packet.NewValue);
						break;
					}
					default:
					{
						// Property ids this class does not own are passed to the custom hook
						// rather than ignored.
						OnCustomProcessUpdateNotification(packet);
						break;
					}
				}
			}
		}

		/// <summary>
		/// The int overloads widen to long, which loses nothing, and forward to the long version.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}
		/// <summary>
		/// This public wrapper only adds logging around InternalFindObject.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject obj = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting LeadBallCircle[{1}]:FindObject({0})", nOid, OID_Long);
			try
			{
				obj = InternalFindObject(nOid);
				return obj;
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadBallCircle.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// This runs even when an exception propagates. obj is then still null, so the "did
				// not find" message is logged alongside the error.
				if(obj != null)
				{
					Logger.DoLog("LeadBallCircle[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("LeadBallCircle[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Same wrapper pattern, delegating to InternalFindObjectDeep.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject obj = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting LeadBallCircle[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			try
			{
				obj = InternalFindObjectDeep(nOid);
				return obj;
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadBallCircle.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if(obj != null)
				{
					Logger.DoLog("LeadBallCircle[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("LeadBallCircle[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
		}

		/// <summary>
		/// The dictionary is filled by the Internal method and the hooks; this method only
		/// validates it and logs the result.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting LeadBallCircle[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadBallCircle.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The count logged is the dictionary's total size after the call, including any
				// entries the caller had put in before.
				Logger.DoLog("LeadBallCircle[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Unlike the other wrappers, this one writes no start or result log.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadBallCircle.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Same wrapper pattern, delegating to InternalFindServerObject.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject obj = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting LeadBallCircle[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			try
			{
				obj = InternalFindServerObject(nServerObjectId);
				return obj;
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadBallCircle.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if(obj != null)
				{
					Logger.DoLog("LeadBallCircle[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("LeadBallCircle[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Same wrapper pattern, returning false when not found. The result is logged in finally
		/// whether or not an exception occurs.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool bIsReferenced = false;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting LeadBallCircle[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			try
			{
				bIsReferenced = InternalIsReferencedInHierarchy(nOid);
				return bIsReferenced;
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadBallCircle.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("LeadBallCircle[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID_Long);
			}
		}

		#region IUndo members

		/// <summary>
		/// Undo restores a field locally only; nothing is sent to the service from here.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is read, so each operation is expected to
			// describe a single property.
			UndoProperty undoProp = operation[0];
			PropertyId ePropertyId = undoProp.Id;
			object objValue = undoProp.Value;
			switch(ePropertyId)
			{
				case PropertyId.LeadBallCircle_Color:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + ePropertyId.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
					// The current value is swapped with the stored one. The stored value must be a
					// boxed value of the field's type, otherwise the cast throws; a null, for
					// example, fails to unbox.
					var temp = _fieldColor;
					_fieldColor = (Color)objValue;
					objValue = temp;
					break;
				}
				case PropertyId.LeadBallCircle_Reflectivity:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + ePropertyId.ToString() + "] Value ] [" + _fieldReflectivity.ToString() + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
					var temp = _fieldReflectivity;
					_fieldReflectivity = (int)objValue;
					objValue = temp;
					break;
				}
				case PropertyId.LeadBallCircle_Diameter:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + ePropertyId.ToString() + "] Value ] [" + _fieldDiameter.ToString() + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
					var temp = _fieldDiameter;
					_fieldDiameter = (double)objValue;
					objValue = temp;
					break;
				}
				case PropertyId.LeadBallCircle_DiameterTol:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + ePropertyId.ToString() + "] Value ] [" + _fieldDiameterTol.ToString() + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
					var temp = _fieldDiameterTol;
					_fieldDiameterTol = (double)objValue;
					objValue = temp;
					break;
				}
				case PropertyId.LeadBallCircle_OffsetX:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + ePropertyId.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
					var temp = _fieldOffsetX;
					_fieldOffsetX = (double)objValue;
					objValue = temp;
					break;
				}
				case PropertyId.LeadBallCircle_OffsetY:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + ePropertyId.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
					var temp = _fieldOffsetY;
					_fieldOffsetY = (double)objValue;
					objValue = temp;
					break;
				}
				case PropertyId.LeadBallCircle_FeatureIsBright:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + ePropertyId.ToString() + "] Value ] [" + _fieldFeatureIsBright.ToString() + "] Orig Value = [" + (objValue != null ? objValue.ToString() : null) + "].", "Undo");
					var temp = _fieldFeatureIsBright;
					_fieldFeatureIsBright = (bool)objValue;
					objValue = temp;
					break;
				}
				default:
				{
					// Property ids not owned by this class are passed to the custom undo hook.
					objValue = OnCustomUndo(ePropertyId, objValue);
					break;
				}
			}
		}

		#endregion IUndo members

		#region Architecture Methods

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		/// <summary>
		/// A match on this object's own OID is answered here; any other OID is searched through the
		/// hook.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				if(OID_Long == nOid)
				{
					return this;
				}
				else
				{
					return OnInternalFindObject(nOid);
				}
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadBallCircle.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				if(OID_Long == nOid)
				{
					return this;
				}
				else
				{
					return OnInternalFindObjectDeep(nOid);
				}
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadBallCircle.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Unlike the other lookups, this one does not compare against this object's own id and
		/// always defers to the hook.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadBallCircle.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before delegating, so entries recorded below this object sit
				// one level deeper. For example, a call with 2 reaches the hook as 3, while the
				// caller's copy stays 2.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadBallCircle.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its own sub-objects, so the list runs parent first,
				// then children.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadBallCircle.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// A match on this object's own OID counts as referenced; any other OID is answered by the
		/// hook.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if(OID_Long == nOid)
				{
					return true;
				}
				else
				{
					return OnInternalIsReferencedInHierarchy(nOid);
				}
			}
			catch(Exception ex)
			{
				Logger.DoLog("LeadBallCircle.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		#endregion
	}
}

/*
 * Camera is a client-side proxy for a server-held camera object. Every remote call takes a channel
 * from the session and runs inside the same retry loop: the loop checks that the service is alive,
 * retries on communication and socket errors, and logs and rethrows any other exception. The
 * camera's single reference to a StaticCamera is kept in two fields, a resolved object and a
 * Coupler holding its OID. The getter, setter, update notifications and Undo all keep these two
 * fields in step. The find and traversal methods check this object first, then the static camera,
 * then the custom hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyData=Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ProxyBiz=Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyArch=Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyTypes=Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	[Serializable]
	public sealed partial class Camera : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Proxy members

		/// <summary>
		/// Holds the resolved StaticCamera. Null only means it has not been resolved yet, not that
		/// no reference exists, so the getter falls back to the coupler's OID and then to the
		/// server.
		/// </summary>
		private StaticCamera _fieldStaticCamera;
		/// <summary>
		/// Holds the OID of the referenced StaticCamera. LoadData sets it from incoming data and
		/// clears the resolved field, so the next read resolves the object again under the new OID.
		/// </summary>
		private readonly Coupler _fieldStaticCameraId = new Coupler();

		#endregion

		#region Constructors

		/// <summary>
		/// Creates a new camera on the server, seeded with the given static camera's OID if one is
		/// passed, and runs on the default SessionInstance because no session is handed to the base
		/// constructor.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Camera(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Camera(ProxyBiz.StaticCamera objStaticCamera)
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting Camera(objStaticCamera==null?0:objStaticCamera.OID)");
			// If an exception is rethrown out of the loop, control leaves the using block without
			// reaching Commit. Commit runs only after the retry loop has ended.
			using (var tran = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				int retryCount = 0;
				lock (LockObject)
				{
					// The helper methods advance retryCount by reference. The loop ends either on
					// a successful break or once the count reaches MaxNumberOfRetryAttempts.
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the service is marked dead and the session is not
							// initializing, the request is not sent. ForceCheckAlive runs instead,
							// and continue re-tests the loop condition with whatever count the
							// helper has left.
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							ProxyData.Camera dataObjCamera = new ProxyData.Camera();

							// With a null argument, StaticCamera_Long keeps the default value of
							// the new data object.
							if (objStaticCamera != null)
								dataObjCamera.StaticCamera_Long = objStaticCamera.OID_Long;

							// The server creates the object and returns its data, and LoadData
							// then assigns the OID and the static camera reference from that
							// reply.
							LoadData(GetChannel().CreateWithInitialData(dataObjCamera));

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException e)
						{
							// Only CommunicationException and SocketException reach the retry
							// handler. Any other exception falls to the last catch, which logs and
							// rethrows and so ends both the loop and the constructor.
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("Camera(ProxyBiz.StaticCamera objStaticCamera): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				tran.Commit();
			}
		}

		/// <summary>
		/// Same creation path as the obsolete overload, but bound to the given session through the
		/// base constructor, so it can be used when more than one session exists.
		/// </summary>
		public Camera(ProxyBiz.StaticCamera objStaticCamera, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base (session)
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting Camera(objStaticCamera==null?0:objStaticCamera.OID)");
			using (var tran = new ProxyArch.Objects.TransactionScope(SessionInstance))
			{
				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}
							ProxyData.Camera dataObjCamera = new ProxyData.Camera();

							if (objStaticCamera != null)
								dataObjCamera.StaticCamera_Long = objStaticCamera.OID_Long;

							LoadData(GetChannel().CreateWithInitialData(dataObjCamera));

							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("Camera(ProxyBiz.StaticCamera objStaticCamera, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				tran.Commit();
			}
		}

		#endregion

		#region Assoc convenience accessors

		
		/// <summary>
		/// Picks the camera position that belongs to the table in use. Under a StationLocation
		/// parent, the index comes from the static table of its table insert, and an index past the
		/// end falls back to 0. For example, index 3 with two positions yields position 0. With any
		/// other parent, position 0 is used.
		/// </summary>
		public ProxyBiz.CameraPosition GetCameraPosition()
		{
			ProxyBiz.StaticCamera staticCamera = this.StaticCamera;

			ProxyBiz.StationLocation stationLocation = Parent as ProxyBiz.StationLocation;

			if (stationLocation != null)
			{
				// A null static table makes the null-conditional chain yield null, so the index
				// defaults to 0.
				int index = stationLocation.TableInsert.GetStaticTable()?.CameraPositionIndex ?? 0;
				if (index >= staticCamera.CameraPositions.Count)
					index = 0;

				return staticCamera.CameraPositions[index];
			}
			else
			{
				return staticCamera.CameraPositions[0];
			} 
		}
		#endregion

		#region IDeserializationCallback Members

		/// <summary>
		/// After deserialization, binds the object to the session set aside for deserialization,
		/// adds resource objects to that session's static cache under their OID, and then restores
		/// parent links.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject) 
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			SetParentsAfterDeserialization();
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Parameterless creation on the default session. Unlike the overloads that take a static
		/// camera, this one sends no initial data and opens no transaction scope, and it returns as
		/// soon as the object has loaded.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Camera(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Camera()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting Camera()");
			int retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							continue;
						}
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;

						return;
					}
					catch (CommunicationException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Camera(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}


			}
		}

		/// <summary>
		/// Session-bound version of the parameterless creation path, with the same retry behaviour.
		/// </summary>
		public Camera(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base (session)
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting Camera()");
			int retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							continue;
						}
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;

						return;
					}
					catch (CommunicationException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Camera(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}


			}
		}

		/// <summary>
		/// CreateObject constructor
		/// </summary>
		internal Camera(ProxyData.Camera data, IObject parent, ProxyArch.Objects.Session session) : base (session)
		{
			// Wraps data the server has already returned, so no remote call is made. The object is
			// registered in the parent's subobject cache last, after LoadData has assigned its
			// OID.
			SetParent(parent, true, true);
			LoadData(data);

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// CreateObject constructor with Association type
		/// </summary>
		internal Camera(ProxyData.Camera data, IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base (session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// The association id is kept so that OnUpdatedAssociation can send it to the server as
			// an int.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// AddToCollection constructor
		/// </summary>
		internal Camera(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base (session, notificationCreate)
		{
			// Builds the object from a creation notification rather than from loaded data, so the
			// object type is set explicitly. Any update bundled with the notification is applied
			// before the object is marked loaded.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.Camera);

			if (notificationCreate.NotificationUpdate != null)
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);

			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// AddToCollection constructor with Association type
		/// </summary>
		internal Camera(IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base (session)
		{
			// Creates an object marked loaded that carries only its type, parent and association
			// id, with no data or notification behind it.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.Camera);
			_aid = aid;
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Only ProxyData.Camera payloads are loaded. Null or any other type is ignored without
		/// error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			ProxyData.Camera dataConcreteTyped = data as ProxyData.Camera;
			if (dataConcreteTyped != null)
				LoadData(dataConcreteTyped);
		}

		internal void LoadData(ProxyData.Camera data)
		{
			lock (LockObject)
			{
				// A resource object that has already loaded is never refreshed, which also makes
				// Reload leave such objects unchanged.
				if (IsLoaded && IsResourceObject)
					return;

				Logger.DoLog("Loading Camera with OID: {0}", data.OID_Long);

				// IsLoaded stays false for the whole load and is set back to true only after
				// OnLoadDataComplete.
				IsLoaded = false;

				// A negative OID listed in the session's MapOids is replaced by its mapped value
				// before it is used anywhere. For example, -5 mapped to 1200 leaves this proxy and
				// its cache entries keyed by 1200.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) 
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				SetOid(data.OID_Long);
				base.LoadData(data);
				// Registers the object as newly created under its final OID. The coupler then
				// takes the incoming static camera OID, and the resolved object is dropped so it
				// cannot point at a stale reference.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				_fieldStaticCameraId.SetOID(data.StaticCamera_Long, SessionInstance);
				_fieldStaticCamera = null;



				// Resource objects are also placed in the static cache, matching the registration
				// done after deserialization.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				UpdateObjectType(ObjectType.Camera);

				// The completion hook runs while IsLoaded is still false, before the object is
				// marked loaded.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches fresh data for this OID, parent and server object from the server and passes it
		/// through LoadData, under the same retry rules as creation.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting Camera.Reload()");

			int retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							continue;
						}

						ProxyData.Camera dataCamera = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						LoadData(dataCamera);
						SessionInstance.IsServiceAlive = true;

						return;
					}
					catch (CommunicationException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Camera.Reload(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}
		#endregion		

		#region Getting properties

		/// <summary>
		/// Getting Camera.StaticCamera
		/// </summary>
		[PropertyStereoType(PropertyType.Reference)]
		[Documentation("A link to read-only information about the position of a camera.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		public ProxyBiz.StaticCamera StaticCamera
		{
			// Resolves the reference in three steps: the already resolved field, then the
			// session's object cache by the coupler's OID, then the server. When the server
			// returns null, the field stays null, so later reads query the server again.
			get 
			{
				int retryCount = 0;
				lock (LockObject)
				{
					while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
								continue;
							}

							// already found subobject - don't get a newer one from the server!
							if (_fieldStaticCamera != null)
								break;

							if (_fieldStaticCameraId.IsLoaded)
								_fieldStaticCamera = SessionInstance.ObjectCache.GetSubObject<ProxyBiz.StaticCamera>(_fieldStaticCameraId.OID, true);

							// The server is asked only when no OID is known or the cache has no
							// object for it.
							if (_fieldStaticCameraId.IsEmpty || _fieldStaticCamera == null)
							{
								var dataStaticCamera = GetChannel().get_StaticCameraNi_Long(OID_Long, ParentId_Long, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								
								if (dataStaticCamera != null)
								{
									// The coupler is updated from the server's answer before the
									// proxy object is built or reused, using this camera and
									// ServerParentNamed.
									_fieldStaticCameraId.SetOID(dataStaticCamera.OID_Long, SessionInstance);
									_fieldStaticCamera = ObjectInstanceHelper.GetOrCreateNonserverReference<ProxyData.StaticCamera, ProxyBiz.StaticCamera>(SessionInstance, dataStaticCamera, this, ServerParentNamed);
								}
							}
							break;
						}
						catch (CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("Camera:ProxyBiz.StaticCamera StaticCamera: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
				}
				// Returns null when all three resolution steps found nothing.
				return _fieldStaticCamera;
			}
			set
			{
				// Skips the call when the same object is already resolved, or when null is
				// assigned and the coupler holds no loaded OID. An equal value that has not yet
				// been resolved still goes to the server.
				if ((_fieldStaticCamera != null && _fieldStaticCamera.Equals(value)) || (value == null && !_fieldStaticCameraId.IsLoaded))
					return;

				// The session check runs before the transaction opens or any server call is made.
				ValidateObjectSessionInstances(value);

				using (var tran = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryCount = 0;
					lock (LockObject)
					{
						while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
									continue;
								}
							
								if (value != null)
								{
									// For a camera with a negative OID and no server object id,
									// the assigned value's ServerObjectId is sent in place of this
									// camera's own id.
									if (OID_Long < 0 && ServerObjectId == 0)
									{
										GetChannel().set_StaticCameraRef_Long(OID_Long, ParentId_Long, value.ServerObjectId, value.OID_Long);
									}
									else
									{
										GetChannel().set_StaticCameraRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
									}
									_fieldStaticCameraId.SetOID(value.OID_Long, SessionInstance);
									// The previous object is recorded under Camera_StaticCamera
									// before the field is overwritten, and Undo switches on that
									// same PropertyId. Swapping these two lines would record the
									// new value instead.
									RollbackManager.Set(_fieldStaticCamera, PropertyId.Camera_StaticCamera, this);
									_fieldStaticCamera = value;
								}
								else
								{
									// Clearing uses the plain setter with null rather than the
									// reference setter. The coupler is reset to 0, and the old
									// object is removed from the named server parent if there is
									// one.
									GetChannel().set_StaticCamera_Long(OID_Long, ParentId_Long, ServerObjectId, null);
									_fieldStaticCameraId.SetOID(0, SessionInstance);
									RollbackManager.Set(_fieldStaticCamera, PropertyId.Camera_StaticCamera, this);
									if(ServerParentNamed != null)
									    ServerParentNamed.RemoveSubObject(_fieldStaticCamera);
									_fieldStaticCamera = null;
								}
							
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("Camera:ProxyBiz.StaticCamera StaticCamera: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}
					// The transaction commits only after the retry loop has finished.
					tran.Commit();
				}
			}
		}
		#endregion 		

		#region Association handling
		/// <summary>
		/// Tells the server that this object's association changed, sending the stored association
		/// id as an int, under the usual retry rules.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting Camera.OnUpdatedAssociation()");

			int retryCount = 0;
			lock (LockObject)
			{
				while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
							continue;
						}
						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, this.ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (CommunicationException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("Camera.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}
		#endregion

		#region Channel
		/// <summary>
		/// The channel is looked up by the "ICamera" key and the session on every call, so each
		/// retry iteration fetches it anew.
		/// </summary>
		private ICamera GetChannel()
		{
			return ProxyArch.Objects.SessionManager.GetChannel<ICamera>("ICamera", SessionInstance);
		}

		/// <summary>
		/// Exposes the same per-session channel through the IProxy interface.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion

		#region Notifications

		/// <summary>
		/// Creation notifications are passed straight to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// The custom hook's result decides whether the delete was handled.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Handles each packet in order. A StaticCamera packet updates both the field and the
		/// coupler through SetVersionAndUpdateReference, and every other property id goes to the
		/// custom hook. A NewValue that is not a boxed Int64 makes the unboxing cast throw.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket notificationPacket in notificationUpdate.Packets)
			{
				int nVersion = notificationPacket.Version;

				switch ((ProxyTypes.PropertyId)notificationPacket.PropertyId_Int)
				{
					case ProxyTypes.PropertyId.Camera_StaticCamera:
						this.SetVersionAndUpdateReference(ProxyTypes.PropertyId.Camera_StaticCamera, nVersion, ref _fieldStaticCamera, _fieldStaticCameraId, (Int64) notificationPacket.NewValue);
						break;
				    default:
					    OnCustomProcessUpdateNotification(notificationPacket);
				        break;
				}
			}
		}
		#endregion

		#region Find object

		/// <summary>
		/// Widens the int OID to long and forwards to the long overload, as the other obsolete int
		/// overloads below also do.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Wraps InternalFindObject with logging. The finally block logs the outcome even when an
		/// exception is rethrown; in that case the result is still null, so it logs "did not find".
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject objectToReturn = null;

			if (Logger.IsDebugEnabled) Logger.DoLog("Starting Camera[{1}]:FindObject({0})", nOid, OID_Long);
			try
			{
				objectToReturn = InternalFindObject(nOid);
				return objectToReturn;
			}
			catch (Exception e)
			{
				Logger.DoLog("Camera.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (objectToReturn != null) 
				{
					Logger.DoLog("Camera[{2}].FindObject({0}) found object type: {1}", nOid, objectToReturn.GetType().Name, OID_Long);
				}
				else 
				{
					Logger.DoLog("Camera[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			} 
		}
		#endregion		

		#region Find object deep

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Logging wrapper around InternalFindObjectDeep with the same finally behaviour as
		/// FindObject.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject objectToReturn = null;

			if (Logger.IsDebugEnabled) Logger.DoLog("Starting Camera[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			try
			{
				objectToReturn = InternalFindObjectDeep(nOid);
				return objectToReturn;
			}
			catch (Exception e)
			{
				Logger.DoLog("Camera.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (objectToReturn != null) 
				{
					Logger.DoLog("Camera[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectToReturn.GetType().Name, OID_Long);
				}
				else 
				{
					Logger.DoLog("Camera[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			} 
		}
		#endregion

		#region Get child model objects
		/// <summary>
		/// A null dictionary is rejected before any logging. The finally block logs the
		/// dictionary's count after the internal walk, even when the walk threw.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");	
			}

			if (Logger.IsDebugEnabled) Logger.DoLog("Starting Camera[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				return;
			}
			catch (Exception e)
			{
				Logger.DoLog("Camera.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("Camera[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}
		#endregion

		#region Get child subobjects
		
		/// <summary>
		/// Rejects a null list and then fills it through InternalGetChildSubObjects, logging and
		/// rethrowing any failure.
		/// </summary>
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
			catch (Exception e)
			{
				Logger.DoLog("Camera.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#region Find server object

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Logging wrapper around InternalFindServerObject.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject objectToReturn = null;

			if (Logger.IsDebugEnabled) Logger.DoLog("Starting Camera[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			try
			{
				objectToReturn = InternalFindServerObject(nServerObjectId);
				return objectToReturn;
			}
			catch (Exception e)
			{
				Logger.DoLog("Camera.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (objectToReturn != null) 
				{
					Logger.DoLog("Camera[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectToReturn.GetType().Name, OID_Long);
				}
				else 
				{
					Logger.DoLog("Camera[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			} 
		}
		#endregion

		#region Is referenced in hierarchy

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// If the internal check throws, objectFound is still false when the finally block logs it.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool objectFound = false;

			if (Logger.IsDebugEnabled) Logger.DoLog("Starting Camera[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			try
			{
				objectFound = InternalIsReferencedInHierarchy(nOid);
				return objectFound;
			}
			catch (Exception e)
			{
				Logger.DoLog("Camera.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("Camera[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, objectFound, OID_Long);	
			} 
		}
		#endregion

		#region Undo

		
		/// <summary>
		/// Reads only the first property of the operation. For the static camera, it detaches the
		/// current object when the restored one is a different instance, puts the recorded value
		/// back, and re-attaches that value to this camera and its cache. The cast throws if the
		/// recorded value is neither null nor a StaticCamera.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty property = operation[0];
			ProxyTypes.PropertyId propertyId = property.Id;
			object oValue = property.Value;

			switch (propertyId)
			{
				case ProxyTypes.PropertyId.Camera_StaticCamera:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + _fieldStaticCamera + "] Orig Value = [" + oValue +"].","Undo");
					// if the subobject is not null than the object will be replaced, so detach from service has to be done!
					if (_fieldStaticCamera != null && (object)_fieldStaticCamera != (object)(ProxyBiz.StaticCamera)oValue) 
					{
						_fieldStaticCamera.RemoveFromSubObjectCacheAndSetParentNull();
					}
					ProxyBiz.StaticCamera temp = _fieldStaticCamera;
					_fieldStaticCamera = (ProxyBiz.StaticCamera)oValue;				
					if (_fieldStaticCamera != null) 
					{
						_fieldStaticCamera.SetParent(this, false, true);
						_fieldStaticCamera.AddToServerObjectSubObjectCache(this);
					}
					oValue = temp;
					break;

				
				default:
					oValue = OnCustomUndo(propertyId, oValue);
					break;
			}
		}
		#endregion

		#region Internal find object

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long) nOid);
		}

		/// <summary>
		/// Search order is this object, then the static camera's own OID, then a recursive search
		/// inside it, and finally the OnInternalFindObject hook. An unresolved static camera is
		/// skipped rather than loaded.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			IObject objectToReturn;
			
			try
			{
				if (OID_Long == nOid) 
				{
					objectToReturn = this;
					return objectToReturn;
				}

				IObject objectFound = null;

				if (_fieldStaticCamera != null) 
				{
					if (_fieldStaticCamera.OID_Long == nOid)
					{
						objectToReturn = _fieldStaticCamera;
						return objectToReturn;
					}
					objectFound = _fieldStaticCamera.InternalFindObject(nOid);
					if (objectFound != null) 
					{
						objectToReturn = objectFound;
						return objectToReturn;
					}
				}

				objectFound = OnInternalFindObject(nOid);
				objectToReturn = objectFound;
			}
			catch (Exception e)
			{
				Logger.DoLog("Camera.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			
			return objectToReturn;
		}
		#endregion

		#region Internal find object deep

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long) nOid);
		}

		/// <summary>
		/// Same order as InternalFindObject, but the recursion and the hook both use their deep
		/// variants.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject objectFound = null;
				
				if (OID_Long == nOid) 
				{
					return this;
				}

				if (_fieldStaticCamera != null) 
				{
					if (_fieldStaticCamera.OID_Long == nOid) 
					{
						return _fieldStaticCamera;
					}
					objectFound = _fieldStaticCamera.InternalFindObjectDeep(nOid);
					if (objectFound != null)
					{
						return objectFound;
					}
				}

				objectFound = OnInternalFindObjectDeep(nOid);
				return objectFound;
			}
			catch (Exception e)
			{
				Logger.DoLog("Camera.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#region Internal find server object

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long) nServerObjectId);
		}

		/// <summary>
		/// Does not compare this object's own ids. It only asks the resolved static camera and then
		/// the hook.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject objectFound = null;	

				if (_fieldStaticCamera != null)
				{
					objectFound = _fieldStaticCamera.InternalFindServerObject(nServerObjectId);	
					if (objectFound != null) 
					{
						return objectFound;
					}
				}
				
				objectFound = OnInternalFindServerObject(nServerObjectId);
				return objectFound;
			}
			catch (Exception e)
			{
				Logger.DoLog("Camera.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#region Internal get child model objects

		/// <summary>
		/// The level is increased once, before both the static camera and the hook are visited, so
		/// both see the caller's level plus one. For example, a call with 0 passes 1 to each. A
		/// static camera that is a resource object is not visited.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				nHierarchyLevel++;
				
				if (_fieldStaticCamera != null && !_fieldStaticCamera.IsResourceObject)
				{
					_fieldStaticCamera.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("Camera.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#region Internal get child subobjects

		/// <summary>
		/// Adds this object first. The static camera is visited only if it is neither a resource
		/// object nor a named object, and the hook then appends whatever it adds.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				childObjects.Add(this);

				if (_fieldStaticCamera != null && !_fieldStaticCamera.IsResourceObject && !_fieldStaticCamera.IsNamedObject)
				{
					_fieldStaticCamera.InternalGetChildSubObjects(childObjects);
				}
				
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("Camera.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#region Internal is referenced in hierarchy

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long) nOid);
		}

		/// <summary>
		/// Returns true for this object's OID, for the static camera's OID, or for any match inside
		/// the static camera, and otherwise defers to the hook.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid) 
				{
					return true;
				}

				if (_fieldStaticCamera != null) 
				{
					if (_fieldStaticCamera.OID_Long == nOid)
					{
						return true;
					}
					if (_fieldStaticCamera.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("Camera.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
	}
}

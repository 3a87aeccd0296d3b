/*
 * Client-side proxy for one glue division sub-object whose data lives behind a remote service.
 * Each create, reload, property write and association change goes through a per-session service
 * channel inside the same retry loop, which first checks that the service is alive and passes
 * communication and socket errors to a shared helper. Service data enters through LoadData, which
 * settles the OID, registers the object in the session caches and stores the glue material
 * reference only as an OID in a coupler. The ProcessMaterial instance is resolved from that
 * coupler on demand. Update notifications and undo rewrite both the cached instance and the
 * coupler, and the find and collect methods walk this object and its glue material.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Runtime.Serialization;
	using Cyretix.As.Oib.Common.IO;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

	/// <summary>
	/// Represents GlueDivision.
	/// </summary>
	[Serializable]
	public sealed class GlueDivision : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{

		/// <summary>
		/// Resolved glue material instance. Null means either no reference or one that has not been
		/// resolved yet; LoadData resets it so the next read rebuilds it from the coupler.
		/// </summary>
		private ProcessMaterial _fieldGlueMaterial;
		/// <summary>
		/// Holds the OID of the referenced glue material, with 0 used for no reference. Readonly,
		/// so one coupler serves the whole lifetime of the object and is only re-pointed through
		/// SetOID.
		/// </summary>
		private readonly Coupler _fieldGlueMaterialId = new Coupler();

		#region Constructors

		/// <summary>
		/// Creates a GlueDivision
		/// </summary>
#pragma warning disable 612,618
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use " +
		    "GlueDivision(ProxyArch.Session session) if you are connecting to more than one adapter.")]
#pragma warning restore 612,618
		public GlueDivision(ProcessMaterial objGlueMaterial)
		{
			// The logged text is a literal and holds no OID value.
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GlueDivision(objGlueMaterial==null?0:objGlueMaterial.OID)");
			}

			// The create runs inside a session transaction. If an exception is rethrown from the
			// loop, Commit is skipped and the scope is disposed by the using block.
			using(TransactionScope trans = new TransactionScope(SessionInstance))
			{
				var retries = 0;
				// The counter is passed by ref to the helpers below, so they can move it toward
				// MaxNumberOfRetryAttempts and end the loop.
				while(retries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the service is marked dead, and the session is not initializing,
						// no call is attempted. The helper probes the service and may change the
						// counter, then the loop starts again.
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							continue;
						}

						// The contract object carries the initial values for the server side
						// create. GlueMaterial is only filled when a material was passed, so a
						// null argument creates a division with no glue material.
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDivision dataGlueDivision = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDivision();
						if(objGlueMaterial != null)
							dataGlueDivision.GlueMaterial = objGlueMaterial.OID;

						// The server returns the created object's data, and LoadData takes its OID
						// and values from that.
						LoadData(GetChannel().CreateWithInitialData(dataGlueDivision));
						// Reaching this line means the call succeeded, so the session is marked
						// alive again for later callers.
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException comEx)
					{
						// Communication and socket errors are retried. Any other exception is
						// logged and rethrown at once, with no retry.
						ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
					}
					catch(Exception ex)
					{
						Logger.DoLog("GlueDivision(ProxyBiz.ProcessMaterial objGlueMaterial): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				// Commit is also reached when the loop ends because the attempts ran out, and in
				// that case LoadData never ran.
				trans.Commit();
			}
		}

		/// <summary>
		/// Create a GlueDivision in the Session specified.
		/// </summary>
		public GlueDivision(ProcessMaterial objGlueMaterial, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Same steps as the constructor above, except that base(session) binds the object to
			// the given session rather than the one the base class picks by default.
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting GlueDivision(objGlueMaterial==null?0:objGlueMaterial.OID)");
			}

			using(TransactionScope trans = new TransactionScope(SessionInstance))
			{
				var retries = 0;
				while(retries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
							continue;
						}

						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDivision dataGlueDivision = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDivision();
						if(objGlueMaterial != null)
							dataGlueDivision.GlueMaterial = objGlueMaterial.OID;

						LoadData(GetChannel().CreateWithInitialData(dataGlueDivision));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch(System.ServiceModel.CommunicationException comEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
					}
					catch(System.Net.Sockets.SocketException socketEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
					}
					catch(Exception ex)
					{
						Logger.DoLog("GlueDivision(ProxyBiz.ProcessMaterial objGlueMaterial, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}

				trans.Commit();
			}
		}

		/// <summary>
		/// Implements the <code>IDeserializationCallback.OnDeserialization</code> method.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			//Register Session as deserialized.
			SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

			// After deserialization, resource objects are placed back into the session's static
			// cache under their OID, so later lookups find this instance.
			if((_session!=null) && (IsResourceObject))
				_session.ObjectCache.AddStaticNonServer(OID,this);

			// This runs after the session has been set, so the parent links are restored against
			// the right session.
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Creates a GlueDivision
		/// </summary>
#pragma warning disable 612,618
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use " +
		    "GlueDivision(ProxyArch.Session session) if you are connecting to more than one adapter.")]
#pragma warning restore 612,618
		public GlueDivision()
		{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog(string.Format("Starting GlueDivision({0})", ""));
			}
			// Unlike the constructors that take a material, this create runs without a transaction
			// scope.
			var retries = 0;
			while(retries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
						continue;
					}

					// Create takes no initial data, so the glue material starts as whatever the
					// server assigns.
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch(System.ServiceModel.CommunicationException comEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
				}
				catch(System.Net.Sockets.SocketException socketEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
				}
				catch(Exception ex)
				{
					Logger.DoLog("GlueDivision(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Create a GlueDivision in the Session specified.
		/// </summary>
		public GlueDivision(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog(string.Format("Starting GlueDivision({0})", ""));
			}
			var retries = 0;
			while(retries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
						continue;
					}

					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch(System.ServiceModel.CommunicationException comEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
				}
				catch(System.Net.Sockets.SocketException socketEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
				}
				catch(Exception ex)
				{
					Logger.DoLog("GlueDivision(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// This object is instantiated by the client proxy when they query for GlueDivision object model.
		/// </summary>
		internal GlueDivision(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDivision data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Used when data comes from a query. It differs from the association-id constructor
			// below only in the first SetParent flag and in leaving _aid unset. The parent is set
			// before LoadData, and the object is registered in the parent's cache after it.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// This object is instantiated by the client proxy when they query for GlueDivision object model.
		/// </summary>
		internal GlueDivision(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDivision data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// The association id is kept for OnUpdatedAssociation, which sends it to the server.
			_aid=aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// This object is instantiated when we process add notification packets.
		/// </summary>
		internal GlueDivision(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			// No contract data is loaded here, so the object type is set directly. The OID and
			// base state come from the notification through the base constructor.
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GlueDivision);
			// An embedded update is applied through the same path as a later update notification,
			// so the glue material reference is filled from its packets.
			if(notificationCreate.NotificationUpdate != null)
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			// Marked loaded without any call to the server. Because LoadData returns early for
			// loaded resource objects, later data will not overwrite this one.
			IsLoaded=true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// This object is instantiated when we process server cache notification packets.
		/// </summary>
		internal GlueDivision(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Built from an association id alone, with no data and no OID from a packet. It is
			// marked loaded, so the glue material stays empty until a notification or reload sets
			// it.
			SetParent(parent, false, true);
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GlueDivision);
			_aid = aid;
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		#endregion

		#region Data Functions
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other contract type is ignored without an error.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDivision temp = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDivision;
			if(temp != null)
			{
				LoadData(temp);
			}
		}

		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDivision data)
		{
			// Serializes loading against other users of LockObject, so a half-loaded object is not
			// visible as loaded.
			lock(LockObject)
			{
				// Resource objects load only once. Later data for an already loaded resource
				// object is dropped.
				if(IsLoaded && IsResourceObject)
					return;

				Logger.DoLog("Loading GlueDivision with OID: {0}", data.OID);
				IsLoaded = false;
				// A negative OID is swapped for its entry in the session's MapOids when one
				// exists, otherwise it is kept. For example, if MapOids maps -3 to 812, data.OID
				// becomes 812. The change is made on the data object itself, so base.LoadData sees
				// the mapped value as well.
				if(data.OID < 0)
				{
					if(SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID =SessionInstance.MapOids[data.OID];
					}
				}

				// The OID is set before the base load and the cache registrations, so every cache
				// key uses the final OID.
				SetOid( data.OID );
				base.LoadData(data);

				// Every load registers the object as newly created. Resource objects are also
				// added to the static cache a few lines below.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

				// Only the OID of the material is stored. The instance is cleared on the next line
				// and is rebuilt lazily by the GlueMaterial getter or the find methods.
				_fieldGlueMaterialId.SetOID(data.GlueMaterial, SessionInstance);
				_fieldGlueMaterial = null;
				if(IsResourceObject)
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.GlueDivision);
				OnLoadDataComplete(data);
				// IsLoaded turns true only after OnLoadDataComplete has returned, so an exception
				// leaves it false.
				IsLoaded= true;
			}
		}

		/// <summary>
		/// reloads this object from the server
		/// </summary>
		/// <remarks>
		/// This method is useful when you suspect that our local version is is stale.
		/// This method always reloads the object (if the instance exists) and does not consider the AutoReload property.
		/// </remarks>
		public override void Reload()
		{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog(string.Format("Starting GlueDivision.Reload({0})", ""));
			}
			var retries = 0;
			while(retries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
						continue;
					}

					// The server is asked for fresh data by OID, parent id and server object id.
					// LoadData then replaces the local values, except for a loaded resource
					// object, which it skips.
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueDivision data = GetChannel().Reload(OID, ParentId, ServerObjectId);
					LoadData(data);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch(System.ServiceModel.CommunicationException comEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
				}
				catch(System.Net.Sockets.SocketException socketEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
				}
				catch(Exception ex)
				{
					Logger.DoLog("GlueDivision.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		#endregion

		#region Fields

		/// <summary>
		/// Reference to the glue material.
		/// </summary>
		[Documentation("Reference to the glue material.")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[System.ComponentModel.DefaultValue(null)]
		[Model(true)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
		public ProcessMaterial GlueMaterial
		{
			get
			{
				try
				{
					// Lazy resolution: the instance is fetched or created from the coupler on the
					// first read and cached. When the coupler is not loaded the getter returns
					// null.
					if(_fieldGlueMaterial == null)
					{
						if(_fieldGlueMaterialId.IsLoaded)
							_fieldGlueMaterial = ((ProcessMaterial)((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldGlueMaterialId))));
					}
					return _fieldGlueMaterial;
				}
				catch(Exception ex)
				{
					Logger.DoLog("GlueDivision:ProxyBiz.ProcessMaterial GlueMaterial: Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
			set
			{
				// Nothing is sent when the new value equals the cached instance, or when there is
				// no reference and null is being set. If the reference exists but has not been
				// resolved yet, even an equal value still causes a server call.
				if (((_fieldGlueMaterial != null) && _fieldGlueMaterial.Equals(value))
					|| (!_fieldGlueMaterialId.IsLoaded && value == null))
					return;
				// Checked before any server call, so a rejected value changes neither the server
				// nor the local state.
				ValidateObjectSessionInstances(value);

				using(TransactionScope trans = new TransactionScope(SessionInstance))
				{
					var retries = 0;
					while(retries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
								continue;
							}

							if(value != null)
							{
								// The server is updated first. The coupler, the rollback record
								// and the cache change only after that call returns without an
								// exception.
								GetChannel().set_GlueMaterialRef(OID, ParentId, ServerObjectId, value.OID);
								_fieldGlueMaterialId.SetOID(value.OID, SessionInstance);
								// The previous instance is recorded before the field is
								// overwritten, so IUndo.Undo receives the old value under
								// GlueDivision_GlueMaterialRef. When the old reference was never
								// resolved, the recorded value is null.
								RollbackManager.Set(_fieldGlueMaterial, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GlueDivision_GlueMaterialRef, this);
								_fieldGlueMaterial = value;
							}
							else
							{
								// Clearing uses the set_GlueMaterial operation with null, not the
								// Ref operation that takes an OID.
								GetChannel().set_GlueMaterial(OID, ParentId, ServerObjectId, null);
								// OID 0 marks that no reference is set, which matches how Undo
								// clears the coupler.
								_fieldGlueMaterialId.SetOID(0, SessionInstance);
								RollbackManager.Set(_fieldGlueMaterial, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GlueDivision_GlueMaterialRef, this);
								_fieldGlueMaterial = null;
							}
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch(System.ServiceModel.CommunicationException comEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
						}
						catch(System.Net.Sockets.SocketException socketEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
						}
						catch(Exception ex)
						{
							Logger.DoLog("GlueDivision:ProxyBiz.ProcessMaterial GlueMaterial: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					trans.Commit();
				}
			}
		}

		#endregion

		#region Functions

		/// <summary>
		/// Reports a change of this object's association to the server. It passes ServerObjectId
		/// for both the first and the third argument, and _aid as an int.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog(string.Format("Starting GlueDivision.OnUpdatedAssociation({0})", ""));
			}
			var retries = 0;
			while(retries < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if(!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
						continue;
					}

					GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch(System.ServiceModel.CommunicationException comEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retries, comEx, SessionInstance);
				}
				catch(System.Net.Sockets.SocketException socketEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retries, socketEx, SessionInstance);
				}
				catch(Exception ex)
				{
					Logger.DoLog("GlueDivision.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}


		#region Service Channel Helper Functions
		/// <summary>
		/// The channel is looked up for each call, by the contract name and the session, so this
		/// object always talks to its own session's service.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGlueDivision GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGlueDivision>("IGlueDivision", SessionInstance);
		}

		/// <summary>
		/// Exposes the same session-bound channel through IProxy.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion

		/// <summary>
		/// Common construtor for both construction and addition notifications.
		/// </summary>
		internal override void ProcessCreateNotification (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)(notificationCreate.AID_Int);

			// All the handling of the create packet is left to the custom hook.
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// Determines if this subobject or one of its subobjects matches the given passed in passed in subobject oid.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Processes the update notification.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			// Packets are applied in the order given. Each one carries its own version number and
			// a numeric property id.
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
			{
				int newVersionNumber = notificationUpdatePacket.Version;
				Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)notificationUpdatePacket.PropertyId_Int;
				switch (propertyId)
				{
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GlueDivision_GlueMaterialRef:
						// For the glue material reference the packet's NewValue is taken as the
						// material OID. The helper receives both the cached instance and the
						// coupler, so it can update the version and the reference together.
						this.SetVersionAndUpdateReference<ProcessMaterial>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GlueDivision_GlueMaterialRef, newVersionNumber, ref _fieldGlueMaterial, _fieldGlueMaterialId, (int)notificationUpdatePacket.NewValue);
						break;
					
					default:
						// Property ids this class does not know go to the custom hook rather than
						// being dropped.
						OnCustomProcessUpdateNotification(notificationUpdatePacket);
						break;
				}
			}
		}

		/// <summary>
		/// try to find an object by OID, this is not 100% exact, since OID are not perfect yet, but for now this method will get us close.
		/// </summary>
		public override IObject FindObject(int nOid)
		{
			IObject returnValue = null;
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog(string.Format("Starting GlueDivision[{1}]:FindObject({0})", nOid, OID));
			}
			try
			{
				// This shallow search checks only this object's own OID and the hook; it does not
				// look into the glue material, unlike FindObjectDeep.
				returnValue = InternalFindObject(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("GlueDivision.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if(returnValue != null)
					Logger.DoLog("GlueDivision[{2}].FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID);
				else
					Logger.DoLog("GlueDivision[{1}].FindObject({0}) did not find Object", nOid, OID);
			}

			return returnValue;
		}

		public override IObject FindObjectDeep(int nOid)
		{
			IObject returnValue = null;
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog(string.Format("Starting GlueDivision[{1}]:FindObjectDeep({0})", nOid, OID));
			}
			try
			{
				returnValue = InternalFindObjectDeep(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("GlueDivision.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if(returnValue != null)
					Logger.DoLog("GlueDivision[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID);
				else
					Logger.DoLog("GlueDivision[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
			}


			return returnValue;
		}

		///<summary>
		/// This methods allows a caller to get all its child objects that might be server objects.
		/// </summary>
		///<param name="bOnlyIncludeLoaded">
		/// If true, all child server objects are returned. If false, the server objects that have not been instantiated yet are created.
		///</param>
		///<param name="nHierarchlyLevel">
		/// The current server's hierarchy level. ie. server = 0, child server = 1.
		///</param>
		///<param name="dictServerObjects">
		/// Collected hierarchyLevel and ObjectOids
		/// </param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// Checked before logging, because the finally block below reads
			// dictServerObjects.Count.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog(string.Format("Starting GlueDivision[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID));
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("GlueDivision.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Runs even after an exception, so the count logged then is whatever had been
				// collected before the failure.
				Logger.DoLog("GlueDivision[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}

		///<summary>
		/// Collects this object and its subobjects.
		/// </summary>
		public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
		{
			if (childObjects == null) throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("GlueDivision.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		///<summary>
		/// Tries to recursively find a ServerObject based on the nServerObjectId passed in.
		///</summary>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject returnValue = null;
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog(string.Format("Starting GlueDivision[{1}]:FindServerObject({0})", nServerObjectId, OID));
			}
			try
			{
				returnValue = InternalFindServerObject(nServerObjectId);
			}
			catch(Exception ex)
			{
				Logger.DoLog("GlueDivision.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if(returnValue != null)
					Logger.DoLog("GlueDivision[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, OID);
				else
					Logger.DoLog("GlueDivision[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
			}

			return returnValue;
		}

		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool returnValue = false;
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog(string.Format("Starting GlueDivision[{1}]:IsReferencedInHierarchy({0})", nOid, OID));
			}
			try
			{
				returnValue = InternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("GlueDivision.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("GlueDivision[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID);
			}

			return returnValue;
		}


		/// <summary>
		/// Implements the <code>IUndo.Undo</code> method.
		/// </summary>
		void IUndo.Undo(Architecture.Rollback.UndoOperation operation)
		{
			// Only the first undo property of the operation is read.
			Architecture.Rollback.UndoProperty currentUndoProperty = operation[0]; // there is always one and only one undo-property!!!
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = currentUndoProperty.Id;
			Object orginalValue = currentUndoProperty.Value;

			switch (propertyId)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.GlueDivision_GlueMaterialRef:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldGlueMaterial + "] Orig Value = [" + orginalValue + "].", "Undo");
					object recentValue = _fieldGlueMaterial;
					// Both the cached instance and the coupler are restored, so a later lazy read
					// does not pull back the value being undone.
					_fieldGlueMaterial = (ProcessMaterial)orginalValue;
					// A null original value resets the coupler to 0, the same way the setter
					// clears the reference.
					if(_fieldGlueMaterial != null)
						_fieldGlueMaterialId.SetOID(_fieldGlueMaterial.OID, SessionInstance);
					else
						_fieldGlueMaterialId.SetOID(0, SessionInstance);
					orginalValue = recentValue;
					break;
				default:
					// Properties other than the glue material are restored by the custom hook.
					orginalValue = OnCustomUndo(propertyId, orginalValue);  
					break;
			}
		}

		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				if(OID == nOid)
					return this;

				IObject returnValue = null;

				// Only the custom hook is searched after the object's own OID, so an OID that
				// matches the glue material is not found here.
				returnValue = OnInternalFindObject(nOid);

				return returnValue;
			}
			catch(Exception ex)
			{
				Logger.DoLog("GlueDivision.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject returnValue = null;
				if(OID == nOid)
					return this;

				// The deep search resolves an unresolved material first, which can create its
				// proxy instance as a side effect.
				if(_fieldGlueMaterial == null && _fieldGlueMaterialId.IsLoaded)
					_fieldGlueMaterial = ((ProcessMaterial)((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldGlueMaterialId))));
				if(_fieldGlueMaterial != null)
				{
					// The search goes through the material's own subtree first, and only then
					// compares the material's OID itself.
					returnValue = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldGlueMaterial)).InternalFindObjectDeep(nOid);
					if(returnValue != null)
					{
						return returnValue;
					}
					else if(_fieldGlueMaterial.OID == nOid)
					{
						return _fieldGlueMaterial;
					}
				}

				returnValue = OnInternalFindObjectDeep(nOid);
				return returnValue;
			}
			catch(Exception ex)
			{
				Logger.DoLog("GlueDivision.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject returnValue = null;
				// The match is made on the coupler's OID, so it works before the material has been
				// resolved. It is only resolved once it matches.
				if( _fieldGlueMaterialId.IsLoaded && _fieldGlueMaterialId.OID == nServerObjectId)
				{
					// When the material is resolved here it is also cached in the field, so later
					// reads reuse it.
					if(_fieldGlueMaterial == null)
						_fieldGlueMaterial = ((ProcessMaterial)((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldGlueMaterialId))));

					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldGlueMaterial.ObjectType.ToString());
					return _fieldGlueMaterial;
				}

				returnValue = OnInternalFindServerObject(nServerObjectId);
				return returnValue;
			}
			catch(Exception ex)
			{
				Logger.DoLog("GlueDivision.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#region GetChildServerObjects
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The increment affects only the local copy. Children are recorded one level below
				// the caller; for example, a call with level 0 adds the glue material at level 1
				// and passes 1 on to its recursion.
				nHierarchyLevel++;
				// When only loaded objects are wanted, an unresolved material is skipped rather
				// than created.
				if(!bOnlyIncludeLoaded)
				{
					if(_fieldGlueMaterial == null && _fieldGlueMaterialId.IsLoaded)
						_fieldGlueMaterial = ((ProcessMaterial)((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldGlueMaterialId))));
				}

				if(_fieldGlueMaterial != null && _fieldGlueMaterial.IsServerObject)
				{
					// A material that is already present keeps the level it was first recorded
					// with, but its children are still walked again below.
					if(!dictServerObjects.ContainsKey(_fieldGlueMaterial))
					{
						dictServerObjects.Add(_fieldGlueMaterial, nHierarchyLevel);
					}
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldGlueMaterial)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// The hook receives the incremented level, the same one used for the glue
				// material.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("GlueDivision.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion

		public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
		{
			try
			{
				// This object adds itself first. The glue material is not collected here, since it
				// is not handled as a sub-object.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("GlueDivision.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if(OID == nOid)
					return true;

				// Only a material that has already been resolved is checked. An unresolved
				// reference never counts here, unlike the deep find, which resolves it first.
				if(_fieldGlueMaterial != null)
				{
					if(((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldGlueMaterial)).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					else if(_fieldGlueMaterial.OID == nOid)
					{
						return true;
					}
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("GlueDivision.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
	}
}

/*
 * Client-side proxy for a notch fiducial shape that keeps three double values (Length, Depth,
 * Radius) locally and mirrors them to a remote service through a channel fetched from the session.
 * An object is created in one of three ways: on the server through Create(), from contract data
 * passed down by a parent, or from a create notification. Each way then fills the fields through
 * LoadData or through update packets. Setters send the new value to the server inside a
 * TransactionScope and record the old value with the RollbackManager, so that IUndo.Undo can put
 * it back. Every remote call runs in the same retry loop, which is driven by the session's
 * liveness flags. Lookup and hierarchy methods wrap base hooks with logging.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region using directives

	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Security.Permissions;
	using System.Net.Sockets;
	
	using System.ServiceModel;
	using System.ServiceModel.Description;
	using System.Runtime.Serialization;
	
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

	using Interfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	
	#endregion

	[Serializable]
	public sealed partial class FidShapeGroupNotch : NonServerObjectBase, IDeserializationCallback, Interfaces.IProxy, Interfaces.IUndo
	{
		#region IDeserializationCallback Members

		/// <summary>
		/// Runs after the object graph is deserialized, so the session has to be attached first.
		/// Resource objects are then put back into the session's static cache under their OID,
		/// matching the registration that LoadData does. Parents are restored last because
		/// references were serialized as RefId values.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// we need to set the local member session.
			this.SetSessionInstance(Session.InitializingSessionForDeserialization);

			if ((_session != null) && (this.IsResourceObject))
			{
				// insert object back into pool
				((SiplacePro.Proxy.Architecture.Objects.Session)_session).ObjectCache.AddStaticNonServer(this.OID_Long, this);
			}

			// We need to set the parent objects after deserialization since references are stored as 
			// RefId values when serializing proxies.
			this.SetParentsAfterDeserialization();
		}

		#endregion

		#region Variables
		/// <summary>
		/// The starting values match each property's DefaultValue attribute (1, 0.5 and 0.2). They
		/// stay in place until LoadData, a setter, an update packet or an undo overwrites them.
		/// </summary>
		private double _fieldLength = 1;
		
		private double _fieldDepth = 0.5;
		
		private double _fieldRadius = 0.2;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates the object on the server through the session found by SessionInstance and loads
		/// the data that Create() returns.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeGroupNotch(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FidShapeGroupNotch()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeGroupNotch()");
			}

			// Retry loop shared by every remote call in this class. If the service is not known to
			// be alive and the session is not initializing, ForceCheckAlive is called; it may
			// change nTry through ref, and the try is skipped. On success the service is marked
			// alive and the loop ends. Communication and socket errors go to
			// HandleCommunicationError, which may also move nTry. Any other exception is logged
			// and rethrown.
			for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
						continue;
					}
					this.LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
				}
				catch (SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("FidShapeGroupNotch(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <summary>
		/// Same creation and retry logic as the parameterless constructor, but bound to the given
		/// session through the base constructor.
		/// </summary>
		public FidShapeGroupNotch(ProxyArch.Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeGroupNotch()");
			}

			for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
						continue;
					}
					this.LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
				}
				catch (SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("FidShapeGroupNotch(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// <summary>
		/// Builds a proxy from data that a parent already received, so no server call is made. The
		/// parent is set first so that LoadData and the sub-object cache registration see it. This
		/// overload passes true as the first SetParent flag, unlike the association overloads.
		/// </summary>
		internal FidShapeGroupNotch(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeGroupNotch data, Interfaces.IObject parent, ProxyArch.Session session)
			: base(session)
		{
			this.SetParent(parent, true, true);
			this.LoadData(data);
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Like the previous constructor, but it also stores the association id.
		/// OnUpdatedAssociation later sends that id to the server.
		/// </summary>
		internal FidShapeGroupNotch(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeGroupNotch data, Interfaces.IObject parent, AssociationId aid, ProxyArch.Session session)
			: base(session)
		{
			this.SetParent(parent, false, true);
			this.LoadData(data);
			this._aid = aid;
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the object from a create notification without calling LoadData. The fields keep
		/// their defaults unless the nested update notification carries packets for them. Those
		/// packets are applied before IsLoaded is set.
		/// </summary>
		internal FidShapeGroupNotch(Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
			: base(session, notificationCreate)
		{
			this.SetParent(parent, false, true);
			this.UpdateObjectType(ObjectType.FidShapeGroupNotch);
			if (notificationCreate.NotificationUpdate != null)
			{
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			this.IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates an empty associated sub-object with default field values and marks it loaded
		/// without contacting the server.
		/// </summary>
		internal FidShapeGroupNotch(Interfaces.IObject parent, AssociationId aid, ProxyArch.Session session)
			: base(session)
		{
			this.SetParent(parent, false, true);
			this.UpdateObjectType(ObjectType.FidShapeGroupNotch);
			this._aid = aid;
			this.IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#region Internal overrides

		/// <summary>
		/// Data of any other contract type fails the 'as' cast and is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeGroupNotch d = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeGroupNotch;
			if (d != null)
			{
				this.LoadData(d);
			}
		}

		/// <summary>
		/// The lock keeps a load from interleaving with a save of the same object. For a resource
		/// object that is already loaded, the method returns at once, so its fields cannot be
		/// refreshed this way.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeGroupNotch data)
		{
			// This object should never be loaded while another thread
			// is saving it, thus breaking SingleThreadProxy
			lock (this.LockObject)
			{
				if (this.IsLoaded && this.IsResourceObject)
				{
					// Abort load, object has already been loaded
					return;
				}

				Logger.DoLog("Loading FidShapeGroupNotch with OID: {0}", data.OID_Long);
				// IsLoaded is false for the whole load; if any step below throws, it stays false.
				this.IsLoaded = false;
				
				// A negative OID that the session has remapped is replaced in the data object
				// itself before use. For example, data.OID_Long = -5 with MapOids[-5] = 1234 gives
				// SetOid(1234).
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				this.SetOid(data.OID_Long);
				base.LoadData(data);
				// SetOid runs before base.LoadData and before this registration, so the cache key
				// is the final OID rather than the mapped-away negative one.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
				this._fieldLength = data.Length;
				this._fieldDepth = data.Depth;
				this._fieldRadius = data.Radius;
				
				// Resource objects are also kept in the static cache; this is the same
				// registration that OnDeserialization repeats.
				if (this.IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
				}
				this.UpdateObjectType(ObjectType.FidShapeGroupNotch);
				this.OnLoadDataComplete(data);
				this.IsLoaded = true;
			}
		}

		/// <summary>
		/// Reload proxy for FidShapeGroupNotch
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeGroupNotch.Reload()");
			}
			
			// Fetches current data by OID, parent id and server object id, then runs LoadData. For
			// an already loaded resource object, LoadData returns early and the fields stay as
			// they are.
			for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
						continue;
					}
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeGroupNotch d = GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
					this.LoadData(d);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
				}
				catch (SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("FidShapeGroupNotch.Reload(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}
		#endregion

		#region Public properties

		/// <summary>
		/// Length of notch
		/// </summary>
		[RangeValue(0, 100)]
		[DefaultValue(1)]
		[Documentation(@"Length of notch")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Length
		{
			get
			{
				return this._fieldLength;
			}
			set
			{
				// double.Equals treats equal values, and also NaN against NaN, as unchanged, so no
				// transaction or server call happens for them. The setter does no check of its own
				// against RangeValue(0, 100); the value goes to the server as given.
				if (this._fieldLength.Equals(value))
				{
					return;
				}
				// The scope wraps the server call and the rollback record. Commit is reached
				// whenever the loop ends without an exception.
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
								continue;
							}

							// The server is updated first. If this call throws, neither the
							// rollback log nor the local field has changed yet.
							GetChannel().set_Length_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
							// The old value is recorded before the field is overwritten;
							// IUndo.Undo restores it later.
							this.RollbackManager.Set(this._fieldLength, PropertyId.FidShapeGroupNotch_Length, this);
							this._fieldLength = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("FidShapeGroupNotch:double Length: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Depth of notch.
		/// </summary>
		[RangeValue(0, 100)]
		[DefaultValue(0.5)]
		[Documentation(@"Depth of notch.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Depth
		{
			get
			{
				return this._fieldDepth;
			}
			set
			{
				// Same pattern as Length: unchanged values return before any transaction or server
				// call.
				if (this._fieldDepth.Equals(value))
				{
					return;
				}
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
								continue;
							}

							// Server first, then the rollback record of the old depth, then the
							// local field, so a failed call leaves the local state unchanged.
							GetChannel().set_Depth_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
							this.RollbackManager.Set(this._fieldDepth, PropertyId.FidShapeGroupNotch_Depth, this);
							this._fieldDepth = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("FidShapeGroupNotch:double Depth: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/// <summary>
		/// Left and right radius of notch
		/// </summary>
		[RangeValue(0, 100)]
		[DefaultValue(0.2)]
		[Documentation(@"Left and right radius of notch")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double Radius
		{
			get
			{
				return this._fieldRadius;
			}
			set
			{
				// Same pattern as Length and Depth, applied to the radius.
				if (this._fieldRadius.Equals(value))
				{
					return;
				}
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
								continue;
							}

							// Server first, then the rollback record of the old radius, then the
							// local field.
							GetChannel().set_Radius_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
							this.RollbackManager.Set(this._fieldRadius, PropertyId.FidShapeGroupNotch_Radius, this);
							this._fieldRadius = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
						}
						catch (SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("FidShapeGroupNotch:double Radius: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}
		#endregion

		#region Public methods

		#region Association methods

		/// <summary>
		/// Tells the server that this object's association changed, sending the association id
		/// stored by the association constructors as an Int32. The call uses the shared retry loop.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeGroupNotch.OnUpdatedAssociation()");
			}
			
			for (int nTry = 0; nTry < SessionInstance.MaxNumberOfRetryAttempts; nTry++)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTry);
						continue;
					}
					GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (Int32)this._aid);
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
				}
				catch (SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nTry, e, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("FidShapeGroupNotch.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}
		#endregion

		#endregion

		#region Private methods

		/// <summary>
		/// The channel is looked up from SessionManager by interface name and session on every
		/// call; nothing is cached in this class.
		/// </summary>
		private Contracts.Service.Business.Objects.IFidShapeGroupNotch GetChannel()
		{
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.IFidShapeGroupNotch>("IFidShapeGroupNotch", SessionInstance);
		}

		#endregion

		#region IProxy Members

		/// <summary>
		/// Returns the typed service channel for callers that work through IProxy.
		/// </summary>
		object Interfaces.IProxy.GetProxy()
		{
			return this.GetChannel();
		}

		#endregion

		#region Update Notifications
		
		/// <summary>
		/// No association ids are handled here, so every create notification goes to the custom
		/// hook.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				default:
					this.OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Each packet is routed by property id. The three known properties are written into their
		/// fields by reference, together with the packet version. Their NewValue must be a boxed
		/// double, or the cast throws. Unknown ids go to the custom hook.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
				
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.FidShapeGroupNotch_Length:
					
						this.SetVersionAndUpdate((PropertyId)packet.PropertyId_Int, version, ref this._fieldLength, (Double)packet.NewValue);
						break;
					
					case PropertyId.FidShapeGroupNotch_Depth:
					
						this.SetVersionAndUpdate((PropertyId)packet.PropertyId_Int, version, ref this._fieldDepth, (Double)packet.NewValue);
						break;
					
					case PropertyId.FidShapeGroupNotch_Radius:
					
						this.SetVersionAndUpdate((PropertyId)packet.PropertyId_Int, version, ref this._fieldRadius, (Double)packet.NewValue);
						break;
					
					default:
						this.OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion

		#region Base proxy methods
		#region Find Object methods
		/// <summary>
		/// The int overload widens the id to long and calls the long version, like the other
		/// obsolete overloads below.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return this.FindObject((long)nOid);
		}

		/// <summary>
		/// The start message is logged only at debug level. The result line in finally is always
		/// logged, and it reports 'did not find' when the lookup threw.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeGroupNotch[{1}]:FindObject({0})", nOid, this.OID_Long);
			}

			try
			{
				foundObject = this.InternalFindObject(nOid);
				return foundObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeGroupNotch.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("FidShapeGroupNotch[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("FidShapeGroupNotch[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
				}
			}
		}
		#endregion

		#region Find Object Deep methods
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return this.FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same logging wrapper as FindObject, around the deep lookup.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeGroupNotch[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
			}

			try
			{
				foundObject = this.InternalFindObjectDeep(nOid);
				return foundObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeGroupNotch.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("FidShapeGroupNotch[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("FidShapeGroupNotch[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
				}
			}
		}
		#endregion

		#region GetChildServerObjects
		/// <summary>
		/// The null check comes before the try because the finally block reads
		/// dictServerObjects.Count.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeGroupNotch[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
			}

			try
			{
				this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				return;
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeGroupNotch.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("FidShapeGroupNotch[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
			}
		}
		#endregion

		#region GetChildSubObjects
		/// <summary>
		/// Null is rejected up front, because InternalGetChildSubObjects would otherwise fail on
		/// Add.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				this.InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeGroupNotch.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#region Find Server Object methods
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return this.FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Same logging wrapper as FindObject, around the server-object lookup.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeGroupNotch[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			}

			try
			{
				foundObject = this.InternalFindServerObject(nServerObjectId);
				return foundObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeGroupNotch.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("FidShapeGroupNotch[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("FidShapeGroupNotch[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
				}
			}
		}
		#endregion

		#region Is Referenced In Hierarchy methods

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return this.IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// bResult stays false if the lookup throws, so the finally log then reports false.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool bResult = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FidShapeGroupNotch[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
			}

			try
			{
				bResult = this.InternalIsReferencedInHierarchy(nOid);
				return bResult;
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeGroupNotch.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("FidShapeGroupNotch[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, this.OID_Long);
			}
		}
		#endregion
		#endregion

		#region Callback Methods
		#region IUndo Members

		/// <summary>
		/// Only the first property in the operation is undone. The recorded value is written
		/// straight into the matching field without a server call or a rollback record. For the
		/// three known ids it must be a boxed double, or the unboxing cast throws. Other ids go to
		/// OnCustomUndo.
		/// </summary>
		void Interfaces.IUndo.Undo(UndoOperation operation)
		{
			UndoProperty p = operation[0];
			PropertyId id = p.Id;
			object value = p.Value;

			switch (id)
			{
			    case PropertyId.FidShapeGroupNotch_Length:
                    Logger.DoLog("Object ["+this.ObjectTypeName+"] OID ["+this.OID_Long+"] PropertyId ["+id+"] Value ] ["+this._fieldLength+"] Orig Value = ["+value+"].", "Undo");
				    object tempLength = this._fieldLength;
				    this._fieldLength = (double)value;
				    value = tempLength;
				break;
			    case PropertyId.FidShapeGroupNotch_Depth:
                    Logger.DoLog("Object ["+this.ObjectTypeName+"] OID ["+this.OID_Long+"] PropertyId ["+id+"] Value ] ["+this._fieldDepth+"] Orig Value = ["+value+"].", "Undo");
				    object tempDepth = this._fieldDepth;
				    this._fieldDepth = (double)value;
				    value = tempDepth;
				break;
			    case PropertyId.FidShapeGroupNotch_Radius:
                    Logger.DoLog("Object ["+this.ObjectTypeName+"] OID ["+this.OID_Long+"] PropertyId ["+id+"] Value ] ["+this._fieldRadius+"] Orig Value = ["+value+"].", "Undo");
				    object tempRadius = this._fieldRadius;
				    this._fieldRadius = (double)value;
				    value = tempRadius;
				break;
				default:
					value = this.OnCustomUndo(id, value);
					break;
			}
		}
		#endregion
		
		#region NonServerObjectBase
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return this.InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Matches this object by its own OID first; any other OID is passed to the base hook.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			IObject foundObject = null;

			try
			{
				if (this.OID_Long == nOid)
				{
					foundObject = this;
				}
				else
				{
					foundObject = this.OnInternalFindObject(nOid);
				}
				return foundObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeGroupNotch.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#region NonServerObjectBase
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return this.InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same as InternalFindObject, but falls back to the deep-search hook.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			IObject foundObject = null;

			try
			{
				if (this.OID_Long == nOid)
				{
					foundObject = this;
				}
				else
				{
					foundObject = this.OnInternalFindObjectDeep(nOid);
				}
				return foundObject;
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeGroupNotch.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#region NonServerObjectBase - Find Server Object methods
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return this.InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// There is no check against this object itself; the search goes straight to the hook.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				return this.OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeGroupNotch.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#region NonServerObjectBase - Internal Get Child Server Objects method
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before delegating, so children are recorded one level
				// deeper. A call with 0 passes 1 to the hook.
				nHierarchyLevel++;

				this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeGroupNotch.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#region NonServerObjectBase
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so the list runs parent before
				// descendants at this level.
				childObjects.Add(this);
				this.OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeGroupNotch.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

		#region NonServerObjectBase - Internal Is Referenced In Hierarchy methods
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return this.InternalIsReferencedInHierarchy((long)nOid);
		}

		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// A match on this object's own OID counts as referenced; otherwise the hook
				// decides.
				if (this.OID_Long == nOid)
				{
					return true;
				}
				else
				{
					return this.OnInternalIsReferencedInHierarchy(nOid);
				}
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeGroupNotch.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion
		#endregion
	}
}

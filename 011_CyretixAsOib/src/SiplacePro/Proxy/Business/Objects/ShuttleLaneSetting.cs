/*
 * Wraps a remote shuttle-lane setting object in a local proxy that keeps a cached copy of its
 * fixed rail position and orientation. Each remote operation (create, reload, property write, lane
 * id read, association change) runs in the same retry loop. If the session is neither alive nor
 * initializing, that pass only asks the channel helper to check liveness; otherwise it calls the
 * typed channel, marks the session alive and breaks. LoadData is the one path that copies contract
 * data into the proxy, fixes its OID, registers it in the session caches and sets IsLoaded. Update
 * notifications and undo operations write the two cached fields directly without a service call,
 * and the hierarchy searches check this object's own OID before handing off to the base class
 * hooks.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Security;
using System.Security.Permissions;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// ShuttleLaneSetting Object.
	/// </summary>	
	[Serializable]
	public sealed class ShuttleLaneSetting : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// Cached rail offset. It starts at 0 to match the DefaultValue attribute and keeps that
		/// value until LoadData, a notification or the setter replaces it.
		/// </summary>
		private double _fieldFixedRailPosition = 0d;
		/// <summary>
		/// Cached orientation, which defaults to Right like the property's DefaultValue attribute.
		/// LoadData converts it from the contract's integer form.
		/// </summary>
		private ConveyorFixedRailOrientation _fieldFixedRailOrientation = ConveyorFixedRailOrientation.Right;

		/// <summary>
		/// Follows the same creation path as the session-taking overload below, but passes no
		/// session to the base constructor, so SessionInstance is whatever the parameterless base
		/// setup provides.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ShuttleLaneSetting(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
		public ShuttleLaneSetting(double? dFixedRailPosition, ConveyorFixedRailOrientation? objFixedRailOrientation)
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ShuttleLaneSetting(dFixedRailPosition,(DataContractBizTypes.ConveyorFixedRailOrientation)(int)objFixedRailOrientation)");

			// The create call runs inside a transaction scope that is committed after the retry
			// loop ends. An exception other than the two communication types leaves the using
			// block before Commit is reached.
			using (TransactionScope tscope = new TransactionScope(SessionInstance))
			{
				// The loop header has no increment. The counter i moves only when the helper
				// methods change it through ref, and a successful call leaves the loop with break.
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{
						// When the service is marked down and the session is not initializing,
						// this pass only probes liveness and does no work, so the create call is
						// attempted on a later pass.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						else
						{
										
					// Only the values the caller supplied are copied into the contract object. A
					// null argument leaves that member at the contract type's own initial value,
					// and the service receives it that way.
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ShuttleLaneSetting data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ShuttleLaneSetting();
						if (dFixedRailPosition.HasValue)
							data.FixedRailPosition = dFixedRailPosition.Value;
						if (objFixedRailOrientation.HasValue)
							data.FixedRailOrientation_Int = (int) objFixedRailOrientation.Value;
						// The service returns the created object's data, and LoadData copies it
						// into this proxy, including its OID and cache registration.
						LoadData(GetChannel().CreateWithInitialData(data));

							// Marking the session alive after a successful round trip lets later
							// calls skip the liveness probe.
							SessionInstance.IsServiceAlive = true;
						break;
						}
					}
					catch (CommunicationException ce)
					{
						// Communication and socket failures go to the helper with the attempt
						// counter by reference, so the helper controls how many attempts remain.
						// These catches come before the general one, which would otherwise take
						// them.
						ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
					}
					catch (SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
					}
					catch (Exception ex)
					{
						// Any other failure is logged and rethrown unchanged, which ends the retry
						// loop at once.
						Logger.DoLog("ShuttleLaneSetting(double? dFixedRailPosition,ProxyBizTypes.ConveyorFixedRailOrientation? objFixedRailOrientation): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				tscope.Commit();
			}
			
		}

		/// <summary>
		/// Session-aware variant of the initial-data constructor. The session goes to the base
		/// constructor; the create, load and commit sequence is unchanged.
		/// </summary>
		public ShuttleLaneSetting(double? dFixedRailPosition, ConveyorFixedRailOrientation? objFixedRailOrientation, ProxyArch.Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ShuttleLaneSetting(dFixedRailPosition,(DataContractBizTypes.ConveyorFixedRailOrientation)(int)objFixedRailOrientation)");

			using (TransactionScope tscope = new TransactionScope(SessionInstance))
			{
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						else
						{
										
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ShuttleLaneSetting data = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ShuttleLaneSetting();
						if (dFixedRailPosition.HasValue)
							data.FixedRailPosition = dFixedRailPosition.Value;
						if (objFixedRailOrientation.HasValue)
							data.FixedRailOrientation_Int = (int) objFixedRailOrientation.Value;
						LoadData(GetChannel().CreateWithInitialData(data));

							SessionInstance.IsServiceAlive = true;
						break;
						}
					}
					catch (CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
					}
					catch (SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ShuttleLaneSetting(double? dFixedRailPosition,ProxyBizTypes.ConveyorFixedRailOrientation? objFixedRailOrientation, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				tscope.Commit();
			}
			
		}

		#region IDeserializationCallback Members

		/// <summary>
		/// Rebuilds runtime links after binary deserialization. The session is taken from the one
		/// marked for deserialization, a resource object is put back in the static cache when a
		/// session is present, and parent links are restored last.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Add to static cache if needed.
			if (_session != null && IsResourceObject)
				_session.ObjectCache.AddStaticNonServer(OID, this);

			SetParentsAfterDeserialization();
		}

		#endregion IDeserializationCallback Members
		/// <summary>
		/// Creates an object on the service with the service's default values and loads the
		/// returned data. It uses no transaction scope and, like the other obsolete constructor,
		/// passes no session to the base.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ShuttleLaneSetting(ProxyArch.Session session) if you are connecting to more than one adapter.", false)]
		public ShuttleLaneSetting()
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ShuttleLaneSetting()");

			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
					else
					{
						// Create takes no arguments, so the initial field values come entirely
						// from the service's response.
						LoadData(GetChannel().Create());
						
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ce)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
				}
				catch (SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ShuttleLaneSetting(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		/// <summary>
		/// Session-aware counterpart of the parameterless constructor, using the same retry loop
		/// and LoadData path.
		/// </summary>
		public ShuttleLaneSetting(ProxyArch.Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ShuttleLaneSetting()");

			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
					else
					{
						LoadData(GetChannel().Create());
						
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ce)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
				}
				catch (SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ShuttleLaneSetting(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Wraps data already received from the service as a child of parent. The parent is set
		/// before LoadData, and the sub-object cache step runs after LoadData has set the OID.
		/// </summary>
		internal ShuttleLaneSetting(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ShuttleLaneSetting data,
		                            IObject parent, ProxyArch.Session session)
			: base(session)
		{
			// Set the parent and add to the parent children collection.
			SetParent(parent, true, true);

			LoadData(data);

			// Add to ServerObject.0.SubObject cache if necessary
			AddToServerObjectSubObjectCache(parent);
		}

        /// <summary>
        /// Like the previous constructor, but it passes false as the first SetParent flag and
        /// stores the association id that OnUpdatedAssociation later sends to the service.
        /// </summary>
        internal ShuttleLaneSetting(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ShuttleLaneSetting data,
                                            IObject parent, AssociationId aid, ProxyArch.Session session) :
			base(session)
		{
			// Set the parent and add to the parent's children collection.
			SetParent(parent, false, true);

			LoadData(data);
			
			_aid = aid;

			// Add to ServerObject.0.SubObject cache if necessary
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Create new object from a create notification.
		/// </summary>
		internal ShuttleLaneSetting(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
			: base(session, notificationCreate)
		{
			// Set the parent and add to the parent children collection.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.ShuttleLaneSetting);

			// Property values come only from the embedded update packets. Without them, both
			// fields keep their defaults of 0 and Right, yet the object is still marked loaded.
			if (notificationCreate.NotificationUpdate != null)
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);

			IsLoaded = true;

			// Add to ServerObject.0.SubObject cache if necessary
			AddToServerObjectSubObjectCache(parent);
		}
        /// <summary>
        /// Creates a child that knows only its parent and association id. Nothing is fetched, so
        /// both fields hold their initial defaults while IsLoaded is set to true.
        /// </summary>
        internal ShuttleLaneSetting(IObject parent, AssociationId aid, ProxyArch.Session session)
			: base(session)
		{
			// Set the parent and add to the parent's children collection.
			SetParent(parent, false, true);

			UpdateObjectType(ObjectType.ShuttleLaneSetting);

			_aid = aid;
			IsLoaded = true;

			// Add to ServerObject.0.SubObject cache if necessary
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Accepts any base data object and loads it only when it is the shuttle-lane-setting
		/// contract type. Any other type, or null, is silently ignored.
		/// </summary>
		internal override void LoadDataFromBase(ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ShuttleLaneSetting loadData = data as  Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ShuttleLaneSetting;
			if (loadData != null)
				LoadData(loadData);
		}

		/// <summary>
		/// Central loader used by the constructors, Reload and LoadDataFromBase. It runs under
		/// LockObject so that concurrent loads of the same proxy do not interleave their field
		/// writes.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ShuttleLaneSetting data)
		{
			lock (LockObject)
			{
				// A resource object that is already loaded is not loaded again. Reload on such an
				// object still fetches from the service but keeps the current values.
				if (IsLoaded && IsResourceObject)
					return;

				Logger.DoLog("Loading ShuttleLaneSetting with OID: {0}", data.OID);

				// Cleared for the duration of the load and set again at the end, so IsLoaded is
				// false while fields are partly written and stays false if any step throws.
				IsLoaded = false;

				// Save off the OID so we know which Object we are manipulating in the event a CreateWithInitialData or LoadData was called.
				if (data.OID < 0)
				{
					// Negative OIDs are looked up in the session's MapOids table, and the data
					// object is rewritten to the mapped id when an entry exists. Example: with -5
					// mapped to 812, data.OID becomes 812; -5 with no entry is kept as is.
					if (SessionInstance.MapOids.ContainsKey(data.OID))
						data.OID = SessionInstance.MapOids[data.OID];
				}
				SetOid(data.OID);

				// Load the data from various levels of the data layer...
				base.LoadData(data);

				// Add to non-server object cache...
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

				// The proxy's own fields are filled after the base layer and the newly-created
				// cache entry, so the cached object already carries its OID when the values
				// arrive.
				_fieldFixedRailPosition = data.FixedRailPosition; 
				// The contract's integer is cast straight to the enum. A number with no matching
				// member is kept as that raw value.
				_fieldFixedRailOrientation = (ConveyorFixedRailOrientation)data.FixedRailOrientation_Int; 
				// Add to static cache if needed.
				if (IsResourceObject)
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);

				// The notification and association constructors set the same type, so every
				// construction path ends with this object type.
				UpdateObjectType(ObjectType.ShuttleLaneSetting);

				// Call extensibility point
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches the current state by OID, parent id and server object id and passes it through
		/// LoadData. Unlike the setters, it opens no transaction scope.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ShuttleLaneSetting.Reload()");
			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
					else
					{

			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ShuttleLaneSetting data =
				GetChannel().Reload(OID, ParentId, ServerObjectId);
						LoadData(data);


						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ce)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
				}
				catch (SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ShuttleLaneSetting.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}


		/// <summary>
		/// Offset in millimetres. Reads return the cached field, while writes go to the service
		/// first. The declared range and default are attribute metadata.
		/// </summary>
		[RangeValue(-9999, 9999)]
		[DefaultValue(0)]
		[Documentation( "Y Offset of the fixed rail from the zero point (station center) in [mm]." )]
		[Model(true)]
		[PropertyStereoType( PropertyType.Primitive )]
		public double FixedRailPosition
		{
			get { return _fieldFixedRailPosition; }
			set
			{
				// Writing the current value returns at once, with no service call and no rollback
				// entry. double.Equals treats two NaN values as equal, so writing NaN over NaN is
				// also skipped.
				if (_fieldFixedRailPosition.Equals(value)) return;

				using (TransactionScope tscope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							else
							{
																
						// The service is updated before the local field. If this call throws, the
						// cached value and the rollback state stay unchanged.
						GetChannel().set_FixedRailPosition(OID, ParentId, ServerObjectId,  value);

						// The old value is recorded for rollback before it is overwritten.
						// Example: with position 0, setting 12.5 sends 12.5, records 0 under the
						// position's property id, then caches 12.5.
						this.RollbackManager.Set(_fieldFixedRailPosition, PropertyId.ShuttleLaneSetting_FixedRailPosition, this);
						_fieldFixedRailPosition = value;

						
							SessionInstance.IsServiceAlive = true;
						break;
						}
						}
						catch (CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
						}
						catch (SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ShuttleLaneSetting:double FixedRailPosition: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// Commit follows the loop so that the service write and the rollback record
					// belong to one transaction scope.
					tscope.Commit();
				}
			}
		}

		/// <summary>
		/// Selects which conveyor rail is fixed. The enum travels to and from the service as its
		/// integer value.
		/// </summary>
		[DefaultValue(ConveyorFixedRailOrientation.Right)]
		[Documentation( "Determines which rail of the conveyor lane is fixed." )]
		[Model(true)]
		public ConveyorFixedRailOrientation FixedRailOrientation
		{
			get { return _fieldFixedRailOrientation; }
			set
			{
				// Same no-op rule as the position setter: writing the current orientation makes no
				// service call.
				if (_fieldFixedRailOrientation.Equals(value)) return;

				using (TransactionScope tscope = new TransactionScope(SessionInstance))
				{
					for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							else
							{
																
						// The enum is sent as an int to match the contract's integer-typed member.
						GetChannel().set_FixedRailOrientation_Int(OID, ParentId, ServerObjectId,  (int)value);

						// Recorded before the assignment so the rollback entry holds the previous
						// orientation, for example Right when switching away from the default.
						this.RollbackManager.Set(_fieldFixedRailOrientation, PropertyId.ShuttleLaneSetting_FixedRailOrientation, this);
						_fieldFixedRailOrientation = value;

						
							SessionInstance.IsServiceAlive = true;
						break;
						}
						}
						catch (CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
						}
						catch (SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ShuttleLaneSetting:ProxyBizTypes.ConveyorFixedRailOrientation FixedRailOrientation: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					tscope.Commit();
				}
			}
		}

		/// <summary>
		/// Not cached. Every read is a separate service call through the retry loop, so reading it
		/// repeatedly costs one round trip per access.
		/// </summary>
		[Model(false)]
		public int LaneID
		{
			get
			{
				int tmpValue = 0;
				for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
						else
						{
												
			// The channel is addressed by the same OID, parent id and server object id triple used
			// by Reload and the setters.
			tmpValue =
				GetChannel().get_LaneID(OID, ParentId, ServerObjectId);
					
						SessionInstance.IsServiceAlive = true;
						break;
						}
					}
					catch (CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
					}
					catch (SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ShuttleLaneSetting:int LaneID: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				return tmpValue;
			}
		}


		#region Association Methods

		/// <summary>
		/// Notifies the service that this object's association changed, sending the stored
		/// association id as an integer.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ShuttleLaneSetting.OnUpdatedAssociation()");


			for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i); 
					else
					{
						
			GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
						
					
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (CommunicationException ce)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
				}
				catch (SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ShuttleLaneSetting.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		#endregion Association Methods

		/// <summary>
		/// Resolves the typed service channel through the session manager on every call, keyed by
		/// the interface name and this proxy's session. Nothing is kept in a field.
		/// </summary>
		private IShuttleLaneSetting GetChannel()
		{
			return SessionManager.GetChannel<IShuttleLaneSetting>("IShuttleLaneSetting", SessionInstance);
		}

		#region IProxy members

		/// <summary>
		/// Gives callers working through IProxy the raw service channel, resolved fresh on each
		/// call.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion IProxy members

		#region BaseClass Methods

		/// <summary>
		/// Create notifications for sub-objects go to the custom hook; this type handles none
		/// itself.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			AssociationId aid = (AssociationId) notificationCreate.AID_Int;

				OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// Delete notifications are delegated entirely to the custom hook, and its result is
		/// returned.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Applies each packet of an update notification in order. Packets for the two known
		/// properties write the cached fields through SetVersionAndUpdate with the packet's
		/// version, and any other property id goes to the custom hook. No service call is made.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket np in notificationUpdate.Packets)
			{
				int version = np.Version;

				// The packet carries its property id as an integer, which is cast to PropertyId
				// for the switch.
				PropertyId propId = (PropertyId)np.PropertyId_Int;

				switch (propId)
				{
					case PropertyId.ShuttleLaneSetting_FixedRailPosition :
						SetVersionAndUpdate(propId, version, ref _fieldFixedRailPosition, (double)np.NewValue);
						break;
					case PropertyId.ShuttleLaneSetting_FixedRailOrientation :
						// NewValue is an object cast straight to the field's type, so a packet
						// holding a different boxed type fails with an InvalidCastException.
						SetVersionAndUpdate(propId, version, ref _fieldFixedRailOrientation, (ConveyorFixedRailOrientation)np.NewValue);
						break;
				default:
					OnCustomProcessUpdateNotification(np);
						break;
				}
			}
		}




		/// <summary>
		/// Public entry point that logs and delegates to InternalFindObject. The start message is
		/// logged only at debug level, but the outcome is always logged in finally, even when an
		/// exception is propagating.
		/// </summary>
		public override IObject FindObject(int nOid)
		{
			IObject tmpObject = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ShuttleLaneSetting[{1}]:FindObject({0})", nOid, OID);

			try
			{
				tmpObject = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ShuttleLaneSetting.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// On an exception tmpObject is still null here, so a failed search is logged as
				// not found before the exception continues.
				if (tmpObject != null)
					Logger.DoLog("ShuttleLaneSetting[{2}].FindObject({0}) found object type: {1}",
						nOid, tmpObject.GetType().Name, OID);
				else
					Logger.DoLog("ShuttleLaneSetting[{1}].FindObject({0}) did not find Object", nOid, OID);
			}
			return tmpObject;
		}

		/// <summary>
		/// Same wrapper pattern as FindObject, applied to the deep search.
		/// </summary>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject tmpObject = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ShuttleLaneSetting[{1}]:FindObjectDeep({0})", nOid, OID);

			try
			{
				tmpObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ShuttleLaneSetting.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (tmpObject != null)
					Logger.DoLog("ShuttleLaneSetting[{2}].FindObjectDeep({0}) found object type: {1}",
						nOid, tmpObject.GetType().Name, OID);
				else
					Logger.DoLog("ShuttleLaneSetting[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
			}
			return tmpObject;
		}

		/// <summary>
		/// Fills dictServerObjects through the internal method. The argument is checked first
		/// because the finally block reads its Count.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
													   Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ShuttleLaneSetting[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded,
					nHierarchyLevel, OID);

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ShuttleLaneSetting.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The logged count is the dictionary's total size, which includes any entries the
				// caller added before this call.
				Logger.DoLog("ShuttleLaneSetting[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded,
					nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Collects this object, plus whatever the hook adds, into childObjects. A null list is
		/// rejected before any work is done.
		/// </summary>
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
				Logger.DoLog("ShuttleLaneSetting.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Delegates the server object lookup without adding any check of its own id.
		/// </summary>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject tmpObject = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ShuttleLaneSetting[{1}]:FindServerObject({0})", nServerObjectId, OID);

			try
			{
				tmpObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ShuttleLaneSetting.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (tmpObject != null)
					Logger.DoLog("ShuttleLaneSetting[{2}].FindServerObject({0}) found object type: {1}",
						nServerObjectId, tmpObject.GetType().Name, OID);
				else
					Logger.DoLog("ShuttleLaneSetting[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
			}
			return tmpObject;
		}

		/// <summary>
		/// Wrapper that logs and delegates. The result is logged in finally, so false is logged if
		/// the internal call throws.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool returnVal = false;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting ShuttleLaneSetting[{1}]:IsReferencedInHierarchy({0})", nOid, OID);

			try
			{
				returnVal = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ShuttleLaneSetting.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("ShuttleLaneSetting[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnVal, OID);
			}

			return returnVal;
		}
		#endregion BaseClass Methods


		#region IUndo Members
		/// <summary>
		/// Reverts a property locally from the first entry of the undo operation. Only operation[0]
		/// is read, and the service is not called.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty operProps = operation[0];
			PropertyId propId = operProps.Id;
			object value = operProps.Value;

			switch (propId)
			{
				case PropertyId.ShuttleLaneSetting_FixedRailPosition:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldFixedRailPosition + "] Orig Value = [" + value + "].", "Undo");
					object paramvalueFixedRailPosition = _fieldFixedRailPosition;
					// The stored value is cast back to the field's type, and the current value is
					// saved in a local before the swap.
					_fieldFixedRailPosition = (double)value;
					value = paramvalueFixedRailPosition;

					break;
				case PropertyId.ShuttleLaneSetting_FixedRailOrientation:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + this._fieldFixedRailOrientation + "] Orig Value = [" + value + "].", "Undo");
					object paramvalueFixedRailOrientation = _fieldFixedRailOrientation;
					_fieldFixedRailOrientation = (ConveyorFixedRailOrientation)value;
					value = paramvalueFixedRailOrientation;

					break;

				default:
					// Any other property id goes to the custom undo hook.
					value = OnCustomUndo(propId, value);
					break;
			}
		}

		#endregion IUndo Members
		/// <summary>
		/// Returns this object when the OID matches; otherwise it asks the hook, which may return
		/// null.
		/// </summary>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return this;
				}

								IObject returnObject = null;
				returnObject = OnInternalFindObject(nOid); ;
				return returnObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ShuttleLaneSetting.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject returnObject = null;

				if (OID == nOid)
				{
					return this;
				}


				returnObject = OnInternalFindObjectDeep(nOid);
				return returnObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ShuttleLaneSetting.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Unlike the other lookups, there is no own-id check here, so the search always goes to
		/// the hook.
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject returnObject = null;

				returnObject = OnInternalFindServerObject(nServerObjectId); ;
				return returnObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ShuttleLaneSetting.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{

			try
			{
				// The level is a by-value parameter, so raising it affects only what the hook
				// sees. Example: a call with level 0 passes 1 to the hook, and the caller's
				// variable stays 0.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ShuttleLaneSetting.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added first, so it comes before anything the hook appends.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ShuttleLaneSetting.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Returns true as soon as this object's own OID matches; otherwise the answer comes from
		/// the hook.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ShuttleLaneSetting.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}		
	}
}

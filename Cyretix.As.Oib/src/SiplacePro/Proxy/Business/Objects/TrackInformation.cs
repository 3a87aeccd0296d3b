#pragma warning disable 1591, 1570, 1571, 1572

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

	using System.ComponentModel;

	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;

	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

	[Serializable]	
	public sealed partial class TrackInformation : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
	{
	#region Private Data Members

		/// <summary>
		/// Backing field for Frozen. It changes only through LoadData, a successful server set, an
		/// update notification or Undo, so it always mirrors the last value the server accepted or
		/// reported.
		/// </summary>
		private bool _fieldFrozen = false;

	#endregion  // Private Data Members

	#region Constructors

	/// <summary>
	///  Constructor. Creates a new object with default initial values.
	/// </summary>
	[Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrackInformation(ProxyArch.Session session) if you are connecting to more than one adapter.")]
	public TrackInformation(bool? bFrozen)
	{
		// Check the level before logging so the message is not built when debug logging is off.
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting TrackInformation(bFrozen)");
		}

        // Creating the object on the server runs inside a session transaction. Commit below is
        // reached only when the retry loop exits without an exception; a rethrown error leaves the
        // scope without Commit.
        using (TransactionScope scope = new TransactionScope(this.SessionInstance))
        {
            // The loop never increments this counter itself. Only ForceCheckAlive and
            // HandleCommunicationError advance it, through the ref argument, so they decide how
            // many rounds the loop gets.
            int nNumberOfRetryAttempts = 0;

            // Holding LockObject across the whole retry loop keeps other threads from seeing a
            // half-loaded object. LoadData takes the same lock again, which is allowed because
            // Monitor locks are reentrant on the same thread.
            lock (LockObject)
            {
                while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session is marked dead, and is not in its start-up phase, the
                        // loop only probes the service and does not send the create call.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                        }
                        else
                        {

                            Contracts.Data.Business.Objects.TrackInformation initialData = new Contracts.Data.Business.Objects.TrackInformation();

                            // A null bFrozen leaves the contract object's own default, so the
                            // server applies its default instead of receiving an explicit false.
                            if (bFrozen.HasValue)
                            {
                                initialData.Frozen = bFrozen.Value;
                            }

                            // The server's reply, not initialData, is what gets loaded, so the OID
                            // and any server-side defaults come from the server.
                            LoadData(GetChannel().CreateWithInitialData(initialData));
                            // A successful round trip marks the session alive again, which stops
                            // later calls from probing first.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // Only communication and socket failures are retried. Any other exception
                        // is logged and rethrown at once, with no retry.
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("TrackInformation(bool? bFrozen): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                } // while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            } // lock (LockObject)

            // Commit only after the loop, so a create that has not finished is never committed.
            scope.Commit();

        }
		

	} // TrackInformation(bFrozen)

	/// <summary>
	///  Constructor. Creates a new object with default initial values.
	/// </summary>
	public TrackInformation(bool? bFrozen,ProxyArch.Session session) : base(session)
	{
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting TrackInformation(bFrozen)");
		}

        // Same create sequence as the session-less overload, but the service and retry limits come
        // from the session passed to base.
        using (TransactionScope scope = new TransactionScope(this.SessionInstance))
        {
            int nNumberOfRetryAttempts = 0;

            lock (LockObject)
            {
                while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
                        }
                        else
                        {

                            Contracts.Data.Business.Objects.TrackInformation initialData = new Contracts.Data.Business.Objects.TrackInformation();

                            // A null bFrozen sends no value, and the server default applies.
                            if (bFrozen.HasValue)
                            {
                                initialData.Frozen = bFrozen.Value;
                            }

                            // The OID and state are taken from the server's reply.
                            LoadData(GetChannel().CreateWithInitialData(initialData));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // Only transport errors reach the retry helper; anything else propagates
                        // below.
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("TrackInformation(bool? bFrozen, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                } // while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            } // lock (LockObject)

            // Commit only after the loop, so a create that has not finished is never committed.
            scope.Commit();

        }
	} // TrackInformation(bFrozen, session)

	#endregion

	#region IDeserializationCallback Interface methods

	/// <summary>
	/// Runs once the serializer has rebuilt the object graph. The session is not serialized, so one
	/// has to be attached before the cache or the parent links can be touched.
	/// </summary>
	void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
	{
		// This must come before the cache registration below, because that uses _session.
		SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);

		if (_session != null)
		{
			// Add this instance to the Static Cache on the session
			if (IsResourceObject == true)
			{
				// Only resource objects go into the static cache, the same rule LoadData applies.
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
		}

		// Parent links are restored last, after the object is reachable through the cache.
		SetParentsAfterDeserialization();
	}

	#endregion  // IDeserializationCallback Interface methods

	#region Constructors
	/// <summary>
	///  Default Constructor. Creates dummy parent with default values.
	/// </summary>
    [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrackInformation(ProxyArch.Session session) if you are connecting to more than one adapter.")]
	public TrackInformation()
	{
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting TrackInformation()");
		}

		// Same retry pattern as the other constructors, but with no transaction scope around the
		// create call.
		int nNumberOfRetryAttempts = 0;

		lock (LockObject)
		{
			while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
					}
					else
					{
						// Create with no initial data, so every field takes its server default.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("TrackInformation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
	}

	/// <summary>
	///  Default Constructor. Creates dummy parent with default values.
	/// </summary>
	public TrackInformation(ProxyArch.Session session) : base(session)
	{
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting TrackInformation()");
		}

		// The counter is advanced only by the retry helpers through ref.
		int nNumberOfRetryAttempts = 0;

		lock (LockObject)
		{
			while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
					}
					else
					{
						// The server reply supplies the OID and the default values.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("TrackInformation(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
	}

	/// <summary>
	/// Internal constructor. Loads object data from a struct.
	/// </summary>
	internal TrackInformation(Contracts.Data.Business.Objects.TrackInformation data, IObject parent, ProxyArch.Session session) : base(session)
	{
		// We need to be able to get the parent(s) for a NonServerObject. This will be delegated up the containment
		// hierarchy until the parent can be determined.
		// Ex: Get Board parent for a Chip.
		// When reloading a NonServerObject, Board.Chips will create the new Chip object with itself as the parent.
		// When reloading a NonServerObject, Board.Area.BoardFeatureArea will create the new BoardFeatureArea object with itself as the parent.
		// This is handled in ServerObjectBase and OnNonServerObjectReloaded.
		SetParent(parent, true, true);

		// The parent is set before LoadData so that cache registration and OnLoadDataComplete can
		// resolve the owning server object.
		LoadData(data);

		// Registered under its parent last, once the OID is known from LoadData.
		AddToServerObjectSubObjectCache(parent);
	}

	/// <summary>
	/// Internal constructor. Loads object data from a struct.
	/// </summary>
	internal TrackInformation(Contracts.Data.Business.Objects.TrackInformation data, IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
	{
	// We need to be able to get the parent(s) for a NonServerObject. This will be delegated up the containment
	// hierarchy until the parent can be determined.
	// Ex: Get Board parent for a Chip.
	// When reloading a NonServerObject, Board.Chips will create the new Chip object with itself as the parent.
	// When reloading a NonServerObject, Board.Area.BoardFeatureArea will create the new BoardFeatureArea object with itself as the parent.
	// This is handled in ServerObjectBase and OnNonServerObjectReloaded.
	SetParent(parent, false, true);

	// LoadData calls UpdateObjectType, which resets the association info, so _aid has to be
	// assigned after it or the value would be overwritten.
	LoadData(data);

	// Assigned after LoadData on purpose; see the comment in the constructor below.
	_aid = aid;

		// Registered under its parent only after the OID and the association are both set.
		AddToServerObjectSubObjectCache(parent);
	}

	/// <summary>
	/// Internal constructor. Loads object data from Notification passed object.
	/// </summary>
	internal TrackInformation(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : base(session, notificationCreate)
	{
		// No server round trip here. The state comes entirely from the notification.
		SetParent(parent, false, true);
		// Set the type before applying updates so the association info exists when the packets are
		// processed.
		UpdateObjectType(ObjectType.TrackInformation);

		// A create notification may carry no update. In that case Frozen keeps its field default
		// of false.
		if (notificationCreate.NotificationUpdate != null)
		{
			// Applying the packets goes through the versioned setter, so the server version of
			// each property is recorded.
			ProcessUpdateNotification(notificationCreate.NotificationUpdate);
		}

		// Marked loaded only after the packets are applied, so the object is not treated as
		// complete while it is still being filled.
		IsLoaded = true;

		AddToServerObjectSubObjectCache(parent);
	}

	/// <summary>
	/// Internal constructor. Loads object data from Notification passed object.
	/// </summary>
	internal TrackInformation(IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
	{
		// This builds an association-only object with no data load, so Frozen stays false until a
		// notification or Reload arrives.
		SetParent(parent, false, true);
		UpdateObjectType(ObjectType.TrackInformation);

		// We need to be sure to set this last since the call to UpdateObjectType also inits the Associations info since
		// it calls InitAvailableAssocsBitArray which re-initializes it based upon the object type.
		_aid = aid;

		// Marked as loaded even though no data was fetched, so that later updates to members are
		// not blocked by the load gate.
		IsLoaded = true;

		AddToServerObjectSubObjectCache(parent);
	}

	#endregion (Internal)

	#region Base Class methods

	/// <summary>
	/// Entry point used by the base class, which holds only the contract base type. Data of any
	/// other contract type is ignored silently.
	/// </summary>
	internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
	{
		// When LoadData is called on a ServerObject it already has a container to access the data member IsLoaded.
		// However, this is a NonServerObject and can't call base methods directly.  
		// So, we can either cast the object or temporarily store it off.

		Contracts.Data.Business.Objects.TrackInformation castData = data as Contracts.Data.Business.Objects.TrackInformation;
		// An `as` cast yields null for a wrong type, so that case is a no-op rather than an
		// exception.
		if (castData != null)
		{
			LoadData(castData);
		}

	}

	/// <summary>
	/// Loads TrackInformation with the data passed.
	/// </summary>
	internal void LoadData(Contracts.Data.Business.Objects.TrackInformation data)
	{
		// LoadData can run from constructors, Reload and the base class at the same time, so all
		// of it happens under the object lock.
		lock (LockObject) // Fix SGA00001736
		{
			// Loaded resource objects are treated as immutable, so a repeat load, including one
			// from Reload, is skipped.
			if (IsLoaded && IsResourceObject)
			{
				// We already know everything about this object. Not need to go across channel or re-load again.
				return;
			}
			// This logs on every load, not only when debug logging is on.
			Logger.DoLog("Loading TrackInformation with OID: {0}", data.OID_Long);

			// IsLoaded stays false while fields are copied, so setting members during the load
			// does not trigger caching or association updates.
			IsLoaded = false; // Prevent caching of dirty members
			// Newly Created NonServerObjects can show up as two different NonServerObjects with negative and positive OIDs. We need to map the Object
			// back to its NonServerObject by OID.
			if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
			{
				// A temporary negative OID is replaced with the permanent one the session has
				// mapped. For example, if -7 maps to 1042, the object is stored and cached as
				// 1042. OIDs that are not negative, or not in the map, are kept as they are.
				data.OID_Long = SessionInstance.MapOids[data.OID_Long];
			}
			// The OID is set before the base load and the cache calls, because both key on
			// OID_Long.
			SetOid(data.OID_Long);

			base.LoadData(data); // Call base class..

			// Add this instance to the Static Cache on the session
			// NOTE: By adding this instance by OID and not [OID, ParentID] we will not support the same NonServerObject being owned by multiple 
			// ServerObjects.
			// Ex: The same variable definition can exist on multiple designs and all point to the same object.
			SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

			// Copied directly, with no rollback entry, because a load is not a user edit and must
			// not be undoable.
			_fieldFrozen = data.Frozen; 

			if (IsResourceObject == true)
			{
				// Add this instance to the Static Cache on the session
				SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			// Must stay after the field copies. It re-initialises the association data based on
			// the object type.
			UpdateObjectType(ObjectType.TrackInformation);	// Do Last  

			// The completion hook runs while IsLoaded is still false.
			OnLoadDataComplete(data);	

			// Set last, so other code sees the object as loaded only when every step above has
			// finished.
			IsLoaded = true;
		}

	}


	/// <summary>
	///  Reload this object from the server.
	/// </summary>
	public override void Reload()
	{
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting TrackInformation.Reload()");
		}

		int nNumberOfRetryAttempts = 0;

		lock (LockObject)
		{
			while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
					}
					else
					{
						// The object is addressed by its own OID, its parent and its owning server
						// object, so all three must already be valid before Reload is called.
						Contracts.Data.Business.Objects.TrackInformation dataReload = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						// For a loaded resource object, LoadData returns at once, so the reloaded
						// data is discarded.
						LoadData(dataReload);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("TrackInformation.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
	}

	#endregion  // Base Class methods
	#region Properties
	/// <summary>
	/// Frozen - Description: "Set to true in case it isn't allowed to manipulate a track (e.g. by the optimizer)";.
	/// </summary>
	/// <value>The Boolean value stored in the object.</value>
	[DefaultValue(false)]
	[Documentation("Set to true in case it isn't allowed to manipulate a track (e.g. by the optimizer)")]
	[Model(true)]
	[PropertyStereoType(PropertyType.Primitive)]
	public bool Frozen
	{
		// Returns the cached value without a server call. It can be stale until a notification or
		// a Reload arrives.
		get { return _fieldFrozen; } 
		set
		{ 
			// SGA00000052: Ensure value has actually changed or there is no need to send it to the server!
			if (_fieldFrozen.Equals(value) != true)
			{
				// A transaction is opened only for a real change. Setting the same value costs no
				// server call and adds no undo entry.
				using (TransactionScope scope = new TransactionScope(this.SessionInstance))
				{
					int nNumberOfRetryAttempts = 0;

					lock (LockObject)
					{
						while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
								}
								else
								{
									// The server is updated first. If it throws, the field and the
									// undo history are both left unchanged.
									GetChannel().set_Frozen_Long(OID_Long, ParentId_Long, ServerObjectId,  value);
									// The old value is recorded for undo only after the server
									// accepts the new one, and before the field is overwritten, so
									// the entry holds the value being replaced.
									RollbackManager.Set(_fieldFrozen, PropertyId.TrackInformation_Frozen, this);
									// The local field changes only after both the server call and
									// the rollback record succeed.
									_fieldFrozen = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException ex)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("TrackInformation:bool Frozen: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commit only after the loop, so a set that has not finished is never
					// committed.
					scope.Commit();
				}
			}
		}
	}

	#endregion  // Properties

	#region Methods


	/// <summary>
	/// Update any containers when our associations change. NOTE:
	/// This base proxy only contains an Assoc ID. NonServerObjects
	/// do not have Relationships and so cannot send their Assoc
	/// to the server. If we did not have IsLoaded then we would
	/// constantly be calling this method for every data
	/// member we set. Merging via this method with the
	/// <code>ProcessRelationshipChangedNotification</code> method.
	/// </summary>
	protected override void OnUpdatedAssociation()
	{
		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting TrackInformation.OnUpdatedAssociation()");
		}

		// This object has no relationships of its own, so the association change is reported to
		// the server through the owning server object, with the same retry rules as everywhere
		// else.
		int nNumberOfRetryAttempts = 0;

		lock (LockObject)
		{
			while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
					}
					else
					{
						// This method is inherited from a base object and so we target the base method.
						// Ex: returns AlertTable from a SubObject who's parent is an Alert.
						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
						// Runs only after the server accepted the association change.
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("TrackInformation.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

	}

	private Contracts.Service.Business.Objects.ITrackInformation GetChannel()
	{
		// Fetched for every call rather than stored, so each operation uses the channel the
		// session currently provides.
		return SessionManager.GetChannel<Contracts.Service.Business.Objects.ITrackInformation>("ITrackInformation", this.SessionInstance);
	}  

	/// <summary>
	/// Exposes the raw service channel, not this proxy object.
	/// </summary>
	object IProxy.GetProxy()
	{
		return GetChannel();
	}

	#endregion  // Methods

	#region Internal methods
	internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
	{
		// This class has no sub-objects, so create handling is left entirely to the custom hook.
		OnCustomProcessCreateNotification(notificationCreate);
	}
	internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
	{
		return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
	}
	/// <summary>
	/// Process Update notification.  Sets private field.
	/// And fires appropriate property updated event.
	/// </summary>
	/// 
	///  <param name="notificationUpdate"></param>
	/// <returns></returns>
	internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
    {

		// Each packet carries a single property. Packets for Frozen are applied here; every other
		// property goes to the custom hook.
		foreach (var packet in notificationUpdate.Packets)
		{
			int nVersionServer = packet.Version;
			PropertyId nPropertyId = (PropertyId)packet.PropertyId_Int;

			if (nPropertyId == PropertyId.TrackInformation_Frozen)
			{
				// The versioned setter receives the field by ref so it can decide whether to apply
				// the server value based on nVersionServer. The cast to bool throws if NewValue is
				// not a boolean.
				this.SetVersionAndUpdate<bool>(PropertyId.TrackInformation_Frozen, nVersionServer,ref _fieldFrozen, (bool)packet.NewValue);
			}
			else
			{
				OnCustomProcessUpdateNotification(packet);
			}

		}

		} // ProcessUpdateNotification

	/// <summary>
	/// Finds the Object in this objects hierarcy.  Returns NULL if object not found, or found object is not this object or AttributableConfigBase. 
	/// </summary> 
	/// <param name="nOid">The identifier of the object to locate.</param>
	/// <returns>
	///   Return value is object specified or null if it is not found.
	/// </returns>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject FindObject(int nOid)
	{
		// Widening int to long loses nothing, so this overload behaves the same as the long one.
		return FindObject((long)nOid);
	}

	/// <summary>
	/// Finds the Object in this objects hierarcy.  Returns NULL if object not found, or found object is not this object or AttributableConfigBase. 
	/// </summary> 
	/// <param name="nOid">The identifier of the object to locate.</param>
	/// <returns>
	///   Return value is object specified or null if it is not found.
	/// </returns>
	public override IObject FindObject(long nOid)
	{
		IObject result = null;

		if (Logger.IsDebugEnabled)
		{
			// The lookup is always logged in the finally block, whatever the debug setting.
			Logger.DoLog("Starting TrackInformation[{1}]:FindObject({0})", nOid, this.OID_Long);
		}
		try
		{
			// Checks this object first, then hands off to the hierarchy hook.
			result = InternalFindObject(nOid);
		}
		catch (System.Exception ex)
		{
			Logger.DoLog("TrackInformation.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}
		finally
		{
			if (result != null)
			{
				Logger.DoLog("TrackInformation[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, this.OID_Long);
			}
			else
			{
				Logger.DoLog("TrackInformation[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
			}
		}

		return result;

	}

	/// <summary>
	/// Finds the Object in this objects hierarcy.  Returns NULL if object not found, or found object is not this object or AttributableConfigBase. 
	/// </summary> 
	/// <param name="nOid">The identifier of the object to locate.</param>
	/// <returns>
	///   Return value is object specified or null if it is not found.
	/// </returns>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject FindObjectDeep(int nOid)
	{
		// Widening int to long loses nothing.
		return FindObjectDeep((long)nOid);
	}

	/// <summary>
	/// Finds the Object downward a single containment path from this object. Returns NULL if object not found. Same as recursively calling FindObject on this object and all children objects.
	/// </summary> 
	/// <param name="nOid">The identifier of the object to locate.</param>
	/// <returns>
	///   Return value is object specified or null if it is not found.
	/// </returns>
	public override IObject FindObjectDeep(long nOid)
	{
		IObject result = null;

		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting TrackInformation[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
		}
		try
		{
			// The finally block logs the result even when the search throws, and in that case it
			// reports "not found".
			result = InternalFindObjectDeep(nOid);
		}
		catch (System.Exception ex)
		{
			Logger.DoLog("TrackInformation.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}
		finally
		{
			if (result != null)
			{
				Logger.DoLog("TrackInformation[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, this.OID_Long);
			}
			else
			{
				Logger.DoLog("TrackInformation[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
			}
		}

		return result;

	}

	/// <summary>
	/// Retrieve all serverobjects of this object.
	/// </summary>
	/// <param name="bOnlyIncludeLoaded">Should method only include loaded serverobjects.</param>
	/// <param name="nHierarchyLevel">The current hierarchy level.</param>
	/// <param name="dictServerObjects"> Dictionary object that contains ServerObjects as keys and their hierarchy level as values.</param>
	/// <returns>
	///   Void
	/// </returns>
	public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
	{
		// Checked before logging, because the finally block reads dictServerObjects.Count.
		if (dictServerObjects == null)
		{
			throw new ArgumentNullException("dictServerObjects");
		}

		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting TrackInformation[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
		}
		try
		{
			// The hierarchy level is incremented inside the internal method, not here.
			InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		}
		catch (System.Exception ex)
		{
			Logger.DoLog("TrackInformation.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}
		finally
		{
			// The count is for the whole dictionary, including entries the caller added before
			// this call, not just the ones added here.
			Logger.DoLog("TrackInformation[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
		}
	}

	/// <summary>
	/// Retrieve all SubObjects of this object.
	/// </summary>
	/// <param name="childObjects">List of ServerObject children.</param>
	/// <returns>
	///   Void
	/// </returns>
	public override void GetChildSubObjects(List<IObject> childObjects)
	{
		// Null is rejected here because the internal method adds to the list without checking.
		if (childObjects == null)
		{
			throw new ArgumentNullException("childObjects");
		}

		try
		{
			InternalGetChildSubObjects(childObjects);
		}
		catch (System.Exception ex)
		{
			Logger.DoLog("TrackInformation.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}

	}

	/// <summary>
	/// Finds ServerObject by OID in object and children.
	/// </summary> 
	/// <param name="nServerObjectId">ServerObjectId of the object to locate.</param>
	/// <returns>
	///   Return value is object specified or null if it is not found.
	/// </returns>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject FindServerObject(int nServerObjectId)
	{
		// Widening int to long loses nothing.
		return FindServerObject((long)nServerObjectId);
	}

	/// <summary>
	/// Finds ServerObject by OID in object and children.
	/// </summary> 
	/// <param name="nServerObjectId">ServerObjectId of the object to locate.</param>
	/// <returns>
	///   Return value is object specified or null if it is not found.
	/// </returns>
	public override IObject FindServerObject(long nServerObjectId)
	{
		IObject result = null;

		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting TrackInformation[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
		}
		try
		{
			// This object is never matched by its own OID here. Only the hook can return a server
			// object.
			result = InternalFindServerObject(nServerObjectId);
		}
		catch (System.Exception ex)
		{
			Logger.DoLog("TrackInformation.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}
		finally
		{
			if (result != null)
			{
				Logger.DoLog("TrackInformation[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, this.OID_Long);
			}
			else
			{
				Logger.DoLog("TrackInformation[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
			}
		}

		return result;

	}

	/// <summary>
	/// Checks if the object specified is real child of this object. Used to check references in hierarchy.
	/// </summary> 
	/// <param name="nOid">The identifier of the object to locate.</param>
	/// <returns>
	///   Yes if object specified is child, otherwise No.
	/// </returns>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override bool IsReferencedInHierarchy(int nOid)
	{
		// Widening int to long loses nothing.
		return IsReferencedInHierarchy((long)nOid);
	}

	/// <summary>
	/// Checks if the object specified is real child of this object. Used to check references in hierarchy.
	/// </summary> 
	/// <param name="nOid">The identifier of the object to locate.</param>
	/// <returns>
	///   Yes if object specified is child, otherwise No.
	/// </returns>
	public override bool IsReferencedInHierarchy(long nOid)
	{
		bool result = false;

		if (Logger.IsDebugEnabled)
		{
			Logger.DoLog("Starting TrackInformation[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
		}
		try
		{
			// An OID equal to this object's own OID counts as referenced.
			result = InternalIsReferencedInHierarchy(nOid);
		}
		catch (System.Exception ex)
		{
			Logger.DoLog("TrackInformation.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}
		finally
		{
			Logger.DoLog("TrackInformation[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, this.OID_Long);
		}

		return result;

	}

	#endregion  // Methods

#region Undo


/// <summary>
/// Only the first property in the operation is read. For Frozen, the stored value and the current
/// value are swapped, and no server call is made.
/// </summary>
void IUndo.Undo(UndoOperation operation)
{
	// Throws if the operation holds no properties.
	UndoProperty first_property = operation[0];
	PropertyId property_id = first_property.Id;
	object orig_value = first_property.Value;
	switch(property_id)
	{
		case PropertyId.TrackInformation_Frozen:
		{
			Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + property_id + "] Value ] [" + _fieldFrozen + "] Orig Value = [" + (orig_value == null ? null : orig_value.ToString()) + "].", "Undo");
			object temp = _fieldFrozen;
			// Unboxing throws if the recorded value is null or not a bool.
			_fieldFrozen = (bool) orig_value;
			// The swap updates only the local copy, so the caller never sees the value that was
			// replaced.
			orig_value = temp;
			break;
		}
		default:
		{
			// Properties this class does not own are handed to the custom undo hook.
			orig_value = OnCustomUndo(property_id, orig_value);
			break;
		}
	} // switch
} // Undo
	#endregion  // Undo
		

#region Datamodel Methods

	/// <summary>
	/// Finds the Object in this Objects hierarcy. Returns NULL if not found. Note: that this by 
	/// design stops at AttributableConfigBase and you can only find the Attributes in that object
	/// and not the AttributesForAttributables.
	/// </summary>
	/// <param name="nOid"></param>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
	{
		return InternalFindObject((long)nOid);
	}
	/// <summary>
	/// Finds the Object in this Objects hierarcy. Returns NULL if not found. Note: that this by 
	/// design stops at AttributableConfigBase and you can only find the Attributes in that object
	/// and not the AttributesForAttributables.
	/// </summary>
	/// <param name="nOid"></param>
	public override Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
	{
		try
		{
            // The object matches itself by OID before any sub-object is searched.
            if (OID_Long == nOid)
            {
                return this;
            }
            return OnInternalFindObject(nOid);
		}
		catch (System.Exception ex)
		{
			Logger.DoLog("TrackInformation.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}
	}

	/// <summary>
	/// Finds the Object downward a single containment path from this object. Returns NULL
	/// if not found. Note that by design this method does not navigate into the AttributableConfigBase
	/// and only finds objects in the Attributes collection, not the AttributesForAttributables.
	/// Same as recursively calling FindObject(s) on this object and all subobjects.
	/// </summary>
	/// <param name="nOid"></param>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
	{
		return InternalFindObjectDeep((long)nOid);
	}
	/// <summary>
	/// Finds the Object downward a single containment path from this object. Returns NULL
	/// if not found. Note that by design this method does not navigate into the AttributableConfigBase
	/// and only finds objects in the Attributes collection, not the AttributesForAttributables.
	/// Same as recursively calling FindObject(s) on this object and all subobjects.
	/// </summary>
	/// <param name="nOid"></param>
	public override Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
	{
		try
		{
			// The object matches itself first, so a deep search for its own OID never descends.
			if (OID_Long == nOid)
			{
				return this;
			}
			return OnInternalFindObjectDeep(nOid);
		}
		catch (System.Exception ex)
		{
			Logger.DoLog("TrackInformation.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}
	}

	/// <summary>
	/// Finds the object recursively according to ServerObjectId in this object hierarchy.
	/// </summary>
	/// <param name="nServerObjectId"></param>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
	{
		return InternalFindServerObject((long)nServerObjectId);
	}
	/// <summary>
	/// Finds the object recursively according to ServerObjectId in this object hierarchy.
	/// </summary>
	/// <param name="nServerObjectId"></param>
	public override Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
	{
		try
		{
			// There is no self-match here, unlike the OID searches.
			return OnInternalFindServerObject(nServerObjectId);
		}
		catch (System.Exception ex)
		{
			Logger.DoLog("TrackInformation.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}
	}

	/// <summary>
	/// Finds all server-objects recursively in the object.
	/// </summary>
	public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
	{
		try
		{
			// Children are recorded one level below the caller. For example, if the caller passes
			// 2, the hook sees 3.
			nHierarchyLevel++;
			OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
		}
		catch (System.Exception ex)
		{
			Logger.DoLog("TrackInformation.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}
	}

	/// <summary>
	/// Checks all subobjects recursively.
	/// </summary>
	public override void InternalGetChildSubObjects(List<Proxy.Architecture.Interfaces.IObject> childObjects)
	{
		try
		{
			// The object adds itself before its sub-objects, so the list always starts with this
			// instance.
			childObjects.Add(this);
			OnInternalGetChildSubObjects(childObjects);
		}
		catch (System.Exception ex)
		{
			Logger.DoLog("TrackInformation.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}
	}

	/// <summary>
	/// Returns true if object specified is referenced within the hierarchy.
	/// </summary>
	/// <param name="nOid"></param>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override bool InternalIsReferencedInHierarchy(int nOid)
	{
		return InternalIsReferencedInHierarchy((long)nOid);
	}
	/// <summary>
	/// Returns true if object specified is referenced within the hierarchy.
	/// </summary>
	/// <param name="nOid"></param>
	public override bool InternalIsReferencedInHierarchy(long nOid)
	{
		try
		{
			// The object's own OID counts as referenced, even if nothing else refers to it.
			if (OID_Long == nOid)
			{
				return true;
			}
			return OnInternalIsReferencedInHierarchy(nOid);
		}
		catch (System.Exception ex)
		{
			Logger.DoLog("TrackInformation.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
			throw;
		}
	}

#endregion  // Datamodel Methods
}  // CLASS

}  // NAMESPACE
// AUTO-GENERATED use /overwrite to generate
#pragma warning restore 1591, 1570, 1571, 1572

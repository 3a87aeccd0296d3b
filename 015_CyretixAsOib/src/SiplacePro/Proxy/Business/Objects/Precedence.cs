/*
 * Client-side proxy for one precedence record held by a remote service: a predecessor and a
 * successor component placement, an integer type, and several values that are read live from the
 * service. Every remote member follows the same pattern. It takes LockObject and loops up to the
 * session's retry limit. While the service is marked dead it calls ForceCheckAlive; otherwise it
 * calls the typed channel from GetChannel. Communication and socket failures go to
 * ReliableChannelHelper, and any other exception is logged and rethrown. LoadData is the one path
 * that fills local state from a service data object. It stores the type and the referenced OIDs in
 * couplers and clears the object fields, so the reference getters resolve them lazily from the
 * object cache or the service. Setters call the service first and only then record the old value
 * with RollbackManager and update the cached field, which IUndo.Undo later reverses.
 */
using System;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
/// <summary>
/// Business object for storing precedences found by the driver based optimization.
/// </summary>
[global::System.Serializable]
public sealed class Precedence : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
{
    /// <summary>
    /// Local copy of the precedence type. LoadData fills it, and the PrecedenceType setter changes
    /// it only after the service accepts the new value. Update notifications and undo also
    /// overwrite it.
    /// </summary>
    private int _fieldPrecedenceType;

    /// <summary>
    /// Coupler holding the OID of the predecessor placement. It is readonly and reused: LoadData
    /// and the setter only call SetOID on it, with 0 written when the reference is cleared. The
    /// getter checks its IsLoaded and IsEmpty flags to decide whether to ask the object cache or
    /// the service.
    /// </summary>
    private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldPredecessorComponentPlacementId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
    /// <summary>
    /// Resolved predecessor object, a lazy cache in front of the coupler. LoadData sets it to null
    /// so the next read of PredecessorComponentPlacement resolves it again. The hierarchy searches
    /// read this field directly, so they only see a reference once it has been resolved.
    /// </summary>
    private ComponentPlacement _fieldPredecessorComponentPlacement;

    /// <summary>
    /// Same pairing as for the predecessor: this coupler stores the successor's OID and the field
    /// below caches the resolved object. LoadData clears the field, and the
    /// SuccessorComponentPlacement getter fills it lazily.
    /// </summary>
    private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldSuccessorComponentPlacementId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();
    private ComponentPlacement _fieldSuccessorComponentPlacement;
#region public constructors

	/// <summary>
	/// Instantiates a new instance of <see cref="Precedence"/> with initial property values
	/// </summary>
	[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Precedence(ProxyArch.Session session) if you are connecting to more than one adapter.")]
	public Precedence(ComponentPlacement objPredecessorComponentPlacement,ComponentPlacement objSuccessorComponentPlacement,int? nPrecedenceType)
	{
		// Creates the precedence on the service with its initial values in one call, using the
		// session the base class supplies, since none is passed. The log scope, the transaction
		// scope and the lock wrap the whole retry loop, so the created object is loaded before
		// Commit runs.
		using (new Common.Utilities.Log4NetRuntimeContextScope("Precedence"))
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting Precedence(objPredecessorComponentPlacement==null?0:objPredecessorComponentPlacement.OID,objSuccessorComponentPlacement==null?0:objSuccessorComponentPlacement.OID,nPrecedenceType)");
			}
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				var numRetries = 0;
				lock (LockObject)
				{
					// Retry loop shared by every remote member here. It ends on break after a
					// successful call, when a non-communication exception is rethrown, or when
					// numRetries reaches MaxNumberOfRetryAttempts. Only ForceCheckAlive and
					// HandleCommunicationError receive the counter, by reference, so only they can
					// advance it.
					while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// While the service is marked dead and the session is not
							// initializing, this pass only asks ForceCheckAlive to probe the
							// connection and then loops again; the real call waits for a later
							// pass. During initialization the call is attempted even if the
							// service is marked dead.
							if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
							}
							else
							{
								// The request object carries only the values supplied. A null
								// placement or a null type leaves the matching field at whatever
								// default the data contract gives it.
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence info = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence();

								if (objPredecessorComponentPlacement != null)
								{
									info.PredecessorComponentPlacement_Long = objPredecessorComponentPlacement.OID_Long;
									// Each reference is sent as two numbers: the placement's own
									// OID and the OID of its server parent. A placement with no
									// server parent is sent with server OID 0. Example: a
									// predecessor with OID 42 under a server object with OID 7
									// yields 42 and 7.
									info.PredecessorComponentPlacement_ServerOID_Long = objPredecessorComponentPlacement.ServerParent == null ? 0 : objPredecessorComponentPlacement.ServerParent.OID_Long;
								}

								if (objSuccessorComponentPlacement != null)
								{
									info.SuccessorComponentPlacement_Long = objSuccessorComponentPlacement.OID_Long;
									info.SuccessorComponentPlacement_ServerOID_Long = objSuccessorComponentPlacement.ServerParent == null ? 0 : objSuccessorComponentPlacement.ServerParent.OID_Long;
								}

								if (nPrecedenceType != null)
								{
									info.PrecedenceType = nPrecedenceType.Value;
								}

								// The service answers with the created object's data. LoadData
								// turns it into this instance's OID, cache entries and field
								// values before the service is marked alive and the loop is left.
								LoadData(this.GetChannel().CreateWithInitialData(info));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException ce)
						{
							// Communication and socket failures are not rethrown here. The helper
							// handles them with the shared retry counter, and the loop tries again
							// while attempts remain.
							ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numRetries, se, SessionInstance);
						}
						catch (global::System.Exception ex)
						{
							// Any other exception is logged with the constructor's signature and
							// rethrown unchanged. This ends the loop at once, and the exception
							// leaves the transaction scope without reaching Commit.
							Common.Proxy.Logging.Logger.DoLog("Precedence(ProxyBiz.ComponentPlacement objPredecessorComponentPlacement,ProxyBiz.ComponentPlacement objSuccessorComponentPlacement,int? nPrecedenceType): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				// Reached whenever the loop exits without an exception, either by break after
				// loading or by exhausting the retry limit.
				transactionScope.Commit();
			}
		}
	}

	/// <summary>
	/// Instantiates a new instance of <see cref="Precedence"/> with initial property values
	/// </summary>
	public Precedence(ComponentPlacement objPredecessorComponentPlacement,ComponentPlacement objSuccessorComponentPlacement,int? nPrecedenceType, Architecture.Objects.Session session)
	 : base(session)
	{
		// Same creation sequence as the obsolete constructor above. Here the session passed to the
		// base constructor decides which SessionInstance, channel, retry limit and object cache
		// are used.
		using (new Common.Utilities.Log4NetRuntimeContextScope("Precedence"))
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting Precedence(objPredecessorComponentPlacement==null?0:objPredecessorComponentPlacement.OID,objSuccessorComponentPlacement==null?0:objSuccessorComponentPlacement.OID,nPrecedenceType)");
			}
			using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
			{
				var numRetries = 0;
				lock (LockObject)
				{
					while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
							}
							else
							{
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence info = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence();

								if (objPredecessorComponentPlacement != null)
								{
									info.PredecessorComponentPlacement_Long = objPredecessorComponentPlacement.OID_Long;
									info.PredecessorComponentPlacement_ServerOID_Long = objPredecessorComponentPlacement.ServerParent == null ? 0 : objPredecessorComponentPlacement.ServerParent.OID_Long;
								}

								if (objSuccessorComponentPlacement != null)
								{
									info.SuccessorComponentPlacement_Long = objSuccessorComponentPlacement.OID_Long;
									info.SuccessorComponentPlacement_ServerOID_Long = objSuccessorComponentPlacement.ServerParent == null ? 0 : objSuccessorComponentPlacement.ServerParent.OID_Long;
								}

								if (nPrecedenceType != null)
								{
									info.PrecedenceType = nPrecedenceType.Value;
								}

								LoadData(this.GetChannel().CreateWithInitialData(info));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numRetries, se, SessionInstance);
						}
						catch (global::System.Exception ex)
						{
							Common.Proxy.Logging.Logger.DoLog("Precedence(ProxyBiz.ComponentPlacement objPredecessorComponentPlacement,ProxyBiz.ComponentPlacement objSuccessorComponentPlacement,int? nPrecedenceType, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				transactionScope.Commit();
			}
		}
	}

#endregion

#region Deserialization

	/// <summary>
	/// Runs after the object graph has been deserialized. The object is first bound to the session
	/// reserved for deserialization, so the cache registration and the parent rebuild below have a
	/// session to work with.
	/// </summary>
	void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
	{
		SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

		// Registration happens only when a session was set and the object is a resource object;
		// other objects are not put back into the cache here.
		if (_session != null) if (IsResourceObject) _session.ObjectCache.AddStaticNonServer(OID_Long, this);

		// Parent links are restored last, after the session and cache entry are in place.
		SetParentsAfterDeserialization();
	}

#endregion

#region public constructors

	/// <summary>
	/// Instantiates a new instance of <see cref="Precedence"/>
	/// </summary>
	[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Precedence(ProxyArch.Session session) if you are connecting to more than one adapter.")]
	public Precedence()
	{
		// Creates an empty precedence on the service with the default session. Unlike the
		// constructors taking initial values, no TransactionScope wraps this call. The created
		// object's data is loaded the same way, through LoadData.
		using (new Common.Utilities.Log4NetRuntimeContextScope("Precedence()"))
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting Precedence()");
			}
			var numRetries = 0;
			lock (LockObject)
			{
				while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
						}
						else
						{
							LoadData(this.GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (global::System.ServiceModel.CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numRetries, se, SessionInstance);
					}
					catch (global::System.Exception ex)
					{
						Common.Proxy.Logging.Logger.DoLog("Precedence(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
	}

	/// <summary>
	/// Instantiates a new instance of <see cref="Precedence"/>
	/// </summary>
	public Precedence(Architecture.Objects.Session session)
	 : base(session)
	{
		// Session-specific variant of the parameterless constructor. The session given to the base
		// constructor selects the channel and cache used by Create and LoadData.
		using (new Common.Utilities.Log4NetRuntimeContextScope("Precedence(ProxyArch.Session session)"))
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting Precedence()");
			}
			var numRetries = 0;
			lock (LockObject)
			{
				while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
						}
						else
						{
							LoadData(this.GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (global::System.ServiceModel.CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numRetries, se, SessionInstance);
					}
					catch (global::System.Exception ex)
					{
						Common.Proxy.Logging.Logger.DoLog("Precedence(ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
	}

#endregion
	
#region internal constructors
	
	/// <summary>
	/// Instantiates a new instance of <see cref="Precedence"/> from an incoming proxy object
	/// </summary>
	internal Precedence(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence data, IObject parent, Architecture.Objects.Session session)
	 : base(session)
	{
		// Wraps data the service already sent rather than creating anything remotely, so no retry
		// loop is needed. The parent is set before LoadData, and the object joins the parent's
		// sub-object cache last. This overload passes true as the second SetParent argument, where
		// the other internal constructors pass false.
		SetParent(parent, true, true);
		LoadData(data);
		AddToServerObjectSubObjectCache(parent);
	}

	/// <summary>
	/// Instantiates a new instance of <see cref="Precedence"/> from an incoming proxy object
	/// </summary>
	internal Precedence(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Architecture.Objects.Session session)
	 : base(session)
	{
		SetParent(parent, false, true);
		LoadData(data);
		// The association id is kept for OnUpdatedAssociation, which sends it to the service as an
		// int.
		_aid = aid;
		AddToServerObjectSubObjectCache(parent);
	}

	/// <summary>
	/// Instantiates a new instance of <see cref="Precedence"/> from an incoming create notification.
	/// </summary>
	internal Precedence(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session)
	 : base(session, notificationCreate)
	{
		SetParent(parent, false, true);
		// Built from a create notification instead of service data. The base constructor receives
		// the notification, and the object type is set explicitly because LoadData is never called
		// here. Any update packets bundled with the notification are applied through
		// ProcessUpdateNotification before the object is marked loaded.
		UpdateObjectType(ObjectType.Precedence);

		if (notificationCreate.NotificationUpdate != null)
		{
			ProcessUpdateNotification(notificationCreate.NotificationUpdate);
		}

		// Marked loaded without LoadData. PrecedenceType holds whatever the bundled packets set,
		// or 0. References that no packet set stay unresolved until their getters ask the service.
		IsLoaded = true;
		AddToServerObjectSubObjectCache(parent);
	}



	/// <summary>
	/// Instantiates a new instance of <see cref="Precedence"/> from an incoming association creation call
	/// </summary>
	internal Precedence(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Architecture.Objects.Session session)
	 : base(session)
	{
		// Starts with no data at all: only parent, object type and association id are set before
		// the object is flagged loaded. PrecedenceType reads 0 until LoadData or an update
		// notification sets it.
		SetParent(parent, false, true);
		UpdateObjectType(ObjectType.Precedence);
		_aid = aid;
		IsLoaded = true;
		AddToServerObjectSubObjectCache(parent);
	}

#endregion

	/// <summary>
	/// Progates the LoadDataFrom call from ObjectBase down in the business proxy
	/// </summary>
	internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
	{
		// Entry point for base-class code that holds the data as the general ObjectBase type. Data
		// of any other contract type is ignored without error, because the as-cast yields null and
		// LoadData is skipped.
		Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence castData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence;
		if (castData != null)
		{
			LoadData(castData);
		}
	}

	/// <summary>
	/// Populates the proxy instance with data received from the service end
	/// </summary>
	internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence data)
	{
		// The whole load runs under LockObject, so the other members of this object that take the
		// same lock wait until it finishes.
		lock(LockObject)
		{
			// Resource objects are loaded once. After the first successful load, later calls,
			// including those from Reload, return here without touching the cached values.
			if (IsLoaded && IsResourceObject)
			{
				return;
			}
			
			Common.Proxy.Logging.Logger.DoLog("Loading Precedence with OID: {0}", data.OID_Long);
			// IsLoaded stays false for the rest of the load and becomes true only at the very end.
			// An exception part-way through leaves it false.
			IsLoaded = false;
			
			// A negative OID is looked up in the session's MapOids. When it is found, the mapped
			// id replaces it in the data object itself before SetOid. Example: data arrives with
			// OID -5 and MapOids maps -5 to 1234, so this object takes OID 1234. A negative id
			// with no mapping is kept as it is.
			if (data.OID_Long < 0)
			{
				if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
			}

			SetOid(data.OID_Long);
			
			// The base class loads its own part of the data after the OID is final. The object is
			// then cached as newly created under that OID.
			base.LoadData(data);

			SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
			
			_fieldPrecedenceType = data.PrecedenceType;

			// Only the OIDs of the referenced placements are stored. The object fields are cleared
			// so the next getter resolves them from the cache or the service, which keeps field
			// and coupler pointing at the same placement.
			_fieldPredecessorComponentPlacementId.SetOID(data.PredecessorComponentPlacement_Long,SessionInstance);
			_fieldPredecessorComponentPlacement = null;
			
			_fieldSuccessorComponentPlacementId.SetOID(data.SuccessorComponentPlacement_Long,SessionInstance);
			_fieldSuccessorComponentPlacement = null;
		
			// Resource objects are also registered in the static non-server cache, the same cache
			// OnDeserialization fills.
			if (IsResourceObject)
			{
				SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
		
			UpdateObjectType(ObjectType.Precedence);
		
			// Hook for extra handling of the incoming data. It runs after every field above is
			// set, while IsLoaded is still false.
			OnLoadDataComplete(data);
					
			IsLoaded = true;
		}
	}

	/// <summary>
	/// Populates the proxy instance with fresh data from the service end
	/// </summary>
	public override void Reload()
	{
		// Fetches this object's current data from the service by OID, parent id and server object
		// id, and feeds it through LoadData. For an already loaded resource object, LoadData
		// returns early, so the round trip is made but nothing changes locally.
		using (new Common.Utilities.Log4NetRuntimeContextScope("Reload"))
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting Precedence.Reload()");
			}
			var numRetries = 0;
			lock (LockObject)
			{
				while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
						}
						else
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Precedence data = this.GetChannel().Reload_Long(OID_Long,ParentId_Long,ServerObjectId);
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (global::System.ServiceModel.CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numRetries, se, SessionInstance);
					}
					catch (global::System.Exception ex)
					{
						Common.Proxy.Logging.Logger.DoLog("Precedence.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
	}



	/// <summary>
	/// Type of the precedence found by the 
	///  precedence finder tool. (For internal use only)
	/// </summary>
	[global::System.ComponentModel.DefaultValue(0)]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Type of the precedence found by the  precedence finder tool. (For internal use only)")]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Primitive)]
	public int PrecedenceType
	{
		// Returns the locally cached value without a lock or a service call.
		get
		{
			return _fieldPrecedenceType;
		}
		set
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("set_int PrecedenceType"))
			{
				// Writing the current value returns at once, with no transaction, lock or service
				// call. Example: with the field at 2, setting 2 does nothing, while setting 3
				// makes one service call.
				if (_fieldPrecedenceType.Equals(value))
				{
					return;
				}
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var numRetries = 0;
					lock (LockObject)
					{
						while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
								}
								else
								{
									// The service is updated first. Only if that call returns is
									// the old value handed to RollbackManager and the field
									// changed, so a failed call leaves both the cache and the
									// rollback record untouched.
									this.GetChannel().set_PrecedenceType_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									RollbackManager.Set(_fieldPrecedenceType, PropertyId.Precedence_PrecedenceType, this);
									_fieldPrecedenceType = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetries, se, SessionInstance);
							}
							catch (global::System.Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("Precedence:int PrecedenceType: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
	}

	/// <summary>
	/// Reference to component placement that has to placed first.
	/// </summary>
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Reference to component placement that has to placed first.")]
	[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Reference)]
	public ComponentPlacement PredecessorComponentPlacement
	{
		get
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.ComponentPlacement PredecessorComponentPlacement"))
			{
				var numRetries = 0;
				lock (LockObject)
				{
					while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
							}
							else
							{
								// Lazy resolution. A cached object is returned as it is. Otherwise
								// a loaded coupler is first looked up in the session's object
								// cache, and the service is asked only if the coupler is empty or
								// the cache has no such object.
								if (_fieldPredecessorComponentPlacement == null)
								{
									if (_fieldPredecessorComponentPlacementId.IsLoaded) _fieldPredecessorComponentPlacement = SessionInstance.ObjectCache.GetSubObject<ComponentPlacement>(_fieldPredecessorComponentPlacementId.OID, false);
									if (_fieldPredecessorComponentPlacementId.IsEmpty || _fieldPredecessorComponentPlacement == null)
									{
										// The service returns the placement's data or null. Null
										// leaves the field null, so a precedence without a
										// predecessor repeats this service call on every read.
										Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement data = this.GetChannel().get_PredecessorComponentPlacementNi_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										if (data != null)
										{
											_fieldPredecessorComponentPlacementId.SetOID(data.OID_Long, SessionInstance);
											// The coupler takes the OID the service returned
											// before the helper finds or creates the proxy object,
											// with this precedence and ServerParentNamed passed
											// along. Coupler and field therefore name the same
											// placement.
											_fieldPredecessorComponentPlacement = ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement, ComponentPlacement>(SessionInstance, data, this, ServerParentNamed);
										}
									}
								}
								// The break sits outside the null check, so a read served from the
								// field or the object cache also ends after one pass. On that path
								// IsServiceAlive is not set.
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numRetries, se, SessionInstance);
						}
						catch (global::System.Exception ex)
						{
							Common.Proxy.Logging.Logger.DoLog("Precedence:ProxyBiz.ComponentPlacement PredecessorComponentPlacement: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				return _fieldPredecessorComponentPlacement;
			}
		}
		set
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.ComponentPlacement PredecessorComponentPlacement"))
			{
				// There are two no-op cases: the new object equals the cached one, or null is
				// written while the coupler is not loaded. The first test needs a resolved field,
				// so assigning the same placement before the getter has ever run still goes to the
				// service.
				if ((_fieldPredecessorComponentPlacement != null && _fieldPredecessorComponentPlacement.Equals(value)) || (!_fieldPredecessorComponentPlacementId.IsLoaded && value == null))
				{
					return;
				}
				// Called with the new value, including null, before the transaction and lock are
				// taken.
				ValidateObjectSessionInstances(value);
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var numRetries = 0;
					lock (LockObject)
					{
						while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
								}
								else
								{
									if (value != null)
									{
										// When this object has a negative OID and no server object
										// id of its own, the placement's ServerObjectId is sent in
										// that position instead. Example: OID -3, ServerObjectId 0
										// and a placement whose ServerObjectId is 9 send 9. In
										// every other case this object's own ServerObjectId is
										// sent.
										if (OID_Long < 0 && ServerObjectId == 0)
										{
											this.GetChannel().set_PredecessorComponentPlacementRef_Long(OID_Long, ParentId_Long, value.ServerObjectId, value.OID_Long);
										}
										else
										{
											this.GetChannel().set_PredecessorComponentPlacementRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
										}
										// After the successful call, local state changes in a
										// fixed order: coupler OID, then the rollback record of
										// the previously cached object, then the field. The record
										// stores null if the old reference was never resolved.
										_fieldPredecessorComponentPlacementId.SetOID(value.OID_Long, SessionInstance);
										RollbackManager.Set(_fieldPredecessorComponentPlacement, PropertyId.Precedence_PredecessorComponentPlacement, this);
										_fieldPredecessorComponentPlacement = value;
									}
									else
									{
										// Clearing uses a separate service method that takes null,
										// then zeroes the coupler OID.
										this.GetChannel().set_PredecessorComponentPlacement_Long(OID_Long, ParentId_Long, ServerObjectId, null);
										_fieldPredecessorComponentPlacementId.SetOID(0,SessionInstance);
										RollbackManager.Set(_fieldPredecessorComponentPlacement, PropertyId.Precedence_PredecessorComponentPlacement, this);
										// The old placement is removed from the named server
										// parent's sub-objects, when that parent exists, before
										// the field is cleared. If the old placement was never
										// resolved, the value passed is null.
										if (ServerParentNamed != null) ServerParentNamed.RemoveSubObject(_fieldPredecessorComponentPlacement);
										_fieldPredecessorComponentPlacement = null;
									}
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetries, se, SessionInstance);
							}
							catch (global::System.Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("Precedence:ProxyBiz.ComponentPlacement PredecessorComponentPlacement: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
	}

	/// <summary>
	/// Reference to component placement that has to placed afterwards.
	/// </summary>
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Reference to component placement that has to placed afterwards.")]
	[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Reference)]
	public ComponentPlacement SuccessorComponentPlacement
	{
		get
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.ComponentPlacement SuccessorComponentPlacement"))
			{
				var numRetries = 0;
				lock (LockObject)
				{
					while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
							}
							else
							{
								// Mirrors the predecessor getter with the successor coupler and
								// the service's successor call. The same cache-then-service order
								// applies, and an unset successor is fetched again on every read.
								if (_fieldSuccessorComponentPlacement == null)
								{
									if (_fieldSuccessorComponentPlacementId.IsLoaded) _fieldSuccessorComponentPlacement = SessionInstance.ObjectCache.GetSubObject<ComponentPlacement>(_fieldSuccessorComponentPlacementId.OID, false);
									if (_fieldSuccessorComponentPlacementId.IsEmpty || _fieldSuccessorComponentPlacement == null)
									{
										Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement data = this.GetChannel().get_SuccessorComponentPlacementNi_Long(OID_Long, ParentId_Long, ServerObjectId);
										SessionInstance.IsServiceAlive = true;
										if (data != null)
										{
											_fieldSuccessorComponentPlacementId.SetOID(data.OID_Long, SessionInstance);
											_fieldSuccessorComponentPlacement = ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentPlacement, ComponentPlacement>(SessionInstance, data, this, ServerParentNamed);
										}
									}
								}
								break;
							}
						}
						catch (global::System.ServiceModel.CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
						}
						catch (global::System.Net.Sockets.SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref numRetries, se, SessionInstance);
						}
						catch (global::System.Exception ex)
						{
							Common.Proxy.Logging.Logger.DoLog("Precedence:ProxyBiz.ComponentPlacement SuccessorComponentPlacement: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				return _fieldSuccessorComponentPlacement;
			}
		}
		set
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.ComponentPlacement SuccessorComponentPlacement"))
			{
				// Same no-op rules as the predecessor setter: an equal cached object, or null
				// written while the coupler is not loaded.
				if ((_fieldSuccessorComponentPlacement != null && _fieldSuccessorComponentPlacement.Equals(value)) || (!_fieldSuccessorComponentPlacementId.IsLoaded && value == null))
				{
					return;
				}
				ValidateObjectSessionInstances(value);
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var numRetries = 0;
					lock (LockObject)
					{
						while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
								}
								else
								{
									if (value != null)
									{
										// Same special case as the predecessor setter: a negative
										// OID with no own server object id sends the placement's
										// ServerObjectId in its place.
										if (OID_Long < 0 && ServerObjectId == 0)
										{
											this.GetChannel().set_SuccessorComponentPlacementRef_Long(OID_Long, ParentId_Long, value.ServerObjectId, value.OID_Long);
										}
										else
										{
											this.GetChannel().set_SuccessorComponentPlacementRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
										}
										// Coupler, rollback record and field are updated in the
										// same order as for the predecessor, and only after the
										// service call returned.
										_fieldSuccessorComponentPlacementId.SetOID(value.OID_Long, SessionInstance);
										RollbackManager.Set(_fieldSuccessorComponentPlacement, PropertyId.Precedence_SuccessorComponentPlacement, this);
										_fieldSuccessorComponentPlacement = value;
									}
									else
									{
										this.GetChannel().set_SuccessorComponentPlacement_Long(OID_Long, ParentId_Long, ServerObjectId, null);
										_fieldSuccessorComponentPlacementId.SetOID(0,SessionInstance);
										RollbackManager.Set(_fieldSuccessorComponentPlacement, PropertyId.Precedence_SuccessorComponentPlacement, this);
										// As with the predecessor, the old successor is detached
										// from the named server parent before the field is
										// cleared.
										if (ServerParentNamed != null) ServerParentNamed.RemoveSubObject(_fieldSuccessorComponentPlacement);
										_fieldSuccessorComponentPlacement = null;
									}
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetries, se, SessionInstance);
							}
							catch (global::System.Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("Precedence:ProxyBiz.ComponentPlacement SuccessorComponentPlacement: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
	}


	/// <summary>
	/// Placement position of predecessor component.
	/// </summary>
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Lookup("PlacementPositionList")]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
	public string PredecessorPlacement
	{
		get
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("get_string PredecessorPlacement"))
			{
				// Not cached: every read asks the service. With no session it returns null without
				// locking or calling. It also returns null if the loop exits without a successful
				// call.
				string ret = default(string);
				var numRetries = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
								}
								else
								{
									ret = this.GetChannel().get_PredecessorPlacement_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetries, se, SessionInstance);
							}
							catch (global::System.Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("Precedence:string PredecessorPlacement: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
				return ret;
			}
		}
		set
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("set_string PredecessorPlacement"))
			{
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var numRetries = 0;
					lock (LockObject)
					{
						while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
								}
								else
								{
									// Sent straight to the service with no equality short-circuit,
									// no local field and no RollbackManager entry. Unlike the
									// getter, the setter does not check SessionInstance for null.
									this.GetChannel().set_PredecessorPlacement_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetries, se, SessionInstance);
							}
							catch (global::System.Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("Precedence:string PredecessorPlacement: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
	}

	/// <summary>
	/// Placement position of successor component.
	/// </summary>
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Editors.LookupEditor", "Siemens.SiplacePro.Framework")]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Lookup("PlacementPositionList")]
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
	public string SuccessorPlacement
	{
		get
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("get_string SuccessorPlacement"))
			{
				string ret = default(string);
				var numRetries = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
								}
								else
								{
									// Same uncached read as PredecessorPlacement, also returning
									// null when there is no session or no call succeeds.
									ret = this.GetChannel().get_SuccessorPlacement_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetries, se, SessionInstance);
							}
							catch (global::System.Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("Precedence:string SuccessorPlacement: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
				return ret;
			}
		}
		set
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("set_string SuccessorPlacement"))
			{
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var numRetries = 0;
					lock (LockObject)
					{
						while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
								}
								else
								{
									// Same direct write as PredecessorPlacement: nothing is cached
									// or recorded for rollback.
									this.GetChannel().set_SuccessorPlacement_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetries, se, SessionInstance);
							}
							catch (global::System.Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("Precedence:string SuccessorPlacement: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
	}

	/// <summary>
	/// Returns a list of possible placement positions for the docking station
	/// </summary>
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
	public string[] PlacementPositionList
	{
		get
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("get_string [] PlacementPositionList"))
			{
				string[] strong = default(string[]);
				string[] primitives = default(string[]);
				var numRetries = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
								}
								else
								{
									// Read-only and fetched on every access. Nothing is stored on
									// the object.
									primitives = this.GetChannel().get_PlacementPositionList_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetries, se, SessionInstance);
							}
							catch (global::System.Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("Precedence:string [] PlacementPositionList: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
				// The strong array is never assigned before this check, so any non-null service
				// result is copied element by element into a new array. A null result, or a
				// missing session, returns null.
				if (primitives != null && strong == null)
				{
					var list = new System.Collections.Generic.List<string>();
					foreach(var t in primitives)
					{
						list.Add(t);
					}
					strong = list.ToArray();
				}
				return strong;
			}
		}
	}

	/// <summary>
	/// (Internal use only)
	/// </summary>
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
	public string ConflictNumber
	{
		get
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("get_string ConflictNumber"))
			{
				string ret = default(string);
				var numRetries = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
								}
								else
								{
									// Read-only and uncached: each read is a service call, and the
									// result is null when there is no session.
									ret = this.GetChannel().get_ConflictNumber_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetries, se, SessionInstance);
							}
							catch (global::System.Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("Precedence:string ConflictNumber: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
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
	/// (Internal use only)
	/// </summary>
	[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
	public int ConflictRow
	{
		get
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("get_int ConflictRow"))
			{
				// Starts at default(int), so the getter returns 0 when there is no session or no
				// call succeeds.
				int ret = default(int);
				var numRetries = 0;
				if (SessionInstance != null)
				{
					lock (LockObject)
					{
						while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
								}
								else
								{
									ret = this.GetChannel().get_ConflictRow_Long(OID_Long, ParentId_Long, ServerObjectId);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetries, se, SessionInstance);
							}
							catch (global::System.Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("Precedence:int ConflictRow: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
				}
				return ret;
			}
		}
		set
		{
			using (new Common.Utilities.Log4NetRuntimeContextScope("set_int ConflictRow"))
			{
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					var numRetries = 0;
					lock (LockObject)
					{
						while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
								}
								else
								{
									// Written to the service only; nothing is cached locally or
									// recorded for rollback.
									this.GetChannel().set_ConflictRow_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (global::System.ServiceModel.CommunicationException ce)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
							}
							catch (global::System.Net.Sockets.SocketException se)
							{
								ReliableChannelHelper.HandleCommunicationError(ref numRetries, se, SessionInstance);
							}
							catch (global::System.Exception ex)
							{
								Common.Proxy.Logging.Logger.DoLog("Precedence:int ConflictRow: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				}
			}
		}
	}
	/// <summary>
	///  Propagates the OnUpdatedAssociation from ObjectBase down in the business proxy
	/// </summary>
	protected override void OnUpdatedAssociation()
	{
		using (new Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation"))
		{
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting Precedence.OnUpdatedAssociation()");
			}
			var numRetries = 0;
			lock (LockObject)
			{
				while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
						}
						else
						{
							// Sends the association id kept by the association constructor, cast
							// to int, together with the server object and parent ids.
							this.GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (global::System.ServiceModel.CommunicationException ce)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
					}
					catch (global::System.Net.Sockets.SocketException se)
					{
						ReliableChannelHelper.HandleCommunicationError(ref numRetries, se, SessionInstance);
					}
					catch (global::System.Exception ex)
					{
						Common.Proxy.Logging.Logger.DoLog("Precedence.OnUpdatedAssociation(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
	}
	private Contracts.Service.Business.Objects.IPrecedence GetChannel()
	{
		// Looks up the typed channel registered under the name IPrecedence for this object's
		// session. It is fetched on each call rather than kept in a field.
		return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPrecedence>("IPrecedence", SessionInstance);
	}
	object IProxy.GetProxy()
	{
		// Exposes the same channel through IProxy.
		return GetChannel();
	}
	/// <summary>
	/// Custom code that can be later replaced in terms of generated code
	/// </summary>
	internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
	{
		var aid = notificationCreate.AID_Int;
		// All handling of the create notification is left to the custom hook.
		OnCustomProcessCreateNotification(notificationCreate);
	}
	/// <summary>
	/// Custom code that can be later replaced in terms of generated code
	/// </summary>
	internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
	{
		// The result is whatever the custom hook decides for the deleted sub-object OID.
		return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
	}
    /// <summary>
    /// Handles server side update notification and updates client object accordingly
    /// </summary>
	internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
	{
		// Applies each packet in order, passing its own version along. Reference packets hand the
		// cached field by ref, its coupler and the new OID to SetVersionAndUpdateReference. The
		// precedence type goes through SetVersionAndUpdate.
		foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
		{
			var nVersion = packet.Version;
			var nPropertyId = packet.PropertyId_Int;
			switch(nPropertyId)
			{
			case ((int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Precedence_PredecessorComponentPlacement): SetVersionAndUpdateReference<ComponentPlacement>(PropertyId.Precedence_PredecessorComponentPlacement, nVersion, ref _fieldPredecessorComponentPlacement, _fieldPredecessorComponentPlacementId, (long)packet.NewValue);
				break;

			case ((int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Precedence_SuccessorComponentPlacement): SetVersionAndUpdateReference<ComponentPlacement>(PropertyId.Precedence_SuccessorComponentPlacement, nVersion, ref _fieldSuccessorComponentPlacement, _fieldSuccessorComponentPlacementId, (long)packet.NewValue);
				break;

			default:
				// PrecedenceType is tested inside the default branch, so only an id matching none
				// of the three known properties reaches OnCustomProcessUpdateNotification.
				if (nPropertyId == ((int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Precedence_PrecedenceType)) SetVersionAndUpdate(PropertyId.Precedence_PrecedenceType, nVersion, ref _fieldPrecedenceType, (int)packet.NewValue);
				else
				{
					OnCustomProcessUpdateNotification(packet);
				}
				break;
			}
		}
	}

#pragma warning disable 108,114


	/// <summary>
	/// Finds object with specified Oid method (if being a part of Entity's internal logical memory hierarchy)
	/// </summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject FindObject(int nOid)
	{
		// The int OID is widened to long without loss, so both overloads find the same objects.
		return FindObject((long)nOid);
	}

	public override IObject FindObject(long nOid)
	{
		IObject foundObject = null;
		if (Common.Proxy.Logging.Logger.IsDebugEnabled)
		{
			Common.Proxy.Logging.Logger.DoLog("Starting Precedence[{1}]:FindObject({0})", nOid, OID_Long);
		}
		try
		{
			// Thin wrapper around InternalFindObject. The finally block logs the outcome on
			// success and on failure, and after an exception it reports that nothing was found.
			foundObject = InternalFindObject(nOid);
			return foundObject;
		}
		catch (global::System.Exception ex)
		{
			Common.Proxy.Logging.Logger.DoLog("Precedence.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			throw;
		}
		finally
		{
			if (foundObject != null)
			{
				Common.Proxy.Logging.Logger.DoLog("Precedence[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
			}
			else
			{
				Common.Proxy.Logging.Logger.DoLog("Precedence[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
			}
		}
	}

	/// <summary>
	/// Finds object with specified Oid method (if being a part of Entity's logical memory deep hierarchy and not just public logical hierarchy)
	/// </summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject FindObjectDeep(int nOid)
	{
			// Widens to long and uses the long overload.
			return FindObjectDeep((long)nOid);
	}

	public override IObject FindObjectDeep(long nOid)
	{
		using (new Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep"))
		{
			IObject foundObject = null;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting Precedence[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}
			try
			{
				// Same wrapper pattern around InternalFindObjectDeep, inside its own log context
				// scope.
				foundObject = InternalFindObjectDeep(nOid);
				return foundObject;
			}
			catch (global::System.Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Precedence.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Common.Proxy.Logging.Logger.DoLog("Precedence[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
				}
				else
				{
					Common.Proxy.Logging.Logger.DoLog("Precedence[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
		}
	}

	public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
	{
		using (new Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects"))
		{
			// The null check comes before logging and the try block, because the finally block
			// reads dictServerObjects.Count.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting Precedence[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (global::System.Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Precedence.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The count logged covers the whole dictionary, including entries the caller added
				// before this call.
				Common.Proxy.Logging.Logger.DoLog("Precedence[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}
	}

	public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
	{
		// Rejects null before any work, because InternalGetChildSubObjects starts by adding to the
		// list.
		if (childObjects == null)
		{
			throw new ArgumentNullException("childObjects");
		}
		try
		{
			 InternalGetChildSubObjects(childObjects);
		}
		catch (global::System.Exception ex)
		{
			Common.Proxy.Logging.Logger.DoLog("Precedence.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			throw;
		}
	}

	/// <summary>
	/// Finds object with specified Oid method (if being a part of Entity's internal logical memory hierarchy) at a deeper level.
	/// </summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject FindServerObject(int nServerObjectId)
	{
		return FindServerObject((long)nServerObjectId);
	}

	public override IObject FindServerObject(long nServerObjectId)
	{
		IObject foundObject = null;
		if (Common.Proxy.Logging.Logger.IsDebugEnabled)
		{
			Common.Proxy.Logging.Logger.DoLog("Starting Precedence[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
		}
		try
		{
			// Delegates to InternalFindServerObject, which never compares this object's own id.
			foundObject = InternalFindServerObject(nServerObjectId);
			return foundObject;
		}
		catch (global::System.Exception ex)
		{
			Common.Proxy.Logging.Logger.DoLog("Precedence.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			throw;
		}
		finally
		{
			if (foundObject != null)
			{
				Common.Proxy.Logging.Logger.DoLog("Precedence[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
			}
			else
			{
				Common.Proxy.Logging.Logger.DoLog("Precedence[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
			}
		}
	}

	/// <summary>
	/// Returns true if this instance is found or OID match is found down the hierarchy chain - otherwise false. - this works well in two directions
	/// </summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override bool IsReferencedInHierarchy(int nOid)
	{
		return IsReferencedInHierarchy((long)nOid);
	}
	public override bool IsReferencedInHierarchy(long nOid)
	{
		using (new Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
		{
			bool returnValue = false;
			if (Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Common.Proxy.Logging.Logger.DoLog("Starting Precedence[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}
			try
			{
				// The finally block logs false after an exception, because returnValue keeps its
				// initial value.
				returnValue = InternalIsReferencedInHierarchy(nOid);
				return returnValue;
			}
			catch (global::System.Exception ex)
			{
				Common.Proxy.Logging.Logger.DoLog("Precedence.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Common.Proxy.Logging.Logger.DoLog("Precedence[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
			}
		}
	}

	void IUndo.Undo(UndoOperation operation)
	{
		// Only the first property in the operation is undone, and only local state changes; the
		// service is not called.
		UndoProperty undoProperty = operation[0];
		PropertyId id = undoProperty.Id;
		object value = undoProperty.Value;
		switch (id)
		{
		case PropertyId.Precedence_PredecessorComponentPlacement:
		Common.Proxy.Logging.Logger.DoLog(
			"Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldPredecessorComponentPlacement + "] Orig Value = [" + value + "].",
			"Undo");

		// The comparison is by reference, not Equals. The current placement is detached only when
		// a different instance is being restored.
		if ((_fieldPredecessorComponentPlacement != null) && ((object)_fieldPredecessorComponentPlacement != (object)((ComponentPlacement)value)))
		{
			_fieldPredecessorComponentPlacement.RemoveFromSubObjectCacheAndSetParentNull();
		}

		ComponentPlacement fieldPredecessorComponentPlacement = _fieldPredecessorComponentPlacement;
		// The cast accepts null, which restores an unset reference. A restored placement is
		// re-parented to this precedence and put back into its sub-object cache. The coupler OID
		// is not changed by undo.
		_fieldPredecessorComponentPlacement = (ComponentPlacement) value;
		if (_fieldPredecessorComponentPlacement != null)
		{
			_fieldPredecessorComponentPlacement.SetParent(this, false, true);
			_fieldPredecessorComponentPlacement.AddToServerObjectSubObjectCache(this);
		}

		value = fieldPredecessorComponentPlacement;

		        break;

		case PropertyId.Precedence_SuccessorComponentPlacement:
		Common.Proxy.Logging.Logger.DoLog(
			"Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldSuccessorComponentPlacement + "] Orig Value = [" + value + "].",
			"Undo");

		// Same detach-then-restore steps as for the predecessor, applied to the successor field.
		if ((_fieldSuccessorComponentPlacement != null) && ((object)_fieldSuccessorComponentPlacement != (object)((ComponentPlacement)value)))
		{
			_fieldSuccessorComponentPlacement.RemoveFromSubObjectCacheAndSetParentNull();
		}

		ComponentPlacement fieldSuccessorComponentPlacement = _fieldSuccessorComponentPlacement;
		_fieldSuccessorComponentPlacement = (ComponentPlacement) value;
		if (_fieldSuccessorComponentPlacement != null)
		{
			_fieldSuccessorComponentPlacement.SetParent(this, false, true);
			_fieldSuccessorComponentPlacement.AddToServerObjectSubObjectCache(this);
		}

		value = fieldSuccessorComponentPlacement;

		        break;

		default:
		// PrecedenceType is handled inside default, and the break in this block leaves the switch
		// before OnCustomUndo. Only ids other than the three known ones reach the hook.
		if (id == PropertyId.Precedence_PrecedenceType) 
		{
		Common.Proxy.Logging.Logger.DoLog(
			"Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldPrecedenceType + "] Orig Value = [" + value + "].",
			"Undo");

		object fieldPrecedenceType = _fieldPrecedenceType;
		// The recorded value must be a boxed int for this unboxing cast to succeed.
		_fieldPrecedenceType = (int) value;
		value = fieldPrecedenceType;

		break;
		}
		value = OnCustomUndo(id, value);

		    break;
		}
	}

	/// <summary>
	/// Finds object with specified OID method at first level.
	/// </summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject InternalFindObject(int nOid)
	{
		// The obsolete int overloads below all widen to long and call the long version.
		return InternalFindObject((long)nOid);
	}
	public override IObject InternalFindObject(long nOid)
	{
		try
		{
			// The search order is this object, then the predecessor and its tree, then the
			// successor and its tree, then the custom hook. Only references already resolved into
			// the fields are searched; nothing is loaded from the service. Example: if only the
			// successor is resolved and its OID is asked for, the predecessor block is skipped and
			// the successor is returned.
			if (OID_Long == nOid)
			{
				return this;
			}

			IObject returnProxyObject = null;

			if(_fieldPredecessorComponentPlacement != null)
			{
				if (_fieldPredecessorComponentPlacement.OID_Long == nOid) return _fieldPredecessorComponentPlacement;
				returnProxyObject = ((InternalIObject)_fieldPredecessorComponentPlacement).InternalFindObject(nOid);
				if (returnProxyObject != null) return returnProxyObject;
			}
			if(_fieldSuccessorComponentPlacement != null)
			{
				if (_fieldSuccessorComponentPlacement.OID_Long == nOid) return _fieldSuccessorComponentPlacement;
				returnProxyObject = ((InternalIObject)_fieldSuccessorComponentPlacement).InternalFindObject(nOid);
				if (returnProxyObject != null) return returnProxyObject;
			}

			returnProxyObject = OnInternalFindObject(nOid);
			return returnProxyObject;
		}
		catch (global::System.Exception ex)
		{
			Common.Proxy.Logging.Logger.DoLog("Precedence.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			throw;
		}
	}

	/// <summary>
	/// Finds object with specified OID method at any level.
	/// </summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject InternalFindObjectDeep(int nOid)
	{
		return InternalFindObjectDeep((long)nOid);
	}
	public override IObject InternalFindObjectDeep(long nOid)
	{
		try
		{
			IObject returnProxyObject = null;
			// Same order as InternalFindObject, but the placements are searched with
			// InternalFindObjectDeep.
			if (OID_Long == nOid)
			{
				return this;
			}

			if(_fieldPredecessorComponentPlacement != null)
			{
				if (_fieldPredecessorComponentPlacement.OID_Long == nOid) return _fieldPredecessorComponentPlacement;
				returnProxyObject = ((InternalIObject)_fieldPredecessorComponentPlacement).InternalFindObjectDeep(nOid);
				if (returnProxyObject != null) return returnProxyObject;
			}
			if(_fieldSuccessorComponentPlacement != null)
			{
				if (_fieldSuccessorComponentPlacement.OID_Long == nOid) return _fieldSuccessorComponentPlacement;
				returnProxyObject = ((InternalIObject)_fieldSuccessorComponentPlacement).InternalFindObjectDeep(nOid);
				if (returnProxyObject != null) return returnProxyObject;
			}

			returnProxyObject = OnInternalFindObjectDeep(nOid);
			return returnProxyObject;
		}
		catch (global::System.Exception ex)
		{
			Common.Proxy.Logging.Logger.DoLog("Precedence.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			throw;
		}
	}

	/// <summary>
	/// Finds the server object with the given id among the referenced sub-objects.
	/// </summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override IObject InternalFindServerObject(int nServerObjectId)
	{
		return InternalFindServerObject((long)nServerObjectId);
	}
	public override IObject InternalFindServerObject(long nServerObjectId)
	{
		try
		{
			IObject returnProxyObject = null;

			// Unlike the OID searches, no placement's own id is compared here. Each resolved
			// placement answers through its own InternalFindServerObject, then the hook is asked.
			if(_fieldPredecessorComponentPlacement != null)
			{
				returnProxyObject = ((InternalIObject)_fieldPredecessorComponentPlacement).InternalFindServerObject(nServerObjectId);
				if (returnProxyObject != null) return returnProxyObject;
			}
			if(_fieldSuccessorComponentPlacement != null)
			{
				returnProxyObject = ((InternalIObject)_fieldSuccessorComponentPlacement).InternalFindServerObject(nServerObjectId);
				if (returnProxyObject != null) return returnProxyObject;
			}

			returnProxyObject = OnInternalFindServerObject(nServerObjectId);
			return returnProxyObject;
		}
		catch (global::System.Exception ex)
		{
			Common.Proxy.Logging.Logger.DoLog("Precedence.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			throw;
		}
	}

	/// <summary>
	/// Populates a dictionary with direct/indirect children server objects (but not itself).
	/// </summary>
	public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
	{
		try
		{
			// The level is raised once before recursing, so both placements and the hook see the
			// caller's level plus one. Example: a call with level 0 visits the placements at level
			// 1. Resource-object placements are skipped.
			++nHierarchyLevel;
			if (_fieldPredecessorComponentPlacement != null && _fieldPredecessorComponentPlacement.IsResourceObject == false)
			{
				((InternalIObject)_fieldPredecessorComponentPlacement).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel ,dictServerObjects);
			}
			if (_fieldSuccessorComponentPlacement != null && _fieldSuccessorComponentPlacement.IsResourceObject == false)
			{
				((InternalIObject)_fieldSuccessorComponentPlacement).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel ,dictServerObjects);
			}

			OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel ,dictServerObjects);
		}
		catch (global::System.Exception ex)
		{
			Common.Proxy.Logging.Logger.DoLog("Precedence.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			throw;
		}
	}

	public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
	{
		try
		{
			// This precedence is added before its placements, giving pre-order. Resource and named
			// placements are not descended into.
			childObjects.Add(this);
			if (_fieldPredecessorComponentPlacement != null && _fieldPredecessorComponentPlacement.IsResourceObject == false && _fieldPredecessorComponentPlacement.IsNamedObject == false)
			{
				((InternalIObject)_fieldPredecessorComponentPlacement).InternalGetChildSubObjects(childObjects);
			}
			if (_fieldSuccessorComponentPlacement != null && _fieldSuccessorComponentPlacement.IsResourceObject == false && _fieldSuccessorComponentPlacement.IsNamedObject == false)
			{
				((InternalIObject)_fieldSuccessorComponentPlacement).InternalGetChildSubObjects(childObjects);
			}

			 OnInternalGetChildSubObjects(childObjects);
		}
		catch (global::System.Exception ex)
		{
			Common.Proxy.Logging.Logger.DoLog("Precedence.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			throw;
		}
	}

	/// <summary>
	/// Returns true if this instance or OID match is found down the hiearchy chain - otherwise false. - this works well in two directions
	/// </summary>
	[Obsolete("Please use the new overloaded method which uses OID of type long.")]
	public override bool InternalIsReferencedInHierarchy(int nOid)
	{
		return InternalIsReferencedInHierarchy((long)nOid);
	}
	public override bool InternalIsReferencedInHierarchy(long nOid)
	{
		try
		{
			// Checks this OID first, then each resolved placement and its subtree, then the hook.
			// The first match returns true.
			if (OID_Long == nOid)
			{
				return true;
			}

			if (_fieldPredecessorComponentPlacement != null)
			{
				if (_fieldPredecessorComponentPlacement.OID_Long == nOid) return true;
				if (((InternalIObject)_fieldPredecessorComponentPlacement).InternalIsReferencedInHierarchy(nOid)) return true;
			}
			if (_fieldSuccessorComponentPlacement != null)
			{
				if (_fieldSuccessorComponentPlacement.OID_Long == nOid) return true;
				if (((InternalIObject)_fieldSuccessorComponentPlacement).InternalIsReferencedInHierarchy(nOid)) return true;
			}

			return OnInternalIsReferencedInHierarchy(nOid);

		}
		catch (global::System.Exception ex)
		{
			Common.Proxy.Logging.Logger.DoLog("Precedence.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
			throw;
		}
	}

#pragma warning restore 108,114
}
}

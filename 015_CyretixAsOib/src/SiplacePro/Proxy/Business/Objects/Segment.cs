/*
 * Client-side proxy for a segment held by a remote service: constructors and property setters call
 * a per-session service channel, and local fields mirror the server's values. Each remote call
 * runs under the object's lock inside the same retry loop, which checks service liveness first and
 * passes communication and socket errors to ReliableChannelHelper. Constructors that send initial
 * data and the property setters also run inside a TransactionScope that is committed after the
 * loop. LoadData copies a data contract into the fields and registers the object in the session's
 * object cache. Server change notifications arrive through ProcessUpdateNotification, while local
 * writes record old values with RollbackManager so IUndo.Undo can restore them. The nozzle type is
 * kept as a coupler holding only its OID and is resolved to a NozzleType instance on demand, which
 * the getter, the find methods and the child enumeration can each trigger.
 */
using System; 
using System.Collections.Generic; 
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.Common.Proxy.Logging;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using ProxyArchTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using ProxyArchRollback = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using ProxyBiz = Cyretix.As.Oib.SiplacePro.Proxy.Business;
	using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using DataBiz = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using DataBizTypes = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types;
	using DataArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
	using ServiceBiz = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    /// <summary>
	/// Segment Class - Segments are defined on one specific head type.  Each head has n Nozzle Slots which are clustered in Segments.
	/// </summary>
	[Serializable()]
	public sealed class Segment : ProxyArch.BaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo
	{
		
		#region private member variables
		/// <summary>
		/// Field Member for property SegmentPosition which has PropertyId = 31256 <para />
		/// </summary>
		private int _fieldSegmentPosition;
		/// <summary>
		/// Field Member for property SegmentIndex which has PropertyId = 31264 <para />
		/// This is the Index in the Static SegmentCollection of the AttachableHead Type.
		/// </summary>
		private int _fieldSegmentIndex;
		/// <summary>
		/// Field Member for property NozzleType which has PropertyId = 31258 <para />
		/// Specify the type of the nozzle assigned to the segment
		/// </summary>
		private NozzleType _fieldNozzleType;
		/// <summary>
		/// Field Member for Coupler for property NozzleType
		/// </summary>
		private readonly ProxyArch.Objects.Coupler _fieldNozzleTypeId = new ProxyArch.Objects.Coupler();
		/// <summary>
		/// Public Constructor Segment (1)<para />
		/// This constructor only works when connecting to one SPI adapter. Please use Segment(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Segment(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Segment(int? nSegmentIndex, NozzleType objNozzleType)
		{
			// Constructor (1) chains to the parameterless base constructor, so it runs against
			// whatever SessionInstance the base provides rather than a session passed in. The log
			// scope names the context for every log line written during the call.
			using (new Log4NetRuntimeContextScope("Segment"))
			{
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting Segment(nSegmentIndex,objNozzleType==null?0:objNozzleType.OID)");
				// The transaction scope is opened before the lock is taken and committed only
				// after the retry loop. If an exception is rethrown out of the loop, the using
				// block disposes the scope without Commit having run.
				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
				{
					// Retry counter passed by ref to ReliableChannelHelper. The loop ends on
					// break, on a rethrown exception, or when the counter reaches
					// MaxNumberOfRetryAttempts. With a limit of 0 the body never runs, no data is
					// loaded, and the scope is still committed.
					int nExceptionThrowns = 0;
					lock (this.LockObject)
					{
						while (nExceptionThrowns < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// A dead service is probed only while the session is not
								// initializing; during initialization the create call is attempted
								// directly. After a probe the loop goes round again and retries
								// the check.
								if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nExceptionThrowns);
								}
								else
								{
									// The initial contract carries only the arguments that were
									// supplied. For example, (3, null) sends index 3 and no nozzle
									// reference, while a null index leaves SegmentIndex at the
									// contract's default.
									DataBiz.Segment objData = new DataBiz.Segment();
									if (nSegmentIndex.HasValue) objData.SegmentIndex = nSegmentIndex.Value;
									if (objNozzleType != null) objData.NozzleType_Long = objNozzleType.OID_Long;
									// The service creates the object from the initial data and
									// returns the stored contract, which LoadData applies. The OID
									// in that returned contract becomes this proxy's identity and
									// cache key.
									LoadData(this.GetChannel().CreateWithInitialData(objData));
									// A successful call marks the service as alive, so later calls
									// on this session skip the probe branch.
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException commEx)
							{
								// Communication and socket failures are not rethrown here; they go
								// to the helper together with the counter, so each one counts
								// toward the retry limit.
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, commEx, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sockEx)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, sockEx, this.SessionInstance);
							}
							catch (Exception ex)
							{
								// Any other exception is logged and rethrown at once without a
								// retry, which leaves the transaction scope uncommitted.
								Logger.DoLog("Segment(int? nSegmentIndex,ProxyBiz.NozzleType objNozzleType): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					// Commit runs whenever the loop exits normally: either through break after a
					// successful create, or because the retry counter reached the limit.
					scope.Commit();
				}
			}
		}
		/// <summary>
		/// Public Constructor Segment (1) with session support<para />
		/// </summary>
		public Segment(int? nSegmentIndex, NozzleType objNozzleType, ProxyArch.Objects.Session session) : base(session)
		{
			// Same steps as constructor (1), but the base receives the explicit session. The lock,
			// the channel, the retry limit and the object cache used below therefore all belong to
			// that session.
			using (new Log4NetRuntimeContextScope("Segment"))
			{
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting Segment(nSegmentIndex,objNozzleType==null?0:objNozzleType.OID)");
				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
				{
					int nExceptionThrowns = 0;
					lock (this.LockObject)
					{
						while (nExceptionThrowns < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nExceptionThrowns);
								}
								else
								{
									DataBiz.Segment objData = new DataBiz.Segment();
									if (nSegmentIndex.HasValue) objData.SegmentIndex = nSegmentIndex.Value;
									if (objNozzleType != null) objData.NozzleType_Long = objNozzleType.OID_Long;
									LoadData(this.GetChannel().CreateWithInitialData(objData));
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException commEx)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, commEx, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sockEx)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, sockEx, this.SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Segment(int? nSegmentIndex,ProxyBiz.NozzleType objNozzleType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}
		/// <summary>
		/// Public Constructor Segment (2)<para />
		/// This constructor only works when connecting to one SPI adapter. Please use Segment(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Segment(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Segment(int? nSegmentIndex, NozzleType objNozzleType, ProxyBizTypes.SegmentInfo? objSegmentInfo)
		{
			using (new Log4NetRuntimeContextScope("Segment"))
			{
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting Segment(nSegmentIndex,objNozzleType==null?0:objNozzleType.OID,(DataContractBizTypes.SegmentInfo)(int)objSegmentInfo)");
				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
				{
					int nExceptionThrowns = 0;
					lock (this.LockObject)
					{
						while (nExceptionThrowns < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								// In both overloads taking SegmentInfo, this check ignores
								// IsInitializing: a session that is marked not alive is probed
								// even while it is initializing. A successful create in these
								// overloads also leaves IsServiceAlive as it was.
								if (this.SessionInstance.IsServiceAlive == false)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nExceptionThrowns);
								}
								else
								{
									DataBiz.Segment objData = new DataBiz.Segment();
									if (nSegmentIndex.HasValue) objData.SegmentIndex = nSegmentIndex.Value;
									if (objNozzleType != null) objData.NozzleType_Long = objNozzleType.OID_Long;
									// The proxy enum is cast directly to the data-contract enum,
									// so the numeric values of the two enums must correspond
									// member for member.
									if (objSegmentInfo.HasValue) objData.SegmentInfo = (DataBizTypes.SegmentInfo)objSegmentInfo.Value;
									LoadData(this.GetChannel().CreateWithInitialData(objData));
									break;
								}
							}
							catch (CommunicationException commEx)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, commEx, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sockEx)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, sockEx, this.SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Segment(int? nSegmentIndex,ProxyBiz.NozzleType objNozzleType,ProxyBizTypes.SegmentInfo? objSegmentInfo): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}
		/// <summary>
		/// Public Constructor Segment (2) with session support<para />
		/// </summary>
		public Segment(int? nSegmentIndex, NozzleType objNozzleType, ProxyBizTypes.SegmentInfo? objSegmentInfo, ProxyArch.Objects.Session session) : base(session)
		{
			using (new Log4NetRuntimeContextScope("Segment"))
			{
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting Segment(nSegmentIndex,objNozzleType==null?0:objNozzleType.OID,(DataContractBizTypes.SegmentInfo)(int)objSegmentInfo)");
				using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
				{
					int nExceptionThrowns = 0;
					lock (this.LockObject)
					{
						while (nExceptionThrowns < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (this.SessionInstance.IsServiceAlive == false)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nExceptionThrowns);
								}
								else
								{
									DataBiz.Segment objData = new DataBiz.Segment();
									if (nSegmentIndex.HasValue) objData.SegmentIndex = nSegmentIndex.Value;
									if (objNozzleType != null) objData.NozzleType_Long = objNozzleType.OID_Long;
									// The session-aware overload sends the enum as its integer
									// value through SegmentInfo_Int instead of casting it to the
									// contract enum.
									if (objSegmentInfo.HasValue) objData.SegmentInfo_Int = (int)objSegmentInfo.Value;
									LoadData(this.GetChannel().CreateWithInitialData(objData));
									break;
								}
							}
							catch (CommunicationException commEx)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, commEx, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sockEx)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, sockEx, this.SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Segment(int? nSegmentIndex,ProxyBiz.NozzleType objNozzleType,ProxyBizTypes.SegmentInfo? objSegmentInfo, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					scope.Commit();
				}
			}
		}
		/// <summary>
		/// Copies SegmentPosition from the contract into its field. An argument that is not a
		/// DataBiz.Segment is ignored, and the field keeps its previous value; LoadData itself
		/// never sets this field.
		/// </summary>
		internal override void OnLoadDataSpecialMappings(DataArch.BaseClasses.NonServerObjectBase data)
		{
			DataBiz.Segment objData = data as DataBiz.Segment;
			if (objData != null)
			{
				_fieldSegmentPosition = objData.SegmentPosition; // Property Id: 31256
			}
		}
		/// <summary>
		/// Runs after binary deserialization. The object is first attached to the session provided
		/// for deserialization, a resource object is then re-added to the static non-server cache
		/// under its OID, and parent links are restored last.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
			}
			SetParentsAfterDeserialization();
		}
		/// <summary>
		/// Public Constructor Segment (3)
		/// This constructor only works when connecting to one SPI adapter. Please use Segment(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use Segment(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public Segment()
		{
			// Creates a server object with no initial data and without a transaction scope, so
			// nothing is committed or rolled back around the create call. Otherwise it uses the
			// same liveness check and retry handling as constructor (1).
			using (new Log4NetRuntimeContextScope("Segment()"))
			{
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting Segment()");
				int nExceptionThrowns = 0;
				lock (this.LockObject)
				{
					while (nExceptionThrowns < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nExceptionThrowns);
							}
							else
							{
								// The service creates the object without initial values and
								// returns its contract, which LoadData applies.
								LoadData(this.GetChannel().Create());
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException commEx)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, commEx, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, sockEx, this.SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Segment(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		/// <summary>
		/// Public Constructor Segment (3) with session support<para />
		/// </summary>
		public Segment(ProxyArch.Objects.Session session) : base(session)
		{
			// Session-aware counterpart of constructor (3). The base receives the session before
			// the body runs, so the lock and channel below belong to that session.
			using (new Log4NetRuntimeContextScope("Segment(ProxyArch.Session session)"))
			{
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting Segment()");
				int nExceptionThrowns = 0;
				lock (this.LockObject)
				{
					while (nExceptionThrowns < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nExceptionThrowns);
							}
							else
							{
								LoadData(this.GetChannel().Create());
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException commEx)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, commEx, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, sockEx, this.SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Segment(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		/// <summary>
		/// Business Logic Internal Constructor (1)
		/// </summary>
		internal Segment(DataBiz.Segment data, ProxyArch.Interfaces.IObject parent, ProxyArch.Objects.Session session) : base(session)
		{
			// Wraps data already received from the service and makes no remote call. The parent is
			// attached first, the data is loaded next, and the fully loaded object is then added
			// to the parent's sub-object cache.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent); 
		}
		/// <summary>
		/// Business Logic Internal Constructor (2)
		/// </summary>
		internal Segment(DataBiz.Segment data, ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
		{
			// Same order as constructor (1), but passes false as SetParent's first flag.
			SetParent(parent, false, true);
			LoadData(data);
			// The stored association id is what OnUpdatedAssociation later sends to the service.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent); 
		}
		/// <summary>
		/// Business Logic Internal Constructor (3)
		/// </summary>
		internal Segment(ProxyArch.Interfaces.IObject parent, DataArch.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base(session, notificationCreate)
		{
			// Built from a create notification that the base constructor consumes. The object type
			// is set explicitly here because no LoadData runs on this path.
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.Segment);
			// An update bundled with the create is applied before IsLoaded is set and before the
			// object is added to the parent's cache, so the object's fields are current when other
			// code can find it.
			if (notificationCreate.NotificationUpdate != null)
			{
				// we also received an update, which we process immediately:
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
			// IsLoaded is set directly because LoadData was never called. For a resource object,
			// this also makes later LoadData calls return early.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Business Logic Internal Constructor (4)
		/// </summary>
		internal Segment(ProxyArch.Interfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base(session)
		{
			// Creates a placeholder holding only its parent, object type and association id. No
			// data contract is applied, so SegmentIndex stays 0 until an update notification or
			// LoadData changes it.
			SetParent(parent, false, true);
			UpdateObjectType(ProxyTypes.ObjectType.Segment);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion
		#region Internal Methods
		/// <summary>
		/// LoadDataFromBase Method with base parameter
		/// </summary>
		internal override void LoadDataFromBase(DataArch.BaseClasses.ObjectBase data)
		{
			// Entry point for callers that hold only a base data contract; anything that is not a
			// DataBiz.Segment is skipped without an error.
			DataBiz.Segment objData = data as DataBiz.Segment;
			if (objData != null)
			{
				LoadData(objData);
			}
		}
		/// <summary>
		/// Load Data.
		/// </summary>
		internal void LoadData(DataBiz.Segment data)
		{
			lock (LockObject)
			{
				// Resource objects are loaded only once: after IsLoaded becomes true, later
				// LoadData calls, including the one made by Reload, leave their fields unchanged.
				if (IsLoaded == true && IsResourceObject == true) return;
                Logger.DoLog("Loading Segment with OID: {0}", data.OID_Long);
				// IsLoaded stays false for the duration of the load and becomes true only at the
				// end, so an exception partway through leaves the object marked as not loaded.
				IsLoaded = false;
				// A negative OID that has an entry in the session's MapOids table is replaced
				// before it is stored. For example, an OID of -3 mapped to 150 is loaded and
				// cached under 150. Negative OIDs without an entry are kept unchanged, and the
				// contract object itself is modified.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);
				// base.LoadData runs after SetOid, so the base class already sees the final,
				// mapped OID.
				base.LoadData(data); // loading of the base class data
				// Every load registers the segment as a newly created non-server object under its
				// final OID.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
				_fieldSegmentIndex = data.SegmentIndex;
				// Only the nozzle type's OID is stored in the coupler. The cached instance is
				// cleared so that the next read of NozzleType resolves the new OID instead of
				// returning an object for the old one.
				_fieldNozzleTypeId.SetOID(data.NozzleType_Long, SessionInstance);
				_fieldNozzleType = null;
				if (this.IsResourceObject)
				{
					// Resource objects are also placed in the static non-server cache;
					// OnDeserialization repeats this registration after deserialization.
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				// The object type is set here for this path; internal constructors (3) and (4) set
				// it themselves because they do not call LoadData.
				UpdateObjectType(ProxyTypes.ObjectType.Segment);
				// OnLoadDataComplete runs while IsLoaded is still false.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Reload - Reload all the member variables of the object.
		/// </summary>
		public override void Reload()
		{
			// Reload only reads from the service, so it runs under the lock and retry loop without
			// a transaction scope.
			using (new Log4NetRuntimeContextScope("Reload"))
			{
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting Segment.Reload()");
				int nExceptionThrowns = 0;
				lock (this.LockObject)
				{
					while (nExceptionThrowns < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nExceptionThrowns);
							}
							else
							{
								// The current contract is fetched by OID, parent id and server
								// object id. For a resource object that is already loaded,
								// LoadData returns early and the fetched data is not applied.
								var data = this.GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
								LoadData(data); // finally we are ready to update the content of the object
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException commEx)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, commEx, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, sockEx, this.SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Segment.Reload(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		/// <summary>
		/// PropertyId: 31264
		/// Result of EnumPropertyStereoType is ProxyArchTypes.PropertyType.Primitive - SegmentIndex
		/// Index in the Static SegmentCollection of the AttachableHead Type.
		/// </summary>
		[System.ComponentModel.DefaultValue(0)]
		[ProxyArch.Attributes.Documentation("Index in the Static SegmentCollection of the AttachableHead Type.")]
		[ProxyArch.Attributes.Model(true)]
		[ProxyArch.Attributes.PropertyStereoType(ProxyArchTypes.PropertyType.Primitive)]
		public int SegmentIndex
		{
			get { return _fieldSegmentIndex; } //  signed integer (32 bit) 
			set
			{
				using (new Log4NetRuntimeContextScope("set_int SegmentIndex"))
				{
					// Assigning the current value is a no-op: there is no remote call and no
					// rollback entry.
					if (_fieldSegmentIndex.Equals(value)) return;
					using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
					{
						int nExceptionThrowns = 0;
						lock (this.LockObject)
						{
							while (nExceptionThrowns < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nExceptionThrowns);
									}
									else
									{
										// The remote set runs first. The old value is recorded and
										// the field updated only after the call succeeds, so a
										// failed or retried call leaves both unchanged. For
										// example, changing 2 to 5 records 2, which IUndo.Undo
										// later writes back into the field.
										this.GetChannel().set_SegmentIndex_Long(OID_Long, ParentId_Long, ServerObjectId, value);
										RollbackManager.Set(_fieldSegmentIndex, ProxyTypes.PropertyId.Segment_SegmentIndex, this);
										_fieldSegmentIndex = value;
										// Marks the service as alive after a successful write.
										this.SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commEx)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, commEx, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sockEx)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, sockEx, this.SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("Segment:int SegmentIndex: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						// Commit also runs when the loop ends because the retry limit was reached
						// without a successful call.
						scope.Commit();
					}
				}
			}
		}
		/// <summary>
		/// PropertyId: 31258
		/// Result of EnumPropertyStereoType is ProxyArchTypes.PropertyType.Reference - NozzleType
		/// Specify the type of the nozzle assigned to the segment
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArch.Attributes.Documentation("Specify the type of the nozzle assigned to the segment")]
		[ProxyArch.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[ProxyArch.Attributes.ExtendedEditor("AllowedNozzleTypesOnThisSegment")]
		[System.ComponentModel.DefaultValue(null)]
		[ProxyArch.Attributes.Model(true)]
		public NozzleType NozzleType
		{
			get
			{
				using (new Log4NetRuntimeContextScope("get_ProxyBiz.NozzleType NozzleType"))
				{
					try
					{
						// The nozzle type is resolved lazily: the first read after LoadData, or
						// after a change of the coupler's OID, turns that OID into an instance
						// through ObjectInstanceHelper.
						if (_fieldNozzleType == null && _fieldNozzleTypeId.IsLoaded)
						{
							// The resolved instance is cached, so later reads return it until
							// LoadData, the setter or Undo replaces it.
							_fieldNozzleType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(this.SessionInstance, _fieldNozzleTypeId);
						}
						// Returns whatever is cached, which is null when nothing has been resolved
						// and the coupler is not loaded.
						return _fieldNozzleType;
					}
					catch (Exception ex)
					{
						// Resolution failures are logged and rethrown; the getter has no retry
						// loop.
						Logger.DoLog("Segment:ProxyBiz.NozzleType NozzleType: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
			set
			{
				using (new Log4NetRuntimeContextScope("set_ProxyBiz.NozzleType NozzleType"))
				{
					// Returns early when the value equals the cached instance, or when the value
					// is null and the coupler holds no reference. A cached field that is still
					// null while the coupler is loaded does not short-circuit, so assigning the
					// same nozzle type before the first read still makes a remote call.
					if ((_fieldNozzleType != null && _fieldNozzleType.Equals(value)) || (_fieldNozzleTypeId.IsLoaded == false && value == null)) return;
					// Validation runs before the transaction scope is opened, so an exception here
					// leaves nothing to commit.
					ValidateObjectSessionInstances(value);
					using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
					{
						int nExceptionThrowns = 0;
						lock (this.LockObject)
						{
							while (nExceptionThrowns < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nExceptionThrowns);
									}
									else
									{
										if (value != null)
										{
											// A non-null value is sent as a reference by its OID.
											// The coupler and the cached instance are updated only
											// after the remote call returns.
											this.GetChannel().set_NozzleTypeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
											_fieldNozzleTypeId.SetOID(value.OID_Long, this.SessionInstance);
											RollbackManager.Set(_fieldNozzleType, ProxyTypes.PropertyId.Segment_NozzleTypeRef, this);
											_fieldNozzleType = value;
										}
										else
										{
											// Clearing sends null through set_NozzleType_Long and
											// resets the coupler to OID 0, the same value Undo
											// uses when it restores an empty reference.
											this.GetChannel().set_NozzleType_Long(OID_Long, ParentId_Long, ServerObjectId, null);
											_fieldNozzleTypeId.SetOID(0, this.SessionInstance);
											RollbackManager.Set(_fieldNozzleType, ProxyTypes.PropertyId.Segment_NozzleTypeRef, this);
											_fieldNozzleType = null;
										}
										// Both branches mark the service as alive and leave the
										// loop.
										this.SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commEx)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, commEx, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sockEx)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, sockEx, this.SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("Segment:ProxyBiz.NozzleType NozzleType: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						scope.Commit();
					}
				}
			}
        }
        /// <summary>
        /// PropertyId: 31262
        /// Result of EnumPropertyStereoType is ProxyArchTypes.PropertyType.Primitive - SegmentInfo
        /// For optimization, a head's nozzles must either be all 'fixed' or all 'unfixed'  ('fixed' will not be changed by optimization).
        /// </summary>
        [System.ComponentModel.DefaultValue(ProxyBizTypes.SegmentInfo.Undefined)]
		[ProxyArch.Attributes.Documentation("For optimization, a head's nozzles must either be all 'fixed' or all 'unfixed'  ('fixed' will not be changed by optimization).")]
		[ProxyArch.Attributes.Model(false)]
		public ProxyBizTypes.SegmentInfo SegmentInfo
		{
			// SegmentInfo has no local field, so every read is a remote call made under the lock
			// with the usual retries.
			get
			{
				using (new Log4NetRuntimeContextScope("get_ProxyBizTypes.SegmentInfo SegmentInfo"))
				{
					// Undefined is the result if the loop ends without a successful call, for
					// example when the retry limit is reached or set to 0.
					ProxyBizTypes.SegmentInfo localSegmentInfo = ProxyBizTypes.SegmentInfo.Undefined;   // SegmentInfo as signed integer (32 bit) 
					int nExceptionThrowns = 0;
					lock (this.LockObject)
					{
						while (nExceptionThrowns < this.SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
								{
									ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nExceptionThrowns);
								}
								else
								{
									// The service returns an int that is cast straight to the
									// enum; an integer with no matching member is still returned
									// carrying that number.
									localSegmentInfo = (ProxyBizTypes.SegmentInfo)this.GetChannel().get_SegmentInfo_Int_Long(OID_Long, ParentId_Long, ServerObjectId);  // signed integer (32 bit) 
									this.SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (CommunicationException commEx)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, commEx, this.SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sockEx)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, sockEx, this.SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("Segment:ProxyBizTypes.SegmentInfo SegmentInfo: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					return localSegmentInfo;
				}
			}
			set
			{
				// The setter always makes the remote call, even for an unchanged value, and
				// records no rollback entry, so IUndo.Undo has no case for this property.
				using (new Log4NetRuntimeContextScope("set_ProxyBizTypes.SegmentInfo SegmentInfo"))
				{
					using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(this.SessionInstance))
					{
						int nExceptionThrowns = 0;
						lock (this.LockObject)
						{
							while (nExceptionThrowns < this.SessionInstance.MaxNumberOfRetryAttempts)
							{
								try
								{
									if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
									{
										ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nExceptionThrowns);
									}
									else
									{
										// The enum is sent as its integer value.
										this.GetChannel().set_SegmentInfo_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);  // signed integer (32 bit) 
										this.SessionInstance.IsServiceAlive = true;
										break;
									}
								}
								catch (CommunicationException commEx)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, commEx, this.SessionInstance);
								}
								catch (System.Net.Sockets.SocketException sockEx)
								{
									ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, sockEx, this.SessionInstance);
								}
								catch (Exception ex)
								{
									Logger.DoLog("Segment:ProxyBizTypes.SegmentInfo SegmentInfo: Got exception!", Logger.LogLevel.Error, ex);
									throw;
								}
							}
						}
						scope.Commit();
					}
				}
			}
		}
		/// <summary>
		/// OnUpdatedAssociation will be called after the parent has changed.
		/// Attention: just the association id will be updated. Therefore please also call the Update() method after Reparenting.
		/// This way also other properties will be updated.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			// Reports the stored association id to the service under the lock with the same retry
			// loop, without a transaction scope.
			using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
			{
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting Segment.OnUpdatedAssociation()");
				int nExceptionThrowns = 0;
				lock (this.LockObject)
				{
					while (nExceptionThrowns < this.SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (this.SessionInstance.IsServiceAlive == false && this.SessionInstance.IsInitializing == false)
							{
								ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nExceptionThrowns);
							}
							else
							{
								// _aid is cast to int for the service call; if no association id
								// was ever stored, the enum's default is sent.
								this.GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
								this.SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException commEx)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, commEx, this.SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nExceptionThrowns, sockEx, this.SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("Segment.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		/// <summary>
		/// The channel for the ISegment contract is requested from SessionManager, keyed by name
		/// and by this object's session, on each call; it is not stored in a field.
		/// </summary>
		private ServiceBiz.ISegment GetChannel()
		{
			return ProxyArch.Objects.SessionManager.GetChannel<ServiceBiz.ISegment>("ISegment", SessionInstance);
        }
        #endregion

        #region IProxy Members
        /// <summary>
        /// Returns an interface object of the underlying channel.
        /// </summary>
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            // Returns the channel GetChannel obtains for this object's session, typed as object.
            return this.GetChannel();
        }
        #endregion

        #region Private Methods
        internal override void ProcessCreateNotification(DataArch.Notifications.NotificationCreateSubObject notificationCreate)
        {
            ProxyTypes.AssociationId aid = (ProxyTypes.AssociationId)notificationCreate.AID_Int;
            // All handling of create notifications for this type is delegated to the custom hook.
            OnCustomProcessCreateNotification(notificationCreate);
        }
        ///if the sub object found was deleted, true will be returned
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Whether the sub-object was deleted is decided entirely by the custom hook, and its
            // result is passed through unchanged.
            bool bDeleted = OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
            return bDeleted;
        }
        internal override void ProcessUpdateNotification(DataArch.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order they arrive. Each packet carries a property id, a
            // version and a new value, and the version is passed on to the base helpers.
            foreach(DataArch.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                // Any number casts to PropertyId; numbers not handled below fall to the default
                // branch.
                ProxyTypes.PropertyId propertyId = (ProxyTypes.PropertyId)packet.PropertyId_Int;

                switch (propertyId)
                {
                    // properties
                    case ProxyTypes.PropertyId.Segment_NozzleTypeRef:  /* Automatic Property - NozzleType */
                        // The reference arrives as a long OID. The cached instance is passed by
                        // ref together with the coupler, so the helper can update both of them.
                        SetVersionAndUpdateReference<NozzleType>(ProxyTypes.PropertyId.Segment_NozzleTypeRef, version, ref _fieldNozzleType, _fieldNozzleTypeId, (long)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.Segment_SegmentIndex:   /* Automatic Property - SegmentIndex */
                        // The new value is unboxed as int, so the packet must carry a boxed int
                        // for this property.
                        SetVersionAndUpdate<int>(ProxyTypes.PropertyId.Segment_SegmentIndex, version, ref _fieldSegmentIndex, (int)packet.NewValue);
                        break;
                    default:
                        // Properties not handled here, including SegmentInfo, go to the custom
                        // hook.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        /// <summary>
        /// Search Object Recursively, but only down the hierarchy, identified by OID (ident).<para />
        /// (It is just allowed to throw CYRETIXException or to return null)
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            // The int overloads widen the OID to long and delegate to the long overloads, so both
            // forms give the same result.
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Shallow search: only this object's own OID and the custom hook are checked, and the
        /// nozzle type reference is not followed.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObject(long nOid)
        {
            ProxyArch.Interfaces.IObject foundObj = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting Segment[{1}]:FindObject({0})", nOid, OID_Long);
            try
            {
                foundObj = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Segment.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block also runs when InternalFindObject throws. In that case
                // foundObj is still null, so a not-found line is logged before the exception
                // propagates.
                if (foundObj != null)
                {
                    Logger.DoLog("Segment[{2}].FindObject({0}) found object type: {1}", nOid, foundObj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("Segment[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return foundObj;
        }
        /// <summary>
        /// Search Object Recursively, big search, also up the hierarchy, identified by OID (ident).<para />
        /// (It is just allowed to throw CYRETIXException or to return null)
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Deep search also follows the nozzle type reference, which can resolve and cache it from
        /// the coupler as a side effect.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
        {
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                ProxyArch.Interfaces.IObject foundObj = null;
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting Segment[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                try
                {
                    foundObj = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Segment.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (foundObj != null)
                    {
                        Logger.DoLog("Segment[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObj.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("Segment[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
                return foundObj;
            }
        }
        /// <summary>
        /// Iterate over references
        /// </summary> 
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check runs before logging and before the try block, so a null
                // dictionary throws ArgumentNullException without an error log entry, and the
                // finally block can always read Count.
                if (dictServerObjects == null)
                    throw new ArgumentNullException("dictServerObjects");
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting Segment[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Segment.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Segment[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }
        /// <summary>
        /// Iterate over subObjectCollections (merge them into childObjects)
        /// </summary>
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            // childObjects must not be null; InternalGetChildSubObjects appends this segment to
            // the list.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Segment.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// FindServerObject - ServerObjects Only.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Looks only for server objects. From a segment, that means the referenced nozzle type, or
        /// whatever the custom hook returns.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            ProxyArch.Interfaces.IObject foundObj = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting Segment[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try
            {
                foundObj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Segment.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObj != null)
                {
                    Logger.DoLog("Segment[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("Segment[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return foundObj;
        }
        /// <summary>
        /// IsReferencedInHierarchy
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Reports whether the OID is this object or anything reachable through the cached nozzle
        /// type. The finally block logs the result, which is false when the internal call throws.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool bFound = false;
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting Segment[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                try
                {
                    bFound = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Segment.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("Segment[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bFound, OID_Long);
                }
                return bFound;
            }
        }
        /// <summary>
        /// Restores one property locally from a rollback entry. The field is replaced directly
        /// without any remote call, so only the proxy's state is reverted.
        /// </summary>
        void ProxyArch.Interfaces.IUndo.Undo(ProxyArchRollback.UndoOperation operation)
        {
            // Each setter records one property per RollbackManager.Set call, and only entry 0 of
            // the operation is read here.
            ProxyArchRollback.UndoProperty undoProperty = operation[0];
            ProxyTypes.PropertyId propertyId = undoProperty.Id;
            object oldValue = undoProperty.Value;

            switch (propertyId)
            {
                case ProxyTypes.PropertyId.Segment_NozzleTypeRef:
                {
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + Convert.ToString(_fieldNozzleType) + "] Orig Value = [" + Convert.ToString(oldValue) + "].", "Undo");

                    // The coupler is kept in step with the restored instance: an instance sets the
                    // coupler to its OID, and null sets it to 0, so later lazy reads of NozzleType
                    // agree with the field.
                    NozzleType localOldValue = _fieldNozzleType;
                    _fieldNozzleType = (NozzleType)oldValue;
                    if (_fieldNozzleType != null)
                    {
                        _fieldNozzleTypeId.SetOID(_fieldNozzleType.OID_Long, SessionInstance);
                    }
                    else
                    {
                        _fieldNozzleTypeId.SetOID(0, SessionInstance);
                    }
                    oldValue = localOldValue;

                    break;
                }
                case ProxyTypes.PropertyId.Segment_SegmentIndex:
                {
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + Convert.ToString(_fieldSegmentIndex) + "] Orig Value = [" + Convert.ToString(oldValue) + "].", "Undo");

                    int localOldValue = _fieldSegmentIndex;
                    // The recorded value is unboxed as int; for example, an entry holding 2 puts
                    // SegmentIndex back to 2.
                    _fieldSegmentIndex = (int)oldValue;
                    oldValue = localOldValue;

                    break;
                }
                default:
                {
                    // Properties without a case here, such as ones recorded by custom code, are
                    // passed to OnCustomUndo.
                    oldValue = OnCustomUndo(propertyId, oldValue);
                    break;
                }
            }
        }
        /// <summary>
        /// InternalFindObject
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // Matches only this object's own OID; any other OID is left to
                // OnInternalFindObject, which may return null.
                if (OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Segment.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// InternalFindObjectDeep
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                ProxyArch.Interfaces.IObject foundObj = null;
                if (OID_Long == nOid)
                {
                    return this;
                }

                // A loaded coupler without a cached instance is resolved here, so a deep search
                // can create the NozzleType proxy.
                if (_fieldNozzleType == null && _fieldNozzleTypeId.IsLoaded)
                {
                    _fieldNozzleType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(this.SessionInstance, _fieldNozzleTypeId);
                }
                if (_fieldNozzleType != null)
                {
                    // The nozzle type itself is checked first, then searched recursively; the
                    // custom hook runs only if both fail.
                    if (_fieldNozzleType.OID_Long == nOid)
                    {
                        return _fieldNozzleType;
                    }
                    foundObj = ((ProxyArch.Interfaces.InternalIObject)_fieldNozzleType).InternalFindObjectDeep(nOid);
                    if (foundObj != null)
                    {
                        return foundObj;
                    }
                }


                // Reached when neither this object nor the nozzle type subtree matched, including
                // when no nozzle type is set.
                foundObj = OnInternalFindObjectDeep(nOid);
                return foundObj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Segment.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// InternalFindServerObject - ServerObjects Only.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Compares the coupler's OID with the id, so the nozzle type can match before it
                // has been resolved. A match resolves and caches the instance before it is
                // returned.
                if (_fieldNozzleTypeId.IsLoaded && _fieldNozzleTypeId.OID == nServerObjectId)
                {
                    if (_fieldNozzleType == null)
                    {
                        _fieldNozzleType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(this.SessionInstance, _fieldNozzleTypeId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldNozzleType.ObjectType);
                    return _fieldNozzleType;
                }
            
                // Ids other than the nozzle type's go to the custom hook.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Segment.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// InternalGetChildServerObjects
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before the nozzle type is recorded: a call with level 0
                // records the nozzle type at level 1 and passes 1 on to its own recursion.
                nHierarchyLevel++;
                // When bOnlyIncludeLoaded is true, an unresolved nozzle type is skipped instead of
                // being created.
                if (bOnlyIncludeLoaded == false && _fieldNozzleType == null && _fieldNozzleTypeId.IsLoaded)
                {
                    _fieldNozzleType = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleType>(this.SessionInstance, _fieldNozzleTypeId);
                }
                if (_fieldNozzleType != null && _fieldNozzleType.IsServerObject)
                {
                    // An object already in the dictionary keeps the level it was first recorded
                    // with, but its children are still walked again.
                    if (dictServerObjects.ContainsKey(_fieldNozzleType) == false)
                        dictServerObjects.Add(_fieldNozzleType, nHierarchyLevel);
                    ((ProxyArch.Interfaces.InternalIObject)_fieldNozzleType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The hook receives the already incremented level.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Segment.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// InternalGetChildSubObjects
        /// </summary>
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {
            try
            {
                // The segment adds itself before the hook adds anything, so it comes before any
                // entries the hook appends.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Segment.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// InternalIsReferencedInHierarchy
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
                if (OID_Long == nOid)
                {
                    return true;
                }
            
                // Only an already cached nozzle type is checked here; unlike the find methods,
                // this does not resolve the coupler.
                if (_fieldNozzleType != null)
                {
                    if (_fieldNozzleType.OID_Long == nOid)
                        return true;
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldNozzleType).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                // Falls back to the custom hook when neither this object nor the cached nozzle
                // type matches.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Segment.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}

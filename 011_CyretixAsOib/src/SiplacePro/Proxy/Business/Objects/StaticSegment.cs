/*
 * Keeps a client-side copy of one segment's static settings (offset, matrix arrangement, segment
 * info and id) and sends every change to a remote service. Each service call runs in the same
 * retry loop: it probes the service when the session marks it dead, passes communication and
 * socket errors to ReliableChannelHelper, and rethrows anything else. Data arrives through
 * LoadData from creation, Reload or a parent's contract data, and create, delete and update
 * notifications keep the Offset sub-object and the primitive fields current. Setters record the
 * old value with RollbackManager so IUndo.Undo can swap it back, and the search and enumeration
 * methods visit this object, then Offset, then hook methods.
 */
#pragma warning disable 1591

 

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{

	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using System.Collections.Generic;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using System.Runtime.Serialization;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
	using System.ComponentModel;
	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
	using System.Security.Permissions;
	using System;
	using Cyretix.As.Oib.SiplacePro.Proxy.AutomaticMapping;

	/// <summary>
	/// Static properties of the component segment
	/// </summary>

	[Serializable]
	public sealed partial class StaticSegment : NonServerObjectBase, IDisposable, IDeserializationCallback, IProxy, IUndo
	{
		#region FIELDS

		/// <summary>
		/// Offset of the segment from the heads origin, when segment is in the position for picking or placing components. E.g. used to describe the offset of the second segment of the Twin head.
		/// </summary>
		private Point3d _fieldOffset;

		/// <summary>
		/// Specifies whether the segment is able to pick and place components simultaneously, with other segments (e.g. the two segments of a twin head)
		/// </summary>
		private bool _fieldMatrixArranged = false;

		/// <summary>
		/// Specifies the static value of an segment configuration, used as default for the SegmentInfo in SegmentConfiguration
		/// </summary>
		private SegmentInfo _fieldStaticSegmentInfo = SegmentInfo.Undefined;

		/// <summary>
		/// The segment Id.  Default: 0
		/// </summary>
		private int _fieldSegmentId = 0;

		#endregion


		#region CONSTRUCTORS/FINALIZERS/DISPOSE

		#region CONSTRUCTOR - StaticSegment(...)

		/// <summary>
		/// Constructor that creates an instance of an object with (possibly client-initatialized) data.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use StaticSegment(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public StaticSegment(bool? bMatrixArranged, SegmentInfo? objStaticSegmentInfo, int? nSegmentId) 		{
			// The start message is written only when debug logging is on, so this path stays quiet
			// in normal runs.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticSegment(bMatrixArranged,(DataContractBizTypes.SegmentInfo)(int)objStaticSegmentInfo,nSegmentId)");
			}

			// The scope wraps the whole retry loop, so the server create and the commit form one
			// unit; Commit is reached once the loop ends, and an exception rethrown inside the
			// loop leaves the block without committing.
			using(TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				// The counter is never incremented in this method; only the ReliableChannelHelper
				// calls that take it by ref can move it toward MaxNumberOfRetryAttempts, apart
				// from the break on success.
				int nTryCount = 0;
				while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the service is flagged dead and the session is not initializing,
						// the attempt only probes liveness instead of calling the service; during
						// initialization the call goes straight through.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
						}
						else
						{
							// A fresh contract object is filled only with the arguments that have
							// values, so a null argument leaves the contract's own default in the
							// data sent to the server.
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment objectTemp = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment();

							if (bMatrixArranged.HasValue)
							{
								objectTemp.MatrixArranged = bMatrixArranged.Value;
							}

							if (objStaticSegmentInfo.HasValue)
							{
								// The enum travels as its int value through StaticSegmentInfo_Int,
								// and LoadData casts it back.
								objectTemp.StaticSegmentInfo_Int = (int)objStaticSegmentInfo.Value;
							}

							if (nSegmentId.HasValue)
							{
								objectTemp.SegmentId = nSegmentId.Value;
							}

							// The server creates the object from the initial data and returns its
							// full state, which LoadData copies into this proxy before the session
							// is marked alive and the loop is left.
							LoadData(GetChannel().CreateWithInitialData(objectTemp));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException exceptionCommunication)
					{
						// Communication and socket failures are handed to the helper together with
						// the retry counter, and the loop then tries again while the counter is
						// under the limit.
						ReliableChannelHelper.HandleCommunicationError(ref nTryCount, exceptionCommunication, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exceptionCommunication)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nTryCount, exceptionCommunication, SessionInstance);
					}
					catch (Exception exception)
					{
						// Any other exception is logged and rethrown at once, which ends the retry
						// loop and skips Commit.
						Logger.DoLog("StaticSegment(bool? bMatrixArranged,ProxyBizTypes.SegmentInfo? objStaticSegmentInfo,int? nSegmentId): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				transaction.Commit();
			}
		}

		/// <summary>
		/// Constructor that creates an instance of an object with (possibly client-initatialized) data.
		/// </summary>
		public StaticSegment(bool? bMatrixArranged, SegmentInfo? objStaticSegmentInfo, int? nSegmentId, Session session) : base(session)		{
			// Same steps as the overload above; the difference is that the given session is passed
			// to the base constructor.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticSegment(bMatrixArranged,(DataContractBizTypes.SegmentInfo)(int)objStaticSegmentInfo,nSegmentId)");
			}

			using(TransactionScope transaction = new TransactionScope(SessionInstance))
			{
				int nTryCount = 0;
				while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
						}
						else
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment objectTemp = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment();

							if (bMatrixArranged.HasValue)
							{
								objectTemp.MatrixArranged = bMatrixArranged.Value;
							}

							if (objStaticSegmentInfo.HasValue)
							{
								objectTemp.StaticSegmentInfo_Int = (int)objStaticSegmentInfo.Value;
							}

							if (nSegmentId.HasValue)
							{
								objectTemp.SegmentId = nSegmentId.Value;
							}

							LoadData(GetChannel().CreateWithInitialData(objectTemp));
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException exceptionCommunication)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nTryCount, exceptionCommunication, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exceptionCommunication)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nTryCount, exceptionCommunication, SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("StaticSegment(bool? bMatrixArranged,ProxyBizTypes.SegmentInfo? objStaticSegmentInfo,int? nSegmentId, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
				transaction.Commit();
			}
		}

		#endregion

		#region DESERIALIZATION CALLBACK

		/// <summary>
		/// The session is set first because the cache registration below reads _session; resource
		/// objects are put back into the static non-server cache under their OID, then parent links
		/// are restored.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}

			SetParentsAfterDeserialization();
		}

		#endregion


		#region CONSTRUCTOR - StaticSegment()

		/// <summary>
		/// Constructor that creates an instance of an object with (possibly client-initatialized) data.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use StaticSegment(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public StaticSegment()		{
			// Unlike the overloads that take initial data, this path has no TransactionScope and
			// leaves with return instead of break.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticSegment()");
			}
			int nTryCount = 0;
			while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance	, ref nTryCount);
					}
					else
					{
						// Create with no arguments lets the server choose every initial value; the
						// returned state is loaded as is.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (System.ServiceModel.CommunicationException exceptionCommunication)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nTryCount, exceptionCommunication, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exceptionCommunication)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nTryCount, exceptionCommunication, SessionInstance);
				}
				catch (Exception exception)
				{
					Logger.DoLog("StaticSegment(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
			}
		}


		/// <summary>
		/// Constructor that creates an instance of an object with (possibly client-initatialized) data.
		/// </summary>
		public StaticSegment(Session session) : base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticSegment()");
			}
			int nTryCount = 0;
			while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance	, ref nTryCount);
					}
					else
					{
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (System.ServiceModel.CommunicationException exceptionCommunication)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nTryCount, exceptionCommunication, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exceptionCommunication)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nTryCount, exceptionCommunication, SessionInstance);
				}
				catch (Exception exception)
				{
					Logger.DoLog("StaticSegment(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
			}
		}

		#endregion


		#region CONSTRUCTOR - StaticSegment(...)

		/// <summary>
		/// Builds the proxy from contract data the caller already holds, with no service call, and
		/// registers it in the sub-object cache of the parent's server object.
		/// </summary>
		internal StaticSegment(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment data, IObject parent, Session session) : base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);

			AddToServerObjectSubObjectCache(parent);
		}


		/// <summary>
		/// Same as the overload above but keeps the association id in _aid, which
		/// OnUpdatedAssociation later sends to the service.
		/// </summary>
		internal StaticSegment(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment data, IObject parent, AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}


		/// <summary>
		/// Built from a create notification: the base constructor receives the notification, any
		/// attached update is applied at once, and the object counts as loaded without a LoadData
		/// call.
		/// </summary>
		internal StaticSegment(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.StaticSegment);

			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}


		/// <summary>
		/// Creates a shell that counts as loaded without any data, so the fields keep their initial
		/// values: Offset null, MatrixArranged false, StaticSegmentInfo Undefined, SegmentId 0.
		/// </summary>
		internal StaticSegment(IObject parent, AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.StaticSegment);

			_aid = aid;
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}


		#endregion

		#endregion

		#region SETUP/BREAKDOWN

		#region LOADDATA

		/// <summary>
		/// Data of any other contract type fails the cast and is ignored without error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment _data = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment;
			if(_data != null)
			{
				LoadData(_data);
			}
		}


		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment data)
		{
			// The lock makes a load all-or-nothing with respect to other loads on this object.
			lock (LockObject)
			{
				// A resource object that is already loaded keeps its state; later loads, including
				// those from Reload, return here without changes.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				Logger.DoLog("Loading StaticSegment with OID: {0}", data.OID);
				// IsLoaded stays false until the final line, so an exception part way through
				// leaves the object marked as not loaded.
				IsLoaded = false;

				// A negative OID is replaced from MapOids when a mapping exists, and the passed
				// data object itself is changed; for example, if MapOids maps -5 to 1234, data.OID
				// becomes 1234 before SetOid and the cache entry below.
				if(data.OID < 0)
				{
					if(SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				SetOid(data.OID);

				base.LoadData(data);

				// The entry uses OID after SetOid, so it carries the mapped id rather than the
				// negative one.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

				_fieldMatrixArranged = data.MatrixArranged;
				// The int is cast to the enum without a range check, so a value with no named
				// member is stored as it is.
				_fieldStaticSegmentInfo = (SegmentInfo)data.StaticSegmentInfo_Int;
				_fieldSegmentId = data.SegmentId;

				if(data.Offset != null)
				{
					// When the existing Offset has the same OID and type, it is reloaded in place
					// so references held elsewhere stay valid; otherwise the helper returns or
					// creates an instance under the StaticSegment_m_spOffset association.
					if (_fieldOffset != null && _fieldOffset.OID == data.Offset.OID && (int)_fieldOffset.ObjectType == data.Offset.ObjectType_Int)
					{
						_fieldOffset.LoadData(data.Offset);
					}
					else
					{
						_fieldOffset = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, data.Offset, this, AssociationId.StaticSegment_m_spOffset, false);
					}
				}
				else
				{
					// A null Offset in the data clears the local reference.
					_fieldOffset = null;
				} 

				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}

				UpdateObjectType(ObjectType.StaticSegment);

				// The completion hook sees the raw data while IsLoaded is still false.
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}

		#endregion

		#region RELOAD

		/// <summary>
		/// Fetches the current server state by OID, ParentId and ServerObjectId and loads it;
		/// because of the early return in LoadData, a loaded resource object is left unchanged.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticSegment.Reload()");
			}

			int nTryCount = 0;
			while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
					}
					else
					{
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSegment data = GetChannel().Reload(OID, ParentId, ServerObjectId);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (System.ServiceModel.CommunicationException exceptionCommunication)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nTryCount, exceptionCommunication, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exceptionCommunication)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nTryCount, exceptionCommunication, SessionInstance);
				}
				catch (Exception exception)
				{
					Logger.DoLog("StaticSegment.Reload(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
			}
		}

		#endregion

		#endregion

		#region DATAMEMBERS

		#region DATAMEMBER - Offset

		/// <summary>
		/// Offset of the segment from the heads origin, when segment is in the position for picking or placing components. E.g. used to describe the offset of the second segment of the Twin head.
		/// </summary>
		[Documentation("Offset of the segment from the heads origin, when segment is in the position for picking or placing components. E.g. used to describe the offset of the second segment of the Twin head.")]
		[System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public Point3d Offset
		{
			// Read-only here; Offset changes only through LoadData and notifications.
			get { return _fieldOffset; }
		}

		#endregion

		#region DATAMEMBER - MatrixArranged

		/// <summary>
		/// Specifies whether the segment is able to pick and place components simultaneously, with other segments (e.g. the two segments of a twin head)
		/// </summary>
		[DefaultValue(false)]
		[Documentation("Specifies whether the segment is able to pick and place components simultaneously, with other segments (e.g. the two segments of a twin head)")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool MatrixArranged
		{
			get
			{
				return _fieldMatrixArranged;
			}
			set
			{
				// Setting the current value again makes no service call and records nothing for
				// rollback.
				if(_fieldMatrixArranged.Equals(value))
				{
					return;
				}

				using(TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					int nTryCount = 0;
					while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
							}
							else
							{
								// The order matters: the service is updated first, then the old
								// value is recorded, then the field changes. If the call throws,
								// nothing is recorded and the local value stays as it was.
								GetChannel().set_MatrixArranged(OID, ParentId, ServerObjectId, value);
								// The PropertyId stored with the old value is the key that
								// IUndo.Undo switches on to restore this field.
								RollbackManager.Set(_fieldMatrixArranged, PropertyId.StaticSegment_MatrixArranged, this);
								_fieldMatrixArranged = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exceptionCommunication)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nTryCount, exceptionCommunication, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exceptionCommunication)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nTryCount, exceptionCommunication, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("StaticSegment:bool MatrixArranged: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transaction.Commit();
				}
			}

		}

		#endregion

		#region DATAMEMBER - StaticSegmentInfo


		/// <summary>
		/// Specifies the static value of an segment configuration, used as default for the SegmentInfo in SegmentConfiguration
		/// </summary>
		[DefaultValue(SegmentInfo.Undefined)]
		[Documentation("Specifies the static value of an segment configuration, used as default for the SegmentInfo in SegmentConfiguration")]
		[Model(true)]
		public SegmentInfo StaticSegmentInfo
		{
			get
			{
				return _fieldStaticSegmentInfo;
			}
			set
			{
				// An equal value returns early, so no service call or rollback entry is made.
				if(_fieldStaticSegmentInfo.Equals(value))
				{
					return;
				}

				using(TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					int nTryCount = 0;
					while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
							}
							else
							{
								// The enum is sent as its int value; the service is updated before
								// the old value is recorded and the field changes, so a failed
								// call leaves local state untouched.
								GetChannel().set_StaticSegmentInfo_Int(OID, ParentId, ServerObjectId, (int)value);
								RollbackManager.Set(_fieldStaticSegmentInfo, PropertyId.StaticSegment_StaticSegmentInfo, this);
								_fieldStaticSegmentInfo = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exceptionCommunication)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nTryCount, exceptionCommunication, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exceptionCommunication)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nTryCount, exceptionCommunication, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("StaticSegment:ProxyBizTypes.SegmentInfo StaticSegmentInfo: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transaction.Commit();
				}
			}

		}

		#endregion

		#region DATAMEMBER - SegmentId

		/// <summary>
		/// The segment Id.  Default: 0
		/// </summary>
		[DefaultValue(0)]
		[Documentation("The segment Id.  Default: 0")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int SegmentId
		{
			get
			{
				return _fieldSegmentId;
			}
			set
			{
				// Setting the same id again makes no call to the service.
				if(_fieldSegmentId.Equals(value))
				{
					return;
				}

				using(TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					int nTryCount = 0;
					while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
							}
							else
							{
								// Same order as the other setters: service call, rollback record
								// of the old id, then the local update.
								GetChannel().set_SegmentId(OID, ParentId, ServerObjectId, value);
								RollbackManager.Set(_fieldSegmentId, PropertyId.StaticSegment_SegmentId, this);
								_fieldSegmentId = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException exceptionCommunication)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nTryCount, exceptionCommunication, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException exceptionCommunication)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nTryCount, exceptionCommunication, SessionInstance);
						}
						catch (Exception exception)
						{
							Logger.DoLog("StaticSegment:int SegmentId: Got exception!", Logger.LogLevel.Error, exception);
							throw;
						}
					}
					transaction.Commit();
				}
			}

		}

		#endregion


		#endregion

		#region OPERATIONS + FUNCTIONS

		#region UPDATED ASSOCIATION

		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticSegment.OnUpdatedAssociation()");
			}

			int nTryCount = 0;
			while (nTryCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nTryCount);
					}
					else
					{
						// Reports the stored association id, as an int, to the service.
						GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (System.ServiceModel.CommunicationException exceptionCommunication)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nTryCount, exceptionCommunication, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException exceptionCommunication)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nTryCount, exceptionCommunication, SessionInstance);
				}
				catch (Exception exception)
				{
					Logger.DoLog("StaticSegment.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
					throw;
				}
			}
		}

		#endregion



		#region GET CHANNEL

		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStaticSegment GetChannel()
		{
			// The channel is looked up by the name IStaticSegment and the session on every call
			// and is not cached in this object.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStaticSegment>("IStaticSegment", SessionInstance);
		}

		#endregion

		#region GET PROXY

		object IProxy.GetProxy()
		{
			// Exposes the same service channel that this class uses for its own calls.
			return GetChannel();
		}

		#endregion


		#region PROCESSNOTIFICATION CREATE

		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// The association id arrives as an int and is cast to pick the sub-object it refers
			// to.
			AssociationId aid = (AssociationId)notificationCreate.AID_Int;
			switch (aid)
			{
				case AssociationId.StaticSegment_m_spOffset:
				{					
					// An existing Offset is replaced only when it is missing or still has OID 0; a
					// live Offset with a real OID is kept as it is.
					if (_fieldOffset == null || _fieldOffset.OID == 0)
					{
						_fieldOffset = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Point3d>(SessionInstance, notificationCreate, this);
					}
					break;
				}
				
				default:
				{
					// Associations not handled here go to the custom hook; return and break end
					// the method the same way.
					OnCustomProcessCreateNotification(notificationCreate);
					return;
				}
			}

		}

		#endregion

		#region PROCESSNOTIFICATION DELETESUBOBJECT

		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			// When the deleted OID is the Offset's, it is removed from the named server parent if
			// there is one, the reference is cleared, and true reports the delete as handled; any
			// other OID is left to the hook.
			if(_fieldOffset != null)
			{
				if(_fieldOffset.OID == nDeleteSubObjectOid)
				{
					if(ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldOffset);
					}
					_fieldOffset = null;
					return true;
				}
			}

			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		#endregion

		#region PROCESSNOTIFICATION UPDATE

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Packets are applied in their given order, each one naming one property and carrying
			// its version and new value.
			foreach(NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int nPacketVersion = packet.Version;
				PropertyId pid = (PropertyId)packet.PropertyId_Int;
				switch (pid)
				{
					case PropertyId.StaticSegment_Offset:
					// NewValue is cast to the field's type, so a packet whose value has another
					// type throws InvalidCastException.
					SetVersionAndUpdate(PropertyId.StaticSegment_Offset, nPacketVersion, ref _fieldOffset, (Point3d)packet.NewValue);
					break;
					case PropertyId.StaticSegment_MatrixArranged:
					SetVersionAndUpdate(PropertyId.StaticSegment_MatrixArranged, nPacketVersion, ref _fieldMatrixArranged, (bool)packet.NewValue);
					break;
					case PropertyId.StaticSegment_StaticSegmentInfo:
					SetVersionAndUpdate(PropertyId.StaticSegment_StaticSegmentInfo, nPacketVersion, ref _fieldStaticSegmentInfo, (SegmentInfo)packet.NewValue);
					break;
					case PropertyId.StaticSegment_SegmentId:
					SetVersionAndUpdate(PropertyId.StaticSegment_SegmentId, nPacketVersion, ref _fieldSegmentId, (int)packet.NewValue);
					break;

					default:
					// Property ids that are not handled here are passed to the custom hook packet
					// by packet.
					OnCustomProcessUpdateNotification(packet);
					break;
				}
			}
		}

		#endregion


		#region FINDOBJECT

		public override IObject FindObject(int nOid)
		{
			IObject objectReturn = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticSegment[{1}]:FindObject({0})", nOid, OID);
			}

			try
			{
				// A logging wrapper around InternalFindObject; the finally block logs the outcome
				// even when the search throws, and then it reports the object as not found.
				objectReturn = InternalFindObject(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("StaticSegment.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (objectReturn != null)
				{
					Logger.DoLog("StaticSegment[{2}].FindObject({0}) found object type: {1}", nOid, objectReturn.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("StaticSegment[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}
			return objectReturn;
		}

		#endregion

		#region FINDOBJECTDEEP

		public override IObject FindObjectDeep(int nOid)
		{
			IObject objectReturn = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticSegment[{1}]:FindObjectDeep({0})", nOid, OID);
			}

			try
			{
				// Same wrapper around the deep search; null means no match in this object, its
				// Offset or the hook.
				objectReturn = InternalFindObjectDeep(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("StaticSegment.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (objectReturn != null)
				{
					Logger.DoLog("StaticSegment[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectReturn.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("StaticSegment[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
			return objectReturn;
		}

		#endregion

		#region GETCHILDSERVEROBJECTS

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// The null check comes before the try so the finally block can safely read
			// dictServerObjects.Count.
			if (dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticSegment[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("StaticSegment.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// The logged count is the size of the whole dictionary, including entries the
				// caller added before this call.
				Logger.DoLog("StaticSegment[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}

		#endregion

		#region GETCHILDSUBOBJECTS

		public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			// The list is filled in place, starting with this object; see
			// InternalGetChildSubObjects.
			if (childObjects == null) throw new System.ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("StaticSegment.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		#endregion

		#region FINDSERVEROBJECT

		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject objectReturn = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticSegment[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}

			try
			{
				// Unlike FindObject, this search looks only at Offset and the hook and never at
				// this object itself.
				objectReturn = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception exception)
			{
				Logger.DoLog("StaticSegment.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (objectReturn != null)
				{
					Logger.DoLog("StaticSegment[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectReturn.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("StaticSegment[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
			return objectReturn;
		}

		#endregion

		#region ISREFERENCEDINHIERARCHY

		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool bReturn = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticSegment[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}

			try
			{
				// The result is logged in the finally block, so an exception is logged as false
				// before it is rethrown.
				bReturn = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("StaticSegment.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				Logger.DoLog("StaticSegment[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, OID);
			}

			return bReturn;
		}

		#endregion

		#region Implementation of IUndo

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property in the operation is used; its value is the one
			// RollbackManager.Set stored in a setter.
			UndoProperty undoProperty = operation[0];
			PropertyId pid = undoProperty.Id;
			object oldValue = undoProperty.Value;

			switch (pid)
			{
				case PropertyId.StaticSegment_MatrixArranged:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldMatrixArranged + "] Orig Value = [" + oldValue + "].", "Undo");
					{
						// The current value is swapped with the stored one, so the field goes back
						// to what it held before the setter ran.
						object temp = _fieldMatrixArranged;
						_fieldMatrixArranged = (bool)oldValue;
						oldValue = temp;
					}
				break;
				case PropertyId.StaticSegment_StaticSegmentInfo:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldStaticSegmentInfo + "] Orig Value = [" + oldValue + "].", "Undo");
					{
						object temp = _fieldStaticSegmentInfo;
						_fieldStaticSegmentInfo = (SegmentInfo)oldValue;
						oldValue = temp;
					}
				break;
				case PropertyId.StaticSegment_SegmentId:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldSegmentId + "] Orig Value = [" + oldValue + "].", "Undo");
					{
						object temp = _fieldSegmentId;
						_fieldSegmentId = (int)oldValue;
						oldValue = temp;
					}
				break;

				default:
					// Property ids not handled here are passed with their stored value to the
					// custom undo hook.
					oldValue = OnCustomUndo(pid, oldValue);
					break;
			}
		}
		#endregion


		#region INTERNALFINDOBJECT

		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				// Search order: this object, then the Offset's own subtree, then the Offset
				// itself, then the hook; the first match wins and null means no match.
				if (OID == nOid)
				{
					return this;
				}
				IObject objectReturn = null;

					if(_fieldOffset != null)
				{
					objectReturn = _fieldOffset.InternalFindObject(nOid);
					if(objectReturn != null)
					{
						return objectReturn;
					}
					// This check matches the Offset by OID in case its own search did not return
					// itself.
					if(_fieldOffset.OID == nOid)
					{
						return _fieldOffset;
					}
				}

				objectReturn = OnInternalFindObject(nOid);
				return objectReturn;
			}
			catch (Exception exception)
			{
				Logger.DoLog("StaticSegment.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		#endregion

		#region INTERNALFINDOBJECTDEEP

		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject objectReturn = null;

				// Same order as InternalFindObject, but it recurses through InternalFindObjectDeep
				// on the Offset.
				if (OID == nOid)
				{
					return this;
				}

				if(_fieldOffset != null)
				{
					objectReturn = _fieldOffset.InternalFindObjectDeep(nOid);
					if(objectReturn != null)
					{
						return objectReturn;
					}
					if(_fieldOffset.OID == nOid)
					{
						return _fieldOffset;
					}
				}

				objectReturn = OnInternalFindObjectDeep(nOid);
				return objectReturn;
			}
			catch (Exception exception)
			{
				Logger.DoLog("StaticSegment.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		#endregion

		#region INTERNALFINDSERVEROBJECT

		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject objectReturn = null;

				// Only the Offset's subtree and then the hook are searched for the server object
				// id.
				if(_fieldOffset != null)
				{
					objectReturn = _fieldOffset.InternalFindServerObject(nServerObjectId);
					if(objectReturn != null)
					{
						return objectReturn;
					}
				}

				objectReturn = OnInternalFindServerObject(nServerObjectId);
				return objectReturn;
			}
			catch (Exception exception)
			{
				Logger.DoLog("StaticSegment.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		#endregion

		#region INTERNALGETCHILDSERVEROBJECTS

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once before the descent, so children see one level deeper; a
				// call with level 0 passes 1 to the Offset and to the hook.
				nHierarchyLevel++;
				// A resource Offset is skipped and adds nothing to the dictionary.
				if(_fieldOffset != null && !_fieldOffset.IsResourceObject)
				{
					_fieldOffset.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("StaticSegment.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

	#endregion

		#region INTERNALGETCHILDSUBOBJECTS

		public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so the list starts with the object the
				// walk began from.
				childObjects.Add(this);

				// Offsets that are resource objects or named objects are left out of the
				// sub-object list.
				if(_fieldOffset != null && !_fieldOffset.IsResourceObject && !_fieldOffset.IsNamedObject)
				{
					_fieldOffset.InternalGetChildSubObjects(childObjects);
				}

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("StaticSegment.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		#endregion

		#region INTERNALISREFERENCEDINHIERARCHY

		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// Returns true as soon as this object, the Offset's subtree or the Offset itself
				// matches; otherwise the hook decides.
				if (OID == nOid)
				{
					return true;
				}
					if(_fieldOffset != null)
				{
					if(_fieldOffset.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if(_fieldOffset.OID == nOid)
					{
						return true;
					}
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("StaticSegment.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		#endregion


		#endregion
	}
}

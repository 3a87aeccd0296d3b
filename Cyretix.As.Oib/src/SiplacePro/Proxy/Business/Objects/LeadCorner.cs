/*
 * A client-side proxy for a lead corner: four polygon points (start, two corner points, end) and a
 * color, mirrored from a server object over a WCF channel. Constructors and Reload fetch data
 * through the channel and pass it to LoadData, which copies the color and reuses, replaces or
 * clears the four child point proxies. The Color setter writes to the server first, records the
 * old value with RollbackManager, and only then changes the local field. Server notifications
 * fill, clear or overwrite the same five fields without any channel call, and the find routines
 * walk this object and then its four points in a fixed order. Every channel call runs the same
 * loop under LockObject: probe the service when it is marked down, retry on communication or
 * socket errors, and log and rethrow anything else.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.Common.Proxy.Logging;
using System.ComponentModel;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Serializable, and implements IDeserializationCallback so that a deserialized copy gets a
	/// session and cache entry again; IUndo lets the rollback machinery restore the Color value
	/// recorded by the setter.
	/// </summary>
	[Serializable]
	public sealed class LeadCorner : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Private data

		/// <summary>
		/// Child proxy for the start point, owned by this object; LoadData reloads or replaces it,
		/// the create, update and delete notifications set or clear it, and it is null whenever the
		/// server data carries no start point.
		/// </summary>
		private PolygonPoint _fieldStartPoint; /*  start point */
		private PolygonPoint _fieldCornerPoint1; /*  If there is a gap between CornerPoint1 and CornerPoint2, then this means that the Corner is rounded! */
		private PolygonPoint _fieldCornerPoint2; /*  If there is a gap between CornerPoint1 and CornerPoint2, then this means that the Corner is rounded! */
		private PolygonPoint _fieldEndPoint; /*  end point */
		/// <summary>
		/// Local copy of the color, written only by LoadData, by the setter after the server has
		/// accepted the value, by a Color update notification and by Undo.
		/// </summary>
		private System.Drawing.Color _fieldColor; /* Changes an object's color */
		#endregion
			
		#region Constructors

		/// <summary>
		/// Creates a new server object, seeded with the color if one is given, without passing a
		/// session to the base, so it runs against whatever SessionInstance the parameterless base
		/// leaves in place.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadCorner(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LeadCorner(Nullable<System.Drawing.Color> objColor) 
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadCorner(objColor)");
			}
		
			// Commit is reached only when the retry loop exits without throwing; a rethrown
			// exception leaves the scope through Dispose without Commit.
			using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
				// This code never increments nRetries itself; it advances only through the ref
				// argument to the helpers, and the loop ends once it reaches
				// MaxNumberOfRetryAttempts.
				int nRetries = 0;
				// LoadData locks the same LockObject again from inside this block; that works
				// because C# lock (Monitor) is reentrant on the same thread.
				lock (LockObject)
				{
					while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// The service is probed only when it is marked down and the session is
							// not initializing; while initializing, the call goes straight to the
							// channel even if the alive flag is false.
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							}
							else
							{
								// Constitute a new data object
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner constitutionObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner();
								
								// With a null color the data object keeps its own default Color,
								// and only the bare object is sent to the server.
								if (objColor != null) 
								{
										constitutionObject.Color = objColor.Value;
								}
								// load this data
								LoadData(GetChannel().CreateWithInitialData(constitutionObject));
								// Marking the service alive after a successful call lets later
								// calls skip the ForceCheckAlive probe.
								SessionInstance.IsServiceAlive = true;
								// break rather than return, so that control falls through to
								// trans.Commit below the loop.
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException commEx)
						{
							// WCF communication failures are handed to the helper together with
							// the retry counter and the session, and the loop then tries again.
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, commEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx)
						{
							// Socket errors take the same retry path as communication errors.
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, sockEx, SessionInstance);
						}
						catch (Exception ex)
						{
							// Any other exception ends the loop at once: it is logged and rethrown
							// unchanged, with no retry.
							Logger.DoLog("LeadCorner(System.Drawing.Color? objColor): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				trans.Commit();
			}			
		}

		/// <summary>
		/// Same creation flow as the obsolete overload, but the caller's session goes to the base,
		/// so SessionInstance and the channel belong to that session.
		/// </summary>
		public LeadCorner(Nullable<System.Drawing.Color> objColor, ProxyArch.Session session) : base( session) 
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadCorner(objColor)");
			}
		
			using (TransactionScope trans = new TransactionScope(SessionInstance))
			{
				int nRetries = 0;
				lock (LockObject)
				{
					while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							}
							else
							{
								// Constitute a new data object
								Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner constitutionObject = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner();
								
								if (objColor != null) 
								{
										constitutionObject.Color = objColor.Value;
								}
								// load this data
								LoadData(GetChannel().CreateWithInitialData(constitutionObject));
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException commEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, commEx, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException sockEx)
						{
							ReliableChannelHelper.HandleCommunicationError(ref nRetries, sockEx, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("LeadCorner(System.Drawing.Color? objColor, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
				trans.Commit();
			}			
		}
		
		/// <summary>
		/// Runs after the whole object graph has been deserialized. It first attaches the shared
		/// deserialization session, so the cache call below has a session to use, and then restores
		/// the parent links.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);

			// Only resource objects go back into the static non-server cache, keyed by their OID;
			// other deserialized objects stay out of the cache.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			SetParentsAfterDeserialization();

		}

		/// <summary>
		/// Asks the server to create a default object with no initial data. Unlike the color
		/// overloads, this one opens no TransactionScope.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use LeadCorner(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LeadCorner() 
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadCorner()");
			}
		
			int nRetries = 0;
			lock (LockObject)
			{
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						}
						else
						{
							// The server's freshly created data passes through LoadData, which
							// assigns the OID, registers this proxy in the cache and builds the
							// point proxies.
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							// return instead of break, because nothing follows the loop in this
							// constructor.
							return;
						}
					}
					catch (System.ServiceModel.CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, commEx, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, sockEx, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("LeadCorner(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Session-aware variant of the parameterless creation; the flow is the same, but the
		/// channel is looked up for the given session.
		/// </summary>
		public LeadCorner(ProxyArch.Session session) : base( session) 
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadCorner()");
			}
		
			int nRetries = 0;
			lock (LockObject)
			{
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						}
						else
						{
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (System.ServiceModel.CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, commEx, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, sockEx, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("LeadCorner(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		
		#region Internal Constructors
	
		/// <summary>
		/// Wraps data already received from the server as a child of parent, without any channel
		/// call. It differs from the next overload in the second SetParent flag and in storing no
		/// association id.
		/// </summary>
		internal LeadCorner(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, ProxyArch.Session session): base(session)
		{
			SetParent(parent, true, true);
			// Parent links are set first, so LoadData runs on an object that is already attached
			// to its parent.
			LoadData(data);
			
			// Registers this object in the parent's server-object sub-object cache, so it is
			// registered under the same parent it was just given.
			AddToServerObjectSubObjectCache(parent);
		}

		internal LeadCorner(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, ProxyArch.Session session): base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// _aid is the association id that OnUpdatedAssociation later sends to the server as an
			// int.
			_aid = aid;
			
			AddToServerObjectSubObjectCache(parent);
		}

	    /// <summary>
	    /// Builds the proxy from a create notification handled by the base, rather than from a full
	    /// data object; any update packets embedded in the notification are applied right away.
	    /// </summary>
	    internal LeadCorner(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session): base(session, notificationCreate)
	    {
	        SetParent(parent, false, true);
	        UpdateObjectType(ObjectType.LeadCorner);
	        if (notificationCreate.NotificationUpdate != null)
	        {
	            this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
	        }
            // Marked loaded although LoadData never ran; for a resource object this also makes any
            // later LoadData call return early.
            IsLoaded = true;
	        AddToServerObjectSubObjectCache(parent);
	    }

		/// <summary>
		/// Creates an empty child shell that holds only its parent and association id; no data is
		/// loaded, yet it is flagged as loaded.
		/// </summary>
		internal LeadCorner(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, ProxyArch.Session session): base(session)
		{
			SetParent(parent, false, true);
            UpdateObjectType(ObjectType.LeadCorner);
			_aid = aid;
            IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		
		#endregion
		#endregion
		#region Data loading


		/// <summary>
		/// Typed dispatch for the base class: data that is null or of any other type is silently
		/// ignored.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner data1 = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner;
			if (data1 != null)
			{
				LoadData(data1);
			}
		}

		/// <summary>
		/// Copies server data into this proxy. All work happens under LockObject, so it cannot
		/// interleave with a setter or Reload running on another thread.
		/// </summary>
		internal void LoadData (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner data) 
		{
			lock (LockObject)
			{
				// A resource object is loaded only once; after that, fresh data (including data
				// from Reload) is ignored.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				Logger.DoLog("Loading LeadCorner with OID: {0}", data.OID_Long);

				// IsLoaded stays false until the end, so if any step below throws, the object
				// remains marked as not loaded.
				IsLoaded = false;
				// this is for newly created objects where we will receive the real oid when serialized back to the caller
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// A negative OID marks a newly created object whose real OID the session has
					// mapped; for example, with MapOids[-5] = 1234, the incoming data object
					// itself is rewritten to 1234. A negative OID with no entry in the map is kept
					// as is.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				// The OID is set before base.LoadData and before the cache registrations, so the
				// cache keys below use the final OID.
				SetOid(data.OID_Long);
				
				base.LoadData(data);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);				
				// The color is copied as is, with no server call and no rollback entry.
				_fieldColor = data.Color;
				// All four points follow the same rule: if the data has no point, the field is
				// cleared; if the existing proxy has the same OID and type, it is reloaded in
				// place, so references held by callers stay valid; otherwise a proxy is fetched or
				// created with this object as parent.
				if (data.StartPoint != null) 
				{
					// Example: the current StartPoint has OID 7 and the data's start point has OID
					// 7 and the same type, so the proxy is reloaded; if the data carries OID 8
					// instead, GetOrCreateNonserver supplies the proxy for OID 8.
					if (_fieldStartPoint != null && _fieldStartPoint.OID_Long == data.StartPoint.OID_Long && _fieldStartPoint.ObjectType == (ObjectType)data.StartPoint.ObjectType_Int) 
					{
						_fieldStartPoint.LoadData(data.StartPoint);
					}
					else
					{
						// The association id passed here records which of the four slots the child
						// point fills under this parent.
						_fieldStartPoint = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint, PolygonPoint >(SessionInstance, data.StartPoint, this, AssociationId.LeadCorner_m_spStartPoint, false);
					}
				}
				else
				{
					_fieldStartPoint = null;
				}
				if (data.CornerPoint1 != null) 
				{
					if (_fieldCornerPoint1 != null && _fieldCornerPoint1.OID_Long == data.CornerPoint1.OID_Long && _fieldCornerPoint1.ObjectType == (ObjectType)data.CornerPoint1.ObjectType_Int) 
					{
						_fieldCornerPoint1.LoadData(data.CornerPoint1);
					}
					else
					{
						_fieldCornerPoint1 = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint, PolygonPoint >(SessionInstance, data.CornerPoint1, this, AssociationId.LeadCorner_m_spCornerPoint1, false);
					}
				}
				else
				{
					_fieldCornerPoint1 = null;
				}
				if (data.CornerPoint2 != null) 
				{
					if (_fieldCornerPoint2 != null && _fieldCornerPoint2.OID_Long == data.CornerPoint2.OID_Long && _fieldCornerPoint2.ObjectType == (ObjectType)data.CornerPoint2.ObjectType_Int) 
					{
						_fieldCornerPoint2.LoadData(data.CornerPoint2);
					}
					else
					{
						_fieldCornerPoint2 = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint, PolygonPoint >(SessionInstance, data.CornerPoint2, this, AssociationId.LeadCorner_m_spCornerPoint2, false);
					}
				}
				else
				{
					_fieldCornerPoint2 = null;
				}
				if (data.EndPoint != null) 
				{
					if (_fieldEndPoint != null && _fieldEndPoint.OID_Long == data.EndPoint.OID_Long && _fieldEndPoint.ObjectType == (ObjectType)data.EndPoint.ObjectType_Int) 
					{
						_fieldEndPoint.LoadData(data.EndPoint);
					}
					else
					{
						_fieldEndPoint = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PolygonPoint, PolygonPoint >(SessionInstance, data.EndPoint, this, AssociationId.LeadCorner_m_spEndPoint, false);
					}
				}
				else
				{
					_fieldEndPoint = null;
				}
				
				// Resource objects are also registered in the static non-server cache, which
				// OnDeserialization refills in the same way.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				// The object type is fixed after the fields are loaded, whatever type the base
				// data carried.
				UpdateObjectType(ObjectType.LeadCorner);

				// The hook receives the raw data before IsLoaded turns true.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches current server data by OID, parent id and server object id and passes it through
		/// LoadData; for an already loaded resource object, LoadData ignores it and nothing
		/// changes.
		/// </summary>
		public override void Reload() 
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadCorner.Reload()");
			}
		
			int nRetries = 0;
			lock (LockObject)
			{
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						}
						else
						{
							Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LeadCorner constitutionObject = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							// LoadData runs inside this lock and takes the same LockObject again,
							// which the reentrant lock allows.
							LoadData(constitutionObject);
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (System.ServiceModel.CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, commEx, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, sockEx, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("LeadCorner.Reload(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		#endregion


		#region Object Properties

		/// <summary>
		/// Read-only to callers; the point changes only through LoadData and the notification
		/// handlers.
		/// </summary>
		[Documentation(@"Start point")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public PolygonPoint StartPoint /*  start point */
		{
			get
			{
				return _fieldStartPoint;
			}
		}
		
		/// <summary>
		/// Read-only; set only through LoadData and the notification handlers for the CornerPoint1
		/// association and property ids.
		/// </summary>
		[Documentation(@"If there is a gap between CornerPoint1 and CornerPoint2, then this means that the Corner is rounded!")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public PolygonPoint CornerPoint1 /*  If there is a gap between CornerPoint1 and CornerPoint2, then this means that the Corner is rounded! */
		{
			get
			{
				return _fieldCornerPoint1;
			}
		}
		
		/// <summary>
		/// Read-only; set only through LoadData and the notification handlers for the CornerPoint2
		/// association and property ids.
		/// </summary>
		[Documentation(@"If there is a gap between CornerPoint1 and CornerPoint2, then this means that the Corner is rounded!")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public PolygonPoint CornerPoint2 /*  If there is a gap between CornerPoint1 and CornerPoint2, then this means that the Corner is rounded! */
		{
			get
			{
				return _fieldCornerPoint2;
			}
		}
		
		/// <summary>
		/// Read-only; set only through LoadData and the notification handlers for the EndPoint
		/// association and property ids.
		/// </summary>
		[Documentation(@"End point")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public PolygonPoint EndPoint /*  end point */
		{
			get
			{
				return _fieldEndPoint;
			}
		}
		
		/// <summary>
		/// Reads return the local copy with no server call; writes go to the server first.
		/// </summary>
		[Documentation(@"Changes an object's color")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Drawing.Color Color /* Changes an object's color */
		{
			get
			{
				return _fieldColor;
			}
			set
			{
				// System.Drawing.Color.Equals also compares the named or known-color state, so a
				// named color and an ARGB-built color with the same channels count as different
				// and still go to the server.
				if (_fieldColor.Equals(value))
				{
					return;
				}
			
				// Each change runs in its own transaction scope, which is committed only when the
				// loop exits without throwing.
				using (TransactionScope trans = new TransactionScope(SessionInstance))
				{
					int nRetries = 0;
					lock (LockObject)					
					{
						while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
								}
								else
								{
									// The order matters: the server is updated first, then the old
									// value is recorded for rollback, then the local field
									// changes. If the server call throws, no rollback entry is
									// made and the local value is kept.
									GetChannel().set_Color_Long(OID_Long, ParentId_Long, ServerObjectId, value);
									// The recorded value is the one IUndo.Undo later puts back for
									// PropertyId.LeadCorner_Color.
									RollbackManager.Set(_fieldColor, PropertyId.LeadCorner_Color, this);
									_fieldColor = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException commEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, commEx, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException sockEx)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, sockEx, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("LeadCorner:System.Drawing.Color Color: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					trans.Commit();
				}
			}
		}
		#endregion

		/// <summary>
		/// Reports this object's association id _aid to the server through the standard retry loop;
		/// the only local state it changes is the alive flag.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadCorner.OnUpdatedAssociation()");
			}
		
			int nRetries = 0;
			lock (LockObject)
			{
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
						}
						else
						{
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, commEx, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, sockEx, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("LeadCorner.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		#region WCF channel helpers

		/// <summary>
		/// Looks up the channel on every call by interface name and session; nothing is cached in
		/// this class.
		/// </summary>
		private ILeadCorner GetChannel()
		{
			return SessionManager.GetChannel<ILeadCorner>("ILeadCorner", SessionInstance);
		}

		#endregion

		#region Debug

		/// <summary>
		/// Explicit implementation of the IProxy.GetProxy().
		/// Used to get the WCF channel for WCF calls.
		/// </summary>
		/// <returns>The WCF channel. This cannot be null.</returns>
		object IProxy.GetProxy()
		{
			// Returns the same channel that the object's own calls use, for callers that only hold
			// an IProxy.
			return GetChannel();
		}
		#endregion
		
		#region Notifications

		/// <summary>
		/// Routes a create notification to one of the four point slots by its association id; ids
		/// this class does not know go to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) 
		{
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.LeadCorner_m_spStartPoint:
				{
					// A slot is filled only when it is empty or holds a proxy with OID 0. For
					// example, an existing start point with OID 7 is kept, while one still at OID
					// 0 is replaced by the object the helper finds or creates.
					if (_fieldStartPoint == null || _fieldStartPoint.OID_Long == 0)
					{
						// find already created object
						_fieldStartPoint = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PolygonPoint >(SessionInstance, notificationCreate, this);
					}
					break;
				}
				case AssociationId.LeadCorner_m_spCornerPoint1:
				{
					if (_fieldCornerPoint1 == null || _fieldCornerPoint1.OID_Long == 0)
					{
						// find already created object
						_fieldCornerPoint1 = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PolygonPoint >(SessionInstance, notificationCreate, this);
					}
					break;
				}
				case AssociationId.LeadCorner_m_spCornerPoint2:
				{
					if (_fieldCornerPoint2 == null || _fieldCornerPoint2.OID_Long == 0)
					{
						// find already created object
						_fieldCornerPoint2 = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PolygonPoint >(SessionInstance, notificationCreate, this);
					}
					break;
				}
				case AssociationId.LeadCorner_m_spEndPoint:
				{
					if (_fieldEndPoint == null || _fieldEndPoint.OID_Long == 0)
					{
						// find already created object
						_fieldEndPoint = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<PolygonPoint >(SessionInstance, notificationCreate, this);
					}
					break;
				}
				default:
				{
					OnCustomProcessCreateNotification(notificationCreate);
					break;
				}
			}
		}

		/// <summary>
		/// Slots are checked in the order start, corner 1, corner 2, end, and only the first point
		/// whose OID matches is removed. The method returns true when a slot was cleared; otherwise
		/// the custom hook decides.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
		{
			if (_fieldStartPoint != null && _fieldStartPoint.OID_Long == nDeleteSubObjectOid)
			{
				// The point is detached from the named server parent when there is one; without
				// such a parent, only the local slot is cleared.
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldStartPoint);
				}
				_fieldStartPoint = null;
				return true;
			}
			if (_fieldCornerPoint1 != null && _fieldCornerPoint1.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldCornerPoint1);
				}
				_fieldCornerPoint1 = null;
				return true;
			}
			if (_fieldCornerPoint2 != null && _fieldCornerPoint2.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldCornerPoint2);
				}
				_fieldCornerPoint2 = null;
				return true;
			}
			if (_fieldEndPoint != null && _fieldEndPoint.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldEndPoint);
				}
				_fieldEndPoint = null;
				return true;
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Applies the packets in their given order, so when two packets target the same property,
		/// the later one is applied last. Point packets go through SetVersionAndUpdate with the
		/// packet version; unknown property ids go to the custom hook.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int nVersion = packet.Version;
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.LeadCorner_StartPoint:
					{

						SetVersionAndUpdate<PolygonPoint>(PropertyId.LeadCorner_StartPoint, nVersion, ref _fieldStartPoint, (PolygonPoint)packet.NewValue);
						break;
					}
					case PropertyId.LeadCorner_CornerPoint1:
					{

						SetVersionAndUpdate<PolygonPoint>(PropertyId.LeadCorner_CornerPoint1, nVersion, ref _fieldCornerPoint1, (PolygonPoint)packet.NewValue);
						break;
					}
					case PropertyId.LeadCorner_CornerPoint2:
					{

						SetVersionAndUpdate<PolygonPoint>(PropertyId.LeadCorner_CornerPoint2, nVersion, ref _fieldCornerPoint2, (PolygonPoint)packet.NewValue);
						break;
					}
					case PropertyId.LeadCorner_EndPoint:
					{

						SetVersionAndUpdate<PolygonPoint>(PropertyId.LeadCorner_EndPoint, nVersion, ref _fieldEndPoint, (PolygonPoint)packet.NewValue);
						break;
					}
					case PropertyId.LeadCorner_Color:
					{
						// Color is overwritten directly, with no version check, no server call and
						// no rollback entry.
						_fieldColor = packet.ColorValue;
						break;
					}
					default:
					{
						OnCustomProcessUpdateNotification(packet);
						break;
					}
				}
			}
		}
		#endregion

		#region Find routines

		/// <summary>
		/// The Int32 overloads widen the id to Int64 and delegate, so both forms give the same
		/// result.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(Int32 nOid) 
		{		
			return FindObject((Int64) nOid);
		}

		/// <summary>
		/// A logging wrapper around InternalFindObject: exceptions are logged and rethrown, and the
		/// finally block logs the outcome on every path.
		/// </summary>
		public override IObject FindObject(Int64 nOid) 
		{
			IObject retVal = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadCorner[{1}]:FindObject({0})", nOid, OID_Long);
			}
		
			try
			{
				retVal = InternalFindObject(nOid);
				return retVal;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadCorner.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// This also runs after an exception, when retVal is still null, so a failed search
				// is logged as "did not find".
				if (retVal != null)
				{
					Logger.DoLog("LeadCorner[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("LeadCorner[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(Int32 nOid) 
		{		
			return FindObjectDeep((Int64) nOid);
		}

		/// <summary>
		/// The same wrapper pattern, around the deep search.
		/// </summary>
		public override IObject FindObjectDeep(Int64 nOid) 
		{
			IObject retVal = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadCorner[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}
		
			try
			{
				retVal = InternalFindObjectDeep(nOid);
				return retVal;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadCorner.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					Logger.DoLog("LeadCorner[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("LeadCorner[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
		}
		/// <summary>
		/// Fails fast on a null dictionary, before any logging, because the finally block reads its
		/// Count.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadCorner[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
		
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadCorner.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("LeadCorner[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Validates the list and then delegates to InternalGetChildSubObjects, which appends this
		/// object and its qualifying points.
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
			catch (Exception ex)
			{
				Logger.DoLog("LeadCorner.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(Int32 nServerObjectId)
		{		
			return FindServerObject((Int64)nServerObjectId);
		}

		/// <summary>
		/// The same logging wrapper, around the server-object search.
		/// </summary>
		public override IObject FindServerObject(Int64 nServerObjectId)
		{
			IObject retVal = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadCorner[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
		
			try
			{
				retVal = InternalFindServerObject(nServerObjectId);
				return retVal;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadCorner.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (retVal != null)
				{
					Logger.DoLog("LeadCorner[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("LeadCorner[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		}




		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(Int32 nOid) 
		{		
			return IsReferencedInHierarchy((Int64) nOid);
		}

		/// <summary>
		/// The same logging wrapper for the boolean reference test; the finally block logs false
		/// whenever the call throws.
		/// </summary>
		public override bool IsReferencedInHierarchy(Int64 nOid) 
		{
			bool retVal = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting LeadCorner[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}
		
			try
			{
				retVal = InternalIsReferencedInHierarchy(nOid);
				return retVal;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadCorner.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("LeadCorner[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
			}
		}
		#endregion

		#region Undo

		/// <summary>
		/// Reverts a property from the first entry of the undo operation; any further entries are
		/// not read here.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty prop = operation[0];

			PropertyId propertyId = prop.Id;

			object objValue = prop.Value;

			// Only Color is handled here, by putting the recorded value back into the local field
			// without any server call; every other property id goes to OnCustomUndo.
			if (propertyId == PropertyId.LeadCorner_Color)
			{
				Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldColor.ToString() + "] Orig Value = [" + (objValue != null? objValue.ToString():null) + "].", "Undo");
				object oTmp = _fieldColor;
				_fieldColor = (System.Drawing.Color)objValue;
				objValue = oTmp;
				return;
			}

			objValue = OnCustomUndo(propertyId, objValue); 
		}
		#endregion
		#region Local aggregation find routine

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(Int32 nOid) 
		{		
			return InternalFindObject((Int64) nOid);
		}

		/// <summary>
		/// Depth-first search in a fixed order: this object, then each of start, corner 1, corner 2
		/// and end (the point itself, then its own subtree), then the custom hook. The first match
		/// wins.
		/// </summary>
		public override IObject InternalFindObject(Int64 nOid)
		{ 

			try
			{
				// Example: with nOid equal to this object's OID, the result is this object even if
				// a point shares that OID.
				if (OID_Long == nOid)
				{
					return this;
				}
				IObject foundObj = null;
 
				if (_fieldStartPoint != null) 
				{
					if (_fieldStartPoint.OID_Long == nOid)
					{
							return _fieldStartPoint;
					}
					// The cast to InternalIObject gives access to the child's internal search,
					// which has no logging wrapper.
					foundObj = ((InternalIObject)_fieldStartPoint).InternalFindObject(nOid);
					if (foundObj != null)
					{
						return foundObj;
					}
				}
				if (_fieldCornerPoint1 != null) 
				{
					if (_fieldCornerPoint1.OID_Long == nOid)
					{
							return _fieldCornerPoint1;
					}
					foundObj = ((InternalIObject)_fieldCornerPoint1).InternalFindObject(nOid);
					if (foundObj != null)
					{
						return foundObj;
					}
				}
				if (_fieldCornerPoint2 != null) 
				{
					if (_fieldCornerPoint2.OID_Long == nOid)
					{
							return _fieldCornerPoint2;
					}
					foundObj = ((InternalIObject)_fieldCornerPoint2).InternalFindObject(nOid);
					if (foundObj != null)
					{
						return foundObj;
					}
				}
				if (_fieldEndPoint != null) 
				{
					if (_fieldEndPoint.OID_Long == nOid)
					{
							return _fieldEndPoint;
					}
					foundObj = ((InternalIObject)_fieldEndPoint).InternalFindObject(nOid);
					if (foundObj != null)
					{
						return foundObj;
					}
				}
				foundObj = OnInternalFindObject(nOid);
				return foundObj;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadCorner.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

 		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(Int32 nOid) 
		{		
			return InternalFindObjectDeep((Int64) nOid);
		}

		/// <summary>
		/// Same order and first-match rule as InternalFindObject, but each point is searched with
		/// its deep variant.
		/// </summary>
		public override IObject InternalFindObjectDeep(Int64 nOid)
		{
			try
			{
				IObject foundObj = null;
				if (OID_Long == nOid)
				{
					return this;
				}
				
				if (_fieldStartPoint != null) 
				{
					if (_fieldStartPoint.OID_Long == nOid)
					{
						return _fieldStartPoint;
					}
					foundObj = ((InternalIObject)_fieldStartPoint).InternalFindObjectDeep(nOid);
					if (foundObj != null)
					{
						return foundObj;
					}
				}
				if (_fieldCornerPoint1 != null) 
				{
					if (_fieldCornerPoint1.OID_Long == nOid)
					{
						return _fieldCornerPoint1;
					}
					foundObj = ((InternalIObject)_fieldCornerPoint1).InternalFindObjectDeep(nOid);
					if (foundObj != null)
					{
						return foundObj;
					}
				}
				if (_fieldCornerPoint2 != null) 
				{
					if (_fieldCornerPoint2.OID_Long == nOid)
					{
						return _fieldCornerPoint2;
					}
					foundObj = ((InternalIObject)_fieldCornerPoint2).InternalFindObjectDeep(nOid);
					if (foundObj != null)
					{
						return foundObj;
					}
				}
				if (_fieldEndPoint != null) 
				{
					if (_fieldEndPoint.OID_Long == nOid)
					{
						return _fieldEndPoint;
					}
					foundObj = ((InternalIObject)_fieldEndPoint).InternalFindObjectDeep(nOid);
					if (foundObj != null)
					{
						return foundObj;
					}
				}
				foundObj = OnInternalFindObjectDeep(nOid);
				return foundObj;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadCorner.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			return InternalFindServerObject((Int64) nServerObjectId);
		}

		/// <summary>
		/// Unlike the other searches, it compares neither this object's nor the points' own ids; it
		/// only delegates to each non-null point in order and then to the hook.
		/// </summary>
		public override IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try
			{
				IObject foundObj = null;
				if (_fieldStartPoint != null) 
				{
					foundObj = ((InternalIObject)_fieldStartPoint).InternalFindServerObject(nServerObjectId);
					if (foundObj != null)
					{
						return foundObj;
					}
				}
				if (_fieldCornerPoint1 != null) 
				{
					foundObj = ((InternalIObject)_fieldCornerPoint1).InternalFindServerObject(nServerObjectId);
					if (foundObj != null)
					{
						return foundObj;
					}
				}
				if (_fieldCornerPoint2 != null) 
				{
					foundObj = ((InternalIObject)_fieldCornerPoint2).InternalFindServerObject(nServerObjectId);
					if (foundObj != null)
					{
						return foundObj;
					}
				}
				if (_fieldEndPoint != null) 
				{
					foundObj = ((InternalIObject)_fieldEndPoint).InternalFindServerObject(nServerObjectId);
					if (foundObj != null)
					{
						return foundObj;
					}
				}
				foundObj = OnInternalFindServerObject(nServerObjectId);
				return foundObj;
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadCorner.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
        }

        /// <summary>
        /// nHierarchyLevel is a value parameter, raised once here; for example, a call with level 2
        /// passes 3 to all four points and to the hook, and the caller's value is unchanged.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				nHierarchyLevel++;
				// Resource points are skipped, so their server objects are not collected through
				// this object.
				if (_fieldStartPoint != null && !_fieldStartPoint.IsResourceObject)
				{
					((InternalIObject)_fieldStartPoint).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldCornerPoint1 != null && !_fieldCornerPoint1.IsResourceObject)
				{
					((InternalIObject)_fieldCornerPoint1).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldCornerPoint2 != null && !_fieldCornerPoint2.IsResourceObject)
				{
					((InternalIObject)_fieldCornerPoint2).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldEndPoint != null && !_fieldEndPoint.IsResourceObject)
				{
					((InternalIObject)_fieldEndPoint).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadCorner.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

        /// <summary>
        /// Pre-order collection: this object is appended first, then each point that is neither a
        /// resource nor a named object, then whatever the hook adds.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
			    childObjects.Add(this);
				if (_fieldStartPoint != null && !_fieldStartPoint.IsResourceObject && !_fieldStartPoint.IsNamedObject)
				{
					((InternalIObject)_fieldStartPoint).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldCornerPoint1 != null && !_fieldCornerPoint1.IsResourceObject && !_fieldCornerPoint1.IsNamedObject)
				{
					((InternalIObject)_fieldCornerPoint1).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldCornerPoint2 != null && !_fieldCornerPoint2.IsResourceObject && !_fieldCornerPoint2.IsNamedObject)
				{
					((InternalIObject)_fieldCornerPoint2).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldEndPoint != null && !_fieldEndPoint.IsResourceObject && !_fieldEndPoint.IsNamedObject)
				{
					((InternalIObject)_fieldEndPoint).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadCorner.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(Int32 nOid) 
		{
			return InternalIsReferencedInHierarchy((Int64) nOid);
		}

		/// <summary>
		/// Answers with the same order and matching rule as InternalFindObject, but returns true
		/// instead of the object, and defers to the hook only when nothing here matches.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}
				
				if (_fieldStartPoint != null) 
				{
					if (_fieldStartPoint.OID_Long == nOid)
					{
						return true;
					}

					if (((InternalIObject)_fieldStartPoint).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldCornerPoint1 != null) 
				{
					if (_fieldCornerPoint1.OID_Long == nOid)
					{
						return true;
					}

					if (((InternalIObject)_fieldCornerPoint1).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldCornerPoint2 != null) 
				{
					if (_fieldCornerPoint2.OID_Long == nOid)
					{
						return true;
					}

					if (((InternalIObject)_fieldCornerPoint2).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				if (_fieldEndPoint != null) 
				{
					if (_fieldEndPoint.OID_Long == nOid)
					{
						return true;
					}

					if (((InternalIObject)_fieldEndPoint).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
                return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("LeadCorner.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
	}
}

/*
 * Client-side proxy for one support pin position: X and Y offsets, a radius tolerance, a required
 * flag and a coupler to a pin type, all mirrored from a remote service reached through a
 * per-session channel. Every server call uses the same retry loop. It probes liveness when the
 * session is marked dead, passes communication and socket failures to a helper that owns the retry
 * counter, and logs and rethrows any other exception. Setters call the server first, then record
 * the old value with the rollback manager, then update the local field, so Undo can swap the
 * recorded value back. LoadData, update notifications and deserialization refresh the same private
 * fields. The find and child-collection methods search this object, then its resolved pin type,
 * then the custom hooks.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
 
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
 
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
 /// 
 /// <summary>
 /// Defines stop-process Support Pin position, its coordinates and tolerance for the overall stack
 /// </summary>
 ///
 [Serializable]
  
  public sealed class SupportPinPosition : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
  {
   #region Fields
   #region Private Fields
            /// <summary>
            /// Cached pin type object. Null means either no pin type or one not yet resolved from
            /// the coupler. LoadData clears it, so the PinType getter and the search methods
            /// resolve a fresh instance from the stored OID on next use.
            /// </summary>
            private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SupportPinType _fieldPinType;
		private double _fieldOffsetX = 0d;
		private double _fieldOffsetY = 0d;
		/// <summary>
		/// These starting values match the DefaultValue attributes on the properties (0, 0, 1.65
		/// and true). They hold until LoadData, an update notification or a setter replaces them.
		/// </summary>
		private double _fieldRadiusTolerance = 1.65;
		private bool _fieldRequired = true;
		/// <summary>
		/// Coupler holding the pin type's OID. It is readonly, so the same instance is updated in
		/// place through SetOID, and OID 0 is written when the pin type is cleared. Its IsLoaded
		/// flag gates every lazy resolution of the pin type in this class.
		/// </summary>
		private readonly Coupler _fieldPinTypeId = new Coupler();
		#endregion // Private Fields
		#endregion Fields
		#region Business Rule Check Methods
		/// <summary>
		/// Runs after the RefDesignator setter has committed. It looks at the parent's parent for a
		/// SupportPinList. If the parent is null, or the grandparent is some other type, nothing
		/// happens. Otherwise the list is reloaded at once and registered with the session, so it
		/// is reloaded again if the session rolls back.
		/// </summary>
		private void OnBusinessRuleCheckSetRefDesignator()
		{
			SupportPinList list = (((Parent == null) ? null : (Parent.Parent as SupportPinList)) as SupportPinList);
			if (list != null)
			{
				list.Reload();
				SessionInstance.RequiresReloadOnRollback(list);
			}
		}
		#endregion Business Rule Check Methods

	  #region Constructors

		/// 
		/// <summary>
		/// The SupportPinPosition constructor.<br />
		/// This constructor only works when connecting to one SPI adapter.<br />
		/// Please use SupportPinPosition(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		///
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinPosition(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public SupportPinPosition(double? dOffsetX, double? dOffsetY, double? dRadiusTolerance, bool? bRequired, SupportPinType objPinType)
			: base()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting SupportPinPosition(dOffsetX,dOffsetY,dRadiusTolerance,bRequired,objPinType==null?0:objPinType.OID)");
			}

			// The whole create runs inside one transaction scope, committed after the retry loop
			// ends, whether the loop ended with a successful break or by running out of attempts.
			// An unexpected exception rethrown from the loop leaves the using block without
			// reaching Commit.
			using (var transactionScope = new TransactionScope(SessionInstance))
			{
				// Retry counter shared with the helper methods by ref. Nothing else in the loop
				// changes it, so only those helpers can bring it to MaxNumberOfRetryAttempts and
				// end the loop without a successful call.
				var i = 0;
				while (i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// When the session is marked dead and is not still initializing, no server
						// call is tried. ForceCheckAlive receives the counter, and continue
						// restarts the loop, which tests the limit again first.
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						else
						{
							// Only non-null arguments are copied into the data contract; a null
							// argument leaves that member at the contract type's own default.
							// Example: passing (2.0, null, null, true, null) sets only OffsetX and
							// Required.
							var objDataContract1 = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition(); 
							if (dOffsetX != null)
							{
								objDataContract1.OffsetX = dOffsetX.Value;
							}
							if (dOffsetY != null)
							{
								objDataContract1.OffsetY = dOffsetY.Value;
							}
							if (dRadiusTolerance != null)
							{
								objDataContract1.RadiusTolerance = dRadiusTolerance.Value;
							}
							if (bRequired != null)
							{
								objDataContract1.Required = bRequired.Value;
							}
							if (objPinType != null)
							{
								// The pin type is sent to the server only as its OID, not as an
								// object.
								objDataContract1.PinType = objPinType.OID;
							}
							// The server returns the created object's data, and LoadData copies it
							// into this proxy, assigning the OID and every field value.
							LoadData(GetChannel().CreateWithInitialData(objDataContract1) as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition);
							// A successful call marks the service alive again, so later calls on
							// this session skip the liveness probe.
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						// Communication and socket faults are not rethrown. The helper receives
						// the counter by ref together with the session, and the loop goes round
						// again.
						ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch (Exception e)
					{
						// Any other exception is logged with the constructor's signature and
						// rethrown unchanged, which ends both the retry loop and the constructor.
						Logger.DoLog("SupportPinPosition(double? dOffsetX,double? dOffsetY,double? dRadiusTolerance,bool? bRequired,ProxyBiz.SupportPinType objPinType): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}

		/// 
		/// <summary>
		/// The SupportPinPosition constructor.
		/// </summary>
		///
		public SupportPinPosition(double? dOffsetX, double? dOffsetY, double? dRadiusTolerance, bool? bRequired, SupportPinType objPinType, Session session) : base(session)
		{
			// Same create path as the overload without a session, except that the base class
			// receives this explicit session. SessionInstance, the channel and the retry limit
			// therefore all come from it.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting SupportPinPosition(dOffsetX,dOffsetY,dRadiusTolerance,bRequired,objPinType==null?0:objPinType.OID)");
			}

			using (var transactionScope = new TransactionScope(SessionInstance))
			{
				var i = 0;
				while (i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						else
						{
							var objDataContract1 = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition(); 
							if (dOffsetX != null)
							{
								objDataContract1.OffsetX = dOffsetX.Value;
							}
							if (dOffsetY != null)
							{
								objDataContract1.OffsetY = dOffsetY.Value;
							}
							if (dRadiusTolerance != null)
							{
								objDataContract1.RadiusTolerance = dRadiusTolerance.Value;
							}
							if (bRequired != null)
							{
								objDataContract1.Required = bRequired.Value;
							}
							if (objPinType != null)
							{
								objDataContract1.PinType = objPinType.OID;
							}
							LoadData(GetChannel().CreateWithInitialData(objDataContract1) as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition);
							SessionInstance.IsServiceAlive = true;
							break;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("SupportPinPosition(double? dOffsetX,double? dOffsetY,double? dRadiusTolerance,bool? bRequired,ProxyBiz.SupportPinType objPinType, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
				transactionScope.Commit();
			}
		}

		/// 
		/// <summary>
		/// The SupportPinPosition constructor.<br />
		/// This constructor only works when connecting to one SPI adapter.<br />
		/// Please use SupportPinPosition(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		///
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinPosition(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public SupportPinPosition(double? dOffsetX, double? dOffsetY, double? dRadiusTolerance, bool? bRequired) : this
	  (dOffsetX, dOffsetY, dRadiusTolerance, bRequired, null)
		{
		}

		/// 
		/// <summary>
		/// The SupportPinPosition constructor.
		/// </summary>
		///
		public SupportPinPosition(double? dOffsetX, double? dOffsetY, double? dRadiusTolerance, bool? bRequired, Session session) :
	  this(dOffsetX, dOffsetY, dRadiusTolerance, bRequired, null, session)
		{
		}


		///<summary>
		///Handle deserialization.
		///</summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			// Reset the Session to a static placeholder for deserialization
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// On deserialization only resource objects go into the session's static non-server
			// cache, keyed by OID; other objects are not cached here.
			if ((_session != null) && (IsResourceObject == true))
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			
			// Parent links are restored last, after the placeholder session is set and caching is
			// done.
			SetParentsAfterDeserialization();
		}
		/// 
		/// <summary>
		/// The SupportPinPosition constructor.<br />
		/// This constructor only works when connecting to one SPI adapter.<br />
		/// Please use SupportPinPosition(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		///
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use SupportPinPosition(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public SupportPinPosition() : base()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting SupportPinPosition()");
			}

			// Unlike the constructors that take initial values, this path creates an empty server
			// object without a transaction scope and returns straight from the loop on success. If
			// every attempt fails, LoadData is never called and the proxy stays unloaded.
			var i = 0;
			while (i < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						continue;
					}
					else
					{
						// The server chooses all initial values, and LoadData copies them over the
						// field initializers.
						LoadData(GetChannel().Create() as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition);
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (System.ServiceModel.CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("SupportPinPosition(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		/// 
		/// <summary>
		/// The SupportPinPosition constructor.
		/// </summary>
		///
		public SupportPinPosition(Session session) : base(session)
		{
		   if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting SupportPinPosition()");
			}

			// Same empty create as the parameterless constructor, but the retry limit, liveness
			// state and channel come from the given session.
			var i = 0;
			while (i < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						continue;
					}
					else
					{
						LoadData(GetChannel().Create() as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition);
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (System.ServiceModel.CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("SupportPinPosition(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		
		/// <summary>
		/// Wraps data the server has already sent, under a given parent. The parent link is set
		/// before LoadData, and the sub-object cache entry is added after it, once SetOid has
		/// assigned the OID. Of the internal constructors, only this one marks the back link as
		/// independent.
		/// </summary>
		internal SupportPinPosition(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Session session) :
			base(session)
		{
		   const bool bIsIndependendBackLink = true;
		   const bool bIsServerBackLink = true;
		   SetParent(parent, bIsIndependendBackLink, bIsServerBackLink);
		   LoadData(data);
		   AddToServerObjectSubObjectCache(parent);
		}
		
		/// <summary>
		/// Same as the previous constructor but with a back link that is not independent. It also
		/// stores the association id that OnUpdatedAssociation later sends to the server.
		/// </summary>
		internal SupportPinPosition(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) :
			base(session)
		{
		   const bool bIsIndependendBackLink = false;
		   const bool bIsServerBackLink = true;
		   SetParent(parent, bIsIndependendBackLink, bIsServerBackLink);
		   LoadData(data);
		   _aid = aid;
		   AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Built from a server create notification instead of a data contract. LoadData is not
		/// called, the object type is set explicitly, and any update packets carried by the
		/// notification are applied before the object is flagged loaded. Fields without a packet
		/// keep their initializer defaults.
		/// </summary>
		internal SupportPinPosition(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
		{
			const bool bIsIndependendBackLink = false;
			const bool bIsServerBackLink = true;
			SetParent(parent, bIsIndependendBackLink, bIsServerBackLink);
			 UpdateObjectType(ObjectType.SupportPinPosition);

			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates a loaded object holding only a parent, a type and an association id. No data is
		/// fetched, and the fields keep their initializer defaults until a notification or Reload
		/// fills them.
		/// </summary>
		internal SupportPinPosition(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Session session) : base(session)
		{
			const bool bIsIndependendBackLink = false;
			const bool bIsServerBackLink = true;
			SetParent(parent, bIsIndependendBackLink, bIsServerBackLink);
			UpdateObjectType(ObjectType.SupportPinPosition);
			_aid = aid;
			
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Entry point used by the base class. Data of any other contract type, or null, is
		/// silently ignored because the as-cast yields null.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var dc = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition;
			if (dc != null)
			{
				LoadData(dc);
			}
		}
		
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SupportPinPosition data)
		{
			// Copies a data contract into this proxy while holding LockObject, so two loads, or a
			// load and any other code holding that lock, cannot interleave.
			lock (LockObject)
			{
				// A resource object that is already loaded is never overwritten, so later loads
				// and reloads leave its fields as they are.
				if (IsLoaded && IsResourceObject) return;
				Logger.DoLog("Loading SupportPinPosition with OID: {0}", data.OID);

				// IsLoaded stays false while fields are copied and becomes true only at the end.
				// If any step throws, the object is left unloaded.
				IsLoaded = false;

				// A negative OID marks an object created on the client. If the session maps that
				// temporary id to an existing one, the mapped id replaces it before SetOid.
				// Example: with MapOids holding -5 mapped to 42, data arriving with OID -5 is
				// stored as OID 42.
				if (data.OID < 0)
				{
					// A new object created on the client side.				
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						// The new object has been replaced with an existing deleted one by the server.
						// This will automatically fetch the latest version data of this object if it is currently alive.
						// If this new object is outdated from serverside another notification will arrive later to update this object.
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				SetOid(data.OID);

				// Let base class load its data
				base.LoadData(data);
				// The object is registered in the newly-created cache under its final OID, that
				// is, after any remapping.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

				_fieldOffsetX = data.OffsetX;
				_fieldOffsetY = data.OffsetY;
				_fieldRadiusTolerance = data.RadiusTolerance;
				_fieldRequired = data.Required;
				// Only the pin type's OID is kept in the coupler. Clearing the cached object
				// forces the getter and the search methods to resolve a fresh instance from that
				// OID.
				_fieldPinTypeId.SetOID(data.PinType, SessionInstance);
				_fieldPinType = null;


				// Resource objects are also kept in the static non-server cache, the same cache
				// the deserialization callback fills.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}

				// Update this object type (in case it is read from the object left hand side of an line
				UpdateObjectType(ObjectType.SupportPinPosition);

				// The completion hook sees the data after every field has been set but before
				// IsLoaded turns true.
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}

		#endregion Constructors

	   #region Methods
		#region Public Methods

		/// <summary>
		/// Fetches current state from the server, addressed by OID, parent id and server object id,
		/// and passes it through LoadData. For a resource object that is already loaded, LoadData
		/// returns early, so the fetched values are discarded. No transaction scope is used here.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting SupportPinPosition.Reload()");
			}
			
			var i = 0;
			while (i < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
						continue;
					}
					else
					{
						var objDataContract1 = GetChannel().Reload(OID, ParentId, ServerObjectId);
						LoadData(objDataContract1);
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (System.ServiceModel.CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
				}
				catch (Exception e)
				{
					Logger.DoLog("SupportPinPosition.Reload(): Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
		}

		#endregion Public Methods
	   #endregion Methods


		#region Properties
		#region Public Properties
		
		/// 
		/// <summary>
		/// Offset X vector relative to the parent object in mm's.
		/// </summary>
		///
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-9999.999, 9999.999)]
		[DefaultValue(0)]
		[Documentation("Offset X vector relative to the parent object in mm's.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
			public double OffsetX
			{
				// Reads only the local field, with no server round trip.
				get { return _fieldOffsetX; }
				set
				{
					// A value equal to the current one returns before any server call or rollback
					// record. Example: with OffsetX at 2.5, assigning 2.5 does nothing.
					// double.Equals treats NaN as equal to NaN, so NaN over NaN is skipped too.
					// The RangeValue limits are not checked in this setter.
					if (_fieldOffsetX.Equals(value) == true) return;

					using (var transactionScope = new TransactionScope(SessionInstance))
					{


						var i = 0;
						while (i < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
									continue;
								}
								else
								{

									// Order matters here. The server is updated first, then the
									// old value is handed to the rollback manager, then the field
									// changes. If the server call throws, neither the rollback
									// record nor the field is touched, so the field keeps its
									// previous value.
									GetChannel().set_OffsetX(OID, ParentId, ServerObjectId, value);
									RollbackManager.Set(_fieldOffsetX, PropertyId.SupportPinPosition_OffsetX, this);
									_fieldOffsetX = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("SupportPinPosition:double OffsetX: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
							
						}
						// Commit runs once, after the loop, whether it ended with a break or by
						// running out of attempts.
						transactionScope.Commit();
					}

				}
			}
			

		
		/// 
		/// <summary>
		/// Offset Y vector relative to the parent object in mm's.
		/// </summary>
		///
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(-9999.999, 9999.999)]
		[DefaultValue(0)]
		[Documentation("Offset Y vector relative to the parent object in mm's.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
			public double OffsetY
			{
				get { return _fieldOffsetY; }
				set
				{
					// Same pattern as OffsetX: an equality guard, then the server call, then a
					// rollback record of the old value under this property's id, then the field.
					if (_fieldOffsetY.Equals(value) == true) return;

					using (var transactionScope = new TransactionScope(SessionInstance))
					{


						var i = 0;
						while (i < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
									continue;
								}
								else
								{

									GetChannel().set_OffsetY(OID, ParentId, ServerObjectId, value);
									RollbackManager.Set(_fieldOffsetY, PropertyId.SupportPinPosition_OffsetY, this);
									_fieldOffsetY = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("SupportPinPosition:double OffsetY: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
							
						}
						transactionScope.Commit();
					}

				}
			}
			

		
		/// 
		/// <summary>
		/// Allowed Tolerance of the pin position.
		/// </summary>
		///
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 1000)]
		[DefaultValue(1.65)]
		[Documentation("Allowed Tolerance of the pin position.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
			public double RadiusTolerance
			{
				get { return _fieldRadiusTolerance; }
				set
				{
					// Example: with the tolerance at 1.65, assigning 2.0 sends 2.0 to the server,
					// records 1.65 under the RadiusTolerance id, then stores 2.0. A later Undo
					// writes 1.65 back into the field locally.
					if (_fieldRadiusTolerance.Equals(value) == true) return;

					using (var transactionScope = new TransactionScope(SessionInstance))
					{


						var i = 0;
						while (i < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
									continue;
								}
								else
								{

									GetChannel().set_RadiusTolerance(OID, ParentId, ServerObjectId, value);
									RollbackManager.Set(_fieldRadiusTolerance, PropertyId.SupportPinPosition_RadiusTolerance, this);
									_fieldRadiusTolerance = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("SupportPinPosition:double RadiusTolerance: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
							
						}
						transactionScope.Commit();
					}

				}
			}
			

		
		/// 
		/// <summary>
		/// True if the pin position is required during placement process. Is this the case the station will issue an error message if this support pin position can't be set. The omit flag in the SpecificSupportPinPositionConfig &lt;c0&gt;overrules&lt;/c0&gt; the required flag.
		/// </summary>
		///
		[DefaultValue(true)]
		[Documentation("True if the pin position is required during placement process. Is this the case the station will issue an error message if this support pin position can't be set. The omit flag in the SpecificSupportPinPositionConfig overrules the required flag.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
			public bool Required
			{
				get { return _fieldRequired; }
				set
				{
					// Same guard-call-record-assign sequence, with bool values; assigning the
					// current flag makes no server call.
					if (_fieldRequired.Equals(value) == true) return;

					using (var transactionScope = new TransactionScope(SessionInstance))
					{


						var i = 0;
						while (i < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
									continue;
								}
								else
								{

									GetChannel().set_Required(OID, ParentId, ServerObjectId, value);
									RollbackManager.Set(_fieldRequired, PropertyId.SupportPinPosition_Required, this);
									_fieldRequired = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("SupportPinPosition:bool Required: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
							
						}
						transactionScope.Commit();
					}

				}
			}
			
		/// <summary>
		/// Computed on the server and never cached, so every read is a fresh round trip through the
		/// retry loop. If all attempts are used up without a successful call, the getter returns 0.
		/// </summary>
		[Model(false)]
			public double CalculatedTotalDiameterTolerance
			{
				get {
					double _obj_retval = default(double);
					
					var i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							else
							{
								
								_obj_retval = (double)GetChannel().get_CalculatedTotalDiameterTolerance(OID, ParentId, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("SupportPinPosition:double CalculatedTotalDiameterTolerance: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					return _obj_retval;
				}}

			[Model(false)]
			public double CalculatedTotalRadiusTolerance
			{
				// Same uncached server read as the diameter tolerance, returning 0 if the retry
				// attempts run out.
				get {
					double _obj_retval = default(double);
					
					var i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							else
							{
								
								_obj_retval = (double)GetChannel().get_CalculatedTotalRadiusTolerance(OID, ParentId, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("SupportPinPosition:double CalculatedTotalRadiusTolerance: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					return _obj_retval;
				}}

			
			[Model(false)]
			public string RefDesignator
			{
				get {
					// RefDesignator has no backing field. Reads return the server's value, or null
					// if the attempts run out.
					string _obj_retval = default(string);
					
					var i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							else
							{
								
								_obj_retval = GetChannel().get_RefDesignator(OID, ParentId, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("SupportPinPosition:string RefDesignator: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					return _obj_retval;
				}
				// Unlike the field-backed setters, there is no equality check and no rollback
				// record. Every assignment reaches the server, even when the value is unchanged,
				// and Undo has nothing to restore locally.
				set
				{

					using (var transactionScope = new TransactionScope(SessionInstance))
					{


						var i = 0;
						while (i < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
									continue;
								}
								else
								{

									GetChannel().set_RefDesignator(OID, ParentId, ServerObjectId, value);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("SupportPinPosition:string RefDesignator: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
						transactionScope.Commit();
					}
						// The business rule runs outside the transaction scope, after Commit, and
						// also after a loop that ran out of attempts.
						OnBusinessRuleCheckSetRefDesignator();

				}
			}
		
		/// 
		/// <summary>
		/// The priority of the pin position. The priority is used to describe the order of the position in which the station tries to setup the pins. In case it is not possible to set a pin on a certain position, the station will continue with the next position, as long all pins on the station are set.
		/// </summary>
		///
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 9999)]
		[Documentation("The priority of the pin position. The priority is used to describe the order of the position in which the station tries to setup the pins. In case it is not possible to set a pin on a certain position, the station will continue with the next position, as long all pins on the station are set.")]
		[Model(false)]
			public int Priority
			{
				// Read-only here: there is no setter, each read goes to the server, and 0 is
				// returned when the attempts run out.
				get {
					int _obj_retval = default(int);
					
					var i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							else
							{
								
								_obj_retval = GetChannel().get_Priority(OID, ParentId, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("SupportPinPosition:int Priority: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					return _obj_retval;
				}}

		 /// 
		/// <summary>
		/// Coupler to the support pin type which has to be used on this position..
		/// </summary>
		///
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Coupler to the support pin type which has to be used on this position..")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[Model(true)]
			public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SupportPinType PinType
			{
			// Lazy resolution: the object is looked up or created from the coupler only on the
			// first read after a load. While the coupler is not loaded, null is returned. Any
			// exception is logged and rethrown.
			get {
				try
				{
					if (_fieldPinType == null)
					{
						if (_fieldPinTypeId.IsLoaded == true)
						{
							_fieldPinType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SupportPinType>(SessionInstance, _fieldPinTypeId);
						}
					}
					return _fieldPinType;

				}
				catch (Exception e)
				{
					Logger.DoLog("SupportPinPosition:ProxyBiz.SupportPinType PinType: Got exception!", Logger.LogLevel.Error, e);
					throw;
				}
			}
			set {

				// The call is skipped when an object that Equals the cached one is assigned, or
				// when null is assigned while the coupler holds nothing. An equal but distinct
				// instance is therefore skipped as well.
				if ((_fieldPinType != null && _fieldPinType.Equals(value) == true) ||
					(_fieldPinTypeId.IsLoaded == false && value == null)) return;

				// This check runs before the transaction scope opens and before any server call.
				ValidateObjectSessionInstances(value);

				using (var transactionScope = new TransactionScope(SessionInstance))
				{

					var i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							else
							{
								// The previous pin type is resolved first, so that the rollback
								// manager records the actual prior object rather than the null
								// left by an unresolved coupler.
								if (_fieldPinType == null && _fieldPinTypeId.IsLoaded == true)
								{
									_fieldPinType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SupportPinType>(SessionInstance, _fieldPinTypeId);
								}
								if (value != null)
								{
									// A non-null value is sent as its OID, and the coupler takes
									// that OID. Then the old object is recorded and the cached
									// object is replaced.
									GetChannel().set_PinTypeRef(OID, ParentId, ServerObjectId, value.OID);
									_fieldPinTypeId.SetOID(value.OID, SessionInstance);

									RollbackManager.Set(_fieldPinType, PropertyId.SupportPinPosition_PinType, this);
									_fieldPinType = value;
								}
								else
								{
									// Clearing sends null to the server and writes OID 0 into the
									// coupler, the same encoding Undo uses for no pin type.
									GetChannel().set_PinType(OID, ParentId, ServerObjectId, null);
									_fieldPinTypeId.SetOID(0, SessionInstance);

									RollbackManager.Set(_fieldPinType, PropertyId.SupportPinPosition_PinType, this);
									_fieldPinType = null;
								}
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("SupportPinPosition:ProxyBiz.SupportPinType PinType: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					transactionScope.Commit();
				}
			}
		}
		
		[Model(false)]
			public int StatusExt
			{
				// No local field: each read is a server call, and 0 is returned when the attempts
				// run out.
				get {
					int _obj_retval = default(int);
					
					var i = 0;
					while (i < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
								continue;
							}
							else
							{
								
								_obj_retval = GetChannel().get_StatusExt(OID, ParentId, ServerObjectId);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
						}
						catch (Exception e)
						{
							Logger.DoLog("SupportPinPosition:int StatusExt: Got exception!", Logger.LogLevel.Error, e);
							throw;
						}
					}
					return _obj_retval;
				}
				// There is no equality check and no rollback record, so each assignment is sent to
				// the server as is.
				set
				{

					using (var transactionScope = new TransactionScope(SessionInstance))
					{


						var i = 0;
						while (i < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
									continue;
								}
								else
								{

									GetChannel().set_StatusExt(OID, ParentId, ServerObjectId, value);
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("SupportPinPosition:int StatusExt: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
						transactionScope.Commit();
					}

				}
			}
			
			/// <summary>
			/// Tells the server that this object's association changed, passing the stored
			/// association id as an int. It returns from the loop on the first success and uses no
			/// transaction scope.
			/// </summary>
			protected override void OnUpdatedAssociation()
			{
				if (Logger.IsDebugEnabled)
				{
					Logger.DoLog("Starting SupportPinPosition.OnUpdatedAssociation()");
				}
				
				var i = 0;
				while (i < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
							continue;
						}
						else
						{
							GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int) _aid);
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref i, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("SupportPinPosition.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}

			#endregion Public Properties
		#endregion Properties

		#region Private Methods
		/// <summary>
		/// A channel is requested from the session manager on every call, keyed by the contract
		/// name and this object's session, so proxies in different sessions reach their own
		/// session's service.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISupportPinPosition GetChannel()
		{
			var channel = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISupportPinPosition>("ISupportPinPosition", SessionInstance);
			return channel;
		}
		#endregion Private Methods


		#region IProxy implementation

		/// <summary>
		/// Exposes the same channel that the property accessors use.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion IProxy implementation

		#region Notification Processing
		
		/// <summary>
		/// The create notification goes straight to the custom hook; no field is changed here.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			var eAssociation = (AssociationId) notificationCreate.AID_Int;
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// Returns the custom hook's answer on whether the parent must be reloaded; this class adds
		/// no handling of its own.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			var bReloadParent = false;
			bReloadParent = OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);

			return bReloadParent;
		}

		/// <summary>
		/// Packets are applied in list order, so a later packet for the same property is handled
		/// after an earlier one. Each case passes the packet version and the field by ref to the
		/// base helper. The unboxing casts need NewValue to be boxed as exactly the field's type;
		/// for example, a boxed int under a double property throws InvalidCastException.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (var packet in notificationUpdate.Packets)
			{
				var nVersion = packet.Version;

				switch ((PropertyId) packet.PropertyId_Int)
				{
					case PropertyId.SupportPinPosition_OffsetX:
						SetVersionAndUpdate(PropertyId.SupportPinPosition_OffsetX, nVersion, ref _fieldOffsetX, (double) packet.NewValue);
						break;
					case PropertyId.SupportPinPosition_OffsetY:
						SetVersionAndUpdate(PropertyId.SupportPinPosition_OffsetY, nVersion, ref _fieldOffsetY, (double) packet.NewValue);
						break;
					case PropertyId.SupportPinPosition_RadiusTolerance:
						SetVersionAndUpdate(PropertyId.SupportPinPosition_RadiusTolerance, nVersion, ref _fieldRadiusTolerance, (double) packet.NewValue);
						break;
					case PropertyId.SupportPinPosition_Required:
						SetVersionAndUpdate(PropertyId.SupportPinPosition_Required, nVersion, ref _fieldRequired, (bool) packet.NewValue);
						break;
					case PropertyId.SupportPinPosition_PinTypeRef:
						// The pin type arrives as an int OID and goes through the reference
						// variant, which receives both the cached object by ref and the coupler.
						SetVersionAndUpdateReference(PropertyId.SupportPinPosition_PinTypeRef, nVersion, ref _fieldPinType, _fieldPinTypeId, (int) packet.NewValue);
						break;

					// Property ids not listed above are passed to the custom hook.
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion Notification Processing


		#region Find Object
		/// 
		/// <summary>
		/// Finds an object having the specified OID, if existing.
		/// </summary>
		///
		public override IObject FindObject(int nOid)
		{
			IObject objFound = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting SupportPinPosition[{1}]:FindObject({0})", nOid, OID);
			}
		
			try
			{
				// The public wrapper only adds logging; the search itself is InternalFindObject.
				objFound = InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("SupportPinPosition.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The finally block logs even when the search throws. objFound is still null then,
				// so a not-found line is logged before the exception propagates.
				if (objFound != null)
				{
					Logger.DoLog("SupportPinPosition[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("SupportPinPosition[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}
			
			return objFound;
		}
		
		/// 
		/// <summary>
		/// &lt;p&gt;Finds an object having the specified OID in this object and all child objects, if existing.&lt;/p&gt;
		/// </summary>
		///
		public override IObject FindObjectDeep(int nOid)
		{
			IObject objFound = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting SupportPinPosition[{1}]:FindObjectDeep({0})", nOid, OID);
			}
		
			try
			{
				// Delegates to the deep search, which also resolves and searches the pin type.
				objFound = InternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("SupportPinPosition.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (objFound != null)
				{
					Logger.DoLog("SupportPinPosition[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("SupportPinPosition[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
			
			return objFound;
		}
		
		/// 
		/// <summary>
		/// Gets all child objects that are server objects and puts them in the passed dictionary in and 
		/// calls the same method on all child objects of this object.
		/// <para>Note: recursion stops at server object borders!</para>
		/// </summary>
		///
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)			
		{
			// The null check comes before logging and before the search, so a null dictionary
			// throws ArgumentNullException and nothing is collected.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting SupportPinPosition[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}
		
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("SupportPinPosition.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Logged in finally, so after a failure the count covers only the entries added
				// before the exception.
				Logger.DoLog("SupportPinPosition[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}
			
		/// 
		/// <summary>
		/// &lt;p&gt;Gets all child objects including this object and puts them into the passed list of SPiObjects. This function descends any child object hierarchy
		/// of this object and calls this method on all child objects.&lt;/p&gt;
		/// </summary>
		///
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// A null list throws before anything is added.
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
				Logger.DoLog("SupportPinPosition.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
	
		/// 
		/// <summary>
		/// Finds server object with specified ServerObject ID inside this object instance.
		/// 
		/// Finding sub-objects is always performed via internal methods notation, because there are no associations reflecting the aggregations.
		/// </summary>
		///
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject objFound = null;
			
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting SupportPinPosition[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}
		
			try
			{
				// Delegates to the internal search, which compares the coupler's OID before
				// calling the custom hook.
				objFound = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("SupportPinPosition.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (objFound != null)
				{
					Logger.DoLog("SupportPinPosition[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("SupportPinPosition[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
			
			return objFound;
		}

		/// 
		/// <summary>
		/// &lt;p&gt;This function determines whether there is a relation between this object and the server object, i.e. the OID, in the object hierarchy of this object.
		/// </summary>
		///
		public override bool IsReferencedInHierarchy(int nOid)
		{
			var bContains = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting SupportPinPosition[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}
		
			try
			{
				bContains = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("SupportPinPosition.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The returned flag is logged in finally, so an exception logs false before it
				// propagates.
				Logger.DoLog("SupportPinPosition[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bContains, OID);
			}
			
			return bContains;
		}
		#endregion Find Object

		#region IUndo

		/// <summary>
		/// Undo reads only the first entry of the operation and writes the stored value into the
		/// matching field, with no server call and no new rollback record. Example: after a setter
		/// changed OffsetX from 1.0 to 3.0, the recorded 1.0 is written back.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			var up = operation[0];
			var propertyId = up.Id;
			var val = up.Value;
			
			switch (propertyId)
			{
				case PropertyId.SupportPinPosition_OffsetX:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + val + "].", "Undo");
					var tempVal1 = _fieldOffsetX;
					// The cast must match the boxed type the setter recorded, a double for both
					// offsets and the tolerance.
					_fieldOffsetX = (double) val;
					val = tempVal1;
					break;
				case PropertyId.SupportPinPosition_OffsetY:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + val + "].", "Undo");
					var tempVal2 = _fieldOffsetY;
					_fieldOffsetY = (double) val;
					val = tempVal2;
					break;
				case PropertyId.SupportPinPosition_RadiusTolerance:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRadiusTolerance + "] Orig Value = [" + val + "].", "Undo");
					var tempVal3 = _fieldRadiusTolerance;
					_fieldRadiusTolerance = (double) val;
					val = tempVal3;
					break;
				case PropertyId.SupportPinPosition_Required:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldRequired + "] Orig Value = [" + val + "].", "Undo");
					var tempVal4 = _fieldRequired;
					_fieldRequired = (bool) val;
					val = tempVal4;
					break;
				case PropertyId.SupportPinPosition_PinType:
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPinType + "] Orig Value = [" + val + "].", "Undo");
					var tempVal5 = _fieldPinType;
					// The recorded value is a SupportPinType object, possibly null, matching what
					// the PinType setter passed to the rollback manager.
					_fieldPinType = (SupportPinType) val;
					// The coupler is kept in step with the restored object: its OID when present,
					// 0 when the pin type is cleared.
					if (_fieldPinType != null)
					{
						_fieldPinTypeId.SetOID(_fieldPinType.OID, SessionInstance);
					}
					else
					{
						_fieldPinTypeId.SetOID(0, SessionInstance);
					}
					val = tempVal5;
					break;

				default:
  					// Property ids with no case here go to the custom undo hook.
  					val = OnCustomUndo(propertyId, val);
					break;
			}
		}

		#endregion IUndo

		
		#region Internal Find Object
		/// 
		/// <summary>
		/// This method is the internal version of the FindObject method. It will start searching in this instance.<br />
		/// Method input error checks and performance logging should not be done in this method. <br />
		/// Please use FindObject for external (customer) calls since FindObject also does input error checks and performance logging.<br />
		/// <para>Implement custom code in OnInternalFindObject method.</para>
		/// </summary>
		///
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				// Only this object's own OID is matched locally. Any other id goes to the custom
				// hook, and the pin type is not searched here, unlike in the deep search.
				if (OID == nOid)
				{
					return this;
				}
				IObject objFound = null;

				objFound = OnInternalFindObject(nOid);

				return objFound;
			}
			catch (Exception e)
			{
				Logger.DoLog("SupportPinPosition.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			
		}
		
		/// 
		/// <summary>
		/// &lt;p&gt;This method is the internal version of the FindObjectDeep method. It will start searching in this instance.&lt;br /&gt;
		/// Method input error checks and performance logging should not be done in this method.&lt;br /&gt;
		/// Please use FindObjectDeep for external (customer) calls since FindObjectDeep also does input error checks and performance logging.&lt;/p&gt;
		/// &lt;p&gt;Implement custom code in OnInternalFindObjectDeep method.&lt;/p&gt;
		/// </summary>
		///
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
			IObject objLocalFound = null;
		
		
				if (OID == nOid)
				{
					return this;
				}
				
				
				
				// The pin type is resolved from the coupler before searching, so a reference that
				// was never read is still searched.
				if (_fieldPinType == null && _fieldPinTypeId.IsLoaded == true)
				{
					_fieldPinType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Business.Objects.SupportPinType>(SessionInstance, _fieldPinTypeId);
				}
							
				if (_fieldPinType != null)
				{
					// The pin type's own tree is searched first; the pin type's OID is compared
					// only when that search finds nothing.
					objLocalFound = ((InternalIObject) _fieldPinType).InternalFindObjectDeep(nOid);
					if (objLocalFound != null)
					{
						return objLocalFound;
					}
				
					if (_fieldPinType.OID == nOid)
					{
						return _fieldPinType;
					}
				}

				// When neither this object nor the pin type matches, the custom hook decides, and
				// it may return null.
				objLocalFound = OnInternalFindObjectDeep(nOid);
				
				return objLocalFound;
			}
			catch (Exception e)
			{
				Logger.DoLog("SupportPinPosition.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		
		/// 
		/// <summary>
		/// This method is the internal version of the FindServerObject method. It will start searching in this instance and descend any relevant object tree in this object.<br />
		/// Method input error checks and performance logging should not be done in this method. <br />
		/// The method FindServerObject does this for external (customer) calls.<br />
		/// <para>Please implement custom code in the OnInternalFindServerObject method.</para>
		/// </summary>
		///
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
			// Search local objects
				IObject objLocalFound = null;
			
				// The coupler's OID is compared with the requested id, so the pin type is resolved
				// only when it is the match; otherwise nothing is created.
				if ((_fieldPinTypeId.IsLoaded == true) && (_fieldPinTypeId.OID == nServerObjectId))
				{
					if (_fieldPinType == null)
					{
						_fieldPinType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Business.Objects.SupportPinType>(SessionInstance, _fieldPinTypeId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldPinType.ObjectType);
				
					return _fieldPinType;
				}
			// Search customer implemented code
			objLocalFound = OnInternalFindServerObject(nServerObjectId);
				return objLocalFound;
			}
			catch (Exception e)
			{
				Logger.DoLog("SupportPinPosition.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// 
		/// <summary>
		/// &lt;p&gt;The method &lt;em&gt;GetChildServerObjects&lt;/em&gt; is the internal version of the &lt;em&gt;GetChildServerObjects&lt;/em&gt; method.&lt;/p&gt;
		/// &lt;p&gt;Gets all child objects that are server objects and puts them in the passed dictionary and 
		/// calls the same method on all child objects of this object.&lt;/p&gt;
		/// &lt;p&gt;Note: recursion stops at server object borders!&lt;/p&gt;
		/// &lt;p /&gt;
		/// &lt;p&gt;Method input error checks and performance logging should not be done in this method. 
		/// The method &lt;em&gt;GetChildServerObjects&lt;/em&gt; already does this for external (customer) calls.&lt;/p&gt;
		/// &lt;p&gt;&lt;em&gt;Implement custom code in the &lt;code&gt;OnInternalGetChildServerObjects&lt;/code&gt; method.&lt;/em&gt;&lt;/p&gt;
		/// </summary>
		///
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
			// Children are recorded one level below the caller. Example: called with 0, the pin
			// type is stored at level 1 and passes 1 into its own recursion, whose server children
			// get level 2.
			nHierarchyLevel = nHierarchyLevel + 1;
				// With bOnlyIncludeLoaded true, only a pin type that is already resolved is
				// included. With false, the coupler is resolved first.
				if (bOnlyIncludeLoaded == false)
				{
					if (_fieldPinType == null && _fieldPinTypeId.IsLoaded == true)
					{
						_fieldPinType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Business.Objects.SupportPinType>(SessionInstance, _fieldPinTypeId);
					}
				}
			
				if (_fieldPinType != null)
				{
					if (_fieldPinType.IsServerObject == true)
					{
						// The first level recorded for a server object wins. A repeat visit keeps
						// the existing entry but still recurses into it.
						if (dictServerObjects.ContainsKey(_fieldPinType) == false)
						{
							dictServerObjects.Add(_fieldPinType, nHierarchyLevel);
						}

						((InternalIObject) _fieldPinType).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
					}
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("SupportPinPosition.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
			
		/// 
		/// <summary>
		/// &lt;p&gt;The method &lt;em&gt;GetChildSubObjects&lt;/em&gt; is the internal version of the &lt;em&gt;GetChildSubObjects&lt;/em&gt; method.&lt;/p&gt;
		/// &lt;p&gt;Gets all child objects including this object and puts them into the passed list of SPiObjects. 
		/// This function descends any child object hierarchy of this object and calls this method on all child objects.&lt;/p&gt;
		/// &lt;p /&gt;
		/// &lt;p&gt;Method input error checks and performance logging should not be done in this method. 
		/// The method &lt;em&gt;GetChildSubObjects&lt;/em&gt; already does this for external (customer) calls.&lt;/p&gt;
		/// &lt;p&gt;&lt;em&gt;Implement custom code in the &lt;code&gt;OnInternalGetChildSubObjects&lt;/code&gt; method.&lt;/em&gt;&lt;/p&gt;
		/// </summary>
		///
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before the hook runs. The pin type is not added to this
				// list.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("SupportPinPosition.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
	
		/// 
		/// <summary>
		/// &lt;p&gt;The method &lt;em&gt;IsReferencedInHierarchy&lt;/em&gt; is the internal version of the &lt;em&gt;IsReferencedInHierarchy&lt;/em&gt; method.
		/// This functions be used when checking cross referencing in the object hierarchy.&lt;/p&gt;
		/// &lt;p /&gt;
		/// &lt;p&gt;Method input error checks and performance logging should not be done in this method.&lt;/br&gt;
		/// The method &lt;em&gt;IsReferencedInHierarchy&lt;/em&gt; already does this for external (customer) calls.&lt;/p&gt;
		/// &lt;p&gt;&lt;em&gt;Implement custom code in the &lt;code&gt;OnInternalIsReferencedInHierarchy&lt;/code&gt; method.&lt;/em&gt;&lt;/p&gt;
		/// </summary>
		///
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return true;
				}

				// Only a pin type that is already resolved is checked. Unlike the deep search, the
				// coupler is not resolved here, so an unresolved reference counts only if the
				// custom hook reports it.
				if (_fieldPinType != null)
				{
					if (((InternalIObject) _fieldPinType).InternalIsReferencedInHierarchy(nOid) == true)
					{
						return true;
					}

					if (_fieldPinType.OID == nOid)
					{
						return true;
					}

				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("SupportPinPosition.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion Internal Find Object
  }

}

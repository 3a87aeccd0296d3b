/*
 * Client-side proxy for one server object that owns two composite ScaledValue children: an upper
 * limit and a lower limit. The public constructors ask the server channel to create a new object,
 * and the internal ones wrap data or notifications already received for a parent. Every data path
 * ends in LoadData, which locks the object, resolves its OID, loads base data, reuses or replaces
 * the two child proxies and registers the object in the session's object cache. Later create,
 * delete and update notifications change the children through the Process methods. The Find,
 * GetChild and IsReferenced methods walk this object, then the upper limit, then the lower limit,
 * and finally a custom hook.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using CyretixArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// This is the client side proxy (ElectricalMeasuringCapability) of a Siplace Pro server
	///  type (ElectricalMeasuringCapability).
	///  
	/// Use this type as a part of the Universal Siplace Pro Proxy to access a Siplace Pro server
	///   from a local defined object.  
	/// 
	/// The Universal Siplace Pro Proxy hides all the internal communication to
	/// the Siplace Pro server as well as the client object handling and synchronization
	/// so that the local defined object can be used like a local object.
	/// 
	/// Use this type like any other local defined type to access persistent and transient
	/// data and interact with any associated Siplace Pro server object.  
	/// 
	/// The location of an object in an the Siplace Pro server is automatically identified
	/// by the local object. 
	/// </summary>
	[Serializable]
	public sealed class ElectricalMeasuringCapability : NonServerObjectBase, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, IUndo
	{
		/// <summary>
		/// Child proxy for the upper limit. It is null when the server data has no upper limit or
		/// after a delete notification for it. It is written only by LoadData,
		/// ProcessCreateNotification, ProcessUpdateNotification and
		/// ProcessDeleteSubObjectNotification.
		/// </summary>
		private ScaledValue _fieldUpperLimit;
		/// <summary>
		/// Child proxy for the lower limit, kept under the same rules as the upper limit.
		/// </summary>
		private ScaledValue _fieldLowerLimit;
		
		/// <summary>
		/// After deserialization the session is set to the session used for deserialization before
		/// anything touches _session. Only resource objects are put into the static cache here, and
		/// parent links are restored last, once the object is back in a session.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender) 
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Add only if resource - otherwise it will be added thru a load.
			if (_session != null && IsResourceObject) 
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			SetParentsAfterDeserialization();
		}

		/// <summary>
		/// Kept for callers that still use the parameterless constructor; prefer the constructor taking a session.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ElectricalMeasuringCapability(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ElectricalMeasuringCapability() 
		{
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ElectricalMeasuringCapability()"); };
			// Retry loop shared by the remote calls in this class. While nFailCount stays below
			// MaxNumberOfRetryAttempts, a session that is neither alive nor initializing goes to
			// ForceCheckAlive. Otherwise the channel's Create result is loaded into this instance,
			// the service is marked alive and the loop returns. ForceCheckAlive and
			// HandleCommunicationError receive the count by ref. Communication and socket errors
			// stay in the loop, and any other exception is logged and rethrown. If the count
			// reaches the limit, the constructor returns without having loaded any data.
			int nFailCount = 0;
			while (nFailCount < (long)SessionInstance.MaxNumberOfRetryAttempts)
			{
				try 
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nFailCount);
					}
					else
					{
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (System.ServiceModel.CommunicationException ceEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nFailCount, ceEx, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException seEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nFailCount, seEx, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ElectricalMeasuringCapability(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Same create-and-retry loop as the parameterless constructor, but it runs against the
		/// session handed to the base constructor instead of the default session instance.
		/// </summary>
		public ElectricalMeasuringCapability(Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ElectricalMeasuringCapability(ProxyArch.Session session)"); };
			int nFailCount = 0;
			while (nFailCount < (long)SessionInstance.MaxNumberOfRetryAttempts)
			{
				try 
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nFailCount);
					}
					else
					{
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (System.ServiceModel.CommunicationException ceEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nFailCount, ceEx, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException seEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nFailCount, seEx, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ElectricalMeasuringCapability(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Creates a new ElectricalMeasuringCapability using the data retrieved from the server.
		/// </summary>
		/// <param name="data">Data object containing the values used to initialize the ElectricalMeasuringCapability.</param>
		/// <param name="parent">This is the parent IObject that is loading the data.</param>
		internal ElectricalMeasuringCapability(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapability data, IObject parent, Session session)
			: base(session)
		{
			// The parent is set before LoadData, so the object already sits under its parent when
			// LoadData passes this object as the owner of its children. Registration in the
			// parent's sub-object cache happens only after LoadData has set the OID and children.
			SetParent(parent, false, true);

			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the previous constructor, but it also records the association id after loading.
		/// OnUpdatedAssociation later sends this id to the server.
		/// </summary>
		internal ElectricalMeasuringCapability(Contracts.Data.Business.Objects.ElectricalMeasuringCapability data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);

			LoadData(data);
			_aid = aid;
 			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Built from a create notification, without server data. Property values come only from
		/// the nested update notification, if there is one. The object is marked loaded without
		/// calling LoadData, so its children arrive through later create notifications.
		/// </summary>
		internal ElectricalMeasuringCapability(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalMeasuringCapability);
			
			if (notificationCreate.NotificationUpdate != null)
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);

			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds an empty placeholder under a parent for the given association. No data is loaded,
		/// so the OID stays whatever the base constructor set, yet IsLoaded is still set to true.
		/// </summary>
		internal ElectricalMeasuringCapability(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalMeasuringCapability);
			_aid = aid;
			IsLoaded = true;
			
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Loads the data from the Siplace Pro server client object.
		/// </summary>
		/// <param name="data">Contains the object information from the Siplace Pro server client object "CCP_...".</param>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other contract type, or null, fails the as-cast and is ignored without
			// error.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapability dataFinal = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapability;
			if(dataFinal != null)
			{
				LoadData(dataFinal);
			}
		}

		/// <summary>
		/// Loads the data from the Siplace Pro server client object.
		/// </summary>
		/// <param name="data">Contains the object information from the Siplace Pro server client object "CCP_...".</param>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapability data)
		{
			// The whole load runs under LockObject, so a concurrent load, reload or notification
			// on the same object waits until this one finishes.
			lock(LockObject)
			{
				Logger.DoLog("Loading ElectricalMeasuringCapability with OID: {0}", data.OID);
				// A resource object that is already loaded is never overwritten: a second LoadData
				// returns at once. The OID is read for logging before this check, so null data
				// throws here. For other objects IsLoaded stays false until the load completes.
				if (IsLoaded && IsResourceObject)
					return;
				IsLoaded = false;

				// A negative OID is replaced by its mapped value from the session's MapOids, and
				// the data object itself is changed. For example, -5 mapped to 1200 makes SetOid
				// receive 1200. An unmapped negative OID is kept as it is.
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
				// Set OID.
				SetOid(data.OID);

				// Load data from base.
				base.LoadData(data);
                
				// Register ourselves so if we are in a create notification then our 
				// Investigate must find us.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

				// We can find that we are already connected to a Dynamic object...

				if (data.UpperLimit != null)
				{
					// The existing upper limit proxy is reloaded in place only when both OID and
					// object type match, so callers holding that instance keep a live reference.
					// Otherwise GetOrCreateNonserver supplies the proxy for the upper-limit
					// association, with this object as owner.
					if (_fieldUpperLimit != null && _fieldUpperLimit.OID == data.UpperLimit.OID && 
						(int)_fieldUpperLimit.ObjectType == data.UpperLimit.ObjectType_Int)
					{
						_fieldUpperLimit.LoadData(data.UpperLimit);
					}
					else
					{
						_fieldUpperLimit = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ScaledValue, ScaledValue>(SessionInstance, data.UpperLimit, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalMeasuringCapability_m_spUpperLimit, false);
					}
				}
				else
				{
					// When the server sends no upper limit, the local child is dropped as well.
					_fieldUpperLimit = null;
				}

				// We can find that we are already connected to a Dynamic object...

				if (data.LowerLimit != null)
				{
					// Same reuse rule for the lower limit, using the lower-limit association id.
					if (_fieldLowerLimit != null && _fieldLowerLimit.OID == data.LowerLimit.OID && 
						(int)_fieldLowerLimit.ObjectType == data.LowerLimit.ObjectType_Int)
					{
						_fieldLowerLimit.LoadData(data.LowerLimit);
					}
					else
					{
						_fieldLowerLimit = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ScaledValue, ScaledValue>(SessionInstance, data.LowerLimit, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalMeasuringCapability_m_spLowerLimit, false);
					}
				}
				else
				{
					_fieldLowerLimit = null;
				}
			
				// Add to cache if resource - done here because we need
				// the properties set before any addtional loads occur.
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}

				// The object type is stamped and OnLoadDataComplete receives the raw data before
				// IsLoaded becomes true. If anything above throws, IsLoaded stays false.
				UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ElectricalMeasuringCapability);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches current data for this OID, ParentId and ServerObjectId and feeds it to LoadData,
		/// using the same retry loop as the constructors. For a resource object that is already
		/// loaded, LoadData returns early, so the reload has no local effect.
		/// </summary>
		public override void Reload() 
		{
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ElectricalMeasuringCapability.Reload()"); };
			int nFailCount = 0;
			while (nFailCount < (long)SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nFailCount);
					}
					else
					{
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalMeasuringCapability eStuff;
						eStuff = GetChannel().Reload(OID, ParentId, ServerObjectId);
						LoadData(eStuff);
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (System.ServiceModel.CommunicationException ceEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nFailCount, ceEx, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException seEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nFailCount, seEx, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ElectricalMeasuringCapability.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>Upper limit.</summary>
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[Documentation("Upper limit.")]
		[PropertyStereoType(CyretixArch.Types.PropertyType.Composite)]
		public ScaledValue UpperLimit
		{
			// There is no setter. The value changes only through loads, notifications and deletes,
			// and it may be null.
			get { return _fieldUpperLimit; }
		}

		/// <summary>Lower limit.</summary>
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[Documentation("Lower limit.")]
		[PropertyStereoType(CyretixArch.Types.PropertyType.Composite)]
		public ScaledValue LowerLimit
		{
			get { return _fieldLowerLimit; }
		}

		/// <summary>
		/// Tells the server through AssociationChanged_Int that association _aid of this object
		/// changed. ServerObjectId is passed as both the first and the third argument. _aid is
		/// assigned only by the two constructors here that take an AssociationId. The call uses the
		/// usual retry loop.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ElectricalMeasuringCapability.OnUpdatedAssociation()"); };
			int nFailCount = 0;
			while (nFailCount < (long)SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nFailCount);
					}
					else
					{
						GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						return;
					}
				}
				catch (System.ServiceModel.CommunicationException ceEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nFailCount, ceEx, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException seEx)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nFailCount, seEx, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ElectricalMeasuringCapability.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// A channel is requested from SessionManager by interface name for this session on every
		/// call. This class never stores it.
		/// </summary>
		private IElectricalMeasuringCapability GetChannel()
		{
			return SessionManager.GetChannel<IElectricalMeasuringCapability>("IElectricalMeasuringCapability", SessionInstance);
		}

		/// <summary>
		/// Exposes the same per-session channel through IProxy.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}

		/// <summary>
		/// The association id picks the child slot. A child is created only when the slot is empty
		/// or holds OID 0, so a create notification for a child that is already loaded leaves it
		/// unchanged. Unknown association ids go to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate) 
		{
			switch((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalMeasuringCapability_m_spUpperLimit:
				{
					if (_fieldUpperLimit == null || _fieldUpperLimit.OID == 0)
					{
						_fieldUpperLimit = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ScaledValue>(SessionInstance, notificationCreate, this);
					}
					break;
				}
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ElectricalMeasuringCapability_m_spLowerLimit:
				{
					if (_fieldLowerLimit == null || _fieldLowerLimit.OID == 0)
					{
						_fieldLowerLimit = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ScaledValue>(SessionInstance, notificationCreate, this);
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
		/// Matches the deleted OID against the upper limit first, then the lower limit. On a match
		/// the child is removed from the named server parent, if there is one, the field is cleared
		/// and true is returned, so at most one child is removed per call. If neither matches, the
		/// custom hook's result is returned.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			if (_fieldUpperLimit != null)
			{
				if (_fieldUpperLimit.OID == nDeleteSubObjectOid)
				{
					if (this.ServerParentNamed != null)
					{
						this.ServerParentNamed.RemoveSubObject(_fieldUpperLimit);
					}
					_fieldUpperLimit = null;
					return true;
				}
			}
			if (_fieldLowerLimit != null)
			{
				if (_fieldLowerLimit.OID == nDeleteSubObjectOid)
				{
					if (this.ServerParentNamed != null)
					{
						this.ServerParentNamed.RemoveSubObject(_fieldLowerLimit);
					}
					_fieldLowerLimit = null;
					return true;
				}
			}

			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Each packet carries a version and a property id. The limit properties are replaced
		/// through SetVersionAndUpdate with the packet value cast to ScaledValue, so a value of
		/// another type throws InvalidCastException. Any other property goes to the custom hook.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate) 
		{
			foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{
				int version = updatePacket.Version;
				switch((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)updatePacket.PropertyId_Int)
				{ 
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalMeasuringCapability_UpperLimit :
						SetVersionAndUpdate<ScaledValue>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalMeasuringCapability_UpperLimit, version, ref _fieldUpperLimit, (ScaledValue)updatePacket.NewValue);
						break;
					case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalMeasuringCapability_LowerLimit :
						SetVersionAndUpdate<ScaledValue>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ElectricalMeasuringCapability_LowerLimit, version, ref _fieldLowerLimit, (ScaledValue)updatePacket.NewValue);
						break;
					default: 
						OnCustomProcessUpdateNotification(updatePacket);break;
					}
				}
		}

		/// <summary>
		/// Logging wrapper around InternalFindObject. The finally block also runs when an exception
		/// is thrown, so a failed search is logged as "did not find" before it is rethrown.
		/// </summary>
		public override IObject FindObject(int nOid)
		{
			IObject findObject = null;
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ElectricalMeasuringCapability[{1}]:FindObject({0})", nOid, OID); };
			try
			{
				findObject = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapability.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (findObject != null)
				{
					Logger.DoLog("ElectricalMeasuringCapability[{2}].FindObject({0}) found object type: {1}", nOid, findObject.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("ElectricalMeasuringCapability[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}
			return findObject;
		}

		/// <summary>
		/// Logging wrapper around InternalFindObjectDeep, with the same logging as FindObject.
		/// </summary>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject findObject = null;
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ElectricalMeasuringCapability[{1}]:FindObjectDeep({0})", nOid, OID); };
			try
			{
				findObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapability.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (findObject != null)
				{
					Logger.DoLog("ElectricalMeasuringCapability[{2}].FindObjectDeep({0}) found object type: {1}", nOid, findObject.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("ElectricalMeasuringCapability[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
			return findObject;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// A null dictionary throws before any logging. The count logged in finally includes
			// any entries that were already in the dictionary before the call.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ElectricalMeasuringCapability[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID); };
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapability.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("ElectricalMeasuringCapability[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count); 
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Checks for null, then delegates to InternalGetChildSubObjects. Only failures are
			// logged.
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapability.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Logging wrapper around InternalFindServerObject, with the same logging as FindObject.
		/// </summary>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject findObject = null;
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ElectricalMeasuringCapability[{1}]:FindServerObject({0})", nServerObjectId, OID); };
			try
			{
				findObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapability.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (findObject != null)
				{
					Logger.DoLog("ElectricalMeasuringCapability[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, findObject.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("ElectricalMeasuringCapability[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
			return findObject;
		}

		/// <summary>
		/// The result is logged in finally, so an exception is logged as a false result before it
		/// is rethrown.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool bReferencedInHierarchy = false;
			if (Logger.IsDebugEnabled) { Logger.DoLog("Starting ElectricalMeasuringCapability[{1}]:IsReferencedInHierarchy({0})", nOid, OID); };
			try
			{
				bReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapability.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("ElectricalMeasuringCapability[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferencedInHierarchy, OID); 
			}
			return bReferencedInHierarchy;
		}

		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
		{
			// Only the first entry of the operation is used. Its property id and value go to
			// OnCustomUndo, and the hook's result is written back into that entry so the caller
			// sees it. No field of this object is changed here.
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId eProp = ((UndoProperty)operation[0]).Id;
			object value = ((UndoProperty)operation[0]).Value;

			value = OnCustomUndo(eProp, value);
			((UndoProperty)operation[0]).Value = value;
		}
		
		/// <summary>
		/// Search order: this object, then the upper limit subtree and the upper limit itself, then
		/// the same for the lower limit, then the hook. The first hit wins. For example, an nOid
		/// equal to the lower limit's OID misses this object and the upper child, then is returned
		/// by the lower child's search or by its own OID check.
		/// </summary>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return this;
				}

				IObject findObject = null;

				if (_fieldUpperLimit != null)
				{
					findObject = _fieldUpperLimit.InternalFindObject(nOid);
					if (findObject != null)
						return findObject;
					if (_fieldUpperLimit.OID == nOid)
						return _fieldUpperLimit;
				}

				if (_fieldLowerLimit != null)
				{
					findObject = _fieldLowerLimit.InternalFindObject(nOid);
					if (findObject != null)
						return findObject;
					if (_fieldLowerLimit.OID == nOid)
						return _fieldLowerLimit;
				}


				findObject = OnInternalFindObject(nOid);
			
				return findObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapability.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Same order as InternalFindObject, but each child is searched with its deep variant.
		/// </summary>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject findObject = null;

				if (OID == nOid)
				{
					return this;
				}

				if (_fieldUpperLimit != null)
				{
					findObject = _fieldUpperLimit.InternalFindObjectDeep(nOid);
					if (findObject != null)
						return findObject;
					if (_fieldUpperLimit.OID == nOid)
						return _fieldUpperLimit;
				}

				if (_fieldLowerLimit != null)
				{
					findObject = _fieldLowerLimit.InternalFindObjectDeep(nOid);
					if (findObject != null)
						return findObject;
					if (_fieldLowerLimit.OID == nOid)
						return _fieldLowerLimit;
				}

				findObject = OnInternalFindObjectDeep(nOid);
			
				return findObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapability.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// This object's own id is never compared here. Only the children, then the hook, are asked
		/// for the server object.
		/// </summary>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject findObject = null;

				if (_fieldUpperLimit != null)
				{
					findObject = _fieldUpperLimit.InternalFindServerObject(nServerObjectId);
					if(findObject != null)
						return findObject;
				}

				if (_fieldLowerLimit != null)
				{
					findObject = _fieldLowerLimit.InternalFindServerObject(nServerObjectId);
					if(findObject != null)
						return findObject;
				}

				findObject = OnInternalFindServerObject(nServerObjectId);

				return findObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapability.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level goes up once before the children are visited, so the children and the
				// hook all see the parent's level plus one; for example, 2 becomes 3. The change
				// is local, because the parameter is passed by value. Resource children are
				// skipped.
				nHierarchyLevel++;

				if (_fieldUpperLimit != null && !_fieldUpperLimit.IsResourceObject)
				{
					_fieldUpperLimit.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldLowerLimit != null && !_fieldLowerLimit.IsResourceObject)
				{
					_fieldLowerLimit.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapability.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// Pre-order walk: this object is added first, then each child that is neither a
				// resource nor a named object, recursively, then the hook's additions. The result
				// is [this, upper subtree, lower subtree, hook objects].
				childObjects.Add(this as IObject);
				
				if (_fieldUpperLimit != null && !_fieldUpperLimit.IsResourceObject && !_fieldUpperLimit.IsNamedObject)
				{
					_fieldUpperLimit.InternalGetChildSubObjects(childObjects);
				}
				if (_fieldLowerLimit != null && !_fieldLowerLimit.IsResourceObject && !_fieldLowerLimit.IsNamedObject)
				{
					_fieldLowerLimit.InternalGetChildSubObjects(childObjects);
				}

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapability.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// Uses the same order as InternalFindObject and returns true at the first match.
				// If nothing matches, the hook's answer is returned.
				if (OID == nOid)
				{
					return true;
				}

				if (_fieldUpperLimit != null)
				{
					if (_fieldUpperLimit.InternalIsReferencedInHierarchy(nOid))
						return true;
					if (_fieldUpperLimit.OID == nOid)
						return true;
				}

				if (_fieldLowerLimit != null)
				{
					if (_fieldLowerLimit.InternalIsReferencedInHierarchy(nOid))
						return true;
					if (_fieldLowerLimit.OID == nOid)
						return true;
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalMeasuringCapability.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

	}
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region RoundDipPlate Class

	/// <summary>
	///  Represents a RoundDipPlate
	///  Describes the area where the components are dipped.
	/// </summary>
	[Serializable]
	public sealed class RoundDipPlate : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		private DipAreaRound _fieldRoundDipArea;

		#region Deserialization
		// called after deserialization
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			// set proxy session instance again after deserialization
			SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);

			// add static non-server objects to session cache again after deserialization (non serializable so we need to add them here)
			if ((_session != null) && IsResourceObject)
			{
				// Static objects are not kept across serialization, so resource objects must be
				// registered in the cache again here.
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			// set parents for hierarchy
			SetParentsAfterDeserialization();
		}
        #endregion

		#region CONSTRUCTORS
        /// <summary>
        /// Constructor that by default atttaches and logs in to all running SIPLACE SPI adapter instances.
        ///  This constructor is only intended for backwards compatibility.
        ///  Users that only connect to a single adapter (regardless how many instances are running) can use this constructor. 
        ///  For DSA (i.e. connecting to more than one adapter instance at the same time.), 
        ///  users need to create a session first and then use the other constructor of RoundDipPlate() to tell the session.
        /// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use RoundDipPlate(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public RoundDipPlate() 
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting RoundDipPlate()");
			}
			// If Communication exception occurs we will retry in ForceCheckAlive, but only MaxNumberOfRetryAttempts => lock is regained and broken in the border
			lock (LockObject)
			{
				// The loop has no increment of its own. It ends only through the return after a
				// successful load, through a rethrow, or when ForceCheckAlive or
				// HandleCommunicationError advance retryCount by ref up to
				// MaxNumberOfRetryAttempts. Once the attempts run out, the constructor finishes
				// without error and without data loaded.
				for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						}
						else
						{
                            LoadData(GetChannel().Create());
							// The service is marked alive only after a successful load, which
							// stops other callers from forcing a new alive check.
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (CommunicationException commException)
					{
						// server is busy
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketexception)
					{
						// server is busy
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketexception, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("RoundDipPlate(): Got exception!", Logger.LogLevel.Error, ex);
						// Any exception that is not a communication or socket error is logged and
						// rethrown at once, without a retry.
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Constructor that connects to an existing session to a SPI
		/// </summary>
		/// <param name="session">The session to use for the connection</param>
		public RoundDipPlate(ProxyArch.Session session) : base (session) 
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting RoundDipPlate(ProxyArch.Session session)");
			}
			// If Communication exception occurs we will retry in ForceCheckAlive, but only MaxNumberOfRetryAttempts => lock is regained and broken in the border
			lock (LockObject)
			{
				// The loop has no increment of its own. retryCount advances only inside the
				// ReliableChannelHelper calls by ref. If the attempts run out, construction
				// completes silently with no data loaded.
				for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						}
						else
						{
                            LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (CommunicationException commException)
					{
						// server is busy
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketexception)
					{
						// server is busy
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketexception, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("RoundDipPlate(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}			
			}
		}

		/// <summary>
		/// Internal constructor to create a server object
		/// </summary>
		/// <param name="data">The data to initialize the object</param>
		/// <param name="parent">The parent object</param>
		/// <param name="session">The session to use to construct the object</param>
		internal RoundDipPlate(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RoundDipPlate data, IObject parent, ProxyArch.Session session) : base (session) 
		{
			// Set Parent
			SetParent(parent, false, true);

			// Load Contract
			LoadData(data);

            // The object is cached under its parent only after LoadData, so the OID it is cached
            // with is already set.
            AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Internal constructor to create a server object with association to the parent
		/// </summary>
		/// <param name="data">The data to initialize the object</param>
		/// <param name="parent">The parent object</param>
		/// <param name="aid">The association with parent</param>
		/// <param name="session">The session to use to construct the object</param>
		internal RoundDipPlate(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RoundDipPlate data, IObject parent, AssociationId aid, ProxyArch.Session session) : base (session) 
		{
			// Set Parent
			SetParent(parent, false, true);

			// Load Contract
			LoadData(data);
			_aid = aid;

            AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Internal constructor to create a object with data from a CreateNotification (e.g. static object)
		/// </summary>
		/// <param name="parent">The parent object</param>
		/// <param name="notificationCreate">The create notification to read the data from</param>
		/// <param name="session">The session to use to construct the object</param>
		internal RoundDipPlate(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : base (session, notificationCreate) 
		{
			// Set Parent
			SetParent(parent, false, true);

			// Update object type
			UpdateObjectType(ProxyTypes.ObjectType.RoundDipPlate);

			// process initial values which are part of the CreateNotification
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// any static data is always loaded
			IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Internal constructor to create a object with data from a CreateNotification  (e.g. static object)
		/// </summary>
		/// <param name="parent">The parent object</param>
		/// <param name="aid">The association with parent</param>
		/// <param name="session">The session to use to construct the object</param>
		internal RoundDipPlate(IObject parent, AssociationId aid, ProxyArch.Session session) : base (session) 
		{
			// Set Parent
			SetParent(parent, false, true);

			// Update object type
			UpdateObjectType(ProxyTypes.ObjectType.RoundDipPlate);

			// load association id
			_aid = aid;

			// any static data is always loaded
			IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
		}
		#endregion
 
		#region Internal Accessors
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other contract type is silently ignored, leaving the object unchanged.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RoundDipPlate internalData = (data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RoundDipPlate);
			if (internalData != null)
			{
				LoadData(internalData);
			}
		}

		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RoundDipPlate data)
		{
			lock (LockObject)
			{
				Logger.DoLog("Loading RoundDipPlate with OID: {0}",data.OID_Long);

				// Resource objects are loaded only once. Any later LoadData or Reload on them is
				// ignored while IsLoaded is set, so server changes never reach them this way.
				if (IsLoaded && IsResourceObject) return;

				// IsLoaded stays false for the whole load. If any step below throws, the object is
				// left marked as not loaded instead of half-loaded but flagged complete.
				IsLoaded = false;

				// Update oid from mapping table 
				if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				SetOid(data.OID_Long);

				base.LoadData(data);

				// Cache our reference OID/Object
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long,this);
				
				// Get or Create RoundDipArea object
				if (data.RoundDipArea != null)
				{
					// The existing area is reused and refreshed in place only when both its OID
					// and its object type match the incoming data. Otherwise a different instance
					// is fetched or created, and references held elsewhere to the old one become
					// stale.
					if ((_fieldRoundDipArea != null) && (_fieldRoundDipArea.OID_Long == data.RoundDipArea.OID_Long) && (((int) _fieldRoundDipArea.ObjectType) == data.RoundDipArea.ObjectType_Int))
					{
						_fieldRoundDipArea.LoadData(data.RoundDipArea);
					}
					else
					{
                        _fieldRoundDipArea = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.DipAreaRound,DipAreaRound>(SessionInstance, data.RoundDipArea, this, AssociationId.RoundDipPlate_m_spRoundDipArea, false);
					}
				}
				else
				{
					// A missing area in the data clears the field, so a reload can remove the
					// sub-object.
					_fieldRoundDipArea = null;
				}
				// Resource objects are added to the static cache in addition to the newly-created
				// cache above.
				if (IsResourceObject) 
				{
					// static objects are cached here as they cannot be cached globally within the RuntimeObjectCache
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long,this);
				}

				// Update object type
				UpdateObjectType(ProxyTypes.ObjectType.RoundDipPlate);

				// This hook runs while IsLoaded is still false, so custom code here sees the
				// object as not yet fully loaded.
				OnLoadDataComplete(data);

				// mark object as fully loaded
				IsLoaded = true;
			}
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// Forces the object to re-read its properties from the server.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting RoundDipPlate.Reload()");
			}
			// If Communication exception occurs we will retry in ForceCheckAlive, but only MaxNumberOfRetryAttempts => lock is regained and broken in the border
			lock (LockObject)
			{
				// The same retry pattern is used here. When the attempts are exhausted, Reload
				// returns without error and the old property values stay in place.
				for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						}
						else
						{
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.RoundDipPlate data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (CommunicationException commException)
					{
						// server is busy
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketexception)
					{
						// server is busy
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketexception, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("RoundDipPlate.Reload(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		// Contained Proxy Objects
		[Documentation("Describes the area where the components are dipped.")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public DipAreaRound RoundDipArea 
		{ 
			get { return _fieldRoundDipArea; }
		}
		#endregion

		/// <summary>
		/// This call is made after the object's association identifier has been set by
		/// one of the SetXXXAssociation functions to the server.  It provides the developer
		/// with an area to add custom logic using the new association identifier.
		/// </summary>
		protected override void OnUpdatedAssociation() 
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting RoundDipPlate.OnUpdatedAssociation()");
			}
			// If Communication exception occurs we will retry in ForceCheckAlive, but only MaxNumberOfRetryAttempts => lock is regained and broken in the border
			lock (LockObject)
			{
				// The same retry pattern is used here. When the attempts are exhausted, the
				// association change is never sent and no exception reports it.
				for (int retryCount = 0; retryCount < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{
						if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
						}
						else
						{
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (CommunicationException commException)
					{
						// server is busy
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, commException, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException socketexception)
					{
						// server is busy
						ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketexception, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("RoundDipPlate.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		#region IProxy
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IRoundDipPlate GetChannel()
		{
			// The name string has to match the IRoundDipPlate service contract that the session
			// manager resolves channels by.
			return SessionManager.GetChannel<IRoundDipPlate>("IRoundDipPlate", SessionInstance);
		}

		object IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion

		#region INotification
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			switch (notificationCreate.AID_Int)
			{
				case (int) AssociationId.RoundDipPlate_m_spRoundDipArea:
					// Get or Create RoundDipArea object
					if ((_fieldRoundDipArea == null) || (_fieldRoundDipArea.OID_Long == 0))
					{
						_fieldRoundDipArea = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<DipAreaRound>(SessionInstance, notificationCreate, this);
					}
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		internal override Boolean ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
		{
			// Check RoundDipArea object
			if ((_fieldRoundDipArea != null) && (_fieldRoundDipArea.OID_Long == nDeleteSubObjectOid))
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldRoundDipArea);
				}
				_fieldRoundDipArea = null;
				return true;
			}

			// Nothing found
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Packets are applied in the order given. Unknown property ids go to the custom hook,
			// not to an error.
			foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
			{
				Int32 nVersion = updatePacket.Version;
				switch (updatePacket.PropertyId_Int)
				{
					case (int)PropertyId.RoundDipPlate_RoundDipArea:
						// The update goes through SetVersionAndUpdate with the packet's version,
						// not a plain assignment. NewValue must be a DipAreaRound or null, or the
						// cast throws.
						SetVersionAndUpdate(PropertyId.RoundDipPlate_RoundDipArea, nVersion, ref _fieldRoundDipArea, (DipAreaRound)updatePacket.NewValue);
						break;
					default:
						OnCustomProcessUpdateNotification(updatePacket);
						break;
				}
			}
		}
		#endregion

		#region Internal Methods
		/// <summary>
		/// Finds the object with the given OID in the branch including this object.  (Is a pass-through to InternalFindObject().  This allows internal data to be exposed.)
		/// </summary>
		/// <param name="nOid">The OID for which to search</param>
		/// <returns>The object with the given OID or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            // Widening Int32 to Int64 is lossless, so the old overload behaves the same as the
            // long one.
            return FindObject((Int64)nOid);
        }
        public override IObject FindObject(Int64 nOid) 
		{
			IObject objFound = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting RoundDipPlate[{1}]:FindObject({0})", nOid, OID_Long);
			}
			try
			{
				objFound = InternalFindObject(nOid);
				return objFound;
			}
			catch (Exception ex)
			{
				Logger.DoLog("RoundDipPlate.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally 
			{
				// The finally block runs on an exception as well. A failed search is then logged
				// as "did not find" in addition to the error line.
				if (objFound != null)
				{
					Logger.DoLog("RoundDipPlate[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("RoundDipPlate[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
		}

		/// <summary>
		/// Finds the object with the given OID in the hierarchy.
		/// </summary>
		/// <param name="nOid">The OID for which to search</param>
		/// <returns>The object with the given OID or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid) 
        {
            return FindObjectDeep((Int64)nOid);
        }
        public override IObject FindObjectDeep(Int64 nOid)
		{
			IObject objFound = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting RoundDipPlate[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}
			try
			{
				objFound = InternalFindObjectDeep(nOid);
				return objFound;
			}
			catch (Exception ex)
			{
				Logger.DoLog("RoundDipPlate.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally 
			{
				if (objFound != null)
				{
					Logger.DoLog("RoundDipPlate[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("RoundDipPlate[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
		}

		/// <summary>
		/// Builds up a list of child server objects.
		/// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
			if (dictServerObjects == null) 
			{
				// The dictionary is checked here because the finally block reads its Count, and
				// the internal method would otherwise fail on it.
				throw new ArgumentNullException("dictServerObjects");
			}
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting RoundDipPlate[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
			try 
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("RoundDipPlate.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally 
			{
				// The count is logged even after an exception, reflecting whatever had been added
				// before the failure.
				Logger.DoLog("RoundDipPlate[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
        }

		/// <summary>
		/// Builds up a list of child sub objects.
		/// </summary>
		/// <param name="childObjects">The list to which child objects should be added.</param>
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
				Logger.DoLog("RoundDipPlate.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
        
        /// <summary>
        /// Finds the server object with the given OID in the hierarchy.
        /// </summary>
        /// <param name="nServerObjectId">The OID for which to search</param>
        /// <returns>The server object with the given OID or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId) 
        {
            return FindServerObject((Int64)nServerObjectId);
        }
        public override IObject FindServerObject(Int64 nServerObjectId)
		{
			IObject objFound = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting RoundDipPlate[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			try
			{
				objFound = InternalFindServerObject(nServerObjectId);
				return objFound;
			}
			catch (Exception ex)
			{
				Logger.DoLog("RoundDipPlate.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally 
			{
				if (objFound != null)
				{
					Logger.DoLog("RoundDipPlate[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("RoundDipPlate[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		}

        /// <summary>
        /// Checks if the given OID is referenced in the hierarchy.
        /// </summary>
        /// <param name="nOid">The OID for which to search</param>
        /// <returns>True if referenced, otherwise false</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid) 
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
		{
			Boolean bIsReferenced = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting RoundDipPlate[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}
			try
			{
				bIsReferenced = InternalIsReferencedInHierarchy(nOid);
				return bIsReferenced;
			}
			catch (Exception ex)
			{
				Logger.DoLog("RoundDipPlate.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally 
			{
				Logger.DoLog("RoundDipPlate[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, OID_Long);
			}
		}
		#endregion

		#region Undo
		void IUndo.Undo(UndoOperation operation) 
		{
			// Get the single undo property.
			// Only Properties can be undone, Associations do not support the undo.
			UndoProperty property = operation[0];

			// Get the type and value info.
			PropertyId propertyId = property.Id;
			Object theValue = property.Value;

			// Apply custom undo logic.
			theValue = OnCustomUndo(propertyId, theValue);

			// Reset the value into the undo property.
			property.Value = theValue;
		}
		#endregion

		#region Custom Code
		/// <summary>
		/// Finds the object with the given OID in the branch including this object.
		/// </summary>
		/// <param name="nOid">The OID for which to search</param>
		/// <returns>The object with the given OID or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid) 
        {
            return InternalFindObject((Int64)nOid);
        }
        public override IObject InternalFindObject(Int64 nOid)
		{
			try 
			{
				// The plate's own OID is checked first. A search for it never reaches the area or
				// the custom hook.
				if (OID_Long == nOid)
				{
					return this;
				}

				IObject objFound = null;

				// Check RoundDipArea object
				if (_fieldRoundDipArea != null)
				{
					if (_fieldRoundDipArea.OID_Long == nOid)
					{
						return _fieldRoundDipArea;
					}
					else
					{
						// The search recurses into the area's own branch before the custom hook is
						// asked, so real data wins over custom results.
						objFound = ((InternalIObject)_fieldRoundDipArea).InternalFindObject(nOid);
						if (objFound != null)
						{
							return objFound;
						}
					}
				}

				// Object was not found using real data so check the branch using OnInternalFindObject()
				objFound = OnInternalFindObject(nOid);
				return objFound;
			}
			catch (Exception ex) 
			{
				Logger.DoLog("RoundDipPlate.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Finds the object with the given OID in the branch including this object or is referenced somewhere in the branch.
		/// </summary>
		/// <param name="nOid">The OID for which to search</param>
		/// <returns>The object with the given OID or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid) 
        {
            return InternalFindObjectDeep((Int64)nOid);
        }
        public override IObject InternalFindObjectDeep(Int64 nOid)
		{
			try 
			{
				IObject objFound = null;

				// Check OID of this object
				if (OID_Long == nOid)
				{
					return this;
				}

				// Check RoundDipArea object
				if (_fieldRoundDipArea != null)
				{
					if (_fieldRoundDipArea.OID_Long == nOid)
					{
						return _fieldRoundDipArea;
					}
					else
					{
						// The deep search also recurses through the area before the custom hook is
						// asked.
						objFound = ((InternalIObject)_fieldRoundDipArea).InternalFindObjectDeep(nOid);
						if (objFound != null)
						{
							return objFound;
						}
					}
				}

				// Object was not found/referenced using real data so check the branch using OnInternalFindObjectDeep()
				objFound = OnInternalFindObjectDeep(nOid);
				return objFound;
			}
			catch (Exception ex) 
			{
				Logger.DoLog("RoundDipPlate.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Finds the server object with the given OID in the branch.
		/// </summary>
		/// <param name="nServerObjectId">The OID for which to search</param>
		/// <returns>The server object with the given OID or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
		{
			try 
			{
				IObject objFound = null;

				// Check RoundDipArea object
				if (_fieldRoundDipArea != null)
				{
					// Unlike the other searches, this one never matches the plate itself. Only the
					// area branch and the custom hook can produce a result.
					objFound = ((InternalIObject)_fieldRoundDipArea).InternalFindServerObject(nServerObjectId);
					if (objFound != null)
					{
						return objFound;
					}
				}

				// Object was not found using real data so check the branch using OnInternalFindServerObject()
				objFound = OnInternalFindServerObject(nServerObjectId);
				return objFound;
			}
			catch (Exception ex) 
			{
				Logger.DoLog("RoundDipPlate.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Builds up a list of child server objects.
		/// </summary>
		public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
			try 
			{
				// The level is raised before descending, so the area and anything reported by the
				// custom hook are recorded one level below the caller's level.
				nHierarchyLevel++;

				// Add RoundDipArea object
				if ((_fieldRoundDipArea != null) && (!_fieldRoundDipArea.IsResourceObject))
				{
					((InternalIObject)_fieldRoundDipArea).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}

				// process custom code
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("RoundDipPlate.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
        }

		/// <summary>
		/// Builds up a list of child sub objects.
		/// </summary>
		/// <param name="childObjects">The list to which child objects should be added.</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects) 
		{
			try 
			{
				// This plate is added before its children, so the list is in parent-first order.
				childObjects.Add(this);

				// Check RoundDipArea object
				if ((_fieldRoundDipArea != null) && (!_fieldRoundDipArea.IsResourceObject) && (!_fieldRoundDipArea.IsNamedObject))
				{
					((InternalIObject)_fieldRoundDipArea).InternalGetChildSubObjects(childObjects);
				}

				// process custom code
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("RoundDipPlate.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Finds the object with the given OID in the branch or is referenced somewhere in the branch.
		/// </summary>
		/// <param name="nOid">The OID for which to search</param>
		/// <returns>True if referenced, otherwise false</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid) 
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
		{
			try 
			{
				// Check OID of this object
				if (OID_Long == nOid)
				{
					return true;
				}

				// Check RoundDipArea object
				if (_fieldRoundDipArea != null)
				{
					if (_fieldRoundDipArea.OID_Long == nOid)
					{
						return true;
					}
					else
					{
						// A match anywhere in the area branch is enough. The custom hook is
						// consulted only when real data has no reference.
						if (((InternalIObject)_fieldRoundDipArea).InternalIsReferencedInHierarchy(nOid))
						{
							return true;
						}
					}
				}

				// Object was not found/referenced using real data so check the branch using OnInternalIsReferencedInHierarchy()
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex) 
			{
				Logger.DoLog("RoundDipPlate.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
	}
	#endregion
}

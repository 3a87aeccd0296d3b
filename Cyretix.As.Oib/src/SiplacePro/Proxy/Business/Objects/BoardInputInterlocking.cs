using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
/// <summary>
/// <para>
/// Position information of the input interlock. Upline=0, Online=1, Downline=2.
/// </para>
/// <para>This property will only be visible if "BARCODE_VALIDATION_PRESENT" security option is available.</para>
/// <para>
/// Attributes: ClumpDefinition or placement list property, Model, Simple Read/Write
/// </para>
/// </summary>
[Serializable]
	public sealed class BoardInputInterlocking : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		private InputInterlockPosition _fieldPosition;
		private BarcodeVerification _fieldBarcodeVerification;


		// Implementation of IDeserializationCallback.OnDeserialization
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// Restore Serializable field values here
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Add it to the static NonServer cache
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			// Parent links are restored after the cache entry is added.
			SetParentsAfterDeserialization();
		}


		/// <summary>
		/// Constructor. Creates a default instance of BoardInputInterlocking. Once BoardInputInterlocking is being
		/// created, the SPI server internally creates an instance of BoardInputInterlocking with default
		/// property values. To retrieve the BoardInputInterlocking it is recommended to iterate through the
		/// available instances, which can be obtained by e.g. traversing a collection of type BoardInputInterlocking.
		/// It is not possible to retrieve the BoardInputInterlocking instance, which had been created by the SPI server.
		///
		/// This constructor only works when connecting to one SPI adapter. Please use BoardInputInterlocking(ProxyArch.Session session)
		/// if you are connecting to more than one adapter.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use BoardInputInterlocking(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public BoardInputInterlocking()
		{
using(new Log4NetRuntimeContextScope("BoardInputInterlocking()"))
{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting BoardInputInterlocking()");
			}
				 int nRetry = 0;
				lock(LockObject)
				{
					// The retry loop ends either on success or when HandleCommunicationError or
					// ForceCheckAlive have raised nRetry to MaxNumberOfRetryAttempts. In the
					// second case the constructor returns with no data loaded and no exception.
					while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try {
							 // While the service is marked dead and the session is not
							 // initializing, each pass only runs a liveness check and skips the
							 // call. The continue re-tests the loop bound, which ForceCheckAlive
							 // advances through nRetry.
							 if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
        						{
                    						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                    						continue;
                					} 
							LoadData(GetChannel().Create());
							// A successful call marks the service alive again, so later calls on
							// this session skip the liveness check.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException e) {
							 ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException er) {
							 ReliableChannelHelper.HandleCommunicationError(ref nRetry, er, SessionInstance);
						}
						catch (Exception ex) {
							Logger.DoLog("BoardInputInterlocking(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
							}
					}
				}
		}
		}

		/// <summary>
		/// Constructor. Creates a default instance of BoardInputInterlocking. Once BoardInputInterlocking is being
		/// created, the SPI server internally creates an instance of BoardInputInterlocking with default
		/// property values. To retrieve the BoardInputInterlocking it is recommended to iterate through the
		/// available instances, which can be obtained by e.g. traversing a collection of type BoardInputInterlocking.
		/// It is not possible to retrieve the BoardInputInterlocking instance, which had been created by the SPI server.
		/// </summary>
		public BoardInputInterlocking(ProxyArch.Session session) : base(session)
		{
using(new Log4NetRuntimeContextScope("BoardInputInterlocking(ProxyArch.Session session)"))
{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting BoardInputInterlocking()");
			}
				 int nRetry = 0;
				lock(LockObject)
				{
					while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try {
							 // Same retry pattern as the parameterless constructor, but the call
							 // goes to the session passed in, so it also works with more than one
							 // adapter.
							 if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
        						{
                    						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                    						continue;
                					} 
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException e) {
							 ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException er) {
							 ReliableChannelHelper.HandleCommunicationError(ref nRetry, er, SessionInstance);
						}
						catch (Exception ex) {
							Logger.DoLog("BoardInputInterlocking(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
							}
					}
				}
		}
		}

		// Construct client object from data sent over the service boundary.
		internal BoardInputInterlocking(Contracts.Data.Business.Objects.BoardInputInterlocking data, IObject parent, ProxyArch.Session session) : base(session)
		{
			// The parent is set before LoadData so the parent link is already in place when the
			// data is loaded and the sub-object proxy is created.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		// Construct client object from data sent over the service boundary.
		internal BoardInputInterlocking(Contracts.Data.Business.Objects.BoardInputInterlocking data, IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
		{
			// This overload passes false as the second SetParent argument, where the first data
			// constructor passes true, and it records the association id under which the parent
			// holds this object.
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;	
			AddToServerObjectSubObjectCache(parent);
		}

		// Construct client object from data sent over the service boundary for create notification.
		internal BoardInputInterlocking(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : base(session, notificationCreate)
		{
	   	   	SetParent(parent, false, true);
			UpdateObjectType(ObjectType.BoardInputInterlocking);

			// A create notification may carry no update. In that case the fields keep their
			// defaults: Position is zero and BarcodeVerification is null.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// The object is marked loaded without any server data, because its state comes only
			// from the notification.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		// Create a None serverObject
		internal BoardInputInterlocking(IObject parent, AssociationId aid, ProxyArch.Session session) : base(session)
		{
	   	   	SetParent(parent, false, true);
			UpdateObjectType(ObjectType.BoardInputInterlocking);

			_aid = aid;	
			// This object is built with default fields and no server round trip, yet it is marked
			// loaded so LoadData on a resource object will not overwrite it.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		//
		//  Do not modify this method, if you want to change code modify OnLoadDataComplete, this method will be 
		//  called once LoadData is done.
		//
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other contract type is ignored silently.
			if(data is Contracts.Data.Business.Objects.BoardInputInterlocking)
			{
				LoadData((Contracts.Data.Business.Objects.BoardInputInterlocking)data);
			}
		}


		// Load client object from data sent over the service boundary.
		internal void LoadData(Contracts.Data.Business.Objects.BoardInputInterlocking data)
		{
			lock(LockObject)
			{
				// A resource object that is already loaded is never reloaded here, so its cached
				// state stays as it is even when Reload or a notification brings newer data.
				if (IsLoaded == true && IsResourceObject == true)
				{
					return;
				}

				Logger.DoLog("Loading BoardInputInterlocking with OID: {0}", data.OID_Long);
				// IsLoaded stays false while fields are being replaced. It is set back to true
				// only at the end, so an exception in between leaves the object marked as not
				// loaded.
				IsLoaded = false;
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) 
				{
					// A negative OID from the server is replaced by the OID it was mapped to in
					// this session, so the proxy registers under the same key as the object
					// already known locally. A negative OID with no mapping is kept as it is.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				SetOid(data.OID_Long);

				base.LoadData(data);
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				_fieldPosition= (InputInterlockPosition)data.Position_Int;

				if (data.BarcodeVerification != null)
				{
					// The existing BarcodeVerification proxy is reused only when both its OID and
					// its object type match the incoming data. Otherwise a proxy is fetched or
					// created, so references other code holds to the old sub-object stay valid
					// only in the matching case.
					if (_fieldBarcodeVerification != null && _fieldBarcodeVerification.OID_Long == data.BarcodeVerification.OID_Long && _fieldBarcodeVerification.ObjectType == (ObjectType)data.BarcodeVerification.ObjectType_Int)
					{
					 	_fieldBarcodeVerification.LoadData(data.BarcodeVerification);
					}
					else
					{
						_fieldBarcodeVerification = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.BarcodeVerification, BarcodeVerification>(SessionInstance, data.BarcodeVerification, this,  AssociationId.BoardInputInterlocking_m_spBarcodeVerification, false);
					}
				}
				else
				{
					// Data without a barcode verification clears the local reference, so after a
					// load the property always mirrors the server's data.
					_fieldBarcodeVerification = null;
				}

				// Resource objects are also registered in the static non-server cache, as in
				// OnDeserialization, so they can be found after load and after deserialization
				// alike.
				if (IsResourceObject == true)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				UpdateObjectType(ObjectType.BoardInputInterlocking);
				// OnLoadDataComplete runs before IsLoaded is set, so any hook code there still
				// sees the object as not loaded.
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Refreshes this business proxy object with the state that is currently on the server
		/// </summary>
		public override void Reload()
		{
using(new Log4NetRuntimeContextScope("Reload"))
{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting BoardInputInterlocking.Reload()");
			}
				int nRetry = 0;
				lock (LockObject)
				{
					while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try {
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
        						{
                    						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                    						continue;
                					} 
							// Reload keeps the lock for the whole retry loop, so no other call
							// that takes LockObject can interleave with the reload.
							Contracts.Data.Business.Objects.BoardInputInterlocking data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException e) {
							 ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException er) {
							 ReliableChannelHelper.HandleCommunicationError(ref nRetry, er, SessionInstance);
						}
						catch (Exception ex) {
							Logger.DoLog("BoardInputInterlocking.Reload(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
							}
					}
				}
		}
		}



		/// <summary>Get/Set Position property.<para>
		/// Position information of the input interlock. Upline=0, Online=1, Downline=2.
		/// </para>
		///This property will only be visible if "BARCODE_VALIDATION_PRESENT" security option is available.</summary>
		[DefaultValue(InputInterlockPosition.Upline)]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public InputInterlockPosition Position
		{
			get { return _fieldPosition; }
			set
			{
using(new Log4NetRuntimeContextScope("set_ProxyBizTypes.InputInterlockPosition Position"))
{
				// Setting the same value makes no remote call and opens no transaction.
				if (_fieldPosition != value)
				{
					using (TransactionScope trans = new TransactionScope(SessionInstance))
					{
						 int nRetry = 0;
						lock(LockObject)
						{
							while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
							{
								try {
									if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
        									{
                    									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                    									continue;
                								} 
									// The server is updated first, and the rollback entry and
									// local field change only after the call succeeds. A failed
									// remote call therefore leaves no undo entry and no local
									// change.
									GetChannel().set_Position_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
									// The old value is recorded before it is overwritten, because
									// IUndo.Undo later writes this recorded value back into
									// _fieldPosition.
									RollbackManager.Set(_fieldPosition, PropertyId.BoardInputInterlocking_Position, this);
									_fieldPosition = value;
									SessionInstance.IsServiceAlive = true;
									break;
								}
								catch (System.ServiceModel.CommunicationException e) {
									 ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
								}
								catch (System.Net.Sockets.SocketException er) {
									 ReliableChannelHelper.HandleCommunicationError(ref nRetry, er, SessionInstance);
								}
								catch (Exception ex) {
									Logger.DoLog("BoardInputInterlocking:ProxyBizTypes.InputInterlockPosition Position: Got exception!", Logger.LogLevel.Error, ex);
									throw;
									}
							}
						}
						// Commit runs even when every retry failed and the loop ended without an
						// exception, so the transaction can close with the value unchanged.
						trans.Commit();
					}
				}
		}
			}
		}

        /// <summary>Get BarcodeVerification property.<para>
        /// Security Option: BARCODE_VALIDATION_PRESENT
        /// </para></summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
		[Documentation("")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public BarcodeVerification BarcodeVerification
		{
			get { return _fieldBarcodeVerification; }
		}


		/// <summary>
		/// Tells the server that the association under which the parent holds this object has
		/// changed, using the stored _aid, with the same retry rules as the constructors.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
using(new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
{
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting BoardInputInterlocking.OnUpdatedAssociation()");
			}
				 int nRetry = 0;
				lock(LockObject)
				{
					while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try {
							 if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
        						{
                    						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                    						continue;
                					} 
							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException e) {
							 ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException er) {
							 ReliableChannelHelper.HandleCommunicationError(ref nRetry, er, SessionInstance);
						}
						catch (Exception ex) {
							Logger.DoLog("BoardInputInterlocking.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
							}
					}
				}
		}
		}

		/// <summary>
		/// The channel is fetched for every call, so each retry goes through the session's current
		/// channel.
		/// </summary>
		private IBoardInputInterlocking GetChannel()
		{
			return SessionManager.GetChannel<IBoardInputInterlocking>("IBoardInputInterlocking", SessionInstance);
		}

		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			if (notificationCreate.AID_Int == 1201)
			{
				// A create notification replaces the sub-object only when none exists yet or the
				// existing one has OID 0. Otherwise the notification is dropped without reaching
				// the custom hook.
				if (_fieldBarcodeVerification == null || _fieldBarcodeVerification.OID_Long == 0)
				{
					_fieldBarcodeVerification = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<BarcodeVerification>(SessionInstance, notificationCreate, this);
					return;
				}
			}
			else
			{
				OnCustomProcessCreateNotification(notificationCreate);
			}
		}


		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (_fieldBarcodeVerification != null)
			{
				// A delete for the barcode verification detaches it from the named server parent,
				// if there is one, and then clears the field. Deletes for any other OID go to the
				// custom hook.
				if (_fieldBarcodeVerification.OID_Long == nDeleteSubObjectOid)
				{
					if(ServerParentNamed != null)
					ServerParentNamed.RemoveSubObject(_fieldBarcodeVerification);

					_fieldBarcodeVerification = null;
					return true;
				}
			}
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{ 
			foreach (NotificationUpdatePacket notificationPacket in notificationUpdate.Packets)
			{
				// Each packet carries its own version. SetVersionAndUpdate receives it together
				// with the property id, so the versions of the two properties are handled
				// separately.
				int nVersion = notificationPacket.Version;
				switch ((PropertyId)notificationPacket.PropertyId_Int)
				{
				case PropertyId.BoardInputInterlocking_Position:
					// The packet value is cast directly to the enum, so it must arrive as a value
					// that converts to InputInterlockPosition.
					SetVersionAndUpdate(PropertyId.BoardInputInterlocking_Position, nVersion, ref _fieldPosition, (InputInterlockPosition)notificationPacket.NewValue);
					break;
				case PropertyId.BoardInputInterlocking_BarcodeVerification:
					SetVersionAndUpdate(PropertyId.BoardInputInterlocking_BarcodeVerification, nVersion, ref _fieldBarcodeVerification, (BarcodeVerification)notificationPacket.NewValue);
	  				break;
				default:
			  		OnCustomProcessUpdateNotification(notificationPacket);
					break;
				}
			}
		}


		/// <summary>
		/// Find the SPI UI Object with the given OID.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}
		/// <summary>
		/// Find the SPI UI Object with the given OID.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override IObject FindObject(long nOid)
		{
			IObject result = null;

			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting BoardInputInterlocking[{1}]:FindObject({0})", nOid, OID_Long);
			}

			try
			{
				result = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("BoardInputInterlocking.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("BoardInputInterlocking[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("BoardInputInterlocking[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}

			return result;
		}

		/// <summary>
		/// Find the SPI UI Object with the given OID. This method will search the entire hierarchy under this object.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Find the SPI UI Object with the given OID. This method will search the entire hierarchy under this object.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override IObject FindObjectDeep(long nOid)
		{
using(new Log4NetRuntimeContextScope("FindObjectDeep"))
{
			IObject result = null;

			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting BoardInputInterlocking[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}

			try
			{
				result = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("BoardInputInterlocking.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("BoardInputInterlocking[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("BoardInputInterlocking[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}

			return result;
		}
		}

		
		/// <summary>
		/// Retrieves childServerObject of this BoardInputInterlocking and populates the dictionary, with the child server objects
		/// as keys and with the corresponding hierarchy level as value.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">True if only loaded objects have to be included.</param>
		/// <param name="nHierarchyLevel">Max hierarchy level to start down sweep.</param>
		/// <param name="dictServerObjects">Dictionary of already loaded children. These server objects are keys and value is hierarchyLevel.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
using(new Log4NetRuntimeContextScope("GetChildServerObjects"))
{
			// The null check runs before the finally block, which reads dictServerObjects.Count.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting BoardInputInterlocking[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("BoardInputInterlocking.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The count covers every entry in the dictionary, including those the caller
				// passed in.
				Logger.DoLog("BoardInputInterlocking[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}
		}

		/// <summary>
		/// Retrieves all children of this BoardInputInterlocking that are SubObjects and populates the list with these SubObjects.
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
				Logger.DoLog("BoardInputInterlocking.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Find the SPI ServerObject with the given id.
		/// </summary>
		/// <param name="nServerObjectId"></param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Find the SPI ServerObject with the given id.
		/// </summary>
		/// <param name="nServerObjectId"></param>
		/// <returns></returns>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject result = null;

			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting BoardInputInterlocking[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}

			try
			{
				result = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("BoardInputInterlocking.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("BoardInputInterlocking[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("BoardInputInterlocking[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}

			return result;
		}

		/// <summary>
		/// Returns true if this object is referenced in a hierarchical manner by this object or
		/// any of its children.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Returns true if this object is referenced in a hierarchical manner by this object or
		/// any of its children.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
using(new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
{
			bool isReferenced = false;

			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting BoardInputInterlocking[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}

			try
			{
				isReferenced = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("BoardInputInterlocking.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("BoardInputInterlocking[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, OID_Long);
			}

			return isReferenced;
		}
		}

		/// <summary>
		/// Restores the original value of the property given a UndoOperation.
		/// </summary>
		/// <param name="operation">The UndoOperation used to restore the value.</param>
		void IUndo.Undo(Architecture.Rollback.UndoOperation operation)
		{
			// Only the first property of the operation is used, because this object records one
			// property per rollback entry.
			Architecture.Rollback.UndoProperty operationData = operation[0];

			PropertyId propId = operationData.Id;
			object origValue = operationData.Value;

			switch (propId)
			{
				case PropertyId.BoardInputInterlocking_Position:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propId + "] Value ] [" + _fieldPosition + "] Orig Value = [" + origValue + "].", "Undo");
					object temp = _fieldPosition;
					// The value recorded before the last set is written back locally only. No
					// server call is made.
					_fieldPosition = (InputInterlockPosition)origValue;
					origValue = temp;
					return;
				}				
				default:
					// Unknown property ids are passed to the custom undo hook.
					origValue = OnCustomUndo(propId, origValue);
					break;
			}
		}

		/// <summary>
		/// This method will not search the hierarchy. It will only search through this object.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		/// <summary>
		/// This method will not search the hierarchy. It will only search through this object.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// This lookup still checks the barcode verification's own children, because it
				// calls InternalFindObject on that proxy as well as comparing its OID.
				if (OID_Long == nOid)
				{
					return this;
				}
				IObject returnValue = null;
				if (_fieldBarcodeVerification != null)
				{
					if (_fieldBarcodeVerification.OID_Long == nOid)
					{
						return _fieldBarcodeVerification;
					}
					returnValue = ((InternalIObject)_fieldBarcodeVerification).InternalFindObject(nOid);
					if (returnValue != null)
					{
						return returnValue;
					}
				}
				returnValue = OnInternalFindObject(nOid);
				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("BoardInputInterlocking.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// This method will search the entire hierarchy under this object.  It will return the object
		/// if a match is found. Similar to FindObject, but deep.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		/// <summary>
		/// This method will search the entire hierarchy under this object.  It will return the object
		/// if a match is found. Similar to FindObject, but deep.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject returnValue = null;
				if (OID_Long == nOid)
				{
					return this;
				}
				if (_fieldBarcodeVerification != null)
				{
					if (_fieldBarcodeVerification.OID_Long == nOid)
					{
						return _fieldBarcodeVerification;
					}
					returnValue = ((InternalIObject)_fieldBarcodeVerification).InternalFindObjectDeep(nOid);
					if (returnValue != null)
					{
						return returnValue;
					}
				}

				returnValue = OnInternalFindObjectDeep(nOid);
				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("BoardInputInterlocking.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		
		/// <summary>
		/// This method will not search the hierarchy. It will only search through this object.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// This method will not search the hierarchy. It will only search through this object.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject returnValue = null;

				// Unlike the other lookups, this object's own id is never compared here, because
				// it is not a server object. Only the sub-object and the custom hook are searched.
				if (_fieldBarcodeVerification != null)
				{
					returnValue = ((InternalIObject)_fieldBarcodeVerification).InternalFindServerObject(nServerObjectId);
					if (returnValue != null)
					{
						return returnValue;
					}
				}

				returnValue = OnInternalFindServerObject(nServerObjectId);
				return returnValue;
			}
			catch (Exception ex)
			{
				Logger.DoLog("BoardInputInterlocking.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Locates all children of this BoardInputInterlocking that are ServerObject.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">True if only loaded objects have to be included.</param>
		/// <param name="nHierarchyLevel">Max hierarchy level to start down sweep.</param>
		/// <param name="dictServerObjects">Dictionary which already contains loaded ServerObjects as keys.</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised once for everything below this object. For example, a call
				// with level 2 passes level 3 to the barcode verification and to the hook.
				nHierarchyLevel++;

				// Resource sub-objects are skipped, so shared resources are not collected as
				// children of this object.
				if (_fieldBarcodeVerification != null && !_fieldBarcodeVerification.IsResourceObject)
					((InternalIObject)_fieldBarcodeVerification).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("BoardInputInterlocking.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Locates all children of this BoardInputInterlocking that are SubObjects.
		/// </summary>
		/// <param name="childObjects">SubObjects found during the search are added to this list.</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object adds itself before its children, so the list always starts with it.
				childObjects.Add(this);

				// Named and resource sub-objects are left out, because they are not owned as plain
				// sub-objects of this one.
				if (_fieldBarcodeVerification != null && !_fieldBarcodeVerification.IsResourceObject && !_fieldBarcodeVerification.IsNamedObject)
					((InternalIObject)_fieldBarcodeVerification).InternalGetChildSubObjects(childObjects);

				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("BoardInputInterlocking.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// This method will not search the hierarchy. It will only search through this object.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// This method will not search the hierarchy. It will only search through this object.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}

				if (_fieldBarcodeVerification != null)
				{
					if (_fieldBarcodeVerification.OID_Long == nOid)
					{
						return true;
					}
					if(((InternalIObject)_fieldBarcodeVerification).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("BoardInputInterlocking.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
	}
}

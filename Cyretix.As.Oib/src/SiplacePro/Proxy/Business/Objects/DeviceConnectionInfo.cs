namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.Diagnostics;
	using System.IO;
	using System.Windows.Forms;

	using System.Resources;
	using System.Runtime.Serialization;
	using System.Security.Permissions;
	using System.ComponentModel;

	using System.ServiceModel;
	using System.ServiceModel.Channels;



	using Cyretix.As.Oib.Common.Proxy.Logging;

	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;

	/// <summary>
	/// Class DeviceConnectionInfo
	///
	/// This class contains information about the connection status to a device.
	///
	/// The process object cached/non-cached: cached.
	/// </summary>
	[Serializable]
	public sealed class DeviceConnectionInfo : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{

		#region Fields

		private DateTime _fieldLastConnect;
		private string _fieldLineControlServerIdent = "";
		private string _fieldMachineID = "";

		#endregion

		#region IDeserializationCallback methods

		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// We need to use a Dummy session at this point as there is no way to get the right session
			// at this point otherwise ... we will later reasssign the correct session somehow ...
			// handle deserialization callback ...
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Resource objects are registered in the static cache under the deserialization
			// session's cache.
			if (_session != null)
			{
				// Check for Resource ...
				// Now add to cache ...
				if (IsResourceObject)
				{
					_session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
				}
			}

			// Now we need to properly set the parents of all objects ....
			SetParentsAfterDeserialization();
		}


		#endregion

		#region Constructors

		/// <summary>
		/// Constructor used when no data is available.
		///
		/// This constructor only works when connecting to one SPI adapter. Please use DeviceConnectionInfo(ProxyArch.Session session) if you are connecting to more than one adapter.
		/// </summary>
		///  Obsolete! This constructor only works when connecting to one SPI adapter. Please use DeviceConnectionInfo(ProxyArch.Session session) if you are connecting to more than one adapter.
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use DeviceConnectionInfo(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public DeviceConnectionInfo()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting DeviceConnectionInfo()");
			}

			int errorCounter = 0;
			lock (LockObject)
			{
				// ErrorCounter is passed by ref to the helpers, which advance it. The loop ends
				// once it reaches MaxNumberOfRetryAttempts. If the attempts run out, the
				// constructor returns without an exception and without loaded data.
				while (errorCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the service is marked dead, and the session is not initializing,
						// each pass only asks for a liveness check and then retries. No load is
						// attempted on such a pass.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref errorCounter);
							continue;
						}
						// Now Load the data
						this.LoadData(GetChannel().Create());
						// A successful call marks the service alive again for every other caller
						// of this session.
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (CommunicationException ce)
					{
						// Handle Timeout or other communication problems ...
						ReliableChannelHelper.HandleCommunicationError(ref errorCounter, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						// Handle Server closed (SocketError.Connected) or server not started(SocketError.ConnectionRefused /// connection refused due to target machine actively refusing it)
						ReliableChannelHelper.HandleCommunicationError(ref errorCounter, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("DeviceConnectionInfo(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Constructor used when no data is available.
		/// </summary>
		/// <param name="session">the session to use.</param>
		public DeviceConnectionInfo(Session session): base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting DeviceConnectionInfo()");
			}

			int errorCounter = 0;
			lock (LockObject)
			{
				// Same retry scheme as the parameterless constructor, but it uses the session
				// given here.
				while (errorCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref errorCounter);
							continue;
						}
						// Now Load the data
						this.LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (CommunicationException ce)
					{
						// Handle Timeout or other communication problems ...
						ReliableChannelHelper.HandleCommunicationError(ref errorCounter, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						// Handle Server closed (SocketError.Connected) or server not started(SocketError.ConnectionRefused /// connection refused due to target machine actively refusing it)
						ReliableChannelHelper.HandleCommunicationError(ref errorCounter, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("DeviceConnectionInfo(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Constructor used when loading from context.
		/// </summary>
		/// <param name="data"></param>
		/// <param name="parent"></param>
		/// <param name="session">The session instance</param>
		internal DeviceConnectionInfo(
			Contracts.Data.Business.Objects.DeviceConnectionInfo data,
			IObject parent,
			Session session): base(session)
		{
			// This constructor passes true as the second argument to SetParent, and the aid
			// overload below passes false.
			SetParent(parent, true, true);
			LoadData(data);

			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Constructor used when loading from context.
		/// </summary>
		/// <param name="data"></param>
		/// <param name="parent"></param>
		/// <param name="aid"></param>
		/// <param name="session">The session instance</param>
		internal DeviceConnectionInfo(
			Contracts.Data.Business.Objects.DeviceConnectionInfo data,
			IObject parent,
			AssociationId aid,
			Session session): base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor used when creating with notification.
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="notificationCreate"></param>
		/// <param name="session">The session instance</param>
		internal DeviceConnectionInfo(
			IObject parent,
			Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate,
			Session session) : base(session, notificationCreate)
		{

			SetParent(parent, false, true);
			// Update the object type from the notification
			UpdateObjectType(ObjectType.DeviceConnectionInfo);
			// Creation may carry an initial update, which is applied before the object counts as
			// loaded.
			if (notificationCreate.NotificationUpdate != null)
			{
				// Apply Update
				this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// IsLoaded is set without a server round trip. The data comes only from the
			// notification.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor used to create a stub (no backend creation)
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="aid"></param>
		/// <param name="session">The session instance</param>
		internal DeviceConnectionInfo(IObject parent, AssociationId aid, Session session) : base(session)
		{

			SetParent(parent, false, true);
			// Update the object type from the notification
			UpdateObjectType(ObjectType.DeviceConnectionInfo);
			// Stub: nothing is fetched or created on the service. The object is marked loaded with
			// default field values.
			_aid = aid;
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}


		/// <summary>
		/// Load subclass data from a base data class.
		/// </summary>
		/// <param name="data"></param>
		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other subclass is ignored silently, and the fields keep their current
			// values.
			Contracts.Data.Business.Objects.DeviceConnectionInfo subClassData =
				data as Contracts.Data.Business.Objects.DeviceConnectionInfo;
			if (subClassData != null)
			{
				LoadData(subClassData);
			}
		}

		/// <summary>
		/// Internal method to load the data.
		/// </summary>
		/// <param name="data"></param>
		internal void LoadData(Contracts.Data.Business.Objects.DeviceConnectionInfo data)
		{
			lock (LockObject) // use reentrent lock here since filling could cause callback to back end ...
			{
				// Resource objects load only once. Later calls, including Reload, leave their data
				// as it is.
				if (IsLoaded && IsResourceObject)
				{
					// Prevent reload of resources ...
					return;
				}
				Logger.DoLog("Loading DeviceConnectionInfo with OID: {0}", data.OID_Long);
				// IsLoaded stays false until every field and the cache entries are in place, and
				// it is set back to true only at the end.
				IsLoaded = false;

				// Handle OID mapping ....
				if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
				{
					// Remap Oid ...
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				// Update the oid due to the loaded  data.
				SetOid(data.OID_Long);
				// Load the base object data
				base.LoadData(data);

				// Remove this object from the newly created object list in case it was in there, remove and add ...
				// otherwise disconnecting/ connecting would always keep the object referenced.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
				// The strings are taken exactly as delivered by the service, so they can be null
				// if the data holds null.
				_fieldLastConnect = data.LastConnect;
				_fieldLineControlServerIdent = data.LineControlServerIdent;
				_fieldMachineID = data.MachineID;

				// Now add to cache ...
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
				}
				// Update the object type from the notification
				UpdateObjectType(ObjectType.DeviceConnectionInfo);


				// The hook sees the object with all fields already filled in.
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}



		/// <summary>
		/// Method to reload this object (synchronously) from the backend.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting DeviceConnectionInfo.Reload()");
			}

			int errorCounter = 0;
			lock (LockObject)
			{
				while (errorCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref errorCounter);
							continue;
						}
						// The service is queried by OID, parent id and server object id. The
						// returned data goes through LoadData, so resource objects that are
						// already loaded are not refreshed.
						Contracts.Data.Business.Objects.DeviceConnectionInfo data = GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (CommunicationException ce)
					{
						// Handle Timeout or other communication problems ...
						ReliableChannelHelper.HandleCommunicationError(ref errorCounter, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						// Handle Server closed (SocketError.Connected) or server not started(SocketError.ConnectionRefused /// connection refused due to target machine actively refusing it)
						ReliableChannelHelper.HandleCommunicationError(ref errorCounter, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("DeviceConnectionInfo.Reload(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Method to be called whenever an update of the association is needed, e.g. when base properties (OID, ParentID, ServerObjectID) are changed!
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting DeviceConnectionInfo.OnUpdatedAssociation()");
			}

			int errorCounter = 0;
			lock (LockObject)
			{
				while (errorCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref errorCounter);
							continue;
						}
						// The association id is sent as its integer value.
						GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (CommunicationException ce)
					{
						// Handle Timeout or other communication problems ...
						ReliableChannelHelper.HandleCommunicationError(ref errorCounter, ce, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException se)
					{
						// Handle Server closed (SocketError.Connected) or server not started(SocketError.ConnectionRefused /// connection refused due to target machine actively refusing it)
						ReliableChannelHelper.HandleCommunicationError(ref errorCounter, se, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("DeviceConnectionInfo.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
			}
		}
			#endregion

		#region Proxy access

		private Contracts.Service.Business.Objects.IDeviceConnectionInfo GetChannel()
		{
			// Every call fetches the channel from the session manager instead of keeping one in
			// the object, so each service call uses the channel current for this session.
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.IDeviceConnectionInfo>("IDeviceConnectionInfo", SessionInstance);
		}

		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion

		#region Properties
		#region Time of the last connection to the device.

		/// <summary>
		/// Time of the last connection to the device.
		/// </summary>
		[System.ComponentModel.DefaultValue((string)null)]
		[Architecture.Attributes.Documentation("Time of the last connection to the device.")]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[Architecture.Attributes.Model(true)]
		public DateTime LastConnect
		{
			get
			{
				return _fieldLastConnect;
			}
			set
			{
				// DateTime.Equals compares ticks only, so a value that differs only in
				// DateTimeKind counts as unchanged and is never sent to the service.
				if (_fieldLastConnect.Equals(value))
				{
					return;
				}
				// Re-Try set operation ...
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int errorCounter = 0;
					lock (LockObject)
					{
						while (errorCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref errorCounter);
									continue;
								}
								// The server is called before anything local changes, so if the
								// call throws, neither the rollback record nor the field is
								// touched. The rollback entry keeps the old value, and the field
								// changes only after the service accepts the new one.
								GetChannel().set_LastConnect_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								// Undo relies on this entry holding the value that was in place
								// before this set, so the field must not be assigned earlier.
								RollbackManager.Set(_fieldLastConnect, PropertyId.DeviceConnectionInfo_LastConnect, this);

								_fieldLastConnect = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ce)
							{
								// Handle Timeout or other communication problems ...
								ReliableChannelHelper.HandleCommunicationError(ref errorCounter, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								// Handle Server closed (SocketError.Connected) or server not started(SocketError.ConnectionRefused /// connection refused due to target machine actively refusing it)
								ReliableChannelHelper.HandleCommunicationError(ref errorCounter, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("DeviceConnectionInfo:System.DateTime LastConnect: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				} // transaction scope
			}
		}
		#endregion


		#region Identification string of the line control server, which had the connection to the device.

		/// <summary>
		/// Identification string of the line control server, which had the connection to the device.
		/// </summary>
		[System.ComponentModel.DefaultValue("")]
		[Architecture.Attributes.RangeValue(200)]
		[Architecture.Attributes.Documentation("Identification string of the line control server, which had the connection to the device.")]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[Architecture.Attributes.Model(true)]
		public string LineControlServerIdent
		{
			get
			{
				return _fieldLineControlServerIdent;
			}
			set
			{
				// A null value never equals a non-null stored string, so assigning null is sent to
				// the service.
				if (string.Equals(_fieldLineControlServerIdent, value))
				{
					return;
				}
				// Re-Try set operation ...
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int errorCounter = 0;
					lock (LockObject)
					{
						while (errorCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref errorCounter);
									continue;
								}
								// Same order as LastConnect: the service first, then the rollback
								// entry with the old value, then the field.
								GetChannel().set_LineControlServerIdent_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								RollbackManager.Set(_fieldLineControlServerIdent, PropertyId.DeviceConnectionInfo_LineControlServerIdent, this);

								_fieldLineControlServerIdent = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ce)
							{
								// Handle Timeout or other communication problems ...
								ReliableChannelHelper.HandleCommunicationError(ref errorCounter, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								// Handle Server closed (SocketError.Connected) or server not started(SocketError.ConnectionRefused /// connection refused due to target machine actively refusing it)
								ReliableChannelHelper.HandleCommunicationError(ref errorCounter, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("DeviceConnectionInfo:string LineControlServerIdent: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				} // transaction scope
			}
		}
		#endregion


		#region MachineID of the station.

		/// <summary>
		/// MachineID of the station.
		/// </summary>
		[System.ComponentModel.DefaultValue("")]
		[Architecture.Attributes.RangeValue(50)]
		[Architecture.Attributes.Documentation("MachineID of the station.")]
		[Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
		[Architecture.Attributes.Model(true)]
		public string MachineID
		{
			get
			{
				return _fieldMachineID;
			}
			set
			{
				if (string.Equals(_fieldMachineID, value))
				{
					return;
				}
				// Re-Try set operation ...
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int errorCounter = 0;
					lock (LockObject)
					{
						while (errorCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref errorCounter);
									continue;
								}
								// Same order as LastConnect: the service first, then the rollback
								// entry with the old value, then the field.
								GetChannel().set_MachineID_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);
								RollbackManager.Set(_fieldMachineID, PropertyId.DeviceConnectionInfo_MachineID, this);

								_fieldMachineID = value;
								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException ce)
							{
								// Handle Timeout or other communication problems ...
								ReliableChannelHelper.HandleCommunicationError(ref errorCounter, ce, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException se)
							{
								// Handle Server closed (SocketError.Connected) or server not started(SocketError.ConnectionRefused /// connection refused due to target machine actively refusing it)
								ReliableChannelHelper.HandleCommunicationError(ref errorCounter, se, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("DeviceConnectionInfo:string MachineID: Got exception!", Logger.LogLevel.Error, ex);
								throw;
							}
						}
					}
					transactionScope.Commit();
				} // transaction scope
			}
		}
		#endregion


		#endregion

		#region Notification handling

		/// <summary>
		/// Process create notification.
		/// </summary>
		/// <param name="notificationCreate"></param>
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// Process delete sub object notification.
		/// </summary>
		/// <param name="nDeleteSubObjectOid"></param>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		///  Process update notification.
		/// </summary>
		/// <param name="notificationUpdate"></param>
		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packetUpdate in notificationUpdate.Packets)
			{
				int packetVersion = packetUpdate.Version;
				switch ((PropertyId)packetUpdate.PropertyId_Int)
				{
					case PropertyId.DeviceConnectionInfo_LastConnect:
						// Unlike the two string properties, the time is written directly with no
						// version check, so every packet for it overwrites the local value.
						_fieldLastConnect = packetUpdate.DateTimeValue;
						break;

					case PropertyId.DeviceConnectionInfo_LineControlServerIdent:
						// Version-checked update of the field through the base class, using the
						// version carried by the packet.
						SetVersionAndUpdate(PropertyId.DeviceConnectionInfo_LineControlServerIdent, packetVersion, ref _fieldLineControlServerIdent, (string)packetUpdate.NewValue);
						break;

					case PropertyId.DeviceConnectionInfo_MachineID:
						SetVersionAndUpdate(PropertyId.DeviceConnectionInfo_MachineID, packetVersion, ref _fieldMachineID, (string)packetUpdate.NewValue);
						break;

					// Property ids not handled here go to the virtual hook, so derived behaviour
					// can handle extra properties.
					default: // Call virtual method for custom properties ...
						OnCustomProcessUpdateNotification(packetUpdate);
						break;
				}
			}
		}


		#endregion

		#region Object hierachy methods

		/// <summary>
		/// Method to search an object by OID in this tree.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// Widening int to long keeps every value, so the overloads give the same result.
			return FindObject((long)nOid);
		}
		/// <summary>
		/// Method to search an object by OID in this tree.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject returnValue = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting DeviceConnectionInfo[{1}]:FindObject({0})", nOid, this.OID_Long);
			}
			try
			{
				returnValue = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("DeviceConnectionInfo.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Log result searched ...
				if (returnValue != null)
				{
					Logger.DoLog("DeviceConnectionInfo[{2}].FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("DeviceConnectionInfo[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Method to search an object by OID in this tree including searching the subobjects.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Method to search an object by OID in this tree including searching the subobjects.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject returnValue = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting DeviceConnectionInfo[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
			}
			try
			{
				returnValue = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("DeviceConnectionInfo.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Log result searched ...
				if (returnValue != null)
				{
					Logger.DoLog("DeviceConnectionInfo[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("DeviceConnectionInfo[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
				}
			}
			return returnValue;
		}

		/// <summary>
		/// Method to get all child objects which have an own ServerObjectId - Attention: can be a lengthy process with a lot of objects ...
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// Checked before the try block because the finally below reads
			// dictServerObjects.Count.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting DeviceConnectionInfo[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("DeviceConnectionInfo.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// Count covers everything in the dictionary, including entries the caller had
				// already added.
				Logger.DoLog("DeviceConnectionInfo[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
			}
		}


		/// <summary>
		/// Method to get all child objects.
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
				Logger.DoLog("DeviceConnectionInfo.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Method to search an object server object by its ServerObjectId in the tree.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Method to search an object server object by its ServerObjectId in the tree.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject returnValue = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting DeviceConnectionInfo[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			}

			try
			{
				returnValue = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("DeviceConnectionInfo.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (returnValue != null)
				{
					Logger.DoLog("DeviceConnectionInfo[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("DeviceConnectionInfo[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
				}
			}
			return returnValue;
		}


		/// <summary>
		/// Method to check if an object is referenced by any object contained in this tree.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Method to check if an object is referenced by any object contained in this tree.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool returnValue = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting DeviceConnectionInfo[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
			}

			try
			{
				returnValue = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("DeviceConnectionInfo.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("DeviceConnectionInfo[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, this.OID_Long);
			}
			return returnValue;
		}


		#endregion

		#region IProxy.Undo
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first entry of the operation is used, and each case restores one field from
			// the value recorded by RollbackManager.Set in the setter.
			PropertyId id = operation[0].Id;
			object origValue = operation[0].Value;
			switch (id)
			{
				case PropertyId.DeviceConnectionInfo_LastConnect:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() +
								 "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldLastConnect.ToString() +
								 "] Orig Value = [" + origValue + "].",
								 "Undo");
					DateTime LastConnect = _fieldLastConnect;
					// The cast must match the type stored by the setter. A LastConnect entry
					// always holds a DateTime.
					_fieldLastConnect = (DateTime)origValue;
					origValue = LastConnect;
					break;

				case PropertyId.DeviceConnectionInfo_LineControlServerIdent:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() +
								 "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldLineControlServerIdent +
								 "] Orig Value = [" + origValue + "].",
								 "Undo");
					string LineControlServerIdent = _fieldLineControlServerIdent;
					_fieldLineControlServerIdent = (string)origValue;
					origValue = LineControlServerIdent;
					break;

				case PropertyId.DeviceConnectionInfo_MachineID:
					Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() +
								 "] PropertyId [" + id.ToString() + "] Value ] [" + _fieldMachineID +
								 "] Orig Value = [" + origValue + "].",
								 "Undo");
					string MachineID = _fieldMachineID;
					_fieldMachineID = (string)origValue;
					origValue = MachineID;
					break;

				default: // Custom property call virutal method ...
					origValue = OnCustomUndo(id, origValue);
					break;
			}
		}
		#endregion

		#region Internal object hierarchy methods

		/// <summary>
		/// Internal method to search an object by OID in this tree.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		/// <summary>
		/// Internal method to search an object by OID in this tree.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// A match on this object's own OID ends the search before the hook is asked.
				if (nOid == this.OID_Long)
				{
					return this;
				}
				return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("DeviceConnectionInfo.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Internal method to search an object by OID in this tree incuding searching the subobjects.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Internal method to search an object by OID in this tree incuding searching the subobjects.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				if (nOid == this.OID_Long)
				{
					return this;
				}
				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("DeviceConnectionInfo.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Internal method to search an object server object by ServerObjectId in the tree.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Internal method to search an object server object by ServerObjectId in the tree.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				// There is no check against this object itself here. Only the hook can return a
				// match.
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("DeviceConnectionInfo.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Internal method to get all child objects which have an own ServerObjectId - Attention: can be a lengthy process with a lot of objects ...
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Children are reported one level deeper than this object. For example, level 2
				// passed in gives level 3 to the hook.
				nHierarchyLevel = nHierarchyLevel + 1;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("DeviceConnectionInfo.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Internal method to get all child objects. useful to find all objects for XML exporting
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object goes into the list before its children, so parents always come
				// first.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("DeviceConnectionInfo.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Internal method to check if an object is referenced by any object contained in this tree.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// Internal method to check if an object is referenced by any object contained in this tree.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// An object counts as referenced by itself.
				if (nOid == this.OID_Long)
				{
					return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("DeviceConnectionInfo.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
	}
}

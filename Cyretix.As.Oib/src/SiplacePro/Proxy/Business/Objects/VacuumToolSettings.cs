using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.IO;
using System.ServiceModel.Configuration;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Net.Sockets;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// DTO for VacuumToolSettings
	/// </summary>
	[Serializable]
	public sealed class VacuumToolSettings : NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		#region IDeserializationCallback Members

		void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
		{
			// Deserialized instances are attached to the session that is currently initializing
			// deserialization, because no session travels with the serialized data.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (_session != null)
			{
				if (this.IsResourceObject)
				{
					// Resource objects are re-registered in the static non-server cache so lookups
					// by OID after deserialization return this instance.
					_session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
				}
			}
			SetParentsAfterDeserialization();
		}

		#endregion

		#region Fields
		// Non-server Objects
		private VacuumToolType _fieldType;
		// Couplers
		private readonly Coupler _fieldTypeId = new Coupler();
		#endregion

		#region Contructors
		#region VacuumToolSettings()
		/// <summary>
		/// Create a new instance of VacuumToolSettings
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use VacuumToolSettings(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public VacuumToolSettings()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VacuumToolSettings()");
			}

			int iCurrentRetry = 0;
			lock (LockObject)
			{
				// If every attempt fails with a communication or socket error, the loop simply
				// ends and the constructor returns with no data loaded; any other exception is
				// logged and rethrown at once.
				while (iCurrentRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the session is marked dead and not initializing, ForceCheckAlive
						// advances the retry counter itself, so this continue cannot loop forever;
						// the loop ends once MaxNumberOfRetryAttempts is reached.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCurrentRetry);
							continue;
						}

						// Create asks the service for a new server-side object, and LoadData then
						// fills this proxy from it, including its OID.
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings tempObject = this.GetChannel().Create();
                        this.LoadData(tempObject);
						// A successful call marks the service alive again, so later calls skip the
						// ForceCheckAlive path.
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iCurrentRetry, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iCurrentRetry, e, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("VacuumToolSettings(): Got exception!", Logger.LogLevel.Error, ex);
						// Rethrow
						throw;
					}
				}
			}
		}
		#endregion
		#region VacuumToolSettings(Session)
		/// <summary>
		/// Create a new instance of VacuumToolSettings
		/// </summary>
		public VacuumToolSettings(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VacuumToolSettings()");
			}
			int iCurrentRetry = 0;
			lock (LockObject)
			{
				while (iCurrentRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCurrentRetry);
							continue;
						}
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings tempObject = this.GetChannel().Create();
                        this.LoadData(tempObject);
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iCurrentRetry, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iCurrentRetry, e, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("VacuumToolSettings(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						// Rethrow
						throw;
					}
				}
			}
		}
		#endregion
		#endregion
		#region VacuumToolSettings(Contracts.Data.Business.Objects.VacuumToolSettings data, ObjectBase parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session)
		/// <summary>
		/// Create a new sub instance of VacuumToolSettings
		/// </summary>
		internal VacuumToolSettings(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Parent is set before LoadData, so the parent link already exists when the object is
			// loaded and added to the parent's sub-object cache.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion
		#region VacuumToolSettings(Contracts.Data.Business.Objects.VacuumToolSettings data, ObjectBase parent, AssociationID aid, Session session)
		/// <summary>
		/// Create a new sub instance of VacuumToolSettings
		/// </summary>
		internal VacuumToolSettings(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings data, IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// The association id is assigned after LoadData; OnUpdatedAssociation later sends it
			// to the service.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#region VacuumToolSettings(ObjectBase parent, NotificationCreateSubObject notificationCreate, Session session)
		/// <summary>
		/// Create a new VacuumToolSettings
		/// </summary>
		internal VacuumToolSettings(IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate)
		{
			SetParent(parent,false,true);

			// This object is built from a notification rather than a DTO, so the object type is
			// set explicitly instead of by LoadData.
			UpdateObjectType(ObjectType.VacuumToolSettings);

			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// The object counts as loaded once the optional update packets have been applied; a
			// create notification without updates leaves the Type coupler unset.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion
		#region VacuumToolSettings(ObjectBase parent, AssociationId aid, Session session)
		/// <summary>
		/// Create a new VacuumToolSettings
		/// </summary>
		internal VacuumToolSettings(IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			SetParent(parent,false,true);

			UpdateObjectType(ObjectType.VacuumToolSettings);

			_aid = aid;

			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion


		#region LoadData

		/// <summary>
		/// Loads the data from a base ObjectBase DTO object.
		/// </summary>
		/// <param name="data">DTO object</param>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings dataAsThis = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings;
			if (dataAsThis != null)
			{
				LoadData(dataAsThis);
			}
		}
		#endregion

		#region LoadData(Contracts.Data.Business.Objects.VacuumToolSettings data)

		/// <summary>
		/// Loads the data from a VacuumToolSettings DTO object.
		/// </summary>
		/// <param name="data">DTO object</param>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings data)
		{
			lock (LockObject)
			{
				// A resource object that is already loaded is never reloaded; its data is treated
				// as fixed once cached as a static non-server object.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				Logger.DoLog("Loading VacuumToolSettings with OID: {0}", data.OID_Long);
				// IsLoaded stays false for the whole load and becomes true only at the end, so an
				// exception part way through leaves the object marked as not loaded.
				IsLoaded = false;

				// If the object is newly created on the server (which means
				// the OID will be negative) then check if the old (local) OID
				// can be found in the MapOids, and if so use the new (server)
				// OID instead.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// A negative OID marks an object created locally; if the session has since
					// mapped it to a server OID, the DTO is rewritten to that OID before SetOid,
					// so the cache and couplers key on the server value.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				this.SetOid(data.OID_Long);
				// Load base data
				base.LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase)data);

                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				// Set couplers on non-server objects
				_fieldTypeId.SetOID(data.Type_Long, SessionInstance);

				// Set fields to be loaded later
				_fieldType = null;

				if (this.IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				UpdateObjectType(ObjectType.VacuumToolSettings);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

		#endregion

		#region Reload()

		/// <summary>
		/// Reloads the current VacuumToolSettings with updated information from the server
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VacuumToolSettings.Reload()");
			}
			int iCurrentRetry = 0;
			lock (LockObject)
			{
				while (iCurrentRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCurrentRetry);
							continue;
						}

						// The server reload is addressed by this object's OID together with its
						// parent and server object id, because a non-server object is located
						// through its owning server object.
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VacuumToolSettings tempObject = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                        this.LoadData(tempObject);
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iCurrentRetry, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iCurrentRetry, e, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("VacuumToolSettings.Reload(): Got exception!", Logger.LogLevel.Error, ex);
						// Rethrow
						throw;
					}
				}
			}
		}

		#endregion

		#region Type	

		/// <summary>
		/// Coupler to the VacuumToolType
		/// </summary>
		/// <value>The Type.</value>
		[Documentation("Coupler to the VacuumToolType")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[System.ComponentModel.DefaultValue(null)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public VacuumToolType Type
		{
			get
			{
				try
				{
					// The referenced type is resolved only on first access and only when the
					// coupler holds an OID; with an unset coupler the getter returns null.
					if (_fieldType == null && _fieldTypeId.IsLoaded)
					{
						// Populate property
						_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VacuumToolType>(SessionInstance, _fieldTypeId);
					}
					return _fieldType;
				}
				catch (Exception ex)
				{
					Logger.DoLog("VacuumToolSettings:ProxyBiz.VacuumToolType Type: Got exception!", Logger.LogLevel.Error, ex);
					// Rethrow
					throw;
				}
			}
			set
			{
                // Nothing is sent to the service when the value equals the current type, or when
                // clearing a coupler that was never set; both would be no-op round trips inside a
                // transaction.
                if (_fieldType != null && _fieldType.Equals(value) ||
                !_fieldTypeId.IsLoaded && value == null)
				{
					return;
				}
				ValidateObjectSessionInstances(value);
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int iCurrentRetry = 0;
					lock (LockObject)
					{
						while (iCurrentRetry < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCurrentRetry);
									continue;
								}
                                if (value != null)
								{
									// The service call comes first, so the local coupler and field
									// change only after the server accepted the new reference; a
									// communication failure leaves local state untouched for the
									// retry.
									this.GetChannel().set_TypeRef_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId,  value.OID_Long);
									_fieldTypeId.SetOID(value.OID_Long, SessionInstance);
                                    // RollbackManager records the old _fieldType before the field
                                    // is overwritten; reversing these two lines would record the
                                    // new value and break undo.
                                    RollbackManager.Set(_fieldType, PropertyId.VacuumToolSettings_TypeRef, this);
									_fieldType = value;
								}
								else
								{
									this.GetChannel().set_Type_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId,  null);
									// An OID of zero is what the coupler holds for "no type"; Undo
									// uses the same value when the original reference was null.
									_fieldTypeId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldType, PropertyId.VacuumToolSettings_TypeRef, this);
									_fieldType = null;
								}
                                SessionInstance.IsServiceAlive = true;
								// break rather than return is needed here so execution reaches the
								// transaction commit after the lock is released.
								break;
							}
							catch (CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iCurrentRetry, e, SessionInstance);
							}
							catch (SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref iCurrentRetry, e, SessionInstance);
							}
							catch (Exception ex)
							{
								Logger.DoLog("VacuumToolSettings:ProxyBiz.VacuumToolType Type: Got exception!", Logger.LogLevel.Error, ex);
								// Rethrow
								throw;
							}
						}
					}
                    // Commit is reached only when the loop exits; if the retries run out without a
                    // break, the scope still commits even though no service call succeeded.
                    transactionScope.Commit();
				}
			}
		}
		#endregion
		#region OnUpdatedAssociation

		/// <summary>
		/// Call service to indicate that the Association to this
		/// object has been updated
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VacuumToolSettings.OnUpdatedAssociation()");
			}

			int iCurrentRetry = 0;
			lock (LockObject)
			{
				while (iCurrentRetry < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iCurrentRetry);
							continue;
						}

                        // The parent's server object id, the parent id and the association id
                        // identify the changed link on the service side; the association id is
                        // passed as an int.
                        this.GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iCurrentRetry, e, SessionInstance);
					}
					catch (SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref iCurrentRetry, e, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("VacuumToolSettings.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
						// Rethrow
						throw;
					}
				}
			}
		}
		#endregion

		#region IProxy Members

		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IVacuumToolSettings GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IVacuumToolSettings>("IVacuumToolSettings",SessionInstance);
		}

		Object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion

		#region Process Notifications

		/// <summary>
		/// Processes NotificationCreateSubObject
		/// </summary>
		/// <param name="notificationCreate">Notification to process</param>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// The association id is read but not used; handling is left wholly to
			// OnCustomProcessCreateNotification.
			int iAid = notificationCreate.AID_Int;

			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// Processes NotificationDeleteSubObject
		/// </summary>
		/// <param name="nDeleteSubObjectOid">Notification to process</param>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Processes NotificationUpdate
		/// </summary>
		/// <param name="notificationUpdate">Notification to process</param>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket notificationUpdatePacket in notificationUpdate.Packets)
			{
				int versionNumber = notificationUpdatePacket.Version;
				// Only packets for the Type reference are handled here, through the versioned
				// reference update that keeps _fieldType and its coupler in step; all other
				// packets go to the custom hook.
				if (notificationUpdatePacket.PropertyId_Int == 2482)
				{
                    // NewValue carries the referenced OID and is cast to long for the coupler.
                    SetVersionAndUpdateReference<VacuumToolType>(PropertyId.VacuumToolSettings_TypeRef, versionNumber, ref _fieldType, _fieldTypeId, (long)notificationUpdatePacket.NewValue);
				}
				else
				{
					OnCustomProcessUpdateNotification(notificationUpdatePacket);
				}
			}
		}
		#endregion

		#region FindObject

		/// <summary>
		/// Finds the specified object
		/// </summary>
		/// <param name="nOid">Object Identifier</param>
		/// <returns>Found object</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// The int overload widens to long and delegates, so both overloads behave the same.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Finds the specified object
		/// </summary>
		/// <param name="nOid">Object Identifier</param>
		/// <returns>Found object</returns>
		public override IObject FindObject(long nOid)
		{
			IObject result = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VacuumToolSettings[{1}]:FindObject({0})", nOid, OID_Long);
			}
			try
			{
				result = InternalFindObject(nOid);
				return result;
			}
			catch (Exception ex)
			{
				Logger.DoLog("VacuumToolSettings.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				// Rethrow
				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("VacuumToolSettings[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("VacuumToolSettings[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
		}
		#endregion
		#region FindObjectDeep

		/// <summary>
		/// Finds the specified object
		/// </summary>
		/// <param name="nOid">Object Identifier</param>
		/// <returns>Found object</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Finds the specified object
		/// </summary>
		/// <param name="nOid">Object Identifier</param>
		/// <returns>Found object</returns>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject result = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VacuumToolSettings[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}
			try
			{
				result = InternalFindObjectDeep(nOid);
				return result;
			}
			catch (Exception ex)
			{
				Logger.DoLog("VacuumToolSettings.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				// Rethrow
				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("VacuumToolSettings[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("VacuumToolSettings[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
		}
		#endregion
		#region GetChildServerObjects
		/// <summary>
		/// Gets the child server objects
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Only include loaded objects</param>
		/// <param name="nHierarchyLevel">Hierarchy level</param>
		/// <param name="dictServerObjects">List of server objects to add to</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			#region Argument Checks
			// Validate dictServerObjects
			if ( dictServerObjects == null )
			{
				throw new ArgumentNullException("dictServerObjects");
			}
			#endregion

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VacuumToolSettings[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("VacuumToolSettings.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				// Rethrow
				throw;
			}
			finally
			{
				// The count is logged in finally, so it shows how many entries the dictionary
				// holds even when the search threw part way.
				Logger.DoLog("VacuumToolSettings[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}
		#endregion
		#region GetChildSubObjects
		/// <summary>
		/// Gets the child sub objects (SubObject is usually created with the factory method CreateSubObject). It can be any object that is not a ServerObject.
		/// </summary>
		/// <param name="childObjects">List of objects to add to.</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			#region Argument Checks
			// Validate childObjects
			if ( childObjects == null )
			{
				throw new ArgumentNullException("childObjects");
			}
			#endregion
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("VacuumToolSettings.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				// Rethrow
				throw;
			}
		}
		#endregion
		#region FindServerObject
		/// <summary>
		/// Finds the specified server object
		/// </summary>
		/// <param name="nServerObjectId">Server object id</param>
		/// <returns>Server object</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Finds the specified server object
		/// </summary>
		/// <param name="nServerObjectId">Server object id</param>
		/// <returns>Server object</returns>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject result = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VacuumToolSettings[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			try
			{
				result = InternalFindServerObject(nServerObjectId);
				return result;
			}
			catch (Exception ex)
			{
				Logger.DoLog("VacuumToolSettings.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				// Rethrow
				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("VacuumToolSettings[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("VacuumToolSettings[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		}
		#endregion

		#region IsReferencedInHierarchy
		/// <summary>
		/// Find out if the given object id is referenced in the object hierarchy.
		/// </summary>
		/// <param name="nOid">Object id</param>
		/// <returns>True if id is referenced otherwise false</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Find out if the given object id is referenced in the object hierarchy.
		/// </summary>
		/// <param name="nOid">Object id</param>
		/// <returns>True if id is referenced otherwise false</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool result = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting VacuumToolSettings[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}
			try
			{
				result = InternalIsReferencedInHierarchy(nOid);
				return result;
			}
			catch (Exception ex)
			{
				Logger.DoLog("VacuumToolSettings.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				// Rethrow
				throw;
			}
			finally
			{
				Logger.DoLog("VacuumToolSettings[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
			}
		}
		#endregion
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the undo operation is applied.
			UndoProperty undoProperty = operation[0];

			PropertyId propertyId = undoProperty.Id;
			object origValue = undoProperty.Value;

			if (propertyId == PropertyId.VacuumToolSettings_TypeRef)
			{
				Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() +
				"] PropertyId [" + propertyId.ToString() + "] Value ] [" +_fieldType + "] Orig Value = [" +
				((origValue != null) ? origValue.ToString() : null) + "].", "Undo");

				VacuumToolType newValue = _fieldType;

                // The saved original reference becomes current again, and the coupler is reset to
                // match it, with zero when the original was null.
                _fieldType = (VacuumToolType)origValue;
				if (_fieldType != null)
				{
					_fieldTypeId.SetOID(_fieldType.OID_Long, SessionInstance);
				}
				else
				{
					_fieldTypeId.SetOID(0, SessionInstance);
				}
				// This assignment changes only the local variable; the value in the undo operation
				// is not changed by it.
				origValue = newValue;
				return;
			}
			// Properties other than the Type reference are passed to the custom undo hook.
			origValue = OnCustomUndo(propertyId, origValue);
		}
		#region InternalFindObject

		/// <summary>
		/// Internal method to finds the specified object
		/// </summary>
		/// <param name="nOid">Object Identifier</param>
		/// <returns>Found object</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Internal method to finds the specified object
		/// </summary>
		/// <param name="nOid">Object Identifier</param>
		/// <returns>Found object</returns>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// Check if we are finding the caller
				if (OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("VacuumToolSettings.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				// Rethrow 
				throw;
			}
		}
		#endregion
		#region InternalInternalFindObjectDeep

		/// <summary>
		/// Internal method to finds the specified object
		/// </summary>
		/// <param name="nOid">Object Identifier</param>
		/// <returns>Found object</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Internal method to finds the specified object
		/// </summary>
		/// <param name="nOid">Object Identifier</param>
		/// <returns>Found object</returns>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject result = null;
				// Check if we are finding the caller
				if (OID_Long == nOid)
				{
					return this;
				}
				// Check Coupler property Type
				if (_fieldType == null && _fieldTypeId.IsLoaded)
				{
					// Populate property
					_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VacuumToolType>(SessionInstance, _fieldTypeId);
				}
				if (_fieldType != null  )
				{
					// Check if it's the _fieldType object we are loking for
					if (_fieldType.OID_Long == nOid)
					{
						return _fieldType;
					}
					// Ask Type object to search for the object we are looking for
					result = _fieldType.InternalFindObjectDeep(nOid);
					if (result != null)
					{
						// Returned found object
						return result;
					}
				}
				result = OnInternalFindObjectDeep(nOid);
				return result;
			}
			catch (Exception ex)
			{
				Logger.DoLog("VacuumToolSettings.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				// Rethrow 
				throw;
			}
		}
		#endregion
		#region InternalFindServerObject

		/// <summary>
		/// Internal method to finds the specified server object
		/// </summary>
		/// <param name="nServerObjectId">Server object id</param>
		/// <returns>Server object</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Internal method to finds the specified server object
		/// </summary>
		/// <param name="nServerObjectId">Server object id</param>
		/// <returns>Server object</returns>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				// Check if we are finding id for Type
				if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
				{
					// Populate Type before returning
					if (_fieldType == null)
					{
						_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VacuumToolType>(SessionInstance, _fieldTypeId);
					}
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType.ToString());

					return _fieldType;
				}
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("VacuumToolSettings.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				// Rethrow 
				throw;
			}
		}
		#endregion
		#region InternalGetChildServerObjects

		/// <summary>
		/// Internal method to gets the child server objects
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Only include loaded objects</param>
		/// <param name="nHierarchyLevel">Hierarchy level</param>
		/// <param name="dictServerObjects">List of server objects to add to</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Increment hierarchy level
				nHierarchyLevel++;
				// Add Type to dictServerObjects
				if (!bOnlyIncludeLoaded && _fieldType == null && _fieldTypeId.IsLoaded)
				{
					// Populate Type
					_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.VacuumToolType>(SessionInstance, _fieldTypeId);
				}
				if (_fieldType != null && _fieldType.IsServerObject)
				{
					// Add Type to list
					if (!dictServerObjects.ContainsKey(_fieldType))
					{
						dictServerObjects.Add(_fieldType, nHierarchyLevel);
					}
					// Let Type add child server objects to list
					_fieldType.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				// Custom code
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("VacuumToolSettings.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				// Rethrow 
				throw;
			}
		}
		#endregion
		#region InternalGetChildSubObjects

		/// <summary>
		/// Cascade get child sub objects
		/// </summary>
		/// <param name="childObjects">List of objects to add to.</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object adds itself before its custom children, so callers get a parent
				// before its sub-objects.
				childObjects.Add(this);
				// Custom code
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("VacuumToolSettings.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				// Rethrow 
				throw;
			}
		}
		#endregion
		#region InternalIsReferencedInHierarchy

		/// <summary>
		/// Internal method to find out if the given object id is referenced in the object hierarchy.
		/// </summary>
		/// <param name="nOid">Object id</param>
		/// <returns>True if id is referenced otherwise false</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Internal method to find out if the given object id is referenced in the object hierarchy.
		/// </summary>
		/// <param name="nOid">Object id</param>
		/// <returns>True if id is referenced otherwise false</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				bool result;
				// Check if we are finding the caller's id
				if (OID_Long == nOid)
				{
					return true;
				}
				// Check Type
				if (_fieldType != null)
				{
					// Check if it's the Type's id
					if (_fieldType.OID_Long == nOid)
					{
						return true;
					}
					// Check if Type is referencing the id
					if (_fieldType.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				result = OnInternalIsReferencedInHierarchy(nOid);
				return result;
			}
			catch (Exception ex)
			{
				Logger.DoLog("VacuumToolSettings.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				// Rethrow 
				throw;
			}
		}
		#endregion
	}
}

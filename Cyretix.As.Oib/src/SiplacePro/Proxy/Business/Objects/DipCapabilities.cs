namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.IO;
	using System.Runtime.Serialization;
	using System.ServiceModel;
	using Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.Common.Proxy.Logging;

	/// <summary>
	/// <para>The interface allows to query device specific capabilities of dispensers. This data shall be valid for all support cartridges.</para>
	/// </summary>
	[Serializable]
	public sealed class DipCapabilities : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Fields

		private int _fieldSupportedPlateSpecies;
		/// <summary>
		/// Starts at 1 to match DefaultValue(1) on MaximumCavityDepthCount, while
		/// SupportedPlateSpecies starts at 0.
		/// </summary>
		private int _fieldMaximumCavityDepthCount = 1;

		#endregion

		#region Methods

		#region Custom Methods

		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session has to be set before the cache is used, because deserialization does not
			// run a constructor that would set it.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			if ((_session != null) && (IsResourceObject))
			{
				// Resource objects are put back into the static non-server cache so that lookups
				// by OID find this restored instance.
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}
			SetParentsAfterDeserialization();
		}

		#endregion

		#region Constructors

		/// <summary>
		/// <para>This constructor allocates a new DipCapabilities object.</para>
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use DipCapabilities(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public DipCapabilities()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting DipCapabilities()");
			}

			int nRetries = 0;

			lock (LockObject)
			{
				// nRetries is passed by ref to the helpers, so they decide how fast the loop
				// reaches MaxNumberOfRetryAttempts.
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							// The loop restarts without calling the server, so the liveness check
							// is repeated until the service responds or the retries run out.
							continue;
						}

						LoadData(GetChannel().Create());
						// Any successful server call marks the service alive, so later calls skip
						// the liveness check.
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception2)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception2, SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("DipCapabilities(): Got exception!", Logger.LogLevel.Error, exception);
						// Only CommunicationException and SocketException are retried. Any other
						// exception is logged and rethrown at once.
						throw;
					}
				}
			}
		}
	
		/// <summary>
		/// <para>This constructor allocates a new DipCapabilities object.</para>
		/// </summary>
		/// <param name="session">The session name you are passing through, this is currently retrieved from the Session.Connect function.</param>
		public DipCapabilities(Session session): base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting DipCapabilities()");
			}

			int nRetries = 0;

			lock (LockObject)
			{
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							continue;
						}

						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception2)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception2, SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("DipCapabilities(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
		}

		internal DipCapabilities(Contracts.Data.Business.Objects.DipCapabilities data, IObject parent, Session session):base(session)
		{
			//Server has just been created and sent this data - so load it.
			SetParent(parent, true, true);
			// The parent is set before LoadData so that the data load runs with the parent already
			// attached.
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		internal DipCapabilities(Contracts.Data.Business.Objects.DipCapabilities data, IObject parent, AssociationId aid, Session session):base(session)
		{
			//Server has just been created and sent this data - so load it.
			SetParent(parent, false, true);
			LoadData(data);
			// _aid is assigned after LoadData, so it is in place before the object is added to the
			// sub-object cache.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		internal DipCapabilities(IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session): base(session, notificationCreate)
		{
			//The object has been created and we need to load that data into the new object on the client side from an association change notification.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.DipCapabilities);
			// A create notification can arrive without update data. In that case the fields keep
			// their defaults of 0 and 1.
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// IsLoaded is set only after the update packets have been applied, so they are
			// processed while the object is not yet marked as loaded.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		internal DipCapabilities(IObject parent, AssociationId aid, Session session):base(session)
		{
			//An association was added via an association change.
			//The object is already on the server, we don't need to take the data, so just set parent.
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.DipCapabilities);
			_aid = aid;
			// This constructor loads no data, so both fields keep their defaults of 0 and 1 until
			// an update notification or Reload arrives.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion

		#region LoadData

		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Contracts.Data.Business.Objects.DipCapabilities MyBaseType = data as Contracts.Data.Business.Objects.DipCapabilities;
			// Data of any other contract type is ignored without an error.
			if (MyBaseType != null)
			{
				LoadData(MyBaseType);
			}
		}

		internal void LoadData(Contracts.Data.Business.Objects.DipCapabilities data)
		{
			lock (LockObject)
			{
				//Don't overwrite "dirty" data if we already have the object
				if (IsLoaded && IsResourceObject)
				{
					// A resource object that is already loaded keeps its local, possibly changed
					// values, and a later load or Reload leaves them as they are.
					return;
				}

				Logger.DoLog("Loading DipCapabilities with OID: {0}", data.OID_Long);
				// IsLoaded stays false while data is applied, so the base class treats incoming
				// changes as a data load and not as update notifications. It is set back to true
				// only at the end of the load.
				IsLoaded = false; //needed for base class to separate update notifications from data load
			
				//Check if the object exists in the cache (for example, after a checkpoint restore, we need to use the old OIDs)
				if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
				{
					// A negative OID that has a mapping in MapOids is replaced by the mapped OID
					// before SetOid. This keeps the identity that existing references and cache
					// entries use.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}

				// The OID has to be set before the cache insertions below, because they are keyed
				// by OID_Long.
				SetOid(data.OID_Long);
				base.LoadData(data);
				//Add it to the new cache
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				_fieldSupportedPlateSpecies = data.SupportedPlateSpecies;
				_fieldMaximumCavityDepthCount = data.MaximumCavityDepthCount;

				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
				UpdateObjectType(ObjectType.DipCapabilities);

				// OnLoadDataComplete runs while IsLoaded is still false, so it is still part of
				// the data load.
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}

		/// <summary>
		/// <para>Reload reloads all non-calculated attributes and non-containments from the server.</para>
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting DipCapabilities.Reload()");
			}

			int nRetries = 0;

			lock (LockObject)
			{
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							continue;
						}

						// Reload uses the same OID, parent and server-object triple as the
						// setters. It then goes through LoadData, which also applies the skip rule
						// for loaded resource objects.
						Contracts.Data.Business.Objects.DipCapabilities myDataObject = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
						LoadData(myDataObject);
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception2)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception2, SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("DipCapabilities.Reload(): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
		}

		#endregion

		#endregion

		#region Properties

		/// <summary>
		/// <para>Bit coded supported plate species of type DipPlateSpecies.</para>
		/// </summary>
		[Model(true), DefaultValue(0), PropertyStereoType(PropertyType.Primitive), Documentation("Bit coded supported plate species of type DipPlateSpecies.")]
		public int SupportedPlateSpecies
		{
			get
			{
				return _fieldSupportedPlateSpecies;
			}
			set
			{
				// Setting the current value again makes no server call, opens no transaction and
				// leaves no rollback entry.
				if (_fieldSupportedPlateSpecies.Equals(value))
				{
					return;
				}
				using (TransactionScope tx = new TransactionScope(SessionInstance))
				{
					int nRetries = 0;
					lock (LockObject)
					{
						while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
									continue;
								}

								GetChannel().set_SupportedPlateSpecies_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								// The old value is recorded for rollback only after the server
								// call has succeeded and before the field is overwritten. If the
								// call throws, no rollback entry is made and the field keeps its
								// old value.
								RollbackManager.Set(_fieldSupportedPlateSpecies, PropertyId.DipCapabilities_SupportedPlateSpecies, this);
								_fieldSupportedPlateSpecies = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exception2)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception2, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("DipCapabilities:int SupportedPlateSpecies: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					// Commit is reached after a successful write or after the retry loop has
					// ended. If an exception is rethrown, the scope is disposed without Commit.
					tx.Commit();
				}
			}
		}

		/// <summary>
		/// <para>Maximum count of different cavity depths.</para>
		/// </summary>
		[Model(true), DefaultValue(1), PropertyStereoType(PropertyType.Primitive), Documentation("Maximum count of different cavity depths.")]
		public int MaximumCavityDepthCount
		{
			get
			{
				return _fieldMaximumCavityDepthCount;
			}
			set
			{
				if (_fieldMaximumCavityDepthCount.Equals(value))
				{
					return;
				}
				using (TransactionScope tx = new TransactionScope(SessionInstance))
				{
					int nRetries = 0;
					lock (LockObject)
					{
						while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
									continue;
								}

								GetChannel().set_MaximumCavityDepthCount_Long(OID_Long, ParentId_Long, ServerObjectId, value);
								// Same order as SupportedPlateSpecies: server write first, then
								// the rollback record with the old value, then the field update.
								RollbackManager.Set(_fieldMaximumCavityDepthCount, PropertyId.DipCapabilities_MaximumCavityDepthCount, this);
								_fieldMaximumCavityDepthCount = value;

								SessionInstance.IsServiceAlive = true;
								break;
							}
							catch (CommunicationException exception)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException exception2)
							{
								ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception2, SessionInstance);
							}
							catch (Exception exception)
							{
								Logger.DoLog("DipCapabilities:int MaximumCavityDepthCount: Got exception!", Logger.LogLevel.Error, exception);
								throw;
							}
						}
					}
					tx.Commit();
				}
			}
		}

		#endregion

		#region Events

		#region System Events

		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting DipCapabilities.OnUpdatedAssociation()");
			}

			int nRetries = 0;

			lock (LockObject)
			{
				while (nRetries < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetries);
							continue;
						}

						// The association id is sent to the server as an int.
						GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int) _aid);
						SessionInstance.IsServiceAlive = true;
						return;
					}
					catch (CommunicationException exception)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException exception2)
					{
						ReliableChannelHelper.HandleCommunicationError(ref nRetries, exception2, SessionInstance);
					}
					catch (Exception exception)
					{
						Logger.DoLog("DipCapabilities.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exception);
						throw;
					}
				}
			}
		}
		#endregion

		#endregion

		#region Proxy

		private IDipCapabilities GetChannel()
		{
			return SessionManager.GetChannel<IDipCapabilities>("IDipCapabilities", SessionInstance);
		}
		
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion

		#region Notifications

		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			int AID_Int = notificationCreate.AID_Int;
			
			OnCustomProcessCreateNotification(notificationCreate);
		}
		
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int nVersion = packet.Version;
				// Each packet is matched by property id. Changes from the server go through
				// SetVersionAndUpdate, without a server call and without a rollback record.
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.DipCapabilities_SupportedPlateSpecies:
						SetVersionAndUpdate(PropertyId.DipCapabilities_SupportedPlateSpecies, nVersion, ref _fieldSupportedPlateSpecies, (int)(packet.NewValue));
						break;
					case PropertyId.DipCapabilities_MaximumCavityDepthCount:
						SetVersionAndUpdate(PropertyId.DipCapabilities_MaximumCavityDepthCount, nVersion, ref _fieldMaximumCavityDepthCount, (int)(packet.NewValue));
						break;
					default:
						// Property ids that are not handled here are passed on to the custom
						// handler.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		#endregion

		#region IObject

		/// <summary>
		/// <para>Finds an object starting at this level in the hierarchy. The hierarchy underneath is only searched for loaded objects.</para>
		/// </summary>
		/// <param name="nOid">Object ID to find.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}

		/// <summary>
		/// <para>Finds an object starting at this level in the hierarchy. The hierarchy underneath is only searched for loaded objects.</para>
		/// </summary>
		/// <param name="nOid">Object ID to find.</param>
		public override IObject FindObject(long nOid)
		{
			IObject result = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting DipCapabilities[{1}]:FindObject({0})", nOid, OID_Long);
			}
	
			try
			{
				result = InternalFindObject(nOid);
				return result;
			}
			catch (Exception exception)
			{
				Logger.DoLog("DipCapabilities.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("DipCapabilities[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("DipCapabilities[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
		}

		/// <summary>
		/// <para>The searches for object in hierarchy top down. Even objects which are currently not loaded into the client layer container hierarchy are found by this function. Generally speaking this function allows to drill down to any arbitrary level, whereas the base object of this function and the object found is one whole object containment tree. FindObject() returns NULL if the object cannot be found.</para>
		/// </summary>
		/// <param name="nOid">Object ID to find.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// <para>The searches for object in hierarchy top down. Even objects which are currently not loaded into the client layer container hierarchy are found by this function. Generally speaking this function allows to drill down to any arbitrary level, whereas the base object of this function and the object found is one whole object containment tree. FindObject() returns NULL if the object cannot be found.</para>
		/// </summary>
		/// <param name="nOid">Object ID to find.</param>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject result = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting DipCapabilities[{1}]:FindObjectDeep({0})", nOid, OID_Long);
			}
	
			try
			{
				result = InternalFindObjectDeep(nOid);
				return result;
			}
			catch (Exception exception)
			{
				Logger.DoLog("DipCapabilities.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("DipCapabilities[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("DipCapabilities[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
				}
			}
		}

		/// <summary>
		/// <para>Gets all child server objects.</para>
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">If true, only loads objects currently in the cache.</param>
		/// <param name="nHierarchyLevel">Nested hierarchy level.</param>
		/// <param name="dictServerObjects">Dictionary of server objects already obtained.</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The check comes before any logging, because the finally block reads
			// dictServerObjects.Count.
			if (dictServerObjects == null)
			{
				throw new System.ArgumentNullException("dictServerObjects");
			}

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting DipCapabilities[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
			}
	
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				return;
			}
			catch (Exception exception)
			{
				Logger.DoLog("DipCapabilities.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				// This also logs when an exception is thrown, and then reports the count collected
				// so far.
				Logger.DoLog("DipCapabilities[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// <para>Gets all child sub objects.</para>
		/// </summary>
		/// <param name="childObjects">List of child objects.</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new System.ArgumentNullException("childObjects");
			}
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("DipCapabilities.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}


		/// <summary>
		/// <para>Locates a server object by OID.</para>
		/// </summary>
		/// <param name="nServerObjectId">The unique object id.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// <para>Locates a server object by OID.</para>
		/// </summary>
		/// <param name="nServerObjectId">The unique object id.</param>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject result = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting DipCapabilities[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
	
			try
			{
				result = InternalFindServerObject(nServerObjectId);
				return result;
			}
			catch (Exception exception)
			{
				Logger.DoLog("DipCapabilities.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				if (result != null)
				{
					Logger.DoLog("DipCapabilities[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID_Long);
				}
				else
				{
					Logger.DoLog("DipCapabilities[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		}

		/// <summary>
		/// <para>Checks if this object or any child object is referenced in an active hierarchy (e.g. Job, PNO, Layer, Product).</para>
		/// </summary>
		/// <param name="nOid">Object ID to check.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// <para>Checks if this object or any child object is referenced in an active hierarchy (e.g. Job, PNO, Layer, Product).</para>
		/// </summary>
		/// <param name="nOid">Object ID to check.</param>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool result = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting DipCapabilities[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
			}
	
			try
			{
				result = InternalIsReferencedInHierarchy(nOid);
				return result;
			}
			catch (Exception exception)
			{
				Logger.DoLog("DipCapabilities.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
			finally
			{
				Logger.DoLog("DipCapabilities[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
			}
		}

		#endregion

		#region Rollback

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property in the undo operation is read.
			UndoProperty undoProperty = operation[0];
			PropertyId ePropertyId = undoProperty.Id;
			object oOriginalValue = undoProperty.Value;

			switch (ePropertyId)
			{
				case PropertyId.DipCapabilities_SupportedPlateSpecies:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + ePropertyId + "] Value ] [" + _fieldSupportedPlateSpecies + "] Orig Value = [" + oOriginalValue + "].", "Undo");
					object oCurrentValue = _fieldSupportedPlateSpecies;
					// The stored value is swapped into the field directly, without a server call.
					_fieldSupportedPlateSpecies = (int)oOriginalValue;
					oOriginalValue = oCurrentValue;
					break;
				}
				case PropertyId.DipCapabilities_MaximumCavityDepthCount:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + ePropertyId + "] Value ] [" + _fieldMaximumCavityDepthCount + "] Orig Value = [" + oOriginalValue + "].", "Undo");
					object oCurrentValue = _fieldMaximumCavityDepthCount;
					_fieldMaximumCavityDepthCount = (int)oOriginalValue;
					oOriginalValue = oCurrentValue;
					break;
				}
				default:
					oOriginalValue = OnCustomUndo(ePropertyId, oOriginalValue);
					break;
			}
		}

		#endregion

		#region IObject Custom Functions

		/// <summary>
		/// <para>Custom FindObject.</para>
		/// </summary>
		/// <param name="nOid"></param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// <para>Custom FindObject.</para>
		/// </summary>
		/// <param name="nOid"></param>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				// A match on this object's own OID returns without searching any children.
				if (OID_Long == nOid)
				{
					return this;
				}

				return OnInternalFindObject(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("DipCapabilities.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// <para>Custom FindObjectDeep function.</para>
		/// </summary>
		/// <param name="nOid">Object ID to search for.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// <para>Custom FindObjectDeep function.</para>
		/// </summary>
		/// <param name="nOid">Object ID to search for.</param>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}

				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("DipCapabilities.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		/// <summary>
		/// <para>Custom FindServerObject function.</para>
		/// </summary>
		/// <param name="nServerObjectId">Server Object ID to search for.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// <para>Custom FindServerObject function.</para>
		/// </summary>
		/// <param name="nServerObjectId">Server Object ID to search for.</param>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception exception)
			{
				Logger.DoLog("DipCapabilities.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}
		
		/// <summary>
		/// <para>Custom GetChildServerObjects function.</para>
		/// </summary>
		/// <param name="bOnlyIncludeLoaded"></param>
		/// <param name="nHierarchyLevel"></param>
		/// <param name="dictServerObjects"></param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Children are searched one level deeper than the caller's level. For example, a
				// call with level 0 passes 1 to OnInternalGetChildServerObjects.
				nHierarchyLevel++;
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("DipCapabilities.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// <para>Custom GetChildSubObjects function.</para>
		/// </summary>
		/// <param name="childObjects"></param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object adds itself before its children, so it comes first in the list.
				childObjects.Add(this);
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception exception)
			{
				Logger.DoLog("DipCapabilities.InternalGetChildSubObjects(): Got exception!",Logger.LogLevel.Error, exception);
				throw;
			}
		}

		/// <summary>
		/// <para>Custom IsReferencedInHierarchy function.</para>
		/// </summary>
		/// <param name="nOid">Object ID to check.</param>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// <para>Custom IsReferencedInHierarchy function.</para>
		/// </summary>
		/// <param name="nOid">Object ID to check.</param>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
					return true ;

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exception)
			{
				Logger.DoLog("DipCapabilities.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
				throw;
			}
		}

		#endregion
	}
}

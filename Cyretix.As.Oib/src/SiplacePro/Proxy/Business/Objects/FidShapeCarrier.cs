namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Diagnostics.CodeAnalysis;

	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses; // For ObjectBase
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces; // For IProxy, InternalIObject
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;

	/// <summary>
	/// Proxy for one fiducial shape with two children: Carrier is composite and read-only, while
	/// Notch is an aggregate that can be replaced through the service. All child state lives in the
	/// two fields below and is rebuilt from server data or notifications.
	/// </summary>
	[Serializable]
	[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
	public sealed class FidShapeCarrier : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
	{
		#region private variables and public constructors/initializer
		private FidShapeGroupCarrier _fieldCarrier = null;
		private FidShapeGroupNotch _fieldNotch = null;

		#region IDeserializationCallback Members
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session must be set before the cache registration and the parent wiring below,
			// because both depend on SessionInstance.
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// Note: _session could be null depending when the deserialization takes place
			if (_session != null && IsResourceObject)
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);

			// Parent links are restored after the object has been cached, so children can resolve
			// this object.
			SetParentsAfterDeserialization();
		}
		#endregion

		/// <summary>
		/// Constructor for new objects.
		/// </summary>
		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use FidShapeCarrier(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public FidShapeCarrier()
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting FidShapeCarrier()");

			var attempts = 0;

			lock (LockObject)
			{
				// Retry loop. The ReliableChannelHelper calls advance attempts by reference. If
				// MaxNumberOfRetryAttempts is reached without success, the loop ends without
				// throwing and the constructor returns with no data loaded.
				while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						// While the service is marked dead and the session is not initializing,
						// the service is probed instead of called. Each probe can use up an
						// attempt.
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
						else
						{
							LoadData(GetChannel().Create());
							// The flag is set only after the call and the load have both
							// succeeded, so later calls go straight to the service.
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("FidShapeCarrier(): Got exception!", Logger.LogLevel.Error, e);
						// Only communication and socket errors are retried. Any other exception is
						// logged and rethrown on the first occurrence.
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Constructor for new objects.
		/// </summary>
		public FidShapeCarrier(Session session)
			: base(session)
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting FidShapeCarrier()");

			var attempts = 0;

			lock (LockObject)
			{
				while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
						else
						{
							LoadData(GetChannel().Create());
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("FidShapeCarrier(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
						// Rethrowing from inside the constructor means no instance is returned to
						// the caller.
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Constructor for existing objects.
		/// </summary>
		internal FidShapeCarrier(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCarrier data, IObject parent, Session session)
			: base(session)
		{
			// This is used when server data is already present, so no service call or retry loop
			// runs here.
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor for existing objects with association id
		/// </summary>
		internal FidShapeCarrier(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCarrier data, IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// The association id is assigned after LoadData, and the notification that follows
			// uses it.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor for objects from create notifications.
		/// </summary>
		internal FidShapeCarrier(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			// Setting the object type early makes the type correct before any update packets are
			// processed.
			UpdateObjectType(ObjectType.FidShapeCarrier);

			// A create notification may also carry initial property values. These are applied
			// before the object is marked as loaded.
			if (notificationCreate.NotificationUpdate != null)
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);

			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Constructor for existing objects with association id
		/// </summary>
		internal FidShapeCarrier(IObject parent, AssociationId aid, Session session)
			: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.FidShapeCarrier);
			_aid = aid;
			// The object is marked as loaded without any data, so its children remain null until
			// notifications fill them.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion private variables and constructor/initializer

		#region Protected Methods

		/// <summary>
		/// Loads the data if it is a FidShapeCarrier data object.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other type is ignored silently.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCarrier dataFidShapeCarrier = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCarrier;
			if (dataFidShapeCarrier != null)
				LoadData(dataFidShapeCarrier);
		}

		/// <summary>
		/// Method to update the generic supplier object with the concrete data.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeCarrier data)
		{
			lock (LockObject)
			{
				// A resource object is loaded only once. Later LoadData calls return early, so a
				// Reload on a loaded resource object does not change its state.
				if (IsLoaded && IsResourceObject)
					return;

				Logger.DoLog("Loading FidShapeCarrier with OID: {0}", data.OID_Long);

				// IsLoaded stays false for the whole load and is set back to true only at the end.
				// If loading throws partway through, the object is left marked as not loaded.
				IsLoaded = false;

				// Incase this object has been created more than once & server has returned a temporary OID.
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];

				SetOid(data.OID_Long);
				base.LoadData(data);
				// If this object is new, add it to the NonServerNewlyCreated,
				// to be removed when its parent synchronizes its subobjects.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				// As there could be cases when Update Notification is especially sent for Child objects before the changes made to the 
				// Collections (), check to only recreate the child object if OID or type of the child has changed
				if (data.Carrier != null)
				{
					// The existing child is reused only when both its OID and its type match the
					// incoming data. References held elsewhere then stay valid when an update
					// notification for the child arrives before the parent's collections change.
					if (_fieldCarrier != null && _fieldCarrier.OID_Long == data.Carrier.OID_Long && _fieldCarrier.ObjectType == (ObjectType)(data.Carrier.ObjectType_Int))
						_fieldCarrier.LoadData(data.Carrier);
					else
						_fieldCarrier = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeGroupCarrier, FidShapeGroupCarrier>(SessionInstance, data.Carrier, (IObject)this, AssociationId.FidShapeCarrier_m_spCarrier, false);
				}
				else
					_fieldCarrier = null;

				// As there could be cases when Update Notification is especially sent for Child objects before the changes made to the 
				// Collections (), check to only recreate the child object if OID or type of the child has changed
				if (data.Notch != null)
				{
					if (_fieldNotch != null && _fieldNotch.OID_Long == data.Notch.OID_Long && _fieldNotch.ObjectType == (ObjectType)(data.Notch.ObjectType_Int))
						_fieldNotch.LoadData(data.Notch);
					else
						_fieldNotch = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FidShapeGroupNotch, FidShapeGroupNotch>(SessionInstance, data.Notch, (IObject)this, AssociationId.FidShapeCarrier_m_spNotch, false);
				}
				else
					_fieldNotch = null;

				// If this is a resource object, we need to add it into the static cache.
				if (IsResourceObject)
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

				UpdateObjectType(ObjectType.FidShapeCarrier); // will force generation of the Status Property

				// The completion hook runs before IsLoaded becomes true, so it sees the object as
				// still loading.
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}

		/// <summary>
		/// Reload object from designer.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting FidShapeCarrier.Reload()");

			var attempts = 0;

			lock (LockObject)
			{
				// Same retry rules as the constructors. On success, LoadData replaces the children
				// unless this is an already loaded resource object.
				while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
						else
						{
							// The object is identified to the service by its own OID, its parent's
							// OID and the server object id together.
							var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("FidShapeCarrier.Reload(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}
		#endregion Protected Methods

		#region Public Properties

		/// <summary>
		/// Description of the carrier itself.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(PropertyType.Composite)]
		[Documentation("Description of the carrier itself.")]
		[Model(isVisible: true)]
		public FidShapeGroupCarrier Carrier
		{
			get { return _fieldCarrier; }
		}

		/// <summary>
		/// Description of a notch.
		/// </summary>
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PropertyStereoType(PropertyType.Aggregate)]
		[Documentation("Description of a notch")]
		[Model(isVisible: true)]
		public FidShapeGroupNotch Notch
		{
			get { return _fieldNotch; }
			set
			{
				// A value equal to the current child skips the service call entirely. When both
				// the current value and the new value are null, the call is still made.
				if (_fieldNotch != null && _fieldNotch.Equals(value))
					return;

				ValidateObjectSessionInstances(value);

				// Commit is reached only after the retry loop has exited through break. An
				// exception thrown out of the loop disposes the scope without committing.
				using (TransactionScope transaction = new TransactionScope(SessionInstance))
				{
					var attempts = 0;

					lock (LockObject)
					{
						// break leaves only the retry loop, so the commit below still runs.
						while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
									ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
								else
								{
									// The old child is detached from the sub-object cache and from
									// its parent before the service call. Passing the same
									// instance as the current one skips this detach.
									if (_fieldNotch != null && !ReferenceEquals(_fieldNotch, value))
										_fieldNotch.RemoveFromSubObjectCacheAndSetParentNull();

									// now we can do the actual service call
									if (value != null)
									{
										// Valid value
										GetChannel().set_Notch_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);

										// Remember change for rollback
										RollbackManager.Set(_fieldNotch, PropertyId.FidShapeCarrier_Notch, this);

										// Only setting new value if call succeeded
										_fieldNotch = value;
										// Setting the parent comes before adding to the cache, so
										// the new child is registered under this object.
										_fieldNotch.SetParent(this, false, true);
										_fieldNotch.AddToServerObjectSubObjectCache(this);
									}
									else
									{
										// NULL
										GetChannel().set_Notch_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, default(Nullable<Int64>));

										// Remember change for rollback
										RollbackManager.Set(_fieldNotch, PropertyId.FidShapeCarrier_Notch, this);

										// Only setting new value if call succeeded
										_fieldNotch = null;
									}

									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
							}
							catch (Exception e)
							{
								Logger.DoLog("FidShapeCarrier:ProxyBiz.FidShapeGroupNotch Notch: Got exception!", Logger.LogLevel.Error, e);
								throw;
							}
						}
					}

					// Committing after the lock is released keeps the service call and the local
					// swap inside one transaction scope.
					transaction.Commit();
				}
			}
		}
		#endregion Public Properties

		#region Specific Proxy Methods

		/// <summary>
		/// A method to notify the server that the association has been updated.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting FidShapeCarrier.OnUpdatedAssociation()");

			var attempts = 0;

			lock (LockObject)
			{
				// Same retry rules. A failure that exhausts the retries ends without throwing.
				while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
						else
						{
							// The association id is sent as its integer value.
							GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)_aid);
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
					catch (System.ServiceModel.CommunicationException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException e)
					{
						ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
					}
					catch (Exception e)
					{
						Logger.DoLog("FidShapeCarrier.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Helper method to get the service channel.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFidShapeCarrier GetChannel()
		{
			// Channels are looked up by contract name within this object's session, so objects
			// from different sessions use separate channels.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFidShapeCarrier>("IFidShapeCarrier", this.SessionInstance);
		}

		/// <summary>
		/// Returns the service channel.
		/// </summary>
		object IProxy.GetProxy()
		{
			// Exposes the same session-bound channel that all service calls in this class use.
			return GetChannel();
		}

		#endregion Specific Proxy Methods

		#region Notification Processing

		/// <summary>
		/// Method to create the child objects from a create notification.
		/// </summary>
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			// The association id decides which child a create notification builds. Ids that belong
			// to neither child go to the custom hook.
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.FidShapeCarrier_m_spCarrier:
					// A child is created only when it is missing or still has OID 0. This keeps an
					// instance that is already loaded when the same create arrives more than once.
					if (_fieldCarrier == null || _fieldCarrier.OID_Long == 0)
						_fieldCarrier = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FidShapeGroupCarrier>(SessionInstance, notificationCreate, (IObject)this);
					break;
				case AssociationId.FidShapeCarrier_m_spNotch:
					if (_fieldNotch == null || _fieldNotch.OID_Long == 0)
						_fieldNotch = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<FidShapeGroupNotch>(SessionInstance, notificationCreate, (IObject)this);
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}

		/// <summary>
		/// Method to process the delete subobject notification.
		/// </summary>
		/// <param name="nDeleteSubObjectOid">The oid of the object to delete.</param>
		/// <returns>True if the notification targets one of its direct subobjects, False otherwise.</returns>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			// This returns true only when the deleted OID belongs to a direct child. Deeper
			// deletions are left to OnCustomProcessDeleteSubObjectNotification.
			if (_fieldCarrier != null && _fieldCarrier.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
					ServerParentNamed.RemoveSubObject(_fieldCarrier);

				// Only the field is cleared. The removal is passed to the server-named parent only
				// when that parent exists.
				_fieldCarrier = null;
				return true;
			}

			if (_fieldNotch != null && _fieldNotch.OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
					ServerParentNamed.RemoveSubObject(_fieldNotch);

				_fieldNotch = null;
				return true;
			}

			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// Parse the Update Notification and update the individual properties.
		/// </summary>
		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Packets are applied in the order they arrive. Each one carries its own version,
			// which SetVersionAndUpdate receives together with the property id.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int v = packet.Version;
				switch ((PropertyId)packet.PropertyId_Int)
				{
					case PropertyId.FidShapeCarrier_Carrier:
						SetVersionAndUpdate<FidShapeGroupCarrier>(PropertyId.FidShapeCarrier_Carrier, v, ref _fieldCarrier, (FidShapeGroupCarrier)packet.NewValue);
						break;
					case PropertyId.FidShapeCarrier_Notch:
						SetVersionAndUpdate<FidShapeGroupNotch>(PropertyId.FidShapeCarrier_Notch, v, ref _fieldNotch, (FidShapeGroupNotch)packet.NewValue);
						break;
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion Notification Processing

		#region BaseClasses Methods

		/// <summary>
		/// Method to search down the hierarchy for an object with the specified object id. 
		/// </summary>
		/// <param name="nOid">The Object id - System wide unique Id, most of the time corresponds to the unique database record Id. 
		/// This method returns the top level parent for which this object belongs to.</param>
		/// <returns>A reference to the object having the specified object id.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			// Widening int to long is lossless, so the obsolete overloads behave exactly like the
			// long versions.
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Method to search down the hierarchy for an object with the specified object id. 
		/// </summary>
		/// <param name="nOid">The Object id - System wide unique Id, most of the time corresponds to the unique database record Id. 
		/// This method returns the top level parent for which this object belongs to.</param>
		/// <returns>A reference to the object having the specified object id.</returns>
		public override IObject FindObject(long nOid)
		{
			IObject object2Return = null;

			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting FidShapeCarrier[{1}]:FindObject({0})", nOid, this.OID_Long);

			try
			{
				object2Return = InternalFindObject(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeCarrier.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The finally block logs the result even when the search throws. In that case
				// object2Return is still null and the search is reported as not found.
				if (object2Return != null)
					Logger.DoLog("FidShapeCarrier[{2}].FindObject({0}) found object type: {1}", nOid, object2Return.GetType().Name, this.OID_Long);
				else
					Logger.DoLog("FidShapeCarrier[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
			}

			return object2Return;
		}

		/// <summary>
		/// Method to search down the hierarchy for an object with the specified object id. 
		/// </summary>
		/// <param name="nOid">The Object id - System wide unique Id, most of the time corresponds to the unique database record Id. 
		/// This method returns the top level parent for which this object belongs to.</param>
		/// <returns>A reference to the object having the specified object id.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Method to search down the hierarchy for an object with the specified object id. 
		/// </summary>
		/// <param name="nOid">The Object id - System wide unique Id, most of the time corresponds to the unique database record Id. 
		/// This method returns the top level parent for which this object belongs to.</param>
		/// <returns>A reference to the object having the specified object id.</returns>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject object2Return = null;

			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting FidShapeCarrier[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);

			try
			{
				object2Return = InternalFindObjectDeep(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeCarrier.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (object2Return != null)
					Logger.DoLog("FidShapeCarrier[{2}].FindObjectDeep({0}) found object type: {1}", nOid, object2Return.GetType().Name, this.OID_Long);
				else
					Logger.DoLog("FidShapeCarrier[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
			}

			return object2Return;
		}

		/// <summary>
		/// Method to collect the child server objects.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// The null check must come before the try block, because the finally block reads
			// dictServerObjects.Count.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting FidShapeCarrier[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);

			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeCarrier.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// The count is the size of the whole dictionary, including entries that were
				// already present before this call.
				Logger.DoLog("FidShapeCarrier[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Method to return a list of child sub objects.
		/// </summary>
		/// <param name="childObjects">A list of sub objects.</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeCarrier.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Method to search down the hierarchy for an object with the specified server object id. 
		/// </summary>
		/// <param name="nServerObjectId">The Server Object Id to search for.</param>
		/// <returns>A reference to the object having the specified server object id.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Method to search down the hierarchy for an object with the specified server object id. 
		/// </summary>
		/// <param name="nServerObjectId">The Server Object Id to search for.</param>
		/// <returns>A reference to the object having the specified server object id.</returns>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject object2Return = null;

			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting FidShapeCarrier[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);

			try
			{
				object2Return = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeCarrier.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (object2Return != null)
					Logger.DoLog("FidShapeCarrier[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, object2Return.GetType().Name, this.OID_Long);
				else
					Logger.DoLog("FidShapeCarrier[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
			}

			return object2Return;
		}

		/// <summary>
		/// Method to search the object hierarchy.
		/// </summary>
		/// <param name="nOid">The oid to search for (system wide unique).</param>
		/// <returns>A value of true if the object is referenced in the hierarchy, false otherwise.</returns>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Method to search the object hierarchy.
		/// </summary>
		/// <param name="nOid">The oid to search for (system wide unique).</param>
		/// <returns>A value of true if the object is referenced in the hierarchy, false otherwise.</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool bIsReferenced = false;

			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting FidShapeCarrier[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);

			try
			{
				bIsReferenced = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeCarrier.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("FidShapeCarrier[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bIsReferenced, this.OID_Long);
			}

			return bIsReferenced;
		}

		/// <summary>
		/// Restores the previous value of a property.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first entry of the operation is used. For Notch, the current child and the
			// stored value are swapped, and the child being replaced is detached unless it is the
			// same instance.
			UndoProperty previousData = operation[0];
			PropertyId propertyId = previousData.Id;
			Object objValue = previousData.Value;

			switch (propertyId)
			{
				case PropertyId.FidShapeCarrier_Notch:
					// The current value is logged before the swap, so the log shows both the value
					// being replaced and the value being restored.
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + propertyId + "] Value ] [" + this._fieldNotch + "] Orig Value = [" + objValue + "].", "Undo");
					if (this._fieldNotch != null && !ReferenceEquals(this._fieldNotch, objValue))
						this._fieldNotch.RemoveFromSubObjectCacheAndSetParentNull();
					FidShapeGroupNotch tempFidShapeGroupNotch = _fieldNotch;
					// A null stored value leaves Notch empty and skips setting a parent and adding
					// to the cache.
					this._fieldNotch = (FidShapeGroupNotch)objValue;
					if (this._fieldNotch != null)
					{
						this._fieldNotch.SetParent(this, false, true);
						this._fieldNotch.AddToServerObjectSubObjectCache(this);
					}
					objValue = tempFidShapeGroupNotch;
					break;
				default:
					objValue = OnCustomUndo(propertyId, objValue);
					break;
			}
		}

		#endregion BaseClasses Methods

		#region Internal Search Methods

		/// <summary>
		/// Searches this object and its children for the object id.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Searches this object and its children for the object id.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			IObject object2Return;

			try
			{
				// Search order is this object, then Carrier and its subtree, then Notch and its
				// subtree, then the custom hook. The first match wins, so an OID found under
				// Carrier hides a duplicate under Notch.
				if (OID_Long == nOid)
				{
					object2Return = this;
					return object2Return;
				}

				IObject tmpSearch = null;

				if (_fieldCarrier != null)
				{
					if (_fieldCarrier.OID_Long == nOid)
					{
						object2Return = _fieldCarrier;
						return object2Return;
					}

					tmpSearch = (_fieldCarrier as InternalIObject).InternalFindObject(nOid);
					if (tmpSearch != null)
					{
						object2Return = tmpSearch;
						return object2Return;
					}
				}
				if (_fieldNotch != null)
				{
					if (_fieldNotch.OID_Long == nOid)
					{
						object2Return = _fieldNotch;
						return object2Return;
					}

					tmpSearch = (_fieldNotch as InternalIObject).InternalFindObject(nOid);
					if (tmpSearch != null)
					{
						object2Return = tmpSearch;
						return object2Return;
					}
				}

				tmpSearch = OnInternalFindObject(nOid);
				object2Return = tmpSearch;
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeCarrier.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}

			return object2Return;
		}

		/// <summary>
		/// Searches this object and its children deeply for the object id.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Searches this object and its children deeply for the object id.
		/// </summary>
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject object2Return = null;
				if (OID_Long == nOid)
					return this;

				if (_fieldCarrier != null)
				{
					if (_fieldCarrier.OID_Long == nOid)
						return _fieldCarrier;

					object2Return = (_fieldCarrier as InternalIObject).InternalFindObjectDeep(nOid);
					if (object2Return != null)
						return object2Return;
				}
				if (_fieldNotch != null)
				{
					if (_fieldNotch.OID_Long == nOid)
						return _fieldNotch;

					object2Return = (_fieldNotch as InternalIObject).InternalFindObjectDeep(nOid);
					if (object2Return != null)
						return object2Return;
				}
				// The hook is consulted only after both subtrees have missed.
				object2Return = OnInternalFindObjectDeep(nOid);
				return object2Return;
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeCarrier.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Searches the children for the server object id.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Searches the children for the server object id.
		/// </summary>
		public override IObject InternalFindServerObject(long nServerObjectId)
		{
			// Unlike the OID searches, this one does not compare this object or the direct
			// children itself. It only delegates to the children and then to the hook.
			try
			{
				IObject object2Return = null;
				if (_fieldCarrier != null)
				{
					object2Return = (_fieldCarrier as InternalIObject).InternalFindServerObject(nServerObjectId);
					if (object2Return != null)
						return object2Return;
				}
				if (_fieldNotch != null)
				{
					object2Return = (_fieldNotch as InternalIObject).InternalFindServerObject(nServerObjectId);
					if (object2Return != null)
						return object2Return;
				}
				// The hook result is returned as-is, so null means not found.
				object2Return = OnInternalFindServerObject(nServerObjectId);
				return object2Return;
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeCarrier.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Collects the child server objects of the children.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is raised before it is passed down. For example, a call with level 0
				// hands level 1 to Carrier, Notch and the hook.
				nHierarchyLevel++;

				// Resource children are not descended into, so their server objects are not
				// collected here.
				if (_fieldCarrier != null && !_fieldCarrier.IsResourceObject)					
					_fieldCarrier.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				if (_fieldNotch != null && !_fieldNotch.IsResourceObject)					
					_fieldNotch.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeCarrier.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// InternalGetSubObjects
		/// </summary>
		/// <param name="childObjects">A list of sub objects.</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before its children. Resource and named children are
				// excluded together with everything below them.
				childObjects.Add(this);
				// Named children are skipped here but still collected by
				// InternalGetChildServerObjects, which checks only the resource flag.
				if (_fieldCarrier != null && !_fieldCarrier.IsResourceObject && !_fieldCarrier.IsNamedObject)					
					_fieldCarrier.InternalGetChildSubObjects(childObjects);
				if (_fieldNotch != null && !_fieldNotch.IsResourceObject && !_fieldNotch.IsNamedObject)					
					_fieldNotch.InternalGetChildSubObjects(childObjects);
				
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeCarrier.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Checks whether the object id is referenced by this object or its children.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Checks whether the object id is referenced by this object or its children.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// The checks follow the same order as InternalFindObject. A match on this object
				// returns true before any child is visited.
				if (this.OID_Long == nOid)
					return true;
				if (_fieldCarrier != null)
				{
					if (_fieldCarrier.OID_Long == nOid)
						return true;
					if ((_fieldCarrier as InternalIObject).InternalIsReferencedInHierarchy(nOid))
						return true;
				}
				if (_fieldNotch != null)
				{
					if (_fieldNotch.OID_Long == nOid)
						return true;
					if ((_fieldNotch as InternalIObject).InternalIsReferencedInHierarchy(nOid))
						return true;
				}
				// The custom hook gets the final decision only when no built-in child matched.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception e)
			{
				Logger.DoLog("FidShapeCarrier.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion Internal Search Methods

	}
}

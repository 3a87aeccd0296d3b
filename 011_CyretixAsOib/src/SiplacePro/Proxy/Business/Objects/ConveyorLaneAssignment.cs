using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using DataNamespace = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	[Serializable]
	public sealed class ConveyorLaneAssignment
		: NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		void IDeserializationCallback.OnDeserialization(object sender)
		{
            // The session must be set before the cache and parent steps below, because both use
            // it.
            SetSessionInstance(Session.InitializingSessionForDeserialization); 
			// Only resource objects go into the static cache after deserialization.
			if (_session != null && IsResourceObject)
			{
                _session.ObjectCache.AddStaticNonServer(OID, this);
			}
			SetParentsAfterDeserialization();
		}

		private int _fieldDeviceLaneId = 0;
		private int _fieldSectionLaneId = 0;

		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ConveyorLaneAssignment(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ConveyorLaneAssignment()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorLaneAssignment()");
			}
			// The loop header has no increment. nAttempt changes only through the ref calls to
			// ReliableChannelHelper, so every path that stays in the loop must go through one of
			// them. Only CommunicationException and SocketException are retried. Any other
			// exception is logged and rethrown at once.
			for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{
					// If we are initializing, then due the multithreaded nature of OIB adapter, we
					// may have bypassed the FORCECHECKALIVE that was called when we did GetChannel().
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt); // Throws exception on last attempt

						continue; // Continue for loop
					}

					// Create an empty server object
					LoadData(GetChannel().Create());
					// The service is marked alive only after a call succeeds, so the next call
					// skips the forced check.
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					// Throws exception on last attempt
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					// Throws exception on last attempt
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ConveyorLaneAssignment(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		public ConveyorLaneAssignment(Architecture.Objects.Session session)
		: base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorLaneAssignment()");
			}
			for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{
					// If we are initializing, then due the multithreaded nature of OIB adapter, we
					// may have bypassed the FORCECHECKALIVE that was called when we did GetChannel().
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt); // Throws exception on last attempt

						continue; // Continue for loop
					}

					// Create an empty server object
					LoadData(GetChannel().Create());
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					// Throws exception on last attempt
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					// Throws exception on last attempt
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ConveyorLaneAssignment(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		internal ConveyorLaneAssignment(DataNamespace.ConveyorLaneAssignment data, IObject parent, Architecture.Objects.Session session)
		: base(session)
		{
			SetParent(parent, true, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		internal ConveyorLaneAssignment(DataNamespace.ConveyorLaneAssignment data, IObject parent, AssociationId aid, Architecture.Objects.Session session)
		: base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// The association id is set after LoadData, so it is in place before the object is
			// cached.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		internal ConveyorLaneAssignment(IObject parent, NotificationCreateSubObject notificationCreate, Architecture.Objects.Session session)
			: base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			// Objects built from a notification take their type here, because LoadData is not
			// called.
			UpdateObjectType(ObjectType.ConveyorLaneAssignment);

			// If NotificationUpdate contains anything, process it
			if (notificationCreate.NotificationUpdate != null)
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		internal ConveyorLaneAssignment(IObject parent, AssociationId aid, Architecture.Objects.Session session)
		: base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.ConveyorLaneAssignment);
			// This object is built with no data. Its lane ids stay 0 until an update or a reload
			// arrives.
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other contract type is ignored, with no error.
			DataNamespace.ConveyorLaneAssignment o = data as DataNamespace.ConveyorLaneAssignment;
			if (o != null) LoadData(o);
		}

		internal void LoadData(DataNamespace.ConveyorLaneAssignment data)
		{
			lock (LockObject)
			{
				// If the object is already loaded, we don't need to load it again
				if (IsLoaded && IsResourceObject)
					return;

				Logger.DoLog("Loading ConveyorLaneAssignment with OID: {0}", data.OID);

				// IsLoaded stays false until the last step below. Code that reads it while this
				// runs under LockObject sees the object as not yet loaded.
				IsLoaded = false;
				// A negative OID marks an object created in this session that the server has not
				// yet given a real id. If MapOids already holds the real id, that id is used
				// instead. Example: data.OID -5 with MapOids[-5] = 1200 loads as OID 1200. The
				// mapped id is also written back into the data object passed in.
				if (data.OID < 0)  // If we have a negative OID, the object was newly created.
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))  // If we have already load the real object, we reload it again, so we have the real OID
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				// The OID must be set before base.LoadData and the cache calls below, because all
				// of them key on it.
				SetOid(data.OID);

				base.LoadData(data);

				// The object is cached under its OID every time it loads. Resource objects are
				// also added to the static cache below.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

				_fieldDeviceLaneId = data.DeviceLaneId;
				_fieldSectionLaneId = data.SectionLaneId;

				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}

				UpdateObjectType(ObjectType.ConveyorLaneAssignment);
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}



		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorLaneAssignment.Reload()");
			}
			for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{
					// If we are initializing, then due the multithreaded nature of OIB adapter, we
					// may have bypassed the FORCECHECKALIVE that was called when we did GetChannel().
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt); // Throws exception on last attempt

						continue; // Continue for loop
					}

					// Reload the object
					DataNamespace.ConveyorLaneAssignment retVal = GetChannel().Reload(OID, ParentId, ServerObjectId);

					LoadData(retVal);
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					// Throws exception on last attempt
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					// Throws exception on last attempt
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ConveyorLaneAssignment.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}


		//Code Generator : Property
		/// <summary>
		/// Lane Id of the device
		/// </summary>
		[Documentation("Lane Id of the device")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(0)]
		public int DeviceLaneId
		{
			get
			{
				return _fieldDeviceLaneId;
			}
			
			set
			{
				// We dont want a new set if the object is already there
				if (_fieldDeviceLaneId.Equals(value)) return;
				
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							// If we are initializing, then due the multithreaded nature of OIB adapter, we
							// may have bypassed the FORCECHECKALIVE that was called when we did GetChannel().
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt); // Throws exception on last attempt
			
								continue; // Continue for loop
							}
							
							// Update the object
							GetChannel().set_DeviceLaneId(OID, ParentId, ServerObjectId, value);
							// The server is updated before the local field. If the call throws,
							// the field keeps its old value and no rollback entry is recorded.
							// RollbackManager.Set must run before the assignment below, because it
							// has to record the old value.
							RollbackManager.Set(_fieldDeviceLaneId, PropertyId.ConveyorLaneAssignment_DeviceLaneId, this);

							_fieldDeviceLaneId = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							// Throws exception on last attempt
							ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							// Throws exception on last attempt
							ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ConveyorLaneAssignment:int DeviceLaneId: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					// The commit runs once, after the retry loop, so one assignment makes one
					// transaction no matter how many attempts it took.
					scope.Commit();
				}
			}
		}

		//Code Generator : Property
		/// <summary>
		/// The id of the lane in the section, where the device lane is assigned to.
		/// </summary>
		[Documentation("The id of the lane in the section, where the device lane is assigned to.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(0)]
		public int SectionLaneId
		{
			get
			{
				return _fieldSectionLaneId;
			}
			
			set
			{
				// We dont want a new set if the object is already there
				if (_fieldSectionLaneId.Equals(value)) return;
				
				using (TransactionScope scope = new TransactionScope(SessionInstance))
				{
					for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
					{
						try
						{
							// If we are initializing, then due the multithreaded nature of OIB adapter, we
							// may have bypassed the FORCECHECKALIVE that was called when we did GetChannel().
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt); // Throws exception on last attempt
			
								continue; // Continue for loop
							}
							
							// Update the object
							GetChannel().set_SectionLaneId(OID, ParentId, ServerObjectId, value);
							// Same order as DeviceLaneId: server first, then the rollback entry
							// with the old value, then the field.
							RollbackManager.Set(_fieldSectionLaneId, PropertyId.ConveyorLaneAssignment_SectionLaneId, this);

							_fieldSectionLaneId = value;
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException ex)
						{
							// Throws exception on last attempt
							ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException ex)
						{
							// Throws exception on last attempt
							ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ConveyorLaneAssignment:int SectionLaneId: Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
					scope.Commit();
				}
			}
		}

		/* Code Generator : performed for non server objects */
		[Model(false)]
		public LineDevice ParentLineDevice
		{
			get
			{
				LineDevice retobj = null;
				DataNamespace.LineDevice cbo = null;
				for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{
						// If we are initializing, then due the multithreaded nature of OIB adapter, we
						// may have bypassed the FORCECHECKALIVE that was called when we did GetChannel().
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt); // Throws exception on last attempt
			
							continue; // Continue for loop
						}
						
						// Call the service
						cbo = GetChannel().get_ParentLineDeviceNi(OID, ParentId, ServerObjectId);
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						// Throws exception on last attempt
						ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						// Throws exception on last attempt
						ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ConveyorLaneAssignment:ProxyBiz.LineDevice ParentLineDevice: Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// When the service returns no parent, the property returns null.
				if (cbo != null)
				{
					// The proxy for the parent is looked up or created with this object passed in
					// as the child.
					retobj = ObjectInstanceHelper.GetOrCreateNonserver<DataNamespace.LineDevice, LineDevice>(SessionInstance, cbo, this, true);
				}

				return retobj;
			}
		}

		protected override void OnUpdatedAssociation() // Notify other components that the association has been updated
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorLaneAssignment.OnUpdatedAssociation()");
			}
			for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{
					// If we are initializing, then due the multithreaded nature of OIB adapter, we
					// may have bypassed the FORCECHECKALIVE that was called when we did GetChannel().
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt); // Throws exception on last attempt

						continue; // Continue for loop
					}

					// Call the service
					GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
					SessionInstance.IsServiceAlive = true;
					return;
				}
				catch (System.ServiceModel.CommunicationException ex)
				{
					// Throws exception on last attempt
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException ex)
				{
					// Throws exception on last attempt
					ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ConveyorLaneAssignment.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IConveyorLaneAssignment GetChannel()
		{
			// The channel is looked up by contract name and session on every call, so each retry
			// asks for it again.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IConveyorLaneAssignment>("IConveyorLaneAssignment", SessionInstance);
		}

        object IProxy.GetProxy()
        {
            return GetChannel();
        }

		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			AssociationId aid_Int = (AssociationId)notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
		}

		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate) // Support for updating scalar properties
		{
			// Packets are applied in the order they arrive. A later packet for the same property
			// is applied after an earlier one.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;

				switch (packet.PropertyId_Int)
				{
					//Code Generator : Support for updating a scalar property
					case (int)PropertyId.ConveyorLaneAssignment_DeviceLaneId:
						// NewValue is unboxed with (int). It must hold a boxed Int32, or the cast
						// throws InvalidCastException and the rest of the packets are not applied.
						// Whether the field changes depends on SetVersionAndUpdate and the packet
						// version.
						SetVersionAndUpdate(PropertyId.ConveyorLaneAssignment_DeviceLaneId, version, ref _fieldDeviceLaneId, (int)packet.NewValue);
        				break;

					//Code Generator : Support for updating a scalar property
					case (int)PropertyId.ConveyorLaneAssignment_SectionLaneId:
						SetVersionAndUpdate(PropertyId.ConveyorLaneAssignment_SectionLaneId, version, ref _fieldSectionLaneId, (int)packet.NewValue);
        				break;

					// Property ids this class does not know are passed to the custom hook, so
					// extensions can handle their own properties.
					default:
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}

		public override IObject FindObject(int nOid)
		{
			IObject obj = null;  // Init the return value
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorLaneAssignment[{1}]:FindObject({0})", nOid, OID);
			}
			try
			{
				obj = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
                Logger.DoLog("ConveyorLaneAssignment.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// This also runs when the lookup throws. obj is still null then, so the log
				// reports that nothing was found before the exception is rethrown.
				if (obj != null)
				{
					Logger.DoLog("ConveyorLaneAssignment[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("ConveyorLaneAssignment[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}

			return obj;
		}

		public override IObject FindObjectDeep(int nOid)
		{
			IObject obj = null;  // Init the return value
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorLaneAssignment[{1}]:FindObjectDeep({0})", nOid, OID);
			}
			try
			{
				obj = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
                Logger.DoLog("ConveyorLaneAssignment.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
				{
					Logger.DoLog("ConveyorLaneAssignment[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("ConveyorLaneAssignment[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}

			return obj;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// This check must run before the try, because the finally block reads
			// dictServerObjects.Count.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorLaneAssignment[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
                Logger.DoLog("ConveyorLaneAssignment.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("ConveyorLaneAssignment[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
                Logger.DoLog("ConveyorLaneAssignment.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject obj = null;  // Init the return value
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorLaneAssignment[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}
			try
			{
				obj = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
                Logger.DoLog("ConveyorLaneAssignment.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (obj != null)
				{
					Logger.DoLog("ConveyorLaneAssignment[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("ConveyorLaneAssignment[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}

			return obj;
		}

		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool retVal = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorLaneAssignment[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}
			try
			{
				retVal = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ConveyorLaneAssignment.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("ConveyorLaneAssignment[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID);
			}

			return retVal;
		}

		#region Rollback

		// Used by the rollback operation.
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property in the operation is undone. The field is set directly, with
			// no server call and no rollback entry, so undo does not record a new undo step.
			UndoProperty prop = operation[0];
			PropertyId id = prop.Id;
			object val = prop.Value;

			switch (id)
			{
				case PropertyId.ConveyorLaneAssignment_DeviceLaneId:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldDeviceLaneId + "] Orig Value = [" + val + "].", "Undo");

					Int32 temp = _fieldDeviceLaneId;
					// The stored value must be a boxed Int32, or the cast throws.
					_fieldDeviceLaneId = (int)val;

					val = temp;
					break;
				}

				case PropertyId.ConveyorLaneAssignment_SectionLaneId:
				{
					Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSectionLaneId + "] Orig Value = [" + val + "].", "Undo");

					Int32 temp = _fieldSectionLaneId;
					_fieldSectionLaneId = (int)val;

					val = temp;
					break;
				}

				default:
					val = OnCustomUndo(id, val);
					break;
			}
		}

		#endregion

		// auto generated finds
		#region FindObject
		public override IObject InternalFindObject(int nOid)
		{
            try
            {
                // The object matches itself by OID before the hook searches further.
                if (OID == nOid) // Short circuit
                {
                    return this;
                }

                IObject retVal = null;

                retVal = OnInternalFindObject(nOid);

                return retVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorLaneAssignment.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}

		public override IObject InternalFindObjectDeep(int nOid)
		{
            try
            {
			    IObject retVal = null;

			    if (OID == nOid) // Short circuit
			    {
				    return this;
			    }

			    retVal = OnInternalFindObjectDeep(nOid);

			    return retVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorLaneAssignment.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}

		public override IObject InternalFindServerObject(int nServerObjectId)
		{
            try
            {
			    // Unlike the OID lookups, there is no check against this object here. The search
			    // is left entirely to the hook.
			    IObject retVal = null;

			    retVal = OnInternalFindServerObject(nServerObjectId);

			    return retVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorLaneAssignment.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
            try
            {
			    // nHierarchyLevel is passed by value, so this increment is seen only by the hook
			    // below. The caller keeps its own level without any decrement.
			    nHierarchyLevel++; // Runs in a recursive loop so needs to be decremented on the way up.

			    OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorLaneAssignment.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
            try
            {
			    // This object is added before its children, so the list holds parents ahead of
			    // their sub-objects.
			    childObjects.Add(this);

			    OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorLaneAssignment.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}

		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
            try
            {
			    if (OID == nOid)
			    {
				    return true;
			    }

			    return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ConveyorLaneAssignment.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
		}
		#endregion

		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ConveyorLaneAssignment(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ConveyorLaneAssignment(int? nDeviceLaneId,int? nSectionLaneId)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorLaneAssignment(nDeviceLaneId,nSectionLaneId)");
			}
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{
						// If we are initializing, then due the multithreaded nature of OIB adapter, we
						// may have bypassed the FORCECHECKALIVE that was called when we did GetChannel().
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt); // Throws exception on last attempt
			
							continue; // Continue for loop
						}
						
						// Create an empty server object
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorLaneAssignment cbo = new DataNamespace.ConveyorLaneAssignment();
						// A lane id given as null is not set, so it keeps whatever value the new
						// data object holds. Both values go to the server in one create call.
						if (nDeviceLaneId.HasValue)
						{
							cbo.DeviceLaneId = nDeviceLaneId.Value;
						}
						if (nSectionLaneId.HasValue)
						{
							cbo.SectionLaneId = nSectionLaneId.Value;
						}

						// The object takes the values the server returns, not the arguments passed
						// in.
						LoadData(GetChannel().CreateWithInitialData(cbo));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						// Throws exception on last attempt
						ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						// Throws exception on last attempt
						ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ConveyorLaneAssignment(int? nDeviceLaneId,int? nSectionLaneId): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				// The create call runs inside one transaction, which is committed after the retry
				// loop.
				scope.Commit();
			}
		}

		public ConveyorLaneAssignment(int? nDeviceLaneId,int? nSectionLaneId, Architecture.Objects.Session session)
		: base(session)
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting ConveyorLaneAssignment(nDeviceLaneId,nSectionLaneId)");
			}
			using (TransactionScope scope = new TransactionScope(SessionInstance))
			{
				for (int nAttempt = 0; nAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
				{
					try
					{
						// If we are initializing, then due the multithreaded nature of OIB adapter, we
						// may have bypassed the FORCECHECKALIVE that was called when we did GetChannel().
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt); // Throws exception on last attempt
			
							continue; // Continue for loop
						}
						
						// Create an empty server object
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorLaneAssignment cbo = new DataNamespace.ConveyorLaneAssignment();
						// A lane id given as null is not set, so it keeps whatever value the new
						// data object holds.
						if (nDeviceLaneId.HasValue)
						{
							cbo.DeviceLaneId = nDeviceLaneId.Value;
						}
						if (nSectionLaneId.HasValue)
						{
							cbo.SectionLaneId = nSectionLaneId.Value;
						}

						LoadData(GetChannel().CreateWithInitialData(cbo));
						SessionInstance.IsServiceAlive = true;
						break;
					}
					catch (System.ServiceModel.CommunicationException ex)
					{
						// Throws exception on last attempt
						ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException ex)
					{
						// Throws exception on last attempt
						ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ex, SessionInstance);
					}
					catch (Exception ex)
					{
						Logger.DoLog("ConveyorLaneAssignment(int? nDeviceLaneId,int? nSectionLaneId, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
						throw;
					}
				}
				scope.Commit();
			}
		}
	}
}

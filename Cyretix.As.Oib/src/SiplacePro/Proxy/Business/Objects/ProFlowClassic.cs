/*
 * Wraps one remote ProFlowClassic object and its single ClassicProcess sub-object, keeping the
 * local copy in step with a service reached through a per-session channel. The public constructors
 * and Reload ask the service for data inside a retry loop, and pass the result to LoadData.
 * LoadData fixes the OID, fills the base state and the Process child, and registers the object in
 * the session's object cache. Create, update and delete notifications change the Process child
 * afterwards. The Find and GetChild methods walk the tree this object, then Process, then the
 * custom hooks, and the public ones only add logging around their Internal counterparts.
 */
using System;
using System.Collections.Generic;
using Log4NetRuntimeContext = Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope;
using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Binary-serializable proxy; after deserialization the IDeserializationCallback hook below
	/// reattaches it to a session and its parents, so a deserialized instance is not usable until
	/// that callback has run.
	/// </summary>
	[Serializable]
	public sealed class ProFlowClassic : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		#region Constructors
		/// <summary>
		/// Usually used internal for deserialization.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session must be set first, because the cache registration and parent fixing
			// below both go through the session.
			SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
			// Only resource objects go into the static cache here; other objects are left out of
			// the cache when deserialized.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
			}

			// Runs last, once the session and cache entry exist.
			SetParentsAfterDeserialization();
		}

		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProFlowClassic(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ProFlowClassic()
		{
			using (new Log4NetRuntimeContext("ProFlowClassic()"))
			{
				if (Logger.IsDebugEnabled) Logger.DoLog("Starting ProFlowClassic()");

				// Counts failed or probed attempts; the loop ends on break, on a rethrow, or once
				// this counter, which the helpers receive by ref, reaches
				// MaxNumberOfRetryAttempts. If that maximum is zero or less the body never runs
				// and the object is left unloaded, with no exception.
				int nNumberOfRetryAttempts = 0;
				// Holding LockObject for the whole retry loop keeps other locked members of this
				// instance from running while a remote call is retried.
				lock (LockObject)
				{
					while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Is service going thru initialization ?
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Explicitly test each time
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
								// Goes back to the loop test, so the attempt count is checked
								// again and the alive flag is read again before any remote call.
								continue;
							}

							// Asks the service to create a new object; LoadData then takes its OID
							// and data and puts this proxy into the session cache.
							Contracts.Data.Business.Objects.ProFlowClassic data = GetChannel().Create();
							LoadData(data);
							// Set only after a call succeeds, so the next call skips the alive
							// check.
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException coex)
						{
							// Communication and socket failures are retried; how the counter and
							// the session state change is up to the helper.
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, coex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException soex)
						{
							// SERVICE_UNAVAIBLE 
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, soex, SessionInstance);
						}
						catch (Exception ex)
						{
							// Any other exception ends the retry loop at once and reaches the
							// caller after being logged.
							Logger.DoLog("ProFlowClassic(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Same create-with-retry sequence as the parameterless constructor, but on the given
		/// session rather than the default one.
		/// </summary>
		public ProFlowClassic(Proxy.Architecture.Objects.Session session):
			base(session)
		{
			using (new Log4NetRuntimeContext("ProFlowClassic(ProxyArch.Session session)"))
			{
				if (Logger.IsDebugEnabled) Logger.DoLog("Starting ProFlowClassic(ProxyArch.Session session)");

				int nNumberOfRetryAttempts = 0;
				lock (LockObject)
				{
					while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Is service going thru initialization ?
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Explicitly test each time
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
								continue;
							}

							Contracts.Data.Business.Objects.ProFlowClassic data = GetChannel().Create();
							LoadData(data);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException coex)
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, coex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException soex)
						{
							// SERVICE_UNAVAIBLE 
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, soex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ProFlowClassic(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		/// <summary>
		/// Internal contructor, used by the data hiding mechanism only.
		/// </summary>
		internal ProFlowClassic(Contracts.Data.Business.Objects.ProFlowClassic data, Proxy.Architecture.Interfaces.IObject parent, Proxy.Architecture.Objects.Session session):
			base(session)
		{
			// The parent must be set before LoadData, which may create the Process child with this
			// object as its owner.
			SetParent(parent, false, true);

			LoadData(data);

			// Registration comes last, when OID and data are already loaded.
			AddToServerObjectSubObjectCache(parent);

		}
		internal ProFlowClassic(Contracts.Data.Business.Objects.ProFlowClassic data, Proxy.Architecture.Interfaces.IObject parent, Proxy.Types.AssociationId aid, Proxy.Architecture.Objects.Session session):
			base(session)
		{
			SetParent(parent, false, true);

			LoadData(data);

			// The association id is stored after LoadData; OnUpdatedAssociation later sends it to
			// the service as an int.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Builds the object from a create notification alone, without a call to the service.
		/// </summary>
		internal ProFlowClassic(Proxy.Architecture.Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Proxy.Architecture.Objects.Session session) :
			base(session, notificationCreate)
		{
			SetParent(parent, false, true);

			UpdateObjectType(Proxy.Types.ObjectType.ProFlowClassic);

			if (notificationCreate.NotificationUpdate != null)
			{
				// A create notification may carry initial property values; they are applied
				// through the normal update path.
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// Marked loaded even when no update was attached, so the object is treated as
			// complete.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Creates an empty, already-loaded object tied to its parent by the given association,
		/// with no data and no remote call.
		/// </summary>
		internal ProFlowClassic(Proxy.Architecture.Interfaces.IObject parent, Proxy.Types.AssociationId aid, Proxy.Architecture.Objects.Session session) :
			base(session)
		{
			SetParent(parent, false, true);

			UpdateObjectType(Proxy.Types.ObjectType.ProFlowClassic);

			_aid = aid;
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);

		}

		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of another contract type is ignored without error.
			Contracts.Data.Business.Objects.ProFlowClassic myData = data as Contracts.Data.Business.Objects.ProFlowClassic;
			if (myData != null) LoadData(myData);
		}
		internal void LoadData(Contracts.Data.Business.Objects.ProFlowClassic data)
		{
			lock (LockObject)
			{
				Logger.DoLog("Loading ProFlowClassic with OID: {0}", data.OID_Long);

				// A resource object that is already loaded is never overwritten, so Reload or a
				// second load leaves it unchanged.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}
				// Cleared during the load so IsLoaded stays false while the object is half filled.
				IsLoaded = false;

				// A negative OID that the session has mapped is replaced before use; for example,
				// with -7 mapped to 1200, SetOid receives 1200, and the incoming data object is
				// changed to 1200 as well. An unmapped negative OID is kept as it is.
				if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				// The OID has to be final here, because the cache entries below are keyed by
				// OID_Long.
				SetOid(data.OID_Long);

				// Load the base class data
				base.LoadData(data);								

				//------------------------------
				// Add object to object cache
				//------------------------------

				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

				// Load sub objects

				if (data.Process != null)
				{
						// The existing child is reused only if both OID and object type match, so
						// references held by callers stay valid; otherwise a cached or new
						// ClassicProcess takes its place.
						if (_fieldProcess != null && _fieldProcess.OID_Long == data.Process.OID_Long && (int)_fieldProcess.ObjectType == data.Process.ObjectType_Int)
						{
					  	_fieldProcess.LoadData(data.Process);
						}
						else
						{
						_fieldProcess =	Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ClassicProcess, ClassicProcess>(SessionInstance, data.Process, this, Proxy.Types.AssociationId.ProFlowClassic_m_spProcess, false);
						}

				}
				else _fieldProcess = null;

				//------------------------------
				// Add static (Resource) objects to Session.
				//------------------------------
				if (IsResourceObject)
				{
					// Resource objects are also added to the static cache, which deserialization
					// reads again.
					SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				}

				// Update Object type
				UpdateObjectType(Proxy.Types.ObjectType.ProFlowClassic);

				// Fire OnLoadDataComplete event
				OnLoadDataComplete(data);

				// Object is loaded
				IsLoaded = true;
			}
		}
		#endregion

		#region Methods

		#region Store and Reload methods

		/// <summary>
		/// Fetches current data for this OID, parent and server object and loads it in place, using
		/// the same retry loop as the constructors; a loaded resource object is not changed, as
		/// LoadData returns early for it.
		/// </summary>
		public override void Reload()
		{
			using (new Log4NetRuntimeContext("Reload"))
			{
				if (Logger.IsDebugEnabled) Logger.DoLog("Starting ProFlowClassic.Reload()");


				int nNumberOfRetryAttempts = 0;
				lock (LockObject)
				{
					while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Is service going thru initialization ?
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Explicitly test each time
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
								continue;
							}

							// The three ids locate the object on the service side; they must
							// already be set, which a constructor or LoadData does.
							Contracts.Data.Business.Objects.ProFlowClassic getData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
							LoadData(getData);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException coex)
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, coex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException soex)
						{
							// SERVICE_UNAVAIBLE 
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, soex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ProFlowClassic.Reload(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		#endregion
		#endregion

		#region Properties
		/// <summary>
		/// Backing field for the Process composite; null when the data has no process. Load,
		/// create, update and delete notifications each change it.
		/// </summary>
		private ClassicProcess _fieldProcess;

		/// <summary>
		/// Proxy property for external access to the private variable m_spProcess (E_ATTR_DATATYPE)
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		[global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		public ClassicProcess Process
		{
			// Read-only; the child is replaced only by loading or by notifications, never by
			// callers.
			get
			{
				return _fieldProcess;
			}
		}
		#endregion

		#region Overrides from ObjectBase
		/// <summary>
		/// Tells the service that this object's association changed, sending ServerObjectId,
		/// ParentId_Long, ServerObjectId again and the stored association id as an int, with the
		/// same retry rules as the constructors.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			using (new Log4NetRuntimeContext("OnUpdatedAssociation"))
			{
				if (Logger.IsDebugEnabled) Logger.DoLog("Starting ProFlowClassic.OnUpdatedAssociation()");


				int nNumberOfRetryAttempts = 0;
				lock (LockObject)
				{
					while (nNumberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							// Is service going thru initialization ?
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								// Explicitly test each time
								Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNumberOfRetryAttempts);
								continue;
							}

							GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
							SessionInstance.IsServiceAlive = true;
							break;
						}
						catch (System.ServiceModel.CommunicationException coex)
						{
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, coex, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException soex)
						{
							// SERVICE_UNAVAIBLE 
							Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNumberOfRetryAttempts, soex, SessionInstance);
						}
						catch (Exception ex)
						{
							Logger.DoLog("ProFlowClassic.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
							throw;
						}
					}
				}
			}
		}
		#endregion

		#region Common methods
		/// <summary>
		/// Looks up the channel each time, keyed by the contract name and this session, so each
		/// retry attempt makes a fresh lookup.
		/// </summary>
		private Contracts.Service.Business.Objects.IProFlowClassic GetChannel()
		{
			return Proxy.Architecture.Objects.SessionManager.GetChannel
			<Contracts.Service.Business.Objects.IProFlowClassic>("IProFlowClassic", SessionInstance);
		}
		#endregion

		#region IProxy members
		/// <summary>
		/// Exposes the raw service channel for callers working through IProxy.
		/// </summary>
		object Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}
		#endregion

		#region Processing Notifications
		internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			// Only the Process association is handled here; every other association id goes to the
			// custom hook.
			switch (notificationCreate.AID_Int)
			{
				case (int)Proxy.Types.AssociationId.ProFlowClassic_m_spProcess:
					// A child that exists and has a nonzero OID is kept; a create notification
					// only fills an empty slot or one whose OID is still 0.
					if (_fieldProcess == null || _fieldProcess.OID_Long == 0)
					{
						_fieldProcess =	Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ClassicProcess>(SessionInstance, notificationCreate, this);
					}
					break;

				default:
					OnCustomProcessCreateNotification(notificationCreate);
					break;
			}
		}
		/// <summary>
		/// Returns true when the deleted OID was this object's Process, after removing it from the
		/// named server parent if there is one; otherwise the custom hook decides.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
		{
			if (_fieldProcess != null && ((Proxy.Architecture.Interfaces.IObject) _fieldProcess).OID_Long == nDeleteSubObjectOid)
			{
				if (ServerParentNamed != null)
				{
					ServerParentNamed.RemoveSubObject(_fieldProcess);
				}
				_fieldProcess = null;
				return true;
			}

			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		/// <summary>
		/// Applies the packets in order; with several packets for Process, each one runs through
		/// SetVersionAndUpdate with its own version.
		/// </summary>
		internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
			
				switch (packet.PropertyId_Int)
				{
					case (int) Proxy.Types.PropertyId.ProFlowClassic_Process:
						// NewValue must be a ClassicProcess or null, or the cast throws
						// InvalidCastException and stops the remaining packets.
						SetVersionAndUpdate(Proxy.Types.PropertyId.ProFlowClassic_Process, version, ref _fieldProcess, (ClassicProcess)packet.NewValue);
						break;

					default:
						// Properties this class does not know are left to the custom hook.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
            }
        }
		#endregion

		#region Object Graph operations

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindObject(int nOid)
		{
			// Widening int to long keeps the value, so both overloads give the same result.
			return FindObject((long) nOid);
		}

		/// <summary>
		/// Logging wrapper over InternalFindObject; the finally block logs even when the search
		/// throws, and then ret is still null, so a "did not find" line comes before the error
		/// propagates.
		/// </summary>
		public override Architecture.Interfaces.IObject FindObject(long nOid)
		{
			Architecture.Interfaces.IObject ret=null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ProFlowClassic[{1}]:FindObject({0})",nOid, OID_Long);

			try
			{
				ret = InternalFindObject(nOid);				
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProFlowClassic.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (ret != null)
				{                        
					Logger.DoLog("ProFlowClassic[{2}].FindObject({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
				}
				else
				{                    
					Logger.DoLog("ProFlowClassic[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
			return ret;
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long) nOid);
		}

		/// <summary>
		/// Same wrapper pattern as FindObject, for the deep search, inside a log context.
		/// </summary>
		public override Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
			using (new Log4NetRuntimeContext("FindObjectDeep"))
			{
				Architecture.Interfaces.IObject ret = null;
				if (Logger.IsDebugEnabled) Logger.DoLog("Starting ProFlowClassic[{1}]:FindObjectDeep({0})",nOid, OID_Long);

				try
				{
					ret = InternalFindObjectDeep(nOid);					
				}
				catch (Exception ex)
				{
					Logger.DoLog("ProFlowClassic.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{
					if (ret != null)
					{                        
						Logger.DoLog("ProFlowClassic[{2}].FindObjectDeep({0}) found object type: {1}", nOid, ret.GetType().Name, OID_Long);
					}
					else
					{                        
						Logger.DoLog("ProFlowClassic[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
					}
				}
				return ret;
			}
		}
		/// <summary>
		/// Collects server objects below this one into the caller's dictionary; the null check
		/// comes first so the finally log can safely read Count.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			using (new Log4NetRuntimeContext("GetChildServerObjects"))
			{
				if (dictServerObjects == null)
				{
					throw new ArgumentNullException("dictServerObjects");
				}

				if (Logger.IsDebugEnabled) Logger.DoLog("Starting ProFlowClassic[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

				try
				{
					InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ProFlowClassic.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{                    
					 // Logs the total size of the dictionary, which includes any entries the
					 // caller put in before.
					 Logger.DoLog("ProFlowClassic[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",bOnlyIncludeLoaded, nHierarchyLevel,OID_Long, dictServerObjects.Count);
				}
			}
		}
		/// <summary>
		/// Fills the list through InternalGetChildSubObjects; a null list is rejected before
		/// anything is added.
		/// </summary>
		public override void GetChildSubObjects(List<Proxy.Architecture.Interfaces.IObject> childObjects)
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
				Logger.DoLog("ProFlowClassic.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long) nServerObjectId);
		}
		
		/// <summary>
		/// Logging wrapper over InternalFindServerObject, with the same finally logging as
		/// FindObject.
		/// </summary>
		public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			Architecture.Interfaces.IObject ret=null;
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ProFlowClassic[{1}]:FindServerObject({0})",nServerObjectId, OID_Long);

			try
			{
				ret = InternalFindServerObject(nServerObjectId);				
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProFlowClassic.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (ret != null)
				{                        
					Logger.DoLog("ProFlowClassic[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, ret.GetType().Name, OID_Long);
				}
				else
				{                    
					Logger.DoLog("ProFlowClassic[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
			return ret;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long) nOid);
		}
		
		/// <summary>
		/// Logging wrapper that always logs the boolean result, including false after an exception.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			using (new Log4NetRuntimeContext("IsReferencedInHierarchy"))
			{
				bool bRet = false;
				if (Logger.IsDebugEnabled) Logger.DoLog("Starting ProFlowClassic[{1}]:IsReferencedInHierarchy({0})",nOid, OID_Long);

				try
				{
					bRet=InternalIsReferencedInHierarchy(nOid);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ProFlowClassic.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
				finally
				{                    
					Logger.DoLog("ProFlowClassic[{2}].IsReferencedInHierarchy({0}) returning: {1}",nOid, bRet,OID_Long);
				}
				return bRet;
			}
		}

		#endregion

		#region IUndo members
		/// <summary>
		/// Only the first property in the operation is used; its value goes through OnCustomUndo
		/// and the result is written back into that undo entry, with no field of this class set
		/// here.
		/// </summary>
		void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
		{
			Architecture.Rollback.UndoProperty undoProperty = operation[0];
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = undoProperty.Id;
			object val = undoProperty.Value;

			val = OnCustomUndo(propertyId, val);

			undoProperty.Value = val;
		}
		#endregion
		#region Internal Object Graph operations

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long) nOid);
		}

		/// <summary>
		/// Search order is this object, then Process by OID, then Process's own subtree, then the
		/// custom hook. For example, with this OID 10 and Process 11, asking for 11 returns Process
		/// without visiting its children.
		/// </summary>
		public override Architecture.Interfaces.IObject InternalFindObject(long nOid)
		{
			Architecture.Interfaces.IObject retObject;

			try
			{
				if (OID_Long == nOid)
				{
					return this;
				}
				Architecture.Interfaces.IObject foundObject = null;
				if (_fieldProcess != null)
				{
					if (_fieldProcess.OID_Long == nOid)
					{
						return _fieldProcess;
					}
					foundObject = ((Architecture.Interfaces.InternalIObject)_fieldProcess).InternalFindObject(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				foundObject = OnInternalFindObject(nOid);
				retObject = foundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProFlowClassic.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			return retObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long) nOid);
		}

		/// <summary>
		/// Same order as InternalFindObject, using the deep search on the child and the deep hook.
		/// </summary>
		public override Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				Architecture.Interfaces.IObject foundObject=null;
				if (OID_Long == nOid)
				{
					return this;
				}
				if (_fieldProcess != null)
				{
					if (_fieldProcess.OID_Long == nOid)
					{
						return _fieldProcess;
					}
					else
					{
						foundObject = ((Architecture.Interfaces.InternalIObject)_fieldProcess).InternalFindObjectDeep(nOid);
						if (foundObject != null)
						{
							return foundObject;
						}
					}
				}
				foundObject = OnInternalFindObjectDeep(nOid);
				return foundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProFlowClassic.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long) nServerObjectId);
		}
		
		/// <summary>
		/// This object is never matched itself, unlike the OID searches; only the Process subtree
		/// and then the hook are searched.
		/// </summary>
		public override Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				Architecture.Interfaces.IObject foundObject = null;
				if (_fieldProcess != null)
				{
					foundObject = ((Architecture.Interfaces.InternalIObject)_fieldProcess).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				foundObject = OnInternalFindServerObject(nServerObjectId);
				return foundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProFlowClassic.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Raised before the child call, so a call made at level 0 passes 1 to Process and
				// to the hook.
				nHierarchyLevel++;

				// A resource Process is skipped, so its server objects are not collected through
				// this object.
				if (_fieldProcess != null && !_fieldProcess.IsResourceObject)
				{
                    ((Architecture.Interfaces.InternalIObject)_fieldProcess).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProFlowClassic.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		public override void InternalGetChildSubObjects(List<Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so the list comes out in pre-order.
				childObjects.Add(this);

				// Resource and named Process objects are left out and are not descended into.
				if (_fieldProcess != null && !_fieldProcess.IsResourceObject && !_fieldProcess.IsNamedObject)
                {
                    ((Architecture.Interfaces.InternalIObject)_fieldProcess).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProFlowClassic.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long) nOid);
		}
		
		/// <summary>
		/// True if the OID is this object, Process, or anything below Process; otherwise the custom
		/// hook decides.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}
				if (_fieldProcess != null)
				{
					if (_fieldProcess.OID_Long == nOid)
					{
						return true;
					}
					else if (((Architecture.Interfaces.InternalIObject)_fieldProcess).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ProFlowClassic.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
	}
}

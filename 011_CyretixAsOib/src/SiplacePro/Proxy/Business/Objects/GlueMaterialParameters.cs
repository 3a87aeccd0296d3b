using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Exceptions;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Serializable, and it also implements IDeserializationCallback, so after the object graph is
	/// rebuilt the instance can re-attach to a session and restore its parent links.
	/// </summary>
	[Serializable]
	public sealed class GlueMaterialParameters : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		/// <summary>
		/// The session comes from Session.InitializingSessionForDeserialization rather than a
		/// constructor argument. Resource objects are then put back into the static non-server
		/// cache under their OID. SetParentsAfterDeserialization runs last, whether or not a
		/// session was found.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			// We should only add to the object cache when this object is not deserialized inside the scope of a session.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			SetParentsAfterDeserialization();
		}

		[Obsolete("This constructor only works when connecting to one SPI adapter. Please use GlueMaterialParameters(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public GlueMaterialParameters()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting GlueMaterialParameters()");
			// The for header never increments iRetryAttempt. The counter only moves when
			// ReliableChannelHelper changes it through its ref parameter, and the loop ends once
			// that pushes it to MaxNumberOfRetryAttempts or a call returns.
			for (int iRetryAttempt = 0; iRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{
					// Check if Service is alive (If it is just initializing assume that it is alive)
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						// ForceCheckAlive gets the counter by ref. The continue then repeats the
						// liveness test instead of calling a service that is known to be down.
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempt);
						continue;
					}

					// Create on the channel returns a data contract, which LoadData copies into
					// this proxy.
					LoadData(GetChannel().Create());

					// Marking the service alive after a successful call lets later calls skip the
					// forced liveness check.
					SessionInstance.IsServiceAlive = true;

					return;
				}
				catch (CommunicationException ce)
				{
					// Communication and socket failures go to the helper, which can advance the
					// counter, so they may be retried. Any other exception type is logged and
					// rethrown at once.
					ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempt, ce, SessionInstance);
				}
				catch (SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempt, se, SessionInstance);
				}
				catch (Exception ex1)
				{
					Logger.DoLog($"GlueMaterialParameters(): Got exception!", Logger.LogLevel.Error, ex1);
					throw;
				}
			}
		}

		/// <summary>
		/// Uses the same retry and load sequence as the parameterless constructor, but bound to the
		/// session passed in instead of the base class default.
		/// </summary>
		public GlueMaterialParameters(Session session)
			:
			base(session)
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting GlueMaterialParameters(ProxyArch.Session session)");
			for (int iRetryAttempt = 0; iRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{
					// Check if Service is alive (If it is just initializing assume that it is alive)
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempt);
						continue;
					}

					LoadData(GetChannel().Create());

					SessionInstance.IsServiceAlive = true;

					return;
				}
				catch (CommunicationException ce)
				{
					ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempt, ce, SessionInstance);
				}
				catch (SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempt, se, SessionInstance);
				}
				catch (Exception ex1)
				{
					Logger.DoLog($"GlueMaterialParameters(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex1);
					throw;
				}
			}
		}

		/// <summary>
		/// Builds the proxy from data the parent already holds, so no service call is made.
		/// </summary>
		internal GlueMaterialParameters(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueMaterialParameters data, IObject parent, Session session)
			:
			base(session)
		{
			// Set the parent
			SetParent(parent, false, true);

			// Initialize the object
			LoadData(data);

			// Runs after LoadData, which is where SetOid assigns this object's OID.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the previous constructor, but also stores the association id.
		/// OnUpdatedAssociation later sends that id to the server as an int.
		/// </summary>
		internal GlueMaterialParameters(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueMaterialParameters data, IObject parent, AssociationId aid, Session session)
			:
			base(session)
		{
			// Set the parent
			SetParent(parent, false, true);

			// Initialize the object
			LoadData(data);

			_aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Builds the proxy from a create notification, without calling LoadData. Any embedded
		/// update notification is applied before IsLoaded is set, so its packets are processed
		/// while the object still counts as not loaded.
		/// </summary>
		internal GlueMaterialParameters(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
			:
			base(session, notificationCreate)
		{
			// Set the parent
			SetParent(parent, false, true);

			// Update the object type
			UpdateObjectType(ObjectType.GlueMaterialParameters);

			if (notificationCreate.NotificationUpdate != null)
			{
				// Need to force the initialization of the data loaded flags
				// because this object had been cached from a request
				// in another object (GetDetailsData)
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}

			// Set loaded flag
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates an instance that holds only its parent, type and association id. It is marked
		/// loaded even though no data contract was applied.
		/// </summary>
		internal GlueMaterialParameters(IObject parent, AssociationId aid, Session session)
			:
			base(session)
		{
			// Set the parent
			SetParent(parent, false, true);

			// Update the object type
			UpdateObjectType(ObjectType.GlueMaterialParameters);

			_aid = aid;

			// Set loaded flag
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Accepts the generic base data contract. Only a GlueMaterialParameters contract is
		/// loaded; any other type, or null, is silently ignored.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			var _objToDerivedClass = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueMaterialParameters;
			if (_objToDerivedClass != null)
			{
				LoadData(_objToDerivedClass);
			}
		}

		/// <summary>
		/// The whole load happens under LockObject, so concurrent loads of the same proxy run one
		/// after another.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueMaterialParameters data)
		{
			lock (LockObject) // make sure data loading is atomic
			{
				// Logged on every call at the default level, not only when debug logging is on.
				Logger.DoLog("Loading GlueMaterialParameters with OID: {0}", data.OID);

				// Make sure we dont load the data more than once if it's static
				if (IsLoaded && IsResourceObject)
					return;

				// IsLoaded stays false for the whole load. If any step below throws, the object is
				// left marked as not loaded.
				IsLoaded = false;

				//check if the element has a dummy Id. if yes the element has been 
				//created locally and the dummy is mapped to the actual Id.
				if (data.OID < 0)
				{
					// A negative OID belongs to an object created locally. If the session has
					// since mapped it, the real id is written back into the incoming data object.
					// For example, -3 with MapOids[-3] = 1042 becomes 1042; an unmapped -3 stays
					// -3.
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				// The OID must be set before the cache calls below, because they are keyed by OID.
				SetOid(data.OID);

				// Load the base properties
				base.LoadData(data);

				// Add to Non server object cache
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

				// If this object is a static type add the object to the static object cache
				if (IsResourceObject)
				{
					// Resource objects also go into the static cache. Together with the early
					// return above, this means a resource is loaded only once per proxy instance.
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}

				// The object type is set before OnLoadDataComplete, so the hook sees the final
				// type.
				UpdateObjectType(ObjectType.GlueMaterialParameters);

				OnLoadDataComplete(data);

				// Set loaded flag
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Fetches fresh data for this OID, passing its parent and server object ids, and sends it
		/// through LoadData. For a resource object that is already loaded, LoadData returns at
		/// once, so the reload has no effect.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting GlueMaterialParameters.Reload()");
			for (int iRetryAttempt = 0; iRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{
					// Check if Service is alive (If it is just initializing assume that it is alive)
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempt);
						continue;
					}

					// The call is identified by OID, ParentId and ServerObjectId, so all three
					// must already be set by a load.
					Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueMaterialParameters data = GetChannel().Reload(OID, ParentId, ServerObjectId);

					// load data
					LoadData(data);

					SessionInstance.IsServiceAlive = true;

					return;
				}
				catch (CommunicationException ce)
				{
					ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempt, ce, SessionInstance);
				}
				catch (SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempt, se, SessionInstance);
				}
				catch (Exception ex1)
				{
					Logger.DoLog($"GlueMaterialParameters.Reload(): Got exception!", Logger.LogLevel.Error, ex1);
					throw;
				}
			}
		}

		/// <summary>
		/// Tells the server that this object's association changed, using the same retry loop. The
		/// two constructors that take an AssociationId assign _aid; otherwise it is sent with
		/// whatever value it currently holds.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting GlueMaterialParameters.OnUpdatedAssociation()");
			for (int iRetryAttempt = 0; iRetryAttempt < SessionInstance.MaxNumberOfRetryAttempts; )
			{
				try
				{
					// Check if Service is alive (If it is just initializing assume that it is alive)
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryAttempt);
						continue;
					}

					GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);

					SessionInstance.IsServiceAlive = true;

					return;
				}
				catch (CommunicationException ce)
				{
					ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempt, ce, SessionInstance);
				}
				catch (SocketException se)
				{
					ReliableChannelHelper.HandleCommunicationError(ref iRetryAttempt, se, SessionInstance);
				}
				catch (Exception ex1)
				{
					Logger.DoLog($"GlueMaterialParameters.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex1);
					throw;
				}
			}
		}

		/// <summary>
		/// A channel is requested from SessionManager on every call, keyed by the contract name and
		/// this session; this class keeps no copy.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGlueMaterialParameters GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGlueMaterialParameters>("IGlueMaterialParameters", SessionInstance);
		}

		/// <summary>
		/// Exposes the raw service channel through IProxy.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		/// <summary>
		/// The create notification is passed to the custom hook; no sub-object is built here.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			AssociationId aidCreate = (AssociationId)notificationCreate.AID_Int;
			OnCustomProcessCreateNotification(notificationCreate);
		}

		/// <summary>
		/// Returns whatever the custom hook decides about deleting the sub-object.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		/// <summary>
		/// The switch has no cases, so every packet, whatever its PropertyId, goes straight to
		/// OnCustomProcessUpdateNotification, in packet order.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int iversion = packet.Version;
				PropertyId propId = (PropertyId)packet.PropertyId_Int;
				switch (propId)
				{
				}
				this.OnCustomProcessUpdateNotification(packet);
			}
		}

		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			//
			// This method should only be called from the base class wrapper method for FindObject().
			//
			IObject objReturn = null;
			// The debug line is logged only when debug is enabled. The result line in finally is
			// logged always, even when the lookup throws; in that case objReturn is still null and
			// "did not find" is logged.
			if (Logger.IsDebugEnabled) Logger.DoLog($"Starting GlueMaterialParameters[{OID}]:FindObject({nOid})");
			try
			{
				objReturn = InternalFindObject(nOid);
			}
			catch (Exception ex2)
			{
				Logger.DoLog($"GlueMaterialParameters.FindObject(): Got exception!", Logger.LogLevel.Error, ex2);
				throw;
			}
			finally
			{
				if (objReturn != null)
				{
					Logger.DoLog($"GlueMaterialParameters[{OID}].FindObject({nOid}) found object type: {objReturn.GetType().Name}");
				}
				else
				{
					Logger.DoLog($"GlueMaterialParameters[{OID}].FindObject({nOid}) did not find Object");
				}
			}
			return objReturn;
		}

		public override IObject FindObjectDeep(int nOid)
		{
			//
			// This method should only be called from the base class wrapper method for FindObjectDeep()
			//
			IObject objReturn = null;
			if (Logger.IsDebugEnabled) Logger.DoLog($"Starting GlueMaterialParameters[{OID}]:FindObjectDeep({nOid})");
			try
			{
				objReturn = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex2)
			{
				Logger.DoLog($"GlueMaterialParameters.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex2);
				throw;
			}
			finally
			{
				if (objReturn != null)
				{
					Logger.DoLog($"GlueMaterialParameters[{OID}].FindObjectDeep({nOid}) found object type: {objReturn.GetType().Name}");
				}
				else
				{
					Logger.DoLog($"GlueMaterialParameters[{OID}].FindObjectDeep({nOid}) did not find Object");
				}
			}
			return objReturn;
		}

		/// <summary>
		/// dictServerObjects is checked first because the finally block reads its Count.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			//
			// This method should only be called from the base class wrapper method for GetChildServerObjects()
			//
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled) Logger.DoLog($"Starting GlueMaterialParameters[{OID}]:GetChildServerObjects({bOnlyIncludeLoaded},{nHierarchyLevel})");
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex2)
			{
				Logger.DoLog($"GlueMaterialParameters.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex2);
				throw;
			}
			finally
			{
				// Also runs after an exception, so it reports the number of entries added before
				// the failure.
				Logger.DoLog($"GlueMaterialParameters[{OID}]:GetChildServerObjects({bOnlyIncludeLoaded},{nHierarchyLevel}) returning {dictServerObjects.Count} objects.");
			}
		}

		/// <summary>
		/// The null check comes first because InternalGetChildSubObjects adds to the list without
		/// checking it.
		/// </summary>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			//
			// This method should only be called from the base class wrapper method for GetChildSubObjects()
			//
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex1)
			{
				Logger.DoLog($"GlueMaterialParameters.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex1);
				throw;
			}
		}

		public override IObject FindServerObject(int nServerObjectId)
		{
			//
			// This method should only be called from the base class wrapper method for FindServerObject()
			//
			IObject objReturn = null;
			if (Logger.IsDebugEnabled) Logger.DoLog($"Starting GlueMaterialParameters[{OID}]:FindServerObject({nServerObjectId})");
			try
			{
				objReturn = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex2)
			{
				Logger.DoLog($"GlueMaterialParameters.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex2);
				throw;
			}
			finally
			{
				if (objReturn != null)
				{
					Logger.DoLog($"GlueMaterialParameters[{OID}].FindServerObject({nServerObjectId}) found object type: {objReturn.GetType().Name}");
				}
				else
				{
					Logger.DoLog($"GlueMaterialParameters[{OID}].FindServerObject({nServerObjectId}) did not find Object");
				}
			}
			return objReturn;
		}

		public override bool IsReferencedInHierarchy(int nOid)
		{
			//
			// This method should only be called from the base class wrapper method for IsReferencedInHierarchy()
			//
			bool bRef = false;
			if (Logger.IsDebugEnabled) Logger.DoLog($"Starting GlueMaterialParameters[{OID}]:IsReferencedInHierarchy({nOid})");
			try
			{
				bRef = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex2)
			{
				Logger.DoLog($"GlueMaterialParameters.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex2);
				throw;
			}
			finally
			{
				Logger.DoLog($"GlueMaterialParameters[{OID}].IsReferencedInHierarchy({nOid}) returning: {bRef}");
			}
			return bRef;
		}

		/// <summary>
		/// Only the first UndoProperty of the operation is handled. Every id falls to the default
		/// branch, which lets OnCustomUndo transform the value and writes the result back into the
		/// property.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			Architecture.Rollback.UndoProperty up = operation[0];
			switch (up.Id)
			{
				default:
					object value = up.Value;

					value = OnCustomUndo(up.Id, value);
					up.Value = value;
					break;
			}
		}

		#region Internal and Virtual methods
		
		/// <summary>
		/// This object matches first: with OID 17, a call for 17 returns this at once. Any other id
		/// goes to OnInternalFindObject, which may return null.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return this;
				}
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objReturn = null;

				objReturn = this.OnInternalFindObject(nOid);
				return objReturn;
			}
			catch (Exception ex1)
			{
				Logger.DoLog($"GlueMaterialParameters.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex1);
				throw;
			}
		}

		/// <summary>
		/// Same self match as InternalFindObject; the deep search beyond this object is up to
		/// OnInternalFindObjectDeep.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objReturn = null;

				if (OID == nOid)
				{
					return this;
				}

				objReturn = this.OnInternalFindObjectDeep(nOid);
				return objReturn;
			}
			catch (Exception ex1)
			{
				Logger.DoLog($"GlueMaterialParameters.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex1);
				throw;
			}
		}

		/// <summary>
		/// Has no self match, so this object is never returned as a server object by itself; only
		/// the hook can produce a result.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objReturn = null;

				objReturn = this.OnInternalFindServerObject(nServerObjectId);
				return objReturn;
			}
			catch (Exception ex1)
			{
				Logger.DoLog($"GlueMaterialParameters.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex1);
				throw;
			}
		}

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// Raises the level for the children: a call with level 2 hands 3 to the hook. The
				// caller's variable does not change, because int is passed by value.
				nHierarchyLevel++;
				this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex1)
			{
				Logger.DoLog($"GlueMaterialParameters.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex1);
				throw;
			}
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
			try
			{
				// This object is added before the hook runs, so it comes ahead of any children the
				// hook appends.
				childObjects.Add(this);
				this.OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex1)
			{
				Logger.DoLog($"GlueMaterialParameters.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex1);
				throw;
			}
		}

		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// An id equal to this object's OID counts as referenced; any other id is answered
				// by the hook.
				if (OID == nOid)
				{
					return true;
				}
				return this.OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex1)
			{
				Logger.DoLog($"GlueMaterialParameters.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex1);
				throw;
			}
		}
		#endregion
	}
}

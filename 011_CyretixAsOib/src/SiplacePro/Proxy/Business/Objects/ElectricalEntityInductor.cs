/*
 * Client-side proxy for an inductor entity that owns one composite sub-object, the induction value
 * with its tolerances, stored in _fieldInduction. The public constructors and Reload fetch data
 * over a service channel inside a retry loop. The internal constructors are called by a parent and
 * build the object from data, from a create notification, or with no data. In every case the state
 * passes through LoadData or ProcessUpdateNotification, and the object is registered in the
 * session's caches. Later server notifications create, update or delete the induction sub-object.
 * The search and hierarchy methods check this object first, then the induction subtree, then the
 * overridable hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Linq;
	
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Parser;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	
	/// <summary>
	/// Serializable so it can be stored and restored; IDeserializationCallback re-attaches a
	/// restored instance to a session and to its parents.
	/// </summary>
	[Serializable()]
	public sealed class ElectricalEntityInductor : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		/// <summary>
		/// Backing field for Induction. It is null when the loaded data has no induction or after a
		/// matching delete notification. LoadData either reloads it in place or replaces it.
		/// </summary>
		private ScaledValueWithTolerances _fieldInduction;
		
		#region IDeserializationCallback Members
		
		/// <summary>
		/// Runs after the whole object graph has been deserialized. It binds the instance to the
		/// session used for deserialization, registers resource objects in the static cache under
		/// their OID, and then restores parent links.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session has to be set first, because the cache registration below reads
			// _session.
			this.SetSessionInstance(Session.InitializingSessionForDeserialization);
		
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			
			// Parent links are restored last, once the object is bound to a session and cached.
			this.SetParentsAfterDeserialization();
		}
		
		#endregion IDeserializationCallback Members
		
		#region Default Constructors
		
		/// <summary>
		/// Uses the default SessionInstance instead of an explicit session. Otherwise it follows
		/// the same retry flow as the session constructor.
		/// </summary>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use ElectricalEntityInductor(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public ElectricalEntityInductor()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ElectricalEntityInductor()");
		
			// The loop runs while nRetry is below the session's maximum. The counter is changed
			// only by the helper calls that receive it by reference.
			int nRetry = 0;
			while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Wait and check if server is alive (endpoint interrupted)
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
					    // The service is marked down and the session is not initializing, so the
					    // helper checks the connection instead of calling the service. The loop
					    // then tries again.
					    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
					}
					else
					{
						// Create on the channel returns the data for a new object, which LoadData
						// applies. The service is marked alive and the loop ends only after both
						// steps succeed.
						LoadData(this.GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException e)
				{
					// Communication and socket failures are passed to the helper with the retry
					// counter, and the loop repeats.
					ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
				}
				catch (Exception ex)
				{
					// Any other exception is logged and rethrown unchanged, without a retry.
					Logger.DoLog("ElectricalEntityInductor(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		
		/// <summary>
		/// Same retry flow as the parameterless constructor, but against the session passed to the
		/// base constructor.
		/// </summary>
		public ElectricalEntityInductor(Session session)
		  : base(session)
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ElectricalEntityInductor(ProxyArch.Session session)");
			
			int nRetry = 0;
			while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Wait and check if server is alive (endpoint interrupted)
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
					    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
					}
					else
					{
						LoadData(this.GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ElectricalEntityInductor(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		
		#endregion Default Constructors
		
		#region Internal Constructors
		
		//user for a subobject that exists in server, where we know its parent
		internal ElectricalEntityInductor(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityInductor data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Session session)
		  : base(session)
		{
			//Set the parent
			SetParent(parent, false, true);
		
			//Load the data
			LoadData(data);
		
			//Add to server object subobject cache
			AddToServerObjectSubObjectCache(parent);
		}
		
		//user for a subobject that exists in server, where we know its parent and aid
		internal ElectricalEntityInductor(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityInductor data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Session session)
		  : base(session)
		{
			//Set the parent
			SetParent(parent, false, true);
		
			//Load the data
			LoadData(data);
		
			//Save the association to the parent
			//We have to store the association because the association is not updated at FindObjects when this object is not loaded
			_aid = aid;
		
			//Add to server object subobject cache
			AddToServerObjectSubObjectCache(parent);
		}
		
		//used internally from parent when object is created
		internal ElectricalEntityInductor(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
		  : base(session, notificationCreate)
		{
			//Set the parent
			SetParent(parent, false, true);
		
			//Update type information
			UpdateObjectType(ObjectType.ElectricalEntityInductor);
		
			//Check if we have update notification and if so update the object
			if (notificationCreate.NotificationUpdate != null)
			{
				// The update notification is applied before IsLoaded is set. This lets a
				// lazy-loaded object receive its property values first.
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
		
			//Set as loaded. If object is lazy - loaded the data will come with UpdateNotification and will be filled above.
			IsLoaded = true;
			
			//Add to server object subobject cache
			AddToServerObjectSubObjectCache(parent);
		}
		
		//used internally from parent when object is created where we already have a parent/aid
		internal ElectricalEntityInductor(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Session session)
		  : base(session)
		{
			//Set the parent
			SetParent(parent, false, true);
		
			//Update type information
			UpdateObjectType(ObjectType.ElectricalEntityInductor);
		
			//Save the association to the parent
			//We have to store the association because the association is not updated at FindObjects when this object is not loaded
			_aid = aid;
		
			// Marked loaded without any data, so Induction stays null until a create or update
			// notification fills it.
			IsLoaded = true;
		
			//Add to server object subobject cache
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion Internal Constructors
		
		#region Data Methods
		
		/// <summary>
		/// Only data of the inductor contract type is loaded. Any other ObjectBase yields null from
		/// the as-cast and is ignored without an error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Contracts.Data.Business.Objects.ElectricalEntityInductor derivedData = (data as Contracts.Data.Business.Objects.ElectricalEntityInductor);
			if (derivedData != null)
			{
				LoadData(derivedData);
			}
		}
		
		/// <summary>
		/// Central load path, serialized on LockObject. It remaps the OID, loads base data, caches
		/// the object, reconciles the induction sub-object, runs the completion hook and finally
		/// marks the object loaded.
		/// </summary>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ElectricalEntityInductor data)
		{
			lock (this.LockObject)
			{
				// A null data argument fails here with a NullReferenceException before any state
				// is changed.
				Logger.DoLog("Loading ElectricalEntityInductor with OID: {0}", data.OID);
		
				// If we are trying to load on a resource object, then stop the loading process, because all resource types are loaded
				if (IsLoaded && IsResourceObject) { return; }
		
				//Set the loaded flag to false
				IsLoaded = false;
		
				//Handle OID Remapping
				if (data.OID < 0)
				{
					//Is previously mapped
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						// A negative OID that has an entry in the session map is replaced in the
						// data itself. For example, -5 mapped to 1200 loads as 1200. Negative OIDs
						// without an entry, and all non-negative OIDs, are kept as they are.
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}
		
				//Set the OID found in data from database
				SetOid(data.OID);
				// Base data is loaded only after the OID has been resolved, so the base sees the
				// final id.
				base.LoadData(data);
		
				//Update the cache with the relation between real OID and the handled OID
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
		
				//Fill in the properties
				if (data.Induction != null)
				{
					// If the existing sub-object has the same OID and the same object type, it is
					// reloaded in place, so references callers already hold stay valid. Otherwise
					// the helper gets or creates an instance attached to this object under the
					// induction association.
					if (( _fieldInduction != null ) && (_fieldInduction.OID == data.Induction.OID) && (_fieldInduction.ObjectType.Equals((ObjectType)data.Induction.ObjectType_Int)))
					{
						_fieldInduction.LoadData(data.Induction);
					}
					else
					{
						_fieldInduction = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ScaledValueWithTolerances, ScaledValueWithTolerances>(SessionInstance, data.Induction, this, AssociationId.ElectricalEntityInductor_m_spInduction, false);
					}
				}
				else
				{
					// Data without an induction clears the sub-object reference.
					_fieldInduction = null;
				}
		
				//Check for special properties only one parent can have and Cache them as well on Session only for non-server
				if (IsResourceObject)
				{
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}
		
				//Update type information
				UpdateObjectType(ObjectType.ElectricalEntityInductor);
		
				// The completion hook runs after all fields are filled but while IsLoaded is still
				// false.
				OnLoadDataComplete(data);
		
				//Set the loaded flag to true because all the data has been read!
				IsLoaded = true;
			}
		}
		
		/// <summary>
		/// Fetches current data from the service by OID, ParentId and ServerObjectId, then applies
		/// it through LoadData. It uses the same retry flow as the constructors.
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ElectricalEntityInductor.Reload()");
			
			int nRetry = 0;
			while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Wait and check if server is alive (endpoint interrupted)
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
					    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
					}
					else
					{
						// The fetched data goes through LoadData, which exits without changes if
						// this is a resource object that is already loaded.
						Contracts.Data.Business.Objects.ElectricalEntityInductor data = GetChannel().Reload(OID, ParentId, ServerObjectId);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ElectricalEntityInductor.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		#endregion Data Methods
		
		#region Properties
		
		/// <summary>
		/// Read-only property. Its value changes only through LoadData, the create, update and
		/// delete notifications, or deserialization.
		/// </summary>
		[RangeValue(0.0000001, 0.001)]
		[Documentation("Induction")]
		[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(PropertyType.Composite)]
		public ScaledValueWithTolerances Induction
		{
			get { return _fieldInduction; }
		}
		#endregion Properties
		
		#region Custom Methods
		#region Static Factory Methods
		#endregion Static Factory Methods
		
		#region Methods
		/// <summary>
		/// Informs the service that this object's association changed. It sends ServerObjectId,
		/// ParentId and _aid converted to its integer value, using the same retry flow.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ElectricalEntityInductor.OnUpdatedAssociation()");
			
			int nRetry = 0;
			while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// Wait and check if server is alive (endpoint interrupted)
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
					    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
					}
					else
					{
						GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, SessionInstance);
				}
				catch (Exception ex)
				{
					Logger.DoLog("ElectricalEntityInductor.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		
		/// <summary>
		/// Each call asks SessionManager for a channel by interface name and session. Nothing is
		/// cached in this class.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IElectricalEntityInductor GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IElectricalEntityInductor>("IElectricalEntityInductor", this.SessionInstance);
		}	
		/// <summary>
		/// Exposes the same channel object through IProxy.
		/// </summary>
		object IProxy.GetProxy()
		{
			return GetChannel();
		}	
		#endregion Methods
		#endregion Custom Methods
		
		#region Notification Methods
		/// <summary>
		/// Only the induction association is handled here. A sub-object is created only when the
		/// field is null or has OID 0, so an existing one with a real id is kept. Any other
		/// association goes to the custom hook.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			AssociationId objectAID = (AssociationId)notificationCreate.AID_Int;
			
			switch (objectAID)
			{
				case AssociationId.ElectricalEntityInductor_m_spInduction:
				if ((_fieldInduction == null) || (_fieldInduction.OID == 0))
				{
					_fieldInduction = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ScaledValueWithTolerances>(SessionInstance, notificationCreate, this);
				}
				break;
				
				default:
				OnCustomProcessCreateNotification(notificationCreate);
				return;
			}
		}
		
		/// <summary>
		/// When the id matches the induction sub-object, the sub-object is removed from the named
		/// server parent, if there is one, the field is cleared, and the method returns true. In
		/// every other case, including when there is no induction, the custom hook decides the
		/// result.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
			if (_fieldInduction != null)
			{
				if (_fieldInduction.OID == nDeleteSubObjectOid)
				{
					if (ServerParentNamed != null) { ServerParentNamed.RemoveSubObject(_fieldInduction); }
					_fieldInduction = null;
					return true;
				}
			}
		
			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}
		
		/// <summary>
		/// Packets are applied in order. Each one carries a version and a property id, and the
		/// induction property goes through SetVersionAndUpdate with the packet's new value. The
		/// cast throws InvalidCastException if the new value is of another type; a null value
		/// passes through.
		/// </summary>
		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int nVersion = (int)packet.Version;
			
				PropertyId id = (PropertyId)packet.PropertyId_Int;
				switch (id)
				{
					case PropertyId.ElectricalEntityInductor_Induction:
					SetVersionAndUpdate<ScaledValueWithTolerances>(PropertyId.ElectricalEntityInductor_Induction, nVersion, ref _fieldInduction, (ScaledValueWithTolerances)packet.NewValue);
					break;
					
					default:
					// Unknown property ids go to the custom hook; continue moves to the next
					// packet just as break would.
					OnCustomProcessUpdateNotification(packet);
					continue;
				}
			}
		}
		#endregion Notification Methods
		
		#region Overrided IObject Methods
		
		
		/// <summary>
		/// Logging wrapper around InternalFindObject. If an exception occurs, the finally block
		/// still runs with findObject null, so "did not find" is logged before the rethrow.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject findObject = null;
							
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ElectricalEntityInductor[{1}]:FindObject({0})", nOid, OID);
		
			try
			{			
				findObject = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalEntityInductor.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (findObject != null)
				{
					Logger.DoLog("ElectricalEntityInductor[{2}].FindObject({0}) found object type: {1}", nOid, findObject.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("ElectricalEntityInductor[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}
			
			return findObject;
		}
		
		/// <summary>
		/// Same wrapper pattern as FindObject, around the deep search.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject findObjectDeep = null;
							
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ElectricalEntityInductor[{1}]:FindObjectDeep({0})", nOid, OID);
		
			try
			{			
				findObjectDeep = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalEntityInductor.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (findObjectDeep != null)
				{
					Logger.DoLog("ElectricalEntityInductor[{2}].FindObjectDeep({0}) found object type: {1}", nOid, findObjectDeep.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("ElectricalEntityInductor[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
			
			return findObjectDeep;
		}
		
		/// <summary>
		/// A null dictionary throws before anything is logged. The finally block logs the
		/// dictionary's count even if the inner call fails.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");
			
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ElectricalEntityInductor[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			
			try
			{			
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalEntityInductor.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("ElectricalEntityInductor[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}
		
		/// <summary>
		/// Validates the list, then delegates to InternalGetChildSubObjects. Exceptions are logged
		/// and rethrown.
		/// </summary>
		public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");
			
			try
			{			
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalEntityInductor.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Logging wrapper around InternalFindServerObject, with the same finally-block logging as
		/// FindObject.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject findServerObject = null;
							
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ElectricalEntityInductor[{1}]:FindServerObject({0})", nServerObjectId, OID);
		
			try
			{			
				findServerObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalEntityInductor.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (findServerObject != null)
				{
					Logger.DoLog("ElectricalEntityInductor[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, findServerObject.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("ElectricalEntityInductor[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
			
			return findServerObject;
		}
		
		/// <summary>
		/// If the inner check throws, bReturn is still false when the finally block logs it.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
						bool bReturn = false;
		
			if (Logger.IsDebugEnabled) Logger.DoLog("Starting ElectricalEntityInductor[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
		
			try
			{
				bReturn = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalEntityInductor.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("ElectricalEntityInductor[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, OID);
			}
			
			return bReturn;
		}
		
		#endregion Overrided IObject Methods
		
		#region Rollback members
		/// <summary>
		/// Only the first entry of the operation is used. No property has its own case, so every id
		/// goes to OnCustomUndo, and the value it returns is written back into that entry.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			var op = operation [0];
			var propertyId = op.Id;
			var value = op.Value;
			switch (propertyId)
			{
				default:
				value = OnCustomUndo(propertyId, value);
				break;
			}
			op.Value = value;
		}
		#endregion  Rollback members
		
		#region Overrided iObject non - public Methods
		
		/// <summary>
		/// Search order: this object, then the induction subtree, then the induction's own OID,
		/// then the OnInternalFindObject hook. It returns null if nothing matches.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			try
			{
				//Handle self looping found
				if (OID == nOid)
				{
					return this;
				}
		
				//Search in contained objects
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject findObject = null;
				
				if (_fieldInduction != null)
				{
					findObject = ((InternalIObject)_fieldInduction).InternalFindObject(nOid);
					if (findObject != null)
					{
						return findObject;
					}
					else if (_fieldInduction.OID == nOid)
					{
						return _fieldInduction;
					}
				}
		
				//Didn't find it in sub-objects, search the object itself
				findObject = OnInternalFindObject(nOid);
		
				//Return potentially null object
				return findObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalEntityInductor.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Same order as InternalFindObject, using the deep variants on the induction and the hook.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject findObject = null;
		
				//Handle self looping found
				if (OID == nOid)
				{
					return this;
				}
		
				//Search in contained objects
				if (_fieldInduction != null)
				{
					findObject = ((InternalIObject)_fieldInduction).InternalFindObjectDeep(nOid);
					if (findObject != null)
					{
						return findObject;
					}
					else if (_fieldInduction.OID == nOid)
					{
						return _fieldInduction;
					}
				}
		
				//Didn't find it in sub-objects, search the object itself
				findObject = OnInternalFindObjectDeep(nOid);
		
				//Return potentially null object
				return findObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalEntityInductor.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Unlike the other searches, this one does not compare an id against this object itself.
		/// It searches only the induction subtree and then the hook.
		/// </summary>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject findObject = null;
		
				//Search in contained objects
				if (_fieldInduction != null)
				{
					findObject = ((InternalIObject)_fieldInduction).InternalFindServerObject(nServerObjectId);
					if (findObject != null)
					{
						return findObject;
					}
				}
		
				//Didn't find it in sub-objects, search the object itself
				findObject = OnInternalFindServerObject(nServerObjectId);
		
				//Return potentially null object
				return findObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalEntityInductor.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			try
			{	
				// The level is raised before it is passed down, so children see one level deeper.
				// For example, a call with 2 passes 3 to both the induction and the hook.
				nHierarchyLevel++;
		
				//Iterate through contained server objects and call GetChildServerObjects
				if ((_fieldInduction != null) && (!_fieldInduction.IsResourceObject))
				{
					((InternalIObject)_fieldInduction).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				
				// The hook receives the already incremented level and the same dictionary, so any
				// entries it adds are included in the caller's result.
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalEntityInductor.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// This object is added before its children, so the list is in parent-first order.
				childObjects.Add(this);
				//Call InternalGetChildSubObjects on potential contained objects
				if ((_fieldInduction != null) && (!_fieldInduction.IsResourceObject) && (!_fieldInduction.IsNamedObject))
				{
					((InternalIObject)_fieldInduction).InternalGetChildSubObjects(childObjects);
				}
				
				// The hook runs after the induction subtree, so anything it adds comes after that
				// subtree in the list.
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalEntityInductor.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		/// <summary>
		/// Returns true if the id is this object's OID, if it appears anywhere in the induction
		/// subtree, or if it is the induction's OID. Otherwise the result comes from the hook.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				//Self loop
				if (OID == nOid)
				{
					return true;
				}
		
				//Chained search
				if (_fieldInduction != null)
				{
					if (((InternalIObject)_fieldInduction).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					else if (_fieldInduction.OID == nOid)
					{
						return true;
					}
				}
		
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("ElectricalEntityInductor.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		
		#endregion Overrided non public Methods
	}
}

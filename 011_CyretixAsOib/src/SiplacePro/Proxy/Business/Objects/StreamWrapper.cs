/*
 * Mirrors a stream object held by a remote service, so its content can be read and written as
 * MemoryStream values that travel as strings over a per-session channel. Objects come into being
 * in three ways: the service creates a new one, a parent passes in data or a create notification,
 * or deserialization rebuilds one. LoadData is the common path that fixes the OID, registers the
 * object in the session's caches and stores its Type. Each call to the service runs in the same
 * retry loop, guided by the session's alive and initializing flags. The navigation and lookup
 * members check this object's own OID and pass the rest to On... hooks.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.IO;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.Common.Proxy.Logging;
using StreamWrapperData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper;
using ObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;

    /// <summary>
    ///    This class is a wrapper for streams which are used when downloading and uploading
    ///    files to theSIPLACE SPI system.
    /// </summary>
	[Serializable()]
	public sealed class StreamWrapper : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region protectedProperties

		/// <summary>Returns a <code>ZIP</code> stream as a <code>MemoryStream</code></summary>
		public MemoryStream StreamCompressed
		{
			get
			{
				// Each read makes its own service call keyed by OID, ParentId and ServerObjectId,
				// and nothing is cached here. The string that comes back is turned into a
				// MemoryStream by Helper.
				string value = ReliableChannelHelper.ExecuteDelegate<string, int, int, int>(this, SessionInstance, GetChannel().get_StreamCompressed, OID, ParentId, ServerObjectId);
				MemoryStream stream = Helper.ConvertStringToStream(value);
				return stream;
			}
		}

		/// <summary>Represents the stream as a <code>MemoryStream</code></summary>
		/// <value>the value to be set</value>
		public MemoryStream StreamIO
		{
			get
			{
				string value = ReliableChannelHelper.ExecuteDelegate<string, int, int, int>(this, SessionInstance, GetChannel().get_StreamIO, OID, ParentId, ServerObjectId);
				MemoryStream stream = Helper.ConvertStringToStream(value);
				return stream;
			}

			set
			{
				// The stream is turned into a string before it is sent, so the service only ever
				// receives string content.
				ReliableChannelHelper.ExecuteDelegateVoid<int, int, int, string>(this, SessionInstance, GetChannel().set_StreamIO, OID, ParentId, ServerObjectId, Helper.ConvertStreamToString(value));
			}
		}

		#endregion

		#region IDeserializationCallback implementation

		void IDeserializationCallback.OnDeserialization(Object sender)
		{
			// The session is taken from Session.InitializingSessionForDeserialization before the
			// check below reads _session.
			SetSessionInstance(Session.InitializingSessionForDeserialization);

			// With no session, cache registration is skipped, but the parents are still restored
			// below.
			if(_session != null)
			{
				// Add to cache only if it is non server and a resource object
				if(IsResourceObject)
				{
					_session.ObjectCache.AddStaticNonServer(OID, this);
				}
			}

			// Sets the parents of this object
			SetParentsAfterDeserialization();
		}
		#endregion

		#region fields

		/// <summary>
		/// Holds the cached stream type. It stays Undefined until LoadData or a StreamWrapper_Type
		/// update packet sets it.
		/// </summary>
		private StreamType _fieldType = StreamType.Undefined;

		#endregion

		#region constructor

		/// <summary>
        ///    Initializes a new instance of the 
        ///    <see cref="StreamWrapper">StreamWrapper</see> class
        ///    for a single session to one SPI adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use StreamWrapper(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public StreamWrapper() 
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StreamWrapper()");
			}
			
			// The loop ends once retryAttempts reaches the session's MaxNumberOfRetryAttempts. The
			// helper calls advance the counter through ref.
			int retryAttempts = 0;
			while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// When the service is not known to be alive and the session is not
					// initializing, it first forces an alive check instead of calling.
					if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
					}
					else
					{
						// Create asks the service for a new object and returns its data.
						// IsServiceAlive is set again only after the call succeeds.
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						return;
					}
				} 
				catch (CommunicationException ex)
				{
					// Communication and socket failures go to the helper, which decides on the
					// retry count. Any other exception is logged and rethrown at once.
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
				}
				catch(Exception ex)
				{
					Logger.DoLog("StreamWrapper(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

        /// <summary>
        ///    Initializes a new instance of the 
        ///    <see cref="StreamWrapper">StreamWrapper</see> class
        ///    for the specified session to one SPI adapter.
        /// </summary>
		public StreamWrapper(Session session) : base(session) 
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StreamWrapper(ProxyArch.Session session)");
			}
			
			// Uses the same retry loop as the parameterless constructor, but against the session
			// passed in through the base constructor.
			int retryAttempts = 0;
			while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
					}
					else
					{
						LoadData(GetChannel().Create());
						SessionInstance.IsServiceAlive = true;
						return;
					}
				} 
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
				}
				catch(Exception ex)
				{
					Logger.DoLog("StreamWrapper(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}

		/// <summary>
		/// Initializes a new instance of <see cref="StreamWrapper"/> class.
		/// </summary>
		internal StreamWrapper(StreamWrapperData data, IObject parent, Session session)  : base(session)
		{
			// The parent is set first. AddToServerObjectSubObjectCache comes last, after LoadData
			// has assigned the OID.
			SetParent(parent, false, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Initializes a new instance of <see cref="StreamWrapper"/> class.
		/// </summary>
		internal StreamWrapper(StreamWrapperData data, IObject parent, AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			// The association id is only stored here. No service call is made, unlike
			// OnUpdatedAssociation.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Initializes a new instance of <see cref="StreamWrapper"/> class.
		/// </summary>
		internal StreamWrapper(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
		{
			SetParent(parent, false, true);
			// LoadData does not run on this path, so the object type is set explicitly.
			UpdateObjectType(ObjectType.StreamWrapper);
			
			// An embedded update notification applies its packets, such as the stream Type,
			// straight away.
			if (notificationCreate.NotificationUpdate != null) 
			{
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			
			// The object counts as loaded without any data call. For resource objects, this makes
			// a later LoadData return early.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Initializes a new instance of <see cref="StreamWrapper"/> class.
		/// </summary>
		internal StreamWrapper(IObject parent, AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false, true);
			UpdateObjectType(ObjectType.StreamWrapper);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#region LoadData


		/// <exclude />
		internal override void LoadDataFromBase(ObjectBaseData data)
		{
			// Data of any other type fails the as-cast and is ignored without error.
			StreamWrapperData theData = data as StreamWrapperData;
			if(theData != null)
			{
				LoadData(theData);
			}
		}

		/// <exclude />
		internal void LoadData(StreamWrapperData data)
		{
			// The whole load runs under LockObject, so concurrent loads of the same object are
			// serialized.
			lock(LockObject)
			{
				Logger.DoLog("Loading StreamWrapper with OID: {0}", data.OID);

				// A resource object that is already loaded is never reloaded. Its cached state and
				// OID stay as they are.
				if(IsLoaded && IsResourceObject)
					return;

				// IsLoaded stays false while fields are replaced, and turns true again only at the
				// end.
				IsLoaded = false;

				// A negative OID is treated as temporary. If MapOids has an entry, the data
				// object's OID is overwritten; for example, -5 mapped to 1234 gives SetOid(1234).
				// Without an entry the negative value is kept.
				if(data.OID < 0)
				{
					if(SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				SetOid(data.OID);
				base.LoadData(data);

				// Every load registers the object in the non-server newly-created cache under its
				// final OID.
				SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

				// The integer is cast directly to StreamType. Values outside the enum are stored
				// unchanged.
				_fieldType = (StreamType)data.Type_Int;
				
				if(IsResourceObject)
				{
					// Resource objects are also kept in the static non-server cache, the same
					// cache that deserialization uses.
					SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				}
				
				UpdateObjectType(ObjectType.StreamWrapper);

				// The completion hook runs before IsLoaded is set back to true.
				OnLoadDataComplete(data);

				IsLoaded = true;
			}
		}
		#endregion

		#region public methods
		/// <summary>
		/// Reloads a object from the service.
		/// This method forces a service call, so maybe performance is bad in some cases...
		/// </summary>
		public override void Reload()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StreamWrapper.Reload()");
			}
			
			int retryAttempts = 0;
			while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
					}
					else
					{
						// Fetches fresh data by OID, ParentId and ServerObjectId. LoadData still
						// returns without changes for a resource object that is already loaded.
						StreamWrapperData data = GetChannel().Reload(OID, ParentId, ServerObjectId);
						LoadData(data);						
						SessionInstance.IsServiceAlive = true;
						return;
					}
				} 
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
				}
				catch(Exception ex)
				{
					Logger.DoLog("StreamWrapper.Reload(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		#endregion

		#region public properties

        /// <summary>
        /// Gets the value of the Type property.
        /// </summary>
        /// <value>the value for the Type property</value>
        [DefaultValue(StreamType.Undefined)]
        [Documentation("Stream Type")]
        [Model(true)]
        public StreamType Type
        {
            // The property is read-only. It changes only through LoadData or an update
            // notification.
            get { return _fieldType; }
        }
        #endregion

		#region protected methods
		/// <summary>
		/// Is called, whenever the _aid member is changed manually and when
		/// the AssociationChanged methods is called. This occurs when the 
		/// IDrilldown() method is called on the client side.
		/// </summary>
		protected override void OnUpdatedAssociation()
		{
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StreamWrapper.OnUpdatedAssociation()");
			}
			
			int retryAttempts = 0;
			while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
					}
					else
					{
						// Sends the current _aid, cast to int, to the service under the same retry
						// loop as the constructors.
						GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int) _aid);
						SessionInstance.IsServiceAlive = true;
						return;
					}
				} 
				catch (CommunicationException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
				}
				catch (SocketException ex)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, ex, SessionInstance);
				}
				catch(Exception ex)
				{
					Logger.DoLog("StreamWrapper.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
					throw;
				}
			}
		}
		#endregion

		#region IProxy implementation

		#region GetChannel
		/// <exclude />
		private IStreamWrapper GetChannel()
		{
		   // The channel is looked up on each call from SessionManager by interface name and
		   // session. Nothing is held in a field.
		   return SessionManager.GetChannel<IStreamWrapper>("IStreamWrapper", SessionInstance);
		}

		#endregion GetChannel

		#region GetProxy
		/// <exclude />
		object IProxy.GetProxy()
		{
		   // Exposes the same session channel that the properties and service calls use.
		   return GetChannel();
		}

		#endregion GetProxy
		#endregion IProxy implementation

		#region Internal methods
		internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
		{
			AssociationId aid = (AssociationId) notificationCreate.AID_Int;
			// All create handling is left to the custom hook.
			OnCustomProcessCreateNotification(notificationCreate);
		}

		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
		{
            // The result of the custom hook is returned unchanged.
            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
		{
			// Packets are applied in their order, so a later packet for the same property replaces
			// an earlier one.
			foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				int version = packet.Version;
				PropertyId propertyId  = (PropertyId) packet.PropertyId_Int;

				switch (propertyId)
				{
									
					case PropertyId.StreamWrapper_Type:
						// SetVersionAndUpdate receives the packet version and writes the new value
						// into _fieldType through ref.
						SetVersionAndUpdate(PropertyId.StreamWrapper_Type, version, ref _fieldType, (StreamType) packet.NewValue);
						break;

					default:
						// Any property this class does not handle is passed to the custom hook.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion

		#region navigation methods

		/// <summary>
		/// Wraps InternalFindObject with logging. The entry log appears only when debug is enabled,
		/// while the result log in finally is always written.
		/// </summary>
		public override IObject FindObject(int nOid)
		{
			IObject theObject = null;
			
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StreamWrapper[{1}]:FindObject({0})", nOid, OID);
			}
			
			try
			{
				theObject = InternalFindObject(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("StreamWrapper.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (theObject != null)
				{
					// After an exception theObject is still null, so the finally block logs "did
					// not find" before the exception propagates.
					Logger.DoLog("StreamWrapper[{2}].FindObject({0}) found object type: {1}", nOid, theObject.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("StreamWrapper[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}
			
			return theObject;
		}

		/// <summary>
		/// Same logging wrapper as FindObject, but around the deep search.
		/// </summary>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject theObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StreamWrapper[{1}]:FindObjectDeep({0})", nOid, OID);
			}
			
			try
			{
				theObject = InternalFindObjectDeep(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("StreamWrapper.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (theObject != null)
				{
					Logger.DoLog("StreamWrapper[{2}].FindObjectDeep({0}) found object type: {1}", nOid, theObject.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("StreamWrapper[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
			
			return theObject;
		}

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// A null dictionary is rejected before any logging or traversal.
			if(dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StreamWrapper[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}
			
			try
			{
			// The caller's dictionary is filled in place, and nothing is returned.
			InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("StreamWrapper.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The count is logged in finally, so it is also written when the traversal failed
				// part way.
				Logger.DoLog("StreamWrapper[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// A null list is rejected before traversal starts.
			if(childObjects == null)
				throw new ArgumentNullException("childObjects");

			try
			{
			InternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex)
			{
				Logger.DoLog("StreamWrapper.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Logging wrapper around InternalFindServerObject. The result is logged in finally as in
		/// FindObject.
		/// </summary>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject theObject = null;
			
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StreamWrapper[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}
			
			try
			{
				theObject = InternalFindServerObject(nServerObjectId);
			}
			catch(Exception ex)
			{
				Logger.DoLog("StreamWrapper.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (theObject != null)
				{
					Logger.DoLog("StreamWrapper[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, theObject.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("StreamWrapper[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
			
			return theObject;
		}

		/// <summary>
		/// Wraps InternalIsReferencedInHierarchy. The result is false when an exception propagates,
		/// and that value is what gets logged.
		/// </summary>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool bResult = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StreamWrapper[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}
			
			try
			{
				bResult = InternalIsReferencedInHierarchy(nOid);
			}
			catch(Exception ex)
			{
				Logger.DoLog("StreamWrapper.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("StreamWrapper[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID);
			}

			return bResult;
		}
		#endregion

		#region IUndo implementation

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is read.
			UndoProperty property = operation[0];
			PropertyId propertyId = property.Id;
			object newValue = property.Value;

			// switch depends on property id
			switch (propertyId)
			{
								
				// No property has a case of its own, so every undo value goes through
				// OnCustomUndo.
				default:
					newValue = OnCustomUndo(propertyId, newValue);
					break;
			}
            
			// The value the hook returns is written back into the operation's property.
			property.Value = newValue;
		}

		#endregion

        /// <exclude/>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // A matching OID returns this object. Otherwise the lookup is left to the hook,
                // which may return null.
                if (OID == nOid)
                {
                    return this;
                }

                IObject theObject = null;

                theObject = OnInternalFindObject(nOid);
                return theObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StreamWrapper.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <exclude/>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject theObject = null;

                // The self-check comes before the deep search hook, as in InternalFindObject.
                if (OID == nOid)
                {
                    return this;
                }

                theObject = OnInternalFindObjectDeep(nOid);
                return theObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StreamWrapper.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <exclude/>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject theObject = null;

                // The server object id is not compared with this object's own ids, so the result
                // depends only on the hook.
                theObject = OnInternalFindServerObject(nServerObjectId);
                return theObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StreamWrapper.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <exclude/>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before the hook, so children see one level deeper; a call
                // with 0 passes 1.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StreamWrapper.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <exclude/>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its sub-objects, so it comes first in the list.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StreamWrapper.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <exclude/>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // The object counts as referenced when nOid is its own OID. Otherwise the hook
                // decides.
                if (OID == nOid)
                {
                    return (true);
                }

                return OnInternalIsReferencedInHierarchy(nOid); 
            }
            catch (Exception ex)
            {
                Logger.DoLog("StreamWrapper.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
	}
}

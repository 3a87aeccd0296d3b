/*
 * Client-side proxy for a glue material parameters object that hangs under a parent object and
 * gets its state either from a service-layer channel or from data and notifications handed in by
 * its parent. Each service call runs under LockObject in a retry loop bounded by
 * SessionInstance.MaxNumberOfRetryAttempts. That loop first asks ReliableChannelHelper to force an
 * alive check when the session is marked dead, and passes communication and socket errors to the
 * same helper. LoadData is the one path that assigns the OID, registers the object in the
 * session's ObjectCache and sets IsLoaded. The public lookup methods wrap their Internal
 * counterparts with logging, and those test this object's own OID before delegating to the base
 * class's On... hooks.
 */
using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Service;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    /// <summary>
    /// Serializable and sealed; after deserialization the IDeserializationCallback hook below
    /// rebuilds the session link, cache entry and parent links that the object graph alone does not
    /// restore.
    /// </summary>
    [Serializable]
    public sealed class GlueMaterialParameters : NonServerObjectBase,
                                     IDeserializationCallback, IProxy, IUndo
        {
    
        /// <summary>
        /// Runs once the whole graph is deserialized, so the parents already exist when
        /// SetParentsAfterDeserialization relinks them.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session comes from a static set up for deserialization rather than from the
            // serialized data, so _session can be null here and is checked before use.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects go back into the static cache; other objects stay out of
            // ObjectCache until something calls LoadData on them.
            if ((_session != null) && (IsResourceObject))
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// Standard Constructor.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GlueMaterialParameters(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GlueMaterialParameters() {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GlueMaterialParameters()");
            }
            // iRetryCount is changed only by the ReliableChannelHelper calls, which take it by
            // reference. The loop therefore ends by success, by a rethrown exception, or by the
            // helper pushing the counter to the limit. In that last case the constructor finishes
            // without having loaded any data.
            int iRetryCount = 0;
            lock (LockObject) {
                while (iRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        //Check alive and force new proxy to be generated.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCount);
                            continue;
                        }
                        // The service creates the object and returns its data, which LoadData
                        // turns into this proxy's OID, cache entries and loaded state.
                        LoadData(GetChannel().Create());
                        // The session is marked alive only after the full round trip and load
                        // succeeded.
                        SessionInstance.IsServiceAlive = true;
                        return;


                    }
                    catch (System.ServiceModel.CommunicationException eCommunicationException) {
                        // Transport failures are retryable: the helper handles them with the
                        // shared counter, and the loop tries again if the limit is not yet
                        // reached.
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, eCommunicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, socketException, SessionInstance);
                    }
                    catch (System.Exception eException)
                    {
                        // Any other exception is not retried: it is logged and rethrown, which
                        // leaves the lock and ends construction.
                        Logger.DoLog("GlueMaterialParameters(): Got exception!", Logger.LogLevel.Error, eException);
                        throw;
                    }

                }

            }

        }
        /// <summary>
        /// Standard Constructor.
        /// </summary>
        public GlueMaterialParameters(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session) {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GlueMaterialParameters(ProxyArch.Session session)");
            }
            int iRetryCount = 0;
            lock (LockObject) {
                while (iRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        //Check alive and force new proxy to be generated.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCount);
                            continue;
                        }
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        return;


                    }
                    catch (System.ServiceModel.CommunicationException eCommunicationException) {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, eCommunicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, socketException, SessionInstance);
                    }
                    catch (System.Exception eException)
                    {
                        Logger.DoLog("GlueMaterialParameters(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, eException);
                        throw;
                    }

                }

            }

        }
        /// <summary>
        /// Standard Constructor.
        /// </summary>
        internal GlueMaterialParameters(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueMaterialParameters data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session) {
            // The parent is linked first, and registration under the parent comes after LoadData,
            // so the object is registered carrying its loaded OID.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Standard Constructor.
        /// </summary>
        internal GlueMaterialParameters(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueMaterialParameters data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session) {
            // Same as the overload above, and also stores the association id that identifies how
            // this object hangs under the parent.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Constructor used for delayed creation.
        /// </summary>
        internal GlueMaterialParameters(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session, notificationCreate) {
            // Built from a create notification instead of a data object. LoadData is not called,
            // so no OID mapping or ObjectCache registration happens here; the type is set
            // explicitly instead.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.GlueMaterialParameters);
            // A create notification may carry no initial property values; when an update is
            // attached, its packets are applied before the object counts as loaded.
            if (notificationCreate.NotificationUpdate != null) {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Constructor used for the Casting and Copy methods.
        /// </summary>
        internal GlueMaterialParameters(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session) {
            // Carries no data at all: only the type and association id are set before the object
            // is marked loaded and registered under its parent.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.GlueMaterialParameters);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Entry point used by base-class code. Data of another type, or null, fails the as-cast
        /// and is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            var objectData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueMaterialParameters;
            if (objectData != null) {
                LoadData(objectData);
            }
        }
        /// <summary>
        /// Loads the internal Services data
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GlueMaterialParameters data) {

            // A null data argument throws when the logging line reads data.OID_Long, before any
            // state changes.
            lock (LockObject) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading GlueMaterialParameters with OID: {0}", data.OID_Long);

                //If this object is static and already loaded, ignore current LoadData call
                if (IsLoaded && IsResourceObject) {
                    return;
                }

                //Because this method can be called again to re-load this object, to make sure
                //this object is not consider loaded yet until the load proccess is complete.
                IsLoaded = false;

                //Decouple to new OID.
                if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long))) {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID is set before base.LoadData and before the cache calls, because both
                // cache registrations are keyed by OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                if (IsResourceObject) {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // The type is forced after the base load and before the completion hook, so the
                // hook sees the final object type.
                UpdateObjectType(ObjectType.GlueMaterialParameters);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }

        }
              
        /// <summary>
        /// Reloads the object from database
        /// </summary>
        public override void Reload() {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GlueMaterialParameters.Reload()");
            }
            int iRetryCount = 0;
            lock(LockObject) {
                while (iRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        //Check alive and force new proxy to be generated.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCount);
                            continue;
                        }
                        var objectData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(objectData);
                        SessionInstance.IsServiceAlive = true;
                        return;


                    }
                    catch (System.ServiceModel.CommunicationException eCommunicationException) {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, eCommunicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, socketException, SessionInstance);
                    }
                    catch (System.Exception eException)
                    {
                        Logger.DoLog("GlueMaterialParameters.Reload(): Got exception!", Logger.LogLevel.Error, eException);
                        throw;
                    }

                }

            }

        }
        
        #region IObject implementation
        /// <summary>
        /// Tells the service that this object's association under its parent changed. The call
        /// passes ServerObjectId in the first and third positions, ParentId_Long in the second, and
        /// _aid cast to int last. It uses the same lock and retry rules as the constructors.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GlueMaterialParameters.OnUpdatedAssociation()");
            }
            int iRetryCount = 0;
            lock(LockObject) {
                while (iRetryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        //Check alive and force new proxy to be generated.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCount);
                            continue;
                        }
                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid); 
                        SessionInstance.IsServiceAlive = true;
                        return;


                    }
                    catch (System.ServiceModel.CommunicationException eCommunicationException) {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, eCommunicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException) {
                        ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, socketException, SessionInstance);
                    }
                    catch (System.Exception eException)
                    {
                        Logger.DoLog("GlueMaterialParameters.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, eException);
                        throw;
                    }

                }

            }

        }
        
        /// <summary>
        /// Returns a WCF channel to the Service Layer.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGlueMaterialParameters GetChannel() {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGlueMaterialParameters>("IGlueMaterialParameters", SessionInstance);
        }

        /// <summary>
        /// Exposes the same typed channel through IProxy as a plain object.
        /// </summary>
        object IProxy.GetProxy() {
            return GetChannel();
        }
        #endregion


        #region IOib Object Methods
        /// <summary>
        /// The whole create notification is handed to the custom hook; nothing is applied in this
        /// method itself.
        /// </summary>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
            var associationId = notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Returns the hook's answer unchanged.
        /// </summary>
        internal override Boolean ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid) {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>
        /// Packets are handed to the hook one at a time in their listed order; an empty packet list
        /// changes nothing.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            foreach (var notificationUpdatePacket in notificationUpdate.Packets) {
                var version = notificationUpdatePacket.Version;
                var propertyid = notificationUpdatePacket.PropertyId_Int;
                OnCustomProcessUpdateNotification(notificationUpdatePacket);
            }
        }

        /// <summary>
        /// Like every Int32 overload in this class, this widens the id to Int64, which is lossless,
        /// and forwards to the long version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int32 nOid) {
            return FindObject((Int64)nOid);
        }

        /// <summary>
        /// Goes through the InternalIObject view and adds logging. If the lookup throws, objFound
        /// is still null, so the finally block logs a not-found line after the error line before
        /// the exception propagates.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int64 nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GlueMaterialParameters[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try {
                objFound = ((InternalIObject)this).InternalFindObject(nOid);   
            }
            catch (System.Exception eException) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GlueMaterialParameters.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, eException);
                throw;
            }
            finally {
                if (objFound != null) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GlueMaterialParameters[{2}].FindObject({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GlueMaterialParameters[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return objFound;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(Int32 nOid)  {
            return FindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Same wrapper pattern as FindObject, but over the deep search variant.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(Int64 nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GlueMaterialParameters[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try {
                objFound = ((InternalIObject)this).InternalFindObjectDeep(nOid);   
            }
            catch (System.Exception eException) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GlueMaterialParameters.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, eException);
                throw;
            }
            finally {
                if (objFound != null) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GlueMaterialParameters[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFound.GetType().Name, OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GlueMaterialParameters[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }

            return objFound;
        }

        /// <summary>
        /// The null check comes before logging so that the finally block can safely read
        /// dictServerObjects.Count. That count includes any entries the caller put in beforehand,
        /// not only the ones added by this call.
        /// </summary>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects) {
            if (dictServerObjects == null) {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GlueMaterialParameters[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try {
                ((InternalIObject)this).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception eException) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GlueMaterialParameters.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, eException);
                throw;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GlueMaterialParameters[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }
        /// <summary>
        /// Rejects a null list up front; the internal method it calls would otherwise fail on its
        /// first Add.
        /// </summary>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            if (childObjects == null) {
                throw new ArgumentNullException("childObjects");
            }
            try {
                ((InternalIObject)this).InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception eException) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GlueMaterialParameters.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, eException);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(Int32 nServerObjectId) {
            return FindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Calls InternalFindServerObject directly rather than through the InternalIObject cast. As
        /// in FindObject, a thrown exception is logged and then also reported as not found.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(Int64 nServerObjectId) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GlueMaterialParameters[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try {
                objFound = InternalFindServerObject(nServerObjectId);   
            }
            catch (System.Exception eException) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GlueMaterialParameters.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, eException);
                throw;
            }
            finally {
                if (objFound != null) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GlueMaterialParameters[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFound.GetType().Name, OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GlueMaterialParameters[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return objFound;
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid) {
            return IsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// The result is logged in the finally block, so a lookup that throws is logged as
        /// returning false before the exception propagates.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid) {
            Boolean bResult = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GlueMaterialParameters[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try {
                bResult = InternalIsReferencedInHierarchy(nOid);
                
            }
            catch (System.Exception eException) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GlueMaterialParameters.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, eException);
                throw;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GlueMaterialParameters[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID_Long);
            }

            return bResult;
        }
        /// <summary>
        /// Only the entry at index 0 of the operation is read. The hook maps the stored value, and
        /// the result is written back into that same UndoProperty.
        /// </summary>
        void IUndo.Undo(UndoOperation operation) {

            UndoProperty property = operation[0];
            PropertyId id = property.Id;
            Object valObject = property.Value;

            valObject = OnCustomUndo(id, valObject);
            property.Value = valObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(Int32 nOid) {
            return InternalFindObject((Int64)nOid);
        }

        /// <summary>
        /// Returns this object when the id is its own OID, without consulting the hook. For
        /// example, OID_Long 1200 and nOid 1200 give this; any other id is answered by
        /// OnInternalFindObject, which may return null.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(Int64 nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;
            try {
                if (OID_Long == nOid) {
                    objFound = this;
                    return objFound;
                }
                objFound = OnInternalFindObject(nOid);
                return objFound;
            }
            catch (System.Exception eException) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GlueMaterialParameters.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, eException);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(Int32 nOid) {
            return InternalFindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Same self-match shortcut as InternalFindObject, but any other id goes to the deep search
        /// hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(Int64 nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;
            try {
                if (OID_Long == nOid) {
                    objFound = this;
                    return objFound;
                }
                objFound = OnInternalFindObjectDeep(nOid);
                return objFound;
            }
            catch (System.Exception eException) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GlueMaterialParameters.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, eException);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(Int32 nServerObjectId) {
            return InternalFindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Has no self-match step: the server object id is passed straight to the hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject objFound = null;
            try {
                objFound = OnInternalFindServerObject(nServerObjectId);
                return objFound;
            }
            catch (System.Exception eException) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GlueMaterialParameters.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, eException);
                throw;
            }
        }

        /// <summary>
        /// The level is raised before the hook, so children are reported one level deeper: a call
        /// with 0 hands 1 to OnInternalGetChildServerObjects. The change is local to this parameter
        /// and the caller's value stays the same.
        /// </summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects) {
            try {
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);   
            }
            catch (System.Exception eException) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GlueMaterialParameters.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, eException);
                throw;
            }
        }
        
        /// <summary>
        /// Adds this object before its descendants, so the list always begins with this object's
        /// entry ahead of anything the hook appends.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            try {
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);   
            }
            catch (System.Exception eException) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GlueMaterialParameters.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, eException);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid) {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// An id equal to this object's own OID counts as referenced without asking the hook.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid) {
            try {
                if (OID_Long == nOid) return true;
                return OnInternalIsReferencedInHierarchy(nOid);   
            }
            catch (System.Exception eException) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GlueMaterialParameters.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, eException);
                throw;
            }
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy;
using Cyretix.As.Oib.Common.Proxy.Extension.Diagnostics;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Common;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Delegates;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Client-side proxy for one port-number setting of a lane configuration. Every write goes to
    /// the remote service first and is mirrored locally only after the call returns. Server
    /// notifications and undo change the local field directly, without calling the service.
    /// </summary>
    [Serializable]
    public sealed class TheHermesStandardWhisperingLaneConfiguration : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Deserialization implementation
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be set before the check below, because _session is what decides
            // whether the deserialized object can be registered in the cache.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            if (_session != null && IsResourceObject)
            {
                // Only resource objects are registered, so a later lookup by OID in the static
                // cache finds this deserialized instance.
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            // Parent links are restored last, after the session and cache registration are in
            // place.
            SetParentsAfterDeserialization();

        }
        #endregion
        #region Instance Fields
        /// <summary>
        /// 0 here matches the DefaultValue(0) declared on ServerPortNumber.
        /// </summary>
        int _fieldServerPortNumber = 0;
	#endregion

        #region Constructors
        /// <summary>
        /// Constructor for client side data binding, calling Create() method when the service is alive
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TheHermesStandardWhisperingLaneConfiguration(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TheHermesStandardWhisperingLaneConfiguration()
        {
            // The obsolete constructor works on the default SessionInstance, as it takes no
            // session parameter.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TheHermesStandardWhisperingLaneConfiguration()");
            }
            int numRetries = 0;
            // The loop never increments numRetries itself. Only the helper calls receive it by
            // ref, so only they can move the loop toward MaxNumberOfRetryAttempts.
            while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Check if any previous try to check if service is alive still pending
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // While the service is not known to be alive and no initialization is
                        // pending, the service is probed instead of called. The real call is
                        // attempted on a later pass.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                    }
                    else
                    {
                        LoadData(GetChannel().Create());
                        // A successful call marks the service alive, so later operations in this
                        // session call it directly instead of probing first.
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, sce, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Only communication and socket errors are retried. Any other exception is
                    // logged and rethrown on the first occurrence.
                    Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Constructor for client side data binding, calling Create(ProxyArch.Session session) method when the service is alive
        /// </summary>
        /// <param name="session">session object where needed operations are performed to server</param>
        public TheHermesStandardWhisperingLaneConfiguration(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TheHermesStandardWhisperingLaneConfiguration()");
            }
            int numRetries = 0;
            while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Check if any previous try to check if service is alive still pending
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                    }
                    else
                    {
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, sce, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Internal constructor for server side data binding, reading stored state and use it when the data object was created
        /// by the service and passed to the client. This constructor is invoked by using the overridden class when calling the
        /// Create() method in the service.
        /// </summary>
        /// <param name="data">LoadData object from service</param>
        /// <param name="parent">defining parent object</param>
        /// <param name="session">session object where needed operations are performed to server</param>
        internal TheHermesStandardWhisperingLaneConfiguration(
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingLaneConfiguration data,
            IObject parent,
            Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor for server side data binding, reading stored state and use it when the data object was created
        /// by the service and passed to the client. This constructor is invoked by using the overridden class when calling the
        /// Create() method in the service.
        /// </summary>
        /// <param name="data">LoadData object from service</param>
        /// <param name="parent">defining parent object</param>
        /// <param name="aid">association id of object to parent object</param>
        /// <param name="session">session object where needed operations are performed to server</param>
        internal TheHermesStandardWhisperingLaneConfiguration(
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingLaneConfiguration data,
            IObject parent,
            AssociationId aid,
            Session session)
            : base(session)
        {
            // Unlike the constructor above, this one calls SetParent with false as its second
            // argument and also stores the association id.
            SetParent(parent, false, true);
            LoadData(data);

            // Connect associationtype to this AssociationManager
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor for server side data creating. This constructor is invoked by using the overridden class when
        /// receiving an NotificationCreateSubObject from the service.
        /// </summary>
        /// <param name="parent">defining parent object</param>
        /// <param name="notificationCreate">NotificationCreateSubObject object</param>
        /// <param name="session">session object where needed operations are performed to server</param>
        internal TheHermesStandardWhisperingLaneConfiguration(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);

            // No contract data is loaded on this path, so the object type has to be set here
            // instead of by LoadData.
            UpdateObjectType(ObjectType.TheHermesStandardWhisperingLaneConfiguration);

            // A create notification may carry no update. In that case ServerPortNumber keeps its
            // default of 0.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // The object counts as loaded even when no values arrived from the server.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor for server side data creating. This constructor is invoked by using the overridden class when
        /// receiving an NotificationCreateSubObject from the service.
        /// </summary>
        /// <param name="parent">defining parent object</param>
        /// <param name="aid">Link to defining parent object</param>
        /// <param name="session">session object where needed operations are performed to server</param>
        internal TheHermesStandardWhisperingLaneConfiguration(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            // Nothing is loaded from the service on this path, so the port stays 0 until an update
            // notification or Reload arrives.
            UpdateObjectType(ObjectType.TheHermesStandardWhisperingLaneConfiguration);
            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }


        #endregion
        #region LoadData from BaseClass
        /// <summary>
        /// Method to load the objects attributes into this client object instance.
        /// </summary>
        /// <param name="data">
        /// Contract data object (service side). If called from base class, a new object is assumed, else this object
        /// will be updated by this method.
        /// </param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingLaneConfiguration myData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingLaneConfiguration;
            // Data of any other contract type is ignored without an error, leaving the object
            // unchanged.
            if (myData != null) LoadData(myData);
        }
        #endregion
        #region LoadData from Contract
        /// <summary>
        /// Method to load the objects attributes into this client object instance.
        /// </summary>
        /// <param name="data">Contract data object (service side). If called from base class, a new object is assumed, else this object
        /// will be updated by this method.</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingLaneConfiguration data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten, so Reload and
                // repeated LoadData calls leave its values unchanged.
                if (IsLoaded && IsResourceObject) return;

                Logger.DoLog("Loading TheHermesStandardWhisperingLaneConfiguration with OID: {0}", data.OID);
                // IsLoaded stays false for the whole load and is set back to true only at the end.
                // If any step below throws, the object is left marked as not loaded.
                IsLoaded = false;
                // A negative OID is replaced by its entry in MapOids when one exists, for example
                // -5 mapped to 1200 becomes 1200. Without an entry the negative OID is kept. The
                // contract object itself is changed, so the caller's data also carries the mapped
                // OID.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID must be final before the cache registrations below, because both caches
                // are keyed by it.
                SetOid(data.OID);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                // The port is taken from the contract as is. No range check is done on the client
                // side.
                _fieldServerPortNumber = data.ServerPortNumber;
                // Resource objects are registered a second time in the static cache, under the
                // same OID as in the newly-created cache.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID,this);
                }
                UpdateObjectType(ObjectType.TheHermesStandardWhisperingLaneConfiguration);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion
        /// <summary>
        /// Reloads the value from the service, identified by OID, ParentId and ServerObjectId,
        /// using the same retry rules as the constructors.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TheHermesStandardWhisperingLaneConfiguration.Reload()");
            }
            int numRetries = 0;
            while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Check if any previous try to check if service is alive still pending
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                    }
                    else
                    {
                        // Call Reload method on Proxy component
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TheHermesStandardWhisperingLaneConfiguration data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        // A resource object that is already loaded ignores the reloaded data,
                        // because LoadData returns early for it.
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, sce, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #region Attributes

        /// <summary>
        /// Port number of the server port (output).
        /// </summary>
	[DefaultValue(0)]
        [Documentation(@"Port number of the server port (output).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int ServerPortNumber
        {
            get { return _fieldServerPortNumber; }
            set
            {
                // An equal value returns before any transaction, server call or rollback entry is
                // made, so setting the current value has no side effects.
                if (_fieldServerPortNumber.Equals(value)) return;

                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int numRetries = 0;
                    while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check if any previous try to check if service is alive still pending
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                            }
                            else
                            {
                                // The order matters here. The server is called first, the old
                                // value is handed to the rollback manager next, and the local
                                // field is written last. If the server call throws, the field and
                                // the rollback history both keep their previous state.
                                GetChannel().set_ServerPortNumber(OID, ParentId, ServerObjectId, value);
                                // The rollback entry must receive the value from before the
                                // overwrite. Moving this below the assignment would record the new
                                // value as the one to restore.
                                RollbackManager.Set(_fieldServerPortNumber, PropertyId.TheHermesStandardWhisperingLaneConfiguration_ServerPortNumber, this);
                                _fieldServerPortNumber = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref numRetries, sce, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration:int ServerPortNumber: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    // Commit runs once the loop has ended, whether it ended through the break or
                    // through running out of attempts.
                    transaction.Commit();
                }
            }
        }

        #endregion

        #region Associationtype


        /// <summary>
        /// Reports the current association id to the service, converted to Int32, with the same
        /// retry rules as the other remote calls.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TheHermesStandardWhisperingLaneConfiguration.OnUpdatedAssociation()");
            }
            int numRetries = 0;
            while (numRetries < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Check if any previous try to check if service is alive still pending
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numRetries);
                    }
                    else
                    {
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (Int32)_aid);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref numRetries, sce, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion

        #region Proxy
        /// <summary>
        /// Internal utility method to get a proxy object to this objects server object counterpart.
        /// </summary>
        /// <returns>Proxy object to this ones server object counterpart.</returns>
        private ITheHermesStandardWhisperingLaneConfiguration GetChannel()
        {
            // The channel is fetched from SessionManager on every call, so each retry pass asks
            // for it again.
            return SessionManager.GetChannel<ITheHermesStandardWhisperingLaneConfiguration>("ITheHermesStandardWhisperingLaneConfiguration", SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel that this object uses for its own remote calls.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion Proxy
        #region Notification Handling from Server
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;
            OnCustomProcessCreateNotification(notificationCreate);
        }

        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// This method process all Optimistic Concurrency Protocol (OCP) Packets whose versions are underlying the resulting version
        /// incremented by the update packet; accordingly it updates the internal objects member. If the Optimistic Concurrency Protocol
        /// is broken a method is invoked to handle this situation.
        /// </summary>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order they arrive. Each one passes its own version to
            // SetVersionAndUpdate.
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket unp in notificationUpdate.Packets)
            {
                int nUpdatedVersion = unp.Version;
                Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId eUpdatedNdmpProperty = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)unp.PropertyId_Int;
                switch (eUpdatedNdmpProperty)
                {

                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TheHermesStandardWhisperingLaneConfiguration_ServerPortNumber:
                        // NewValue must be a boxed int. Unboxing any other numeric type throws
                        // InvalidCastException.
                        SetVersionAndUpdate(PropertyId.TheHermesStandardWhisperingLaneConfiguration_ServerPortNumber, nUpdatedVersion, ref _fieldServerPortNumber, (int)unp.NewValue);
                        break;

                    default:
                        // Property ids not handled here are passed on to the custom hook, never
                        // dropped.
                        OnCustomProcessUpdateNotification(unp);
                        break;
                }
            }
        }

        #endregion
        #region Navigating the Object Tree

        public override IObject FindObject(int nOid)
        {
            // This wrapper adds logging around InternalFindObject. The finally block logs the
            // outcome even when the search throws.
            IObject resultObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TheHermesStandardWhisperingLaneConfiguration[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                resultObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (resultObject != null)
                {
                    Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration[{2}].FindObject({0}) found object type: {1}", nOid, resultObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return resultObject;
        }

        public override IObject FindObjectDeep(int nOid)
        {
            IObject resultObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TheHermesStandardWhisperingLaneConfiguration[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                resultObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (resultObject != null)
                {
                    Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration[{2}].FindObjectDeep({0}) found object type: {1}", nOid, resultObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return resultObject;
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check sits outside the try, so the finally block below can always read
            // dictServerObjects.Count.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TheHermesStandardWhisperingLaneConfiguration[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This runs in the finally block, so the count is logged even when the collection
                // step throws.
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject resultObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TheHermesStandardWhisperingLaneConfiguration[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                resultObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (resultObject != null)
                {
                    Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, resultObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return resultObject;
        }

        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bResult = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TheHermesStandardWhisperingLaneConfiguration[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                bResult = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID);
            }
            return bResult;
        }

        #endregion

        #region Undo
        /// <summary>
        /// Only the first UndoProperty of the operation is read. The stored value is written
        /// straight into the field, with no server call and no new rollback entry.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty up = operation[0];
            PropertyId propertyId = up.Id;
            object value = up.Value;
            switch (propertyId)
            {

                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.TheHermesStandardWhisperingLaneConfiguration_ServerPortNumber:
                    // The log line is written before the swap, so it shows the current value next
                    // to the value being restored.
                    Logger.DoLog("Object ["+ ObjectTypeName + "] OID ["+ OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldServerPortNumber + "] Orig Value = [" + value + "].", "Undo");
                    object tempServerPortNumber = _fieldServerPortNumber;
                    // The stored value must be a boxed int for this unboxing to succeed.
                    _fieldServerPortNumber = (int)value;
                    value = tempServerPortNumber;
                    break;

                default:
                    value = OnCustomUndo(propertyId, value);
                    break;
            } // Switch property id
        }

        #endregion

        /// <summary>
        /// Internal recursive operation to find the referenced object with the supplied Oid.
        /// Responsible for updating this objects elements.
        /// </summary>
        /// <param name="nOid">Oid of the requested object.</param>
        /// <returns>IObject that has the supplied Oid.</returns>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // A match on this object's own OID ends the search without asking the children.
                if (OID == nOid)
                {
                    return this;
                }

                IObject resultObject = null;
                resultObject = OnInternalFindObject(nOid);

                return resultObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal recursive operation to find the referenced object with the supplied Oid.
        /// Responsible for updating this objects elements.
        /// </summary>
        /// <param name="nOid">Oid of the requested object.</param>
        /// <returns>IObject that has the supplied Oid.</returns>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                // Same self-check as in InternalFindObject, done before the deep search.
                if (OID == nOid) return this;
                IObject resultObject = null;
                resultObject = OnInternalFindObjectDeep(nOid);

                return resultObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal recursive operation to find the referenced server object with the supplied id.
        /// Responsible for updating this objects elements.
        /// </summary>
        /// <param name="nServerObjectId">nServerObjectId of the requested object.</param>
        /// <returns>IObject that has the supplied nServerObjectId.</returns>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Unlike the OID searches, this object is never compared with the id; the search is
            // always delegated.
            try
            {
                IObject resultObject = null;
                resultObject = OnInternalFindServerObject(nServerObjectId);
                return resultObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal recursive operation to collect the references to all sub objects of this, including this one.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Flag to only include LoadData objects.</param>
        /// <param name="nHierarchyLevel">Current hierarchy level.</param>
        /// <param name="dictServerObjects">Output dictionary with references to child objects.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {

                // The level is raised before children are asked, so a call with 0 passes 1 to
                // them. This changes only the local copy; the caller's value is unchanged.
                nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal recursive operation to collect the references to all sub objects of this, including this one.
        /// </summary>
        /// <param name="childObjects">Object referencing this one.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {

                // This object is added before its children, so it always precedes them in
                // childObjects.
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Internal recursive operation to check if this is referencing the supplied object.
        /// If it is not referencing directly, objects are instructed to call IsReferencedInHierarchy() on the RequestingChild that is in RequestingChild collection.
        /// Responsible for updating this objects elements.
        /// </summary>
        /// <param name="nOid">Oid of the requested object.</param>
        /// <returns>True if this is referencing the supplied object.</returns>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // A match on this object's own OID counts as referenced without asking the
                // children.
                if (OID == nOid) return true;
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TheHermesStandardWhisperingLaneConfiguration.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}

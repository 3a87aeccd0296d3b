/*
 * Client-side proxy for a track-information object held by a remote service, whose one modelled
 * property is the Frozen flag. Public constructors, Reload, the Frozen setter and association
 * changes call the service over a typed channel. Each call sits in the same retry loop, which runs
 * a liveness check first when the session's service is marked not alive. Data coming back from the
 * service, update notifications and undo all write the same cached field. The tree-search and
 * child-collection members first compare this object's own OID and then hand off to the base
 * class's On* hooks, with logging around them.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Logger = Cyretix.As.Oib.Common.Proxy.Logging.Logger;

using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using ProxyData = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ServiceData = Cyretix.As.Oib.SiplacePro.Contracts.Data;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Additional track information that is not required by PrC
    /// </summary>
    [Serializable]
    public sealed class TrackInformation : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, ProxyArch.Interfaces.IProxy, IUndo
    {
        /// <summary>
        /// Local copy of the server's Frozen value. LoadData, the Frozen setter, update
        /// notifications and Undo all write it, and the getter reads only this field without
        /// calling the service.
        /// </summary>
        private bool _fieldFrozen = false;

        #region IDeserializationCallback Members

        /// <summary>
        /// Runs after the whole serialized graph is rebuilt. It ties the object to the session
        /// prepared for deserialization before it touches the cache, because _session is read right
        /// after.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static non-server cache, the same rule LoadData
            // uses.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(this.OID, this);
            }
            // Parents are linked last, once the object has a session and is registered.
            SetParentsAfterDeserialization();
        }

        #endregion

        #region constructors

        /// <summary>
        /// Constructor that triggers the create process in the backend
        /// </summary>
        /// <param name="bFrozen">Optional value for the property 'Frozen'. Set to true in case it isn't allowed to manipulate a track (e.g. by the optimizer)</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrackInformation(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrackInformation(bool? bFrozen)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackInformation(bFrozen)");
            }

            // The creation request runs inside a transaction scope on the session. If the loop
            // leaves through a rethrown exception, Commit is skipped.
            using (var ts = new TransactionScope(SessionInstance))
            {
                var nestedLevel = 0;
                // Retry loop used by every remote call in this class. Only ForceCheckAlive and
                // HandleCommunicationError get nestedLevel, by reference, so only they move it
                // toward MaxNumberOfRetryAttempts. A successful call leaves early through break.
                while (nestedLevel < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // When the service is marked dead and the session is not initializing,
                        // this pass only probes liveness and makes no create call. The loop then
                        // tries again with whatever state the probe left.
                        if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nestedLevel);
                        }
                        else
                        {
                            var data = new ServiceData.Business.Objects.TrackInformation();
                            // A null bFrozen leaves Frozen at the value the new contract object
                            // has by default, so the server gets no explicit choice.
                            if (null != bFrozen)
                            {
                                data.Frozen = (bool)bFrozen;
                            }

                            // The object the server returns, with its assigned OID, becomes this
                            // proxy's state through LoadData.
                            LoadData(GetChannel().CreateWithInitialData(data));
                            // A successful round trip marks the service alive again, so later
                            // calls skip the liveness probe.
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        // Communication and socket failures are passed to the helper, which gets
                        // the retry counter and may end the loop. Any other exception is logged
                        // and rethrown right away.
                        ReliableChannelHelper.HandleCommunicationError(ref nestedLevel, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nestedLevel, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("TrackInformation(bool? bFrozen): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                // Commit is reached after the loop ends, either through break or because
                // nestedLevel reached the retry limit.
                ts.Commit();
            }
        }

        /// <summary>
        /// Constructor that triggers the create process in the backend
        /// </summary>
        /// <param name="session">Session that the object will be part of</param>
        /// <param name="bFrozen">Optional value for the property 'Frozen'. Set to true in case it isn't allowed to manipulate a track (e.g. by the optimizer)</param>
        public TrackInformation(bool? bFrozen, ProxyArch.Objects.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackInformation(bFrozen)");
            }

            // Same sequence as the constructor above, but the session is given explicitly through
            // the base constructor instead of being resolved by SessionInstance alone.
            using (var ts = new TransactionScope(SessionInstance))
            {
                var nestedLevel = 0;
                while (nestedLevel < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nestedLevel);
                        }
                        else
                        {
                            var data = new ServiceData.Business.Objects.TrackInformation();
                            if (null !=  bFrozen)
                            {
                                data.Frozen = (bool)bFrozen;
                            }

                            LoadData( GetChannel().CreateWithInitialData(data));
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nestedLevel, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nestedLevel, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("TrackInformation(bool? bFrozen, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error,  e);
                        throw;
                    }
                }

                ts.Commit();
            }
        }


        /// <summary>
        /// Constructor that triggers the create process in the backend
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TrackInformation(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TrackInformation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackInformation()");
            }

            // Same retry loop, but without a TransactionScope and with a plain Create call that
            // sends no initial data.
            var nestedLevel = 0;
            while (nestedLevel < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nestedLevel);
                    }
                    else
                    {
                        LoadData( GetChannel().Create());
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nestedLevel, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nestedLevel, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("TrackInformation(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Constructor that triggers the create process in the backend
        /// </summary>
        public TrackInformation(ProxyArch.Objects.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackInformation()");
            }

            // Session-bound variant of the parameterless create: a retry loop with no transaction.
            var nestedLevel = 0;
            while (nestedLevel < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nestedLevel);
                    }
                    else
                    {
                        LoadData(GetChannel().Create());
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nestedLevel, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nestedLevel, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("TrackInformation(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Builds a proxy from data the service already sent, under an existing parent, with no
        /// service call. It is added to the parent's sub-object cache only after the data, and so
        /// the OID, is loaded.
        /// </summary>
        internal TrackInformation(ServiceData.Business.Objects.TrackInformation data, IObject parent, Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Like the constructor above, but it also records the association under which the parent
        /// holds this object. OnUpdatedAssociation later sends that association to the service.
        /// </summary>
        internal TrackInformation(ServiceData.Business.Objects.TrackInformation data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Built from a create notification. Its state comes only from the nested update packets,
        /// if there are any, and not from LoadData, so the object type is set by hand.
        /// </summary>
        internal TrackInformation(IObject parent, ServiceData.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);

            UpdateObjectType(ObjectType.TrackInformation);

            // A create notification without an update part gives an object whose Frozen stays at
            // false.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marked loaded by hand because LoadData, which normally sets this flag, is never
            // called here.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty, already-loaded placeholder for an association, with no service data.
        /// Frozen stays false until a notification or a setter call changes it.
        /// </summary>
        internal TrackInformation(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.TrackInformation);
            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        /// <summary>
        /// Entry point for base-class code that holds only the general contract type. Data of any
        /// other runtime type is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(ServiceData.Architecture.BaseClasses.ObjectBase data)
        {
            var tData = data as ServiceData.Business.Objects.TrackInformation;
            if (tData != null)
            {
                LoadData(tData);
            }
        }

        /// <summary>
        /// Copies service data into this proxy under LockObject, so concurrent loads and cache
        /// registrations do not interleave. IsLoaded is false while the copy is in progress and
        /// becomes true only at the end.
        /// </summary>
        internal void LoadData(ServiceData.Business.Objects.TrackInformation data)
        { 
            lock (LockObject)
            {
                // Do not reload a resource object that has already been fully loaded!
                if(IsLoaded && IsResourceObject) return;

                Logger.DoLog("Loading TrackInformation with OID: {0}", data.OID);
                // Cleared so that code reading IsLoaded while the load runs sees an incomplete
                // object.
                IsLoaded = false;

                // Check if this object constitutes a mapping of 'old' OIDs, which may happen in the process of de-serialization.  There it is necessary to continue using the same 
                // parent object ... even in the case that the OIDs are different.
                if (data.OID < 0)
                {
                    // Only negative OIDs are looked up. For example, if data.OID is -5 and MapOids
                    // maps -5 to 42, the data is rewritten to 42 before SetOid. The caller's data
                    // object is changed in place.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // The OID must be set before the cache calls below, because they use OID as the
                // key.
                SetOid(data.OID);
                base.LoadData(data);
                // Every load registers the object as newly created under its OID. Resource objects
                // are also added to the static cache a few lines down.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                
                
                // The Frozen field is copied after base.LoadData, so the common fields are set
                // first.
                _fieldFrozen = data.Frozen;

                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);
                }

                // The type is set again on every load, so proxies built by other constructors end
                // up with the same type.
                UpdateObjectType(ObjectType.TrackInformation);
                OnLoadDataComplete(data);
                // Set only after OnLoadDataComplete returns. If that hook throws, the object stays
                // marked not loaded.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// This method forces a complete reload of the object. Use this only when necessary since it can have negative impact on performance.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackInformation.Reload()");
            }

            // Same retry loop. The object is identified to the service by OID, parent id and
            // server-object id, and the result goes through LoadData. For a resource object that
            // is already loaded, LoadData returns early, so a reload does not change it.
            var nestedLevel = 0;
            while (nestedLevel < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nestedLevel);
                    }
                    else
                    {
                        var data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        LoadData(data);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nestedLevel, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nestedLevel, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("TrackInformation.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Set to true in case it isn't allowed to manipulate a track (e.g. by the optimizer)
        /// </summary>
        [Model(true)]
        [System.ComponentModel.DefaultValue((bool) false)]
        [Documentation("Set to true in case it isn't allowed to manipulate a track (e.g. by the optimizer)")]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Frozen
        {
            get { return _fieldFrozen; }
            // Setting the current value again does nothing: there is no transaction, no service
            // call and no rollback entry.
            set
            {
                // Do nothing when value is equal.
                if (_fieldFrozen.Equals(value))
                {
                    return;
                }

                // The change runs inside a transaction scope. If the loop leaves through a
                // rethrown exception, Commit is skipped.
                using (var ts = new TransactionScope(SessionInstance))
                {
                    var nestedLevel = 0;
                    while (nestedLevel < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nestedLevel);
                            }
                            else
                            {
                                // The service is updated first. If this call throws, neither the
                                // rollback record nor the local field has changed yet.
                                GetChannel().set_Frozen(OID, ParentId, ServerObjectId, value);
                                // Records the previous value before it is overwritten, so a
                                // rollback can bring it back. Swapping these two lines would
                                // record the new value instead.
                                RollbackManager.Set(_fieldFrozen, PropertyId.TrackInformation_Frozen, this);
                                // The local copy changes only after the service accepted the value
                                // and the rollback entry exists.
                                _fieldFrozen = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nestedLevel, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nestedLevel, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("TrackInformation:bool Frozen: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }

                    ts.Commit();
                }
            }
        }

        /// <summary>
        /// Tells the service, inside the usual retry loop, about the association id stored in _aid.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackInformation.OnUpdatedAssociation()");
            }

            var nestedLevel = 0;
            while (nestedLevel < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nestedLevel);
                    }
                    else
                    {
                        // The association id is sent as its integer value, and the object is
                        // addressed by ServerObjectId and ParentId, not by OID.
                        GetChannel().AssociationChanged_Int(this.ServerObjectId, this.ParentId, this.ServerObjectId, (int)this._aid);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nestedLevel, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nestedLevel, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("TrackInformation.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Gets the typed service channel for this interface name from SessionManager. It is called
        /// again on every attempt, so a retry uses whatever channel the manager returns at that
        /// moment.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrackInformation GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITrackInformation>("ITrackInformation", SessionInstance);
        }

        #region IProxy Members
        /// <summary>
        /// Gives callers the raw service channel behind this proxy.
        /// </summary>
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #region Notification Handling
        internal override void ProcessCreateNotification(ServiceData.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            var aid = (Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int;

            // Creation handling is left completely to the custom hook.
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Deletion of a sub-object is decided only by the custom hook, and its result is returned
        /// unchanged.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet in order. Packets for Frozen update the cached field together with
        /// its version, and all others go to the custom hook. Nothing is sent back to the service.
        /// </summary>
        internal override void ProcessUpdateNotification(ServiceData.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            foreach (ServiceData.Architecture.Notifications.NotificationUpdatePacket properyPacket in notificationUpdate.Packets)
            {
                var version = properyPacket.Version;

                var propId = (PropertyId)properyPacket.PropertyId_Int;
                switch (propId)
                {
                        case PropertyId.TrackInformation_Frozen:
                        // NewValue is unboxed straight to bool, so a packet whose value is not a
                        // boxed bool throws InvalidCastException.
                        this.SetVersionAndUpdate<bool>(PropertyId.TrackInformation_Frozen, version, ref _fieldFrozen, (bool)properyPacket.NewValue);
                        break;

                    default:
                        OnCustomProcessUpdateNotification(properyPacket);
                        break;
                }
            }
        }
        #endregion

        #region FindObject[Deep]
        /// <summary>
        /// Logging wrapper around InternalFindObject. Because the outcome is logged in finally, a
        /// failed search that throws is also logged as having found nothing, before the exception
        /// reaches the caller.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackInformation[{1}]:FindObject({0})", nOid, OID);
            }

            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackInformation.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("TrackInformation[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("TrackInformation[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }

            return foundObject;
        }
        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, which falls back to the deep-search hook
        /// instead of the flat one.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackInformation[{1}]:FindObjectDeep({0})", nOid, OID);
            }

            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackInformation.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("TrackInformation[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("TrackInformation[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }

            return foundObject;
        }
        #endregion

        #region HierarchyBase (GetChildServerObjects[Deep])
        /// <summary>
        /// Checks the dictionary for null before anything else, so the finally block can safely
        /// read its Count. It then hands the collection work to InternalGetChildServerObjects.
        /// </summary>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackInformation[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackInformation.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logs the dictionary's total size, which includes any entries the caller already
                // had, not only those added by this call.
                Logger.DoLog("TrackInformation[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }
        /// <summary>
        /// Collects this object and the sub-objects found by the hook into the caller's list. It
        /// adds no log entries beyond those for exceptions.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null) throw new ArgumentNullException("childObjects");


            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackInformation.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region FindServerObject
        /// <summary>
        /// Logging wrapper around InternalFindServerObject. This object never matches itself here;
        /// the search is done only by the hook.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject foundServerObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackInformation[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }

            try
            {
                foundServerObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackInformation.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundServerObject != null)
                {
                    Logger.DoLog("TrackInformation[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundServerObject.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("TrackInformation[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }

            return foundServerObject;
        }
        #endregion

        #region IsReferencedInHierarchy
        /// <summary>
        /// Logging wrapper that reports whether nOid is this object or is referenced below it.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            var retVal = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TrackInformation[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }

            try
            {
                retVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackInformation.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("TrackInformation[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID);
            }

            return retVal;
        }
        #endregion

        #region IUndo implementation
        /// <summary>
        /// Reverts one recorded property change. Only the first entry of the operation is read.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            var up = operation[0];

            var id = up.Id;
            var origValue = up.Value;

            switch (id)
            {
                // Frozen is restored straight into the field, with no service call and no new
                // rollback entry, so the service is not told about the revert from here.
                case PropertyId.TrackInformation_Frozen:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldFrozen + "] Orig Value = [" + origValue + "].", "Undo");
                    var tempVar = _fieldFrozen;
                    _fieldFrozen = (bool)origValue;
                    origValue = tempVar;
                    break;

                default:
                    // Properties this class does not model are reverted by the custom hook.
                    origValue = OnCustomUndo(id, origValue);
                    break;
            }
        }
        #endregion

        #region IObject Deep Find Helper
        /// <summary>
        /// This method checks if this object has the specified OID and returns it if it has been found.
        /// </summary>
        /// <param name="nOid">OID to look for</param>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // A match on this object's own OID returns without asking the hook.
                if (OID == nOid)
                {
                    return this;
                }

                IObject foundObject = null;
                // If nothing matches here, the result is whatever the flat-search hook returns,
                // which may be null.
                foundObject = OnInternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackInformation.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This method checks if this object has the specified OID and returns it if it has been found. Additionally it starts
        /// the search over all children (deep) in case the OID isn't found within this object.
        /// </summary>
        /// <param name="nOid">OID to look for</param>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject foundObject = null;

                if (OID == nOid)
                {
                    return this;
                }

                // If this object does not match, the deep-search hook is asked to search the
                // children.
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackInformation.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region IObject FindServerObject Helper
        /// <summary>
        /// This method tries to find a ServerObject by its ServerObjectId.
        /// </summary>
        /// <param name="nServerObjectId">ServerObjectId of the object to find.</param>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject foundObject = null;
                // The lookup is done only by the hook. No field of this object is compared.
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackInformation.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region IObject GetChildServerObjects Helper
        /// <summary>
        /// This method forces the object to check its heritage for any ServerObjects. Each ServerObject will
        /// be added to the passed in dictionary (if it is not already in there). The search can be limited to only
        /// check against loaded properties. Using the nHierarchyLevel at which the search should stop can also limit
        /// the search.
        /// 
        /// Note: When filtering by hierarchy level it will always iterate to the lowest level first and count up from
        /// there.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If set to true only properties which have already been loaded will be searched.</param>
        /// <param name="nHierarchyLevel">Hierarchy level at which to stop the search. The Server (root) is 0.</param>
        /// <param name="dictServerObjects">Dictionary holding all ServerObjects found so far.</param>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is a by-value copy, so raising it here affects only what the hook
                // sees. For example, a call with level 2 passes 3 on, and the caller keeps 2.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackInformation.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added first, before any sub-objects the hook appends, so the list
                // is in parent-first order.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackInformation.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region IObject IsReferencedInHierarchy Helper
        /// <summary>
        /// This method checks if the object has the given OID as part of its object hierarchy. The parent isn't taken into account.
        /// </summary>
        /// <param name="nOid">OID of the object to look for.</param>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // Matching its own OID counts as being referenced. The parent is not checked, as
                // the summary says.
                if (OID == nOid)
                {
                    return true;
                }

                // Otherwise the hook decides whether nOid is referenced below this object.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TrackInformation.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}

/*
 * Client-side proxy for one reject feeder division object on a remote service. It keeps two
 * integer settings, component capacity and waiting time, and sends every local change to the
 * service through a channel it gets from the session manager. The public constructors ask the
 * service to create a new data object. The internal constructors wrap data, an association id or a
 * create notification passed in by a parent. LoadData copies the fields and registers the object
 * in the session's object cache. Setters, Reload and association changes share one retry loop,
 * while update notifications and undo change the fields directly without calling the service.
 */
#region CodeGenDefaultUsings

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

#endregion CodeGenDefaultUsings

#region CodeGenHardCodedUsings

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using DataObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyObjs = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;

#endregion CodeGenHardCodedUsings

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable]
    public sealed class RejectFeederDivision : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {


        /// <summary>
        /// Binds the object to the session used during deserialization before touching the cache,
        /// because _session is what the cache registration reads. Resource objects are put back
        /// into the static non-server cache under their OID, as LoadData also does, and the parent
        /// links are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
            if ((null != _session) && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Starts at 10, the same as the DefaultValue on ComponentCapacity; LoadData overwrites it
        /// from the service data, and the constructors that take no data keep it.
        /// </summary>
        private int _fieldComponentCapacity = 10;
        /// <summary>
        /// Starts at 2000 milliseconds, matching the DefaultValue on WaitingTime; it is replaced by
        /// LoadData or by update notifications.
        /// </summary>
        private int _fieldWaitingTime = 2000;

        #region Constructors

        /// <summary>
        /// Uses the SessionInstance set up by the base constructor rather than an explicit session,
        /// then asks the service to create a fresh data object and loads it.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use RejectFeederDivision(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public RejectFeederDivision()
        {
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting RejectFeederDivision()"); }
            // Counts failed attempts; the loop below compares it to the session's
            // MaxNumberOfRetryAttempts and never increments it itself, so only the helpers that
            // take it by reference advance it.
            int nRetry = 0;
            lock (LockObject)
            {
                // If the attempts run out, the constructor returns normally without LoadData ever
                // having run.
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the service is marked dead and the session is not initializing,
                        // the code asks the helper to check liveness and retries instead of
                        // calling the channel.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            continue;
                        }
                        // The channel's Create returns a new data contract object whose values and
                        // OID are copied into this proxy.
                        DataObjects.RejectFeederDivision data = GetChannel().Create();
                        LoadData(data);
                        // A successful round trip marks the service alive again, so later calls
                        // skip the liveness check.
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // Communication and socket failures are passed to the helper together with
                        // the retry counter, and the loop then tries again; any other exception is
                        // logged and rethrown unchanged.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("RejectFeederDivision(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Does the same as the parameterless constructor but binds to the given session, so it
        /// works when more than one adapter session exists.
        /// </summary>
        public RejectFeederDivision(ProxyArch.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting RejectFeederDivision()"); }
            int nRetry = 0;
            lock (LockObject)
            {
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            continue;
                        }
                        DataObjects.RejectFeederDivision data = GetChannel().Create();
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("RejectFeederDivision(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }


        /// <summary>
        /// Wraps data that a parent already fetched, so no service call is made. The parent is set
        /// before LoadData, and the object is added to the parent's sub-object cache after it, once
        /// SetOid has assigned the OID.
        /// </summary>
        internal RejectFeederDivision(DataObjects.RejectFeederDivision data, IObject parent, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the previous constructor, except that the first SetParent flag is false and it
        /// also records the association id that OnUpdatedAssociation later sends to the service.
        /// </summary>
        internal RejectFeederDivision(DataObjects.RejectFeederDivision data, IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }


        /// <summary>
        /// Builds the object from a create notification instead of a data contract. LoadData is not
        /// called, so the object type and IsLoaded are set here by hand. An update notification
        /// carried inside the create notification is applied to the fields first.
        /// </summary>
        internal RejectFeederDivision(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            this.UpdateObjectType(ProxyTypes.ObjectType.RejectFeederDivision);
            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an object with only a parent and an association id; both settings keep their
        /// defaults of 10 and 2000 until a notification or reload changes them.
        /// </summary>
        internal RejectFeederDivision(IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            this.UpdateObjectType(ProxyTypes.ObjectType.RejectFeederDivision);
            _aid = aid;
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }





        #endregion Constructors

        #region Methods

        /// <summary>
        /// Loads only when the base object really is a RejectFeederDivision data contract; a null
        /// or any other type is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            DataObjects.RejectFeederDivision dataContratObj = data as DataObjects.RejectFeederDivision;
            if (null != dataContratObj)
                this.LoadData(dataContratObj);
        }


        /// <summary>
        /// Copies a data contract into this proxy under the object lock. IsLoaded is false during
        /// the copy and becomes true only after OnLoadDataComplete has run.
        /// </summary>
        internal void LoadData(DataObjects.RejectFeederDivision data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never refreshed, so Reload on such
                // an object leaves its fields unchanged.
                if (this.IsLoaded && IsResourceObject) return;
                Logger.DoLog("Loading RejectFeederDivision with OID: {0}", data.OID_Long);
                this.IsLoaded = false;
                // Negative OIDs are looked up in the session's MapOids and replaced in the data
                // object itself; for example, if the data has OID -5 and MapOids maps -5 to 1234,
                // then SetOid receives 1234. A negative OID with no entry in the map is kept as it
                // is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                SetOid(data.OID_Long);
                base.LoadData(data);
                // Registration happens after SetOid so the cache key is the final OID; resource
                // objects are also put into the static cache below.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                _fieldComponentCapacity = data.ComponentCapacity;
                _fieldWaitingTime = data.WaitingTime;
                if (IsResourceObject) SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                this.UpdateObjectType(ProxyTypes.ObjectType.RejectFeederDivision);
                OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }


        /// <summary>
        /// Fetches the current data by OID, parent id and server object id, using the same retry
        /// and liveness pattern as the constructors, and passes it to LoadData.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting RejectFeederDivision.Reload()"); }
            int nRetry = 0;
            lock (LockObject)
            {
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            continue;
                        }
                        DataObjects.RejectFeederDivision data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("RejectFeederDivision.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }



        #endregion Methods
        #region Properties

        /// <summary>
        /// The range 0 to 99999 is only declared as metadata; the setter below does not check the
        /// value itself.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 99999)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines how many components can be rejected, before the operator has to remove these from the feeder (conveyor).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(10)]
        public int ComponentCapacity
        {
            get { return _fieldComponentCapacity; }
            set
            {
                // Setting the current value again does nothing: no service call, no rollback entry
                // and no transaction.
                if (_fieldComponentCapacity.Equals(value)) return;
                // The transaction is committed only after the retry loop ends. An exception
                // rethrown from the loop skips Commit and leaves the scope to be disposed without
                // it.
                using (ProxyArch.TransactionScope transScope = new Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    continue;
                                }
                                // The service is updated first, so if this call throws, neither
                                // the local field nor the rollback manager has changed.
                                GetChannel().set_ComponentCapacity_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // Records the old value under this property id so that IUndo.Undo
                                // can restore it if the transaction is rolled back.
                                this.RollbackManager.Set(_fieldComponentCapacity, ProxyTypes.PropertyId.RejectFeederDivision_ComponentCapacity, this);
                                _fieldComponentCapacity = value;
                                SessionInstance.IsServiceAlive = true;
                                // Uses break rather than return so that control reaches
                                // transScope.Commit after the loop.
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("RejectFeederDivision:int ComponentCapacity: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    // Runs after a successful write and also when the retries run out without
                    // success.
                    transScope.Commit();
                }
            }
        }


        /// <summary>
        /// As with ComponentCapacity, the range 0 to 99999 is declared but not checked here; the
        /// value is in milliseconds.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 99999)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Waiting time in [ms]")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Proxy.Architecture.Types.PropertyType.Primitive)]
        [System.ComponentModel.DefaultValue(2000)]
        public int WaitingTime
        {
            get { return _fieldWaitingTime; }
            set
            {
                // Works like the ComponentCapacity setter: equal values return early, the service
                // is written before the rollback entry and the field, and Commit follows the loop.
                if (_fieldWaitingTime.Equals(value)) return;
                using (ProxyArch.TransactionScope transScope = new Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int nRetry = 0;
                    lock (LockObject)
                    {
                        while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                    continue;
                                }
                                // If the service rejects the value, _fieldWaitingTime stays at its
                                // old value and nothing is recorded for undo.
                                GetChannel().set_WaitingTime_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                this.RollbackManager.Set(_fieldWaitingTime, ProxyTypes.PropertyId.RejectFeederDivision_WaitingTime, this);
                                _fieldWaitingTime = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("RejectFeederDivision:int WaitingTime: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    transScope.Commit();
                }
            }
        }



        #region Overridable Event Methods

        /// <summary>
        /// Reports the changed association to the service with the retry pattern; _aid is sent as
        /// its integer value, and in this class it is set only by the two constructors that take an
        /// AssociationId.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting RejectFeederDivision.OnUpdatedAssociation()"); }
            int nRetry = 0;
            lock (LockObject)
            {
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            continue;
                        }
                        GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, ParentId_Long, this.ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetry, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("RejectFeederDivision.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #endregion Overridable Event Methods
        #endregion Properties
        #region Internal Methods

        /// <summary>
        /// Asks the session manager for a channel on each call, keyed by the interface name and
        /// this object's session.
        /// </summary>
        private Contracts.Service.Business.Objects.IRejectFeederDivision GetChannel()
        {
            return ProxyArch.SessionManager.GetChannel<Contracts.Service.Business.Objects.IRejectFeederDivision>("IRejectFeederDivision", SessionInstance);
        }

        #region IProxy Properties and Methods

        /// <summary>
        /// Exposes the service channel itself as the proxy object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion IProxy Properties and Methods


        #endregion Internal Methods

        #region Implementation

        #region Notifications
        /// <summary>
        /// Hands the whole create notification to the OnCustomProcessCreateNotification hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            int propertyLink_Int = notificationCreate.AID_Int;
            this.OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Returns whatever the custom hook decides about the deleted sub-object OID.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }


        /// <summary>
        /// Applies each packet separately. The two known property ids update their field through
        /// SetVersionAndUpdate, passing the packet version, and any other id goes to the custom
        /// hook. Nothing is sent to the service and nothing is recorded for rollback.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                ProxyTypes.PropertyId propertyId = (ProxyTypes.PropertyId)packet.PropertyId_Int;
                switch (propertyId)
                {
                    case ProxyTypes.PropertyId.RejectFeederDivision_ComponentCapacity:
                        // NewValue is unboxed with an int cast, so a packet carrying a non-int or
                        // null value for this property throws InvalidCastException or
                        // NullReferenceException.
                        SetVersionAndUpdate(ProxyTypes.PropertyId.RejectFeederDivision_ComponentCapacity, version, ref _fieldComponentCapacity, (int)packet.NewValue);
                        break;
                    case ProxyTypes.PropertyId.RejectFeederDivision_WaitingTime:
                        SetVersionAndUpdate(ProxyTypes.PropertyId.RejectFeederDivision_WaitingTime, version, ref _fieldWaitingTime, (int)packet.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion Notifications

        #region Hierarchy and Object Interface Methods



        /// <summary>
        /// The int overloads only widen the OID to long and forward to the long version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Wraps InternalFindObject with logging; the finally block logs even when the lookup
        /// throws, and in that case it reports that nothing was found before the exception
        /// continues.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject retVal = null;
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting RejectFeederDivision[{1}]:FindObject({0})", nOid, OID_Long); }

            try
            {
                retVal = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RejectFeederDivision.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retVal != null)
                    Logger.DoLog("RejectFeederDivision[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
                else
                    Logger.DoLog("RejectFeederDivision[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }

            return retVal;
        }



        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Same wrapper as FindObject, but around InternalFindObjectDeep.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject retVal = null;
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting RejectFeederDivision[{1}]:FindObjectDeep({0})", nOid, OID_Long); }

            try
            {
                retVal = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RejectFeederDivision.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retVal != null)
                    Logger.DoLog("RejectFeederDivision[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
                else
                    Logger.DoLog("RejectFeederDivision[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }

            return retVal;
        }




        /// <summary>
        /// The null check comes before the try block because the finally block reads
        /// dictServerObjects.Count.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting RejectFeederDivision[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long); }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RejectFeederDivision.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("RejectFeederDivision[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                    bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }

        }



        /// <summary>
        /// Fills the caller's list with this object and whatever the hook adds, and rejects a null
        /// list up front.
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
                Logger.DoLog("RejectFeederDivision.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }

        }



        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Unlike FindObject, the internal lookup here never matches this object's own OID; the
        /// result comes entirely from the hook.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject retVal = null;
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting RejectFeederDivision[{1}]:FindServerObject({0})", nServerObjectId, OID_Long); }

            try
            {
                retVal = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RejectFeederDivision.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retVal != null)
                    Logger.DoLog("RejectFeederDivision[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, OID_Long);
                else
                    Logger.DoLog("RejectFeederDivision[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }

            return retVal;
        }



        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Logs the boolean result in the finally block; if the lookup throws, the logged value is
        /// false.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool retVal = false;
            if (Logger.IsDebugEnabled) { Logger.DoLog("Starting RejectFeederDivision[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long); }

            try
            {
                retVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RejectFeederDivision.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("RejectFeederDivision[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
            }

            return retVal;
        }


        #endregion Hierarchy and Object Interface Methods

        #region IUndo

        /// <summary>
        /// Reads only the first UndoProperty of the operation and writes the stored value straight
        /// into the field, without calling the service or the rollback manager.
        /// </summary>
        void IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty affectedProperty = operation[0];
            ProxyTypes.PropertyId propertyId = affectedProperty.Id;
            object value = affectedProperty.Value;
            switch (propertyId)
            {
                case ProxyTypes.PropertyId.RejectFeederDivision_ComponentCapacity:
                    // Logs the current field value and the value being restored, under the "Undo"
                    // category, before the swap.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldComponentCapacity.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                    object tmpComponentCapacity = _fieldComponentCapacity;
                    // Unboxing with an int cast throws if the stored value is null or not an int.
                    _fieldComponentCapacity = (int)value;
                    value = tmpComponentCapacity;
                    break;

                case ProxyTypes.PropertyId.RejectFeederDivision_WaitingTime:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldWaitingTime.ToString() + "] Orig Value = [" + (value == null ? null : value.ToString()) + "].", "Undo");
                    object tmpWaitingTime = _fieldWaitingTime;
                    _fieldWaitingTime = (int)value;
                    value = tmpWaitingTime;
                    break;

                default:
                    // Property ids that this class does not handle are passed to OnCustomUndo.
                    value = this.OnCustomUndo(propertyId, value);
                    break;
            }

        }


        #endregion IUndo

        #region Private Internal Implementation

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Returns this object when the OID matches; otherwise the lookup is left to the
        /// OnInternalFindObject hook.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid) return this;
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RejectFeederDivision.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Checks its own OID first, as the shallow lookup does, and then lets the deep hook search
        /// further.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == nOid) return this;
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RejectFeederDivision.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Forwards the server object id straight to the hook with no check against this object's
        /// own ids.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RejectFeederDivision.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }



        /// <summary>
        /// Raises the hierarchy level by one before calling the hook; for example, a call with
        /// level 0 reaches OnInternalGetChildServerObjects with level 1. The caller's value is not
        /// changed, because the parameter is passed by value.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RejectFeederDivision.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds this object before calling the hook, so it comes ahead of anything the hook
        /// appends.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RejectFeederDivision.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }



        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Counts this object's own OID as referenced and otherwise asks the hook.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid) return true;
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("RejectFeederDivision.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }




        #endregion Private Internal Implementation
        #endregion Implementation
    }
}

/*
 * Represents one server-side ProFlowAtx record on the client as a proxy that owns a single
 * composite child, the AtxProcess held in _fieldProcess. The public constructor and Reload call
 * the server through a session channel inside a bounded retry loop. The internal constructors
 * adopt data, an association id or a create notification that a parent already received. Every
 * path that carries data goes through LoadData, which remaps temporary OIDs, registers the object
 * in the session caches and either reuses or replaces the child. Create, update and delete
 * notifications keep the child in step with the server. The search and enumeration methods check
 * this object, then the child's subtree, then overridable hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    
    /// <summary>
    /// This object is the proxy for C++ object.
    /// </summary>
    [Serializable()]
    public sealed partial class ProFlowAtx : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        
        /// <summary>
        /// Sole sub-object of this proxy, exposed read-only through Process. LoadData reloads it in
        /// place, replaces it or clears it. The notification handlers create, update or clear it,
        /// and every Find, hierarchy and enumeration method descends into it. Null means the last
        /// data or notification carried no process.
        /// </summary>
        private AtxProcess _fieldProcess;
        
        /// <summary>
        /// Runs after binary deserialization has finished. The session comes from
        /// Session.InitializingSessionForDeserialization, so that value must be set before
        /// deserializing starts. Resource objects are then put back into the static non-server
        /// cache under their OID, and parent links are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The null check on _session below reads the session attached here, so this call has
            // to come first.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if ((_session != null && IsResourceObject))
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Runs after the cache registration, so at this point the object is already findable
            // by OID.
            SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// Initializes a new instance of the  <see cref="ProFlowAtx"/> class.
        /// This constructor assumes that you are connecting to one SPI Adapter and sets the Session instance to the default
        /// for your project.  If you are connecting to more than one adapter, please use the constructor which takes a Session Instance as an input parameter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use ProFlowAtx(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ProFlowAtx()
        {
            // The scope tags log output from this constructor. The same pattern wraps each
            // server-calling method in this class.
            using (Log4NetRuntimeContextScope runtimeContextScope = new Log4NetRuntimeContextScope("ProFlowAtx()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ProFlowAtx()");
                }
                // retryCount is passed by ref to the ReliableChannelHelper calls, and the loop
                // condition reads it. The loop ends by return, by a rethrow, or once those helpers
                // leave the counter at MaxNumberOfRetryAttempts or above. If
                // MaxNumberOfRetryAttempts is 0 or less, the body never runs and the constructor
                // returns with nothing loaded and no exception.
                var retryCount = 0;
                // LoadData, Reload and OnUpdatedAssociation lock the same LockObject, so
                // construction cannot interleave with them. The nested lock taken in LoadData is
                // re-entered on the same thread, which Monitor allows.
                lock(LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service is not alive and we are not initializing the session (and therefore we neglected to check for liveness while
                            // initializing the session in the client constructor) check to see if the service is alive
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                // The service is marked dead and no session initialization is
                                // under way, so liveness is probed again instead of calling the
                                // server. continue skips the return below, and the loop condition
                                // is re-tested with whatever retryCount the helper left.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            else
                            {
                                // Create asks the server for a new object, and the returned data
                                // contract is loaded straight into this proxy. The service is
                                // marked alive only after both the call and the load succeed.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                            }
                            // Reached only after a successful load, because the service-dead
                            // branch always continues.
                            return;
                        }
                        catch (CommunicationException ex)
                        {
                            // Communication and socket failures are retried. The helper receives
                            // the counter by ref, and the loop runs again while attempts remain.
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged and rethrown unchanged, so
                            // construction fails at once with no retry.
                            Logger.DoLog("ProFlowAtx(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ProFlowAtx"/> class.
        /// This constructor is an overloaded version which takes a session argument.  If you are connecting to only one SPI Adapter, you can use the default constructor.
        /// </summary>
        /// <param name="session">Instance of the New session with which to connect to the SPI Adapter.</param>
        public ProFlowAtx(Session session) : 
                base(session)
        {
            // Uses the same retry protocol as the parameterless constructor. Because base(session)
            // runs first, SessionInstance here is the caller's session, and its own
            // MaxNumberOfRetryAttempts and liveness flags are used.
            using (Log4NetRuntimeContextScope runtimeContextScope = new Log4NetRuntimeContextScope("ProFlowAtx(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ProFlowAtx(ProxyArch.Session session)");
                }
                var retryCount = 0;
                lock(LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service is not alive and we are not initializing the session (and therefore we neglected to check for liveness while
                            // initializing the session in the client constructor) check to see if the service is alive
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            else
                            {
                                // The created object's data is loaded through LoadData, so it gets
                                // the same OID remapping and cache registration as any other load.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                            }
                            return;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ProFlowAtx(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ProFlowAtx"/> class.
        /// This constructor is for loading the data returned from the server into an object.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="session">Proxy connection session.</param>
        internal ProFlowAtx(Contracts.Data.Business.Objects.ProFlowAtx data, IObject parent, Session session) : 
                base(session)
        {
            // The parent is attached before loading. The object is added to the parent's
            // sub-object cache only after LoadData has set the OID, which may have been remapped
            // from a negative value.
            this.SetParent(parent, false, true);
            this.LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ProFlowAtx"/> class.
        /// This constructor is for loading the data returned from the server into a object which has an AssociationId.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="aid">The aid.</param>
        /// <param name="session">The session.</param>
        internal ProFlowAtx(Contracts.Data.Business.Objects.ProFlowAtx data, IObject parent, AssociationId aid, Session session) : 
                base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // Stored after the load. OnUpdatedAssociation later sends this value to the server as
            // an int.
            this._aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Initializes a new instance of the  <see cref="ProFlowAtx"/> class.
        /// This constructor is for creating an instance of the object but not loading the data.
        /// The data will need to be loaded by calling |LoadData()| or |Reload()| methods
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="notificationCreate">The notification create.</param>
        /// <param name="session">Proxy connection session.</param>
        internal ProFlowAtx(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : 
                base(session, notificationCreate)
        {
            // No server call and no LoadData happen here, so the object type is set explicitly.
            // Initial values come only from the embedded update notification. When
            // NotificationUpdate is null, the object is still marked loaded and _fieldProcess
            // stays null until a later notification or load fills it.
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ProFlowAtx);
            if ((null != notificationCreate.NotificationUpdate))
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Initializes a new instance of the  <see cref="ProFlowAtx"/> class.
        /// This constructor is for creating an instance of an Object with an AssociationId but not loading the data.
        /// The data will need to be loaded by calling |LoadData()| or |Reload()| methods.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="aid">The aid.</param>
        /// <param name="session">The session.</param>
        internal ProFlowAtx(IObject parent, AssociationId aid, Session session) : 
                base(session)
        {
            // Marked loaded without any data, so Process returns null until LoadData, Reload or a
            // create or update notification supplies a child.
            this.SetParent(parent, false, true);
            this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ProFlowAtx);
            this._aid = aid;
            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Lets base-class code hand over untyped data. The as cast makes a null or a different
        /// contract type a silent no-op.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.ProFlowAtx objData = (data as Contracts.Data.Business.Objects.ProFlowAtx);
            if ((null != objData))
            {
                this.LoadData(objData);
            }
        }
        
        /// <summary>
        /// Loads the passed in data..
        /// </summary>
        /// <param name="data">The data.</param>
        internal void LoadData(Contracts.Data.Business.Objects.ProFlowAtx data)
        {
            // Takes the same lock as the constructors and Reload. Callers that already hold it
            // re-enter it without blocking.
            lock(LockObject)
            {
                // data is dereferenced here before any check, so a null argument throws at this
                // line.
                Logger.DoLog("Loading ProFlowAtx with OID: {0}", data.OID_Long);
                // A resource object loads only once. Later data for an already-loaded resource is
                // ignored, and this applies to Reload as well.
                if ((IsLoaded && IsResourceObject))
                {
                    return;
                }
                // Cleared for the duration of the load, so if any step below throws, the object
                // stays marked as not loaded.
                IsLoaded = false;
                
                // Negative OIDs are replaced through the session's MapOids table, and the incoming
                // data object itself is changed. For example, OID -5 with MapOids mapping -5 to
                // 1200 loads as 1200. An unmapped -5, or any OID of 0 or more, is kept as it is.
                if ((data.OID_Long < 0))
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                }
                
                // The final OID is set before the base load and before the newly-created cache
                // registration, so the cache key matches the remapped value.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // The child is reconciled only when the data carries a process. A null
                // data.Process drops the current child below.
                if ((null != data.Process))
                {
                    // Reuse requires both the same OID and the same object type. For example, an
                    // existing child with OID 77 and incoming process data with OID 77 and a
                    // matching ObjectType_Int is reloaded in place, so other holders of that
                    // instance see the new values.
                    if (((null != _fieldProcess) 
                                && ((_fieldProcess.OID_Long == data.Process.OID_Long) 
                                && (_fieldProcess.ObjectType == ((Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)(data.Process.ObjectType_Int))))))
                    {
                        _fieldProcess.LoadData(data.Process);
                    }
                    else
                    {
                        // Any mismatch, or no existing child, gets a new or cached instance from
                        // the helper. It is tied to this object as parent under the
                        // ProFlowAtx_m_spProcess association.
                        _fieldProcess = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.AtxProcess, AtxProcess>(SessionInstance, data.Process, this, AssociationId.ProFlowAtx_m_spProcess, false);
                    }
                }
                else
                {
                    // The incoming data has no process, so any previously held child is released.
                    _fieldProcess = null;
                }
                
                // Resource objects also go into the static non-server cache, the same registration
                // that deserialization performs.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                // The type is set before the OnLoadDataComplete hook sees the data. IsLoaded
                // becomes true only after the hook returns without an exception.
                this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ProFlowAtx);
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }
        
        
        /// <summary>
        /// This Method reloads all the data from the server to the client.
        /// </summary>
        public override void Reload()
        {
            // Uses the same retry and liveness pattern as the constructors, but fetches existing
            // data instead of creating an object.
            using (Log4NetRuntimeContextScope runtimeContextScope = new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ProFlowAtx.Reload()");
                }
                var retryCount = 0;
                lock(LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service is not alive and we are not initializing the session (and therefore we neglected to check for liveness while
                            // initializing the session in the client constructor) check to see if the service is alive
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            else
                            {
                                // The server is asked for this object by OID, ParentId_Long and
                                // ServerObjectId. The result goes through LoadData, so an
                                // already-loaded resource object keeps its current state.
                                Contracts.Data.Business.Objects.ProFlowAtx data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                            }
                            return;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ProFlowAtx.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Gets the Process.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.AtxProcess Process
        {
            // Read-only to callers. The value changes only through loads, notifications and
            // deletions handled in this class.
            get
            {
                return _fieldProcess;
            }
        }
        
        /// <summary>
        /// Override this method to be notified when an association is updated.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Pushes the current association id to the server using the same retry pattern.
            // Nothing is returned or reloaded afterwards.
            using (Log4NetRuntimeContextScope runtimeContextScope = new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ProFlowAtx.OnUpdatedAssociation()");
                }
                var retryCount = 0;
                lock(LockObject)
                {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service is not alive and we are not initializing the session (and therefore we neglected to check for liveness while
                            // initializing the session in the client constructor) check to see if the service is alive
                            if (!(SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                continue;
                            }
                            else
                            {
                                // ServerObjectId is passed in both the first and third arguments
                                // and ParentId_Long in the second. _aid is sent as its underlying
                                // int value.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, ((int)(_aid)));
                                SessionInstance.IsServiceAlive = true;
                            }
                            return;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("ProFlowAtx.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Resolves the channel from SessionManager by the name "IProFlowAtx" and this object's
        /// session. Each retry iteration calls this again.
        /// </summary>
        private IProFlowAtx GetChannel()
        {
            return SessionManager.GetChannel<IProFlowAtx>("IProFlowAtx", SessionInstance);
        }
        
        /// <summary>
        /// Gives IProxy callers the raw service channel for this object's session.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }
        
        /// <summary>
        /// Only notifications whose AID_Int equals this constant create the child, and only when
        /// there is no child yet or the current one has OID 0. An existing child with a real OID is
        /// kept. Notifications with any other AID_Int go to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            if ((notificationCreate.AID_Int == 936))
            {
                if (((null == _fieldProcess) 
                            || (_fieldProcess.OID_Long == 0)))
                {
                    _fieldProcess = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Proxy.Business.Objects.AtxProcess>(SessionInstance, notificationCreate, this);
                }
            }
            else
            {
                this.OnCustomProcessCreateNotification(notificationCreate);
            }
        }
        
        /// <summary>
        /// If the deleted OID is the child's, the child is removed from the named server parent
        /// when there is one, then cleared, and true is returned. Otherwise the custom hook decides
        /// and returns the result.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (((null != _fieldProcess) 
                        && (_fieldProcess.OID_Long == nDeleteSubObjectOid)))
            {
                if ((null != ServerParentNamed))
                {
                    ServerParentNamed.RemoveSubObject(_fieldProcess);
                }
                _fieldProcess = null;
                return true;
            }
            else
            {
                return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
            }
        }
        
        
        /// <summary>
        /// Packets are applied in order, each with its own version. The packet whose PropertyId_Int
        /// equals this constant replaces the child through SetVersionAndUpdate, and a null NewValue
        /// is cast through as null. Every other packet goes to the custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                if ((packet.PropertyId_Int == 2909))
                {
                    this.SetVersionAndUpdate<Proxy.Business.Objects.AtxProcess>(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProFlowAtx_Process, version, ref this._fieldProcess, (Proxy.Business.Objects.AtxProcess)packet.NewValue);
                }
                else
                {
                    this.OnCustomProcessUpdateNotification(packet);
                }
            }
        }
        
        /// <summary>
        /// Every int OID widens to long without loss, so each int overload simply forwards to its
        /// long counterpart.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }
        
        /// <summary>
        /// Wraps InternalFindObject with logging. If the search throws, the result is still null
        /// when finally runs, so the log says "did not find" before the exception propagates.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject findObjectResult = null;
            
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProFlowAtx[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                findObjectResult = InternalFindObject(nOid);
                return findObjectResult;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProFlowAtx.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (null != findObjectResult)
                {
                    Logger.DoLog("ProFlowAtx[{2}].FindObject({0}) found object type: {1}", nOid, findObjectResult.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ProFlowAtx[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Same wrapper pattern as FindObject, for the deep search.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            using (Log4NetRuntimeContextScope runtimeContextScope = new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject findObjectDeepResult = null;
                
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ProFlowAtx[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try
                {
                    findObjectDeepResult = InternalFindObjectDeep(nOid);
                    return findObjectDeepResult;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ProFlowAtx.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    if (null != findObjectDeepResult)
                    {
                        Logger.DoLog("ProFlowAtx[{2}].FindObjectDeep({0}) found object type: {1}", nOid, findObjectDeepResult.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("ProFlowAtx[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
            }
        }
        
        /// <summary>
        /// A null dictionary is rejected before any logging. The count logged in finally is the
        /// whole dictionary, including entries that were already there before this call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (Log4NetRuntimeContextScope runtimeContextScope = new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                if ((null == dictServerObjects))
                {
                    throw new System.ArgumentNullException("dictServerObjects");
                }
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ProFlowAtx[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    return;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ProFlowAtx.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("ProFlowAtx[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
        }
        
        /// <summary>
        /// Wraps InternalGetChildSubObjects and logs only on failure. The caller's list receives
        /// this object and its eligible descendants.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
            if ((null == childObjects))
            {
                throw new System.ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProFlowAtx.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Same wrapper pattern as FindObject, for the search by server object id.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject findServerObjectResult = null;
            
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting ProFlowAtx[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                findServerObjectResult = InternalFindServerObject(nServerObjectId);
                return findServerObjectResult;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProFlowAtx.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (null != findServerObjectResult)
                {
                    Logger.DoLog("ProFlowAtx[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, findServerObjectResult.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("ProFlowAtx[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Logs the result in finally. When the search throws, the logged value is the initial
        /// false.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (Log4NetRuntimeContextScope runtimeContextScope = new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                bool isReferencedInHierarchyResult = false;
                
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting ProFlowAtx[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try
                {
                    isReferencedInHierarchyResult = InternalIsReferencedInHierarchy(nOid);
                    return isReferencedInHierarchyResult;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ProFlowAtx.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("ProFlowAtx[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferencedInHierarchyResult, OID_Long);
                }
            }
        }
        
        /// <summary>
        /// Only the first entry of the operation is read. OnCustomUndo may transform the stored
        /// value, and the result is written back into that same UndoProperty rather than applied to
        /// a field here.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object value = undoProperty.Value;
            value = OnCustomUndo(propertyId, value);
            undoProperty.Value = value;
        }
        
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        
        /// <summary>
        /// Search order is this object, then the child's own OID, then the child's subtree, then
        /// the OnInternalFindObject hook. The first match wins, so a child with the requested OID
        /// is returned without searching below it.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            IObject findObjectReturn = null;
            try
            {
                if ((OID_Long == nOid))
                {
                    findObjectReturn = this;
                    return findObjectReturn;
                }
                
                IObject foundObject = null;
                if ((null != _fieldProcess))
                {
                    if ((_fieldProcess.OID_Long == nOid))
                    {
                        findObjectReturn = _fieldProcess;
                        return findObjectReturn;
                    }
                    // The cast to InternalIObject is what makes the recursive search on the child
                    // reachable.
                    foundObject = ((InternalIObject)(_fieldProcess)).InternalFindObject(nOid);
                    if ((null != foundObject))
                    {
                        findObjectReturn = foundObject;
                        return findObjectReturn;
                    }
                }
                foundObject = this.OnInternalFindObject(nOid);
                findObjectReturn = foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProFlowAtx.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            return findObjectReturn;
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Follows the same order as InternalFindObject but calls the Deep variants on the child
        /// and the hook. Any difference in reach comes from those implementations.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject foundObject = null;
                if ((OID_Long == nOid))
                {
                    return this;
                }
                
                if ((null != _fieldProcess))
                {
                    if ((_fieldProcess.OID_Long == nOid))
                    {
                        return _fieldProcess;
                    }
                    foundObject = ((InternalIObject)(_fieldProcess)).InternalFindObjectDeep(nOid);
                    if ((null != foundObject))
                    {
                        return foundObject;
                    }
                }
                foundObject = this.OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProFlowAtx.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Neither this object's nor the child's ids are compared here. The child's subtree is
        /// searched first, and a match on this object itself can come only from
        /// OnInternalFindServerObject.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject foundObject = null;
                if ((null != _fieldProcess))
                {
                    foundObject = ((InternalIObject)(_fieldProcess)).InternalFindServerObject(nServerObjectId);
                    if ((null != foundObject))
                    {
                        return foundObject;
                    }
                }
                foundObject = this.OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProFlowAtx.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        
        /// <summary>
        /// The level is raised once before descending. For example, a call with level 0 passes 1 to
        /// both the child and the hook. Resource children are skipped, and skipping them also
        /// excludes their subtrees.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                if (((null != _fieldProcess) && !_fieldProcess.IsResourceObject))
                {
                    ((InternalIObject)(_fieldProcess)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                
                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProFlowAtx.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// This object is added first, then the child's subtree, then the hook's additions, so the
        /// list comes out in pre-order. Resource and named children are skipped together with their
        /// descendants.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                if (((null != _fieldProcess) && !_fieldProcess.IsResourceObject && !_fieldProcess.IsNamedObject))
                {
                    ((InternalIObject)(_fieldProcess)).InternalGetChildSubObjects(childObjects);
                }
                
                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProFlowAtx.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Returns true as soon as this object, the child or anything in the child's subtree has
        /// the OID. Otherwise the OnInternalIsReferencedInHierarchy hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if ((OID_Long == nOid))
                {
                    return true;
                }
                
                if ((null != _fieldProcess))
                {
                    if ((_fieldProcess.OID_Long == nOid))
                    {
                        return true;
                    }
                    
                    if (((InternalIObject)(_fieldProcess)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("ProFlowAtx.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}

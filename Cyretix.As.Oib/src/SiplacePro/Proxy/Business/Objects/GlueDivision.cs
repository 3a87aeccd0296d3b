/*
 * Keeps a client-side proxy for a glue division: a server-side object whose one association is a
 * reference to a process material. Each constructor, Reload, the GlueMaterial setter and
 * OnUpdatedAssociation use the same pattern. They lock LockObject and call the IGlueDivision
 * channel in a retry loop. On success they feed any returned data contract through LoadData.
 * Incoming notifications and undo records update the same pair of fields: the material's OID held
 * in a coupler, and a lazily resolved ProcessMaterial instance. The Find*, GetChild* and
 * IsReferencedInHierarchy members walk this object and that material, then hand off to the
 * base-class hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using ProxyContracts = Cyretix.As.Oib.SiplacePro.Contracts;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using ProxyBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using ProxyObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using ProxyInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using ProxyAttributes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using ProxyTypes = Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using ProxyExceptions = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using ProxyContractsDataArch = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using ProxyContractsXchgData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using ProxyContractsService = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using ProxyContractsService2 = Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;

    /// <summary>
    /// A non-server proxy object that the session's object cache tracks by OID. It is serializable,
    /// so the deserialization callback below must rebuild the session link and cache entries that
    /// serialization does not restore.
    /// </summary>
    [Serializable()]
    public sealed class GlueDivision : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, ProxyInterfaces.IProxy, ProxyInterfaces.IUndo
    {
        /// <summary>
        /// Resolved glue material instance, filled lazily from the coupler below. Null means either
        /// no reference or not yet resolved, so code must consult the coupler's IsLoaded to tell
        /// the two apart.
        /// </summary>
        private ProcessMaterial _fieldGlueMaterial; 
        /// <summary>
        /// Holds the referenced material's OID, set from loaded data, setter calls, undo and update
        /// notifications. It is the source of truth that the getter and the Internal* walkers
        /// resolve into the instance field. Being readonly, it is mutated through SetOID rather
        /// than replaced.
        /// </summary>
        private readonly ProxyArch.Objects.Coupler _fieldGlueMaterialId = new ProxyArch.Objects.Coupler();    
        #region Constructors & Initializers
        #region Constructors: non-transactional

        /// <summary>
        /// Creates a new glue division on the server with the material reference preset, using the
        /// default session instance.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GlueDivision(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GlueDivision(ProcessMaterial objGlueMaterial) 
        {
            // The start message is only logged when debug logging is on; the text is a literal and
            // does not include the actual OID.
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GlueDivision(objGlueMaterial==null?0:objGlueMaterial.OID)");
            }
            // The server creation runs inside a transaction scope on the session, which is
            // committed only after the retry loop ends without throwing; any rethrown exception
            // leaves the scope without Commit.
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {             
                // Attempt counter shared with the reliable-channel helpers, which receive it by
                // reference, so their changes decide when the loop gives up.
                var iTry = 0;
                // Holding LockObject for the whole loop keeps a concurrent LoadData or property
                // call on this instance from interleaving; LoadData takes the same lock again,
                // which a C# lock allows on the same thread.
                lock (LockObject)
                {                                  
                    // If the attempts run out without a successful call, the loop just ends and
                    // nothing is loaded into this instance.
                    while (iTry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session believes the service is down and is not still
                            // starting up, a liveness check is forced instead of a call, and the
                            // loop restarts without reaching the channel.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iTry);
                                continue;
                            }

                            // Only the material's OID goes into the data contract, not the
                            // ProcessMaterial object itself; a null material leaves the field at
                            // its default.
                            var data = new ProxyContracts.Data.Business.Objects.GlueDivision();
                            // We need to do that in order to avoid problems with serialization
                            if (objGlueMaterial != null)
                            {
                                data.GlueMaterial_Long = objGlueMaterial.OID_Long;
                            }
                            // The server returns the full created data contract, and LoadData
                            // copies it in, assigning this proxy its OID and cache entries.
                            LoadData(GetChannel().CreateWithInitialData(data));
                    
                            // A successful call proves the service reachable, so the flag is
                            // restored for later calls.
                            SessionInstance.IsServiceAlive = true;      
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            // Communication and socket faults are treated as transient: the helper
                            // records the failure and adjusts the attempt count, and the loop
                            // tries again.
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iTry, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iTry, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged and rethrown unchanged, ending the
                            // loop at once.
                            Logger.DoLog("GlueDivision(ProxyBiz.ProcessMaterial objGlueMaterial): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    };
                } 
                scope.Commit();
            }
        }
        /// <summary>
        /// Same creation path as the constructor above, but bound to an explicit session passed to
        /// the base class, so channel, cache and retry limit all come from that session.
        /// </summary>
        public GlueDivision(ProcessMaterial objGlueMaterial, ProxyArch.Objects.Session session) : base (session)
        {
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GlueDivision(objGlueMaterial==null?0:objGlueMaterial.OID)");
            }
            using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
            {             
                var iTry = 0;
                lock (LockObject)
                {                                  
                    while (iTry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iTry);
                                continue;
                            }

                            var data = new ProxyContracts.Data.Business.Objects.GlueDivision();
                            // We need to do that in order to avoid problems with serialization
                            if (objGlueMaterial != null)
                            {
                                data.GlueMaterial_Long = objGlueMaterial.OID_Long;
                            }
                            LoadData(GetChannel().CreateWithInitialData(data));
                    
                            SessionInstance.IsServiceAlive = true;      
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException cex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iTry, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iTry, sex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("GlueDivision(ProxyBiz.ProcessMaterial objGlueMaterial, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    };
                } 
                scope.Commit();
            }
        }
        /// <summary>
        /// After binary deserialization the session reference is pointed at the session marked for
        /// deserialization. Resource objects are then re-registered in its static cache under their
        /// OID, and parent links are rebuilt.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
            // Both guards are needed: the session may still be null, and only resource objects
            // belong in the static cache.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Creates an empty glue division on the server using the default session. Unlike the
        /// preset constructor, it runs without a transaction scope.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GlueDivision(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GlueDivision() 
        {
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GlueDivision()");
            }
            var iTry = 0;
            lock (LockObject)
            {
                while (iTry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iTry);
                            continue;
                        }

                        // Create takes no data, so the server decides initial values, and the
                        // returned contract is loaded as-is.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iTry, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iTry, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("GlueDivision(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Parameterless creation against an explicit session; retry and error handling match the
        /// other constructors.
        /// </summary>
        public GlueDivision(ProxyArch.Objects.Session session) : base (session)
        {
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GlueDivision()");
            }
            var iTry = 0;
            lock (LockObject)
            {
                while (iTry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iTry);
                            continue;
                        }

                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iTry, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iTry, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("GlueDivision(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #endregion

        #region Constructors: Internal Use Only

        /// <summary>
        /// Wraps data already fetched from the server as a child of parent. Unlike the overload
        /// below, it passes true as the first SetParent flag and sets no association id. The order
        /// matters: the parent is set before LoadData, and the object is registered with the
        /// parent's sub-object cache after it.
        /// </summary>
        internal GlueDivision(ProxyContractsXchgData.GlueDivision data, ProxyInterfaces.IObject parent, ProxyArch.Objects.Session session) : base (session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Variant for data reached through a specific association of the parent; the association
        /// id is stored in _aid, which OnUpdatedAssociation later sends to the server.
        /// </summary>
        internal GlueDivision(ProxyContractsXchgData.GlueDivision data, ProxyInterfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base (session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a server create notification. The base constructor receives the
        /// notification, and any update embedded in it is applied through the normal update path
        /// before the object is marked loaded.
        /// </summary>
        internal GlueDivision(ProxyInterfaces.IObject parent, ProxyContractsDataArch.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Objects.Session session) : base (session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.GlueDivision);
            
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a loaded placeholder for an association without any data contract; the material
        /// coupler keeps its default state until an update or load fills it.
        /// </summary>
        internal GlueDivision(ProxyInterfaces.IObject parent, ProxyTypes.AssociationId aid, ProxyArch.Objects.Session session) : base (session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ProxyTypes.ObjectType.GlueDivision);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        /// <summary>
        /// Base-class entry point for loading: data of any other contract type is silently ignored
        /// rather than rejected.
        /// </summary>
        internal override void LoadDataFromBase(ProxyContractsDataArch.BaseClasses.ObjectBase data) 
        {
            ProxyContractsXchgData.GlueDivision dataObject = data as ProxyContractsXchgData.GlueDivision;
            if (dataObject != null) 
                LoadData(dataObject);
        }

        /// <summary>
        /// Central copy from a data contract into this proxy, used by every constructor, Reload and
        /// the base loader. The lock ensures readers never see a half-loaded state.
        /// </summary>
        internal void LoadData(ProxyContractsXchgData.GlueDivision data)   
        {           
            lock (LockObject)
            {
                // Resource objects, once loaded, are never overwritten by later loads, so a Reload
                // has no effect on them.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading GlueDivision with OID: {0}", data.OID_Long);
                // Cleared first so that, if anything below throws, the object stays marked as not
                // loaded.
                IsLoaded = false;

                // Negative OIDs are temporary ones; if the session has mapped one to a real OID,
                // the real OID is used instead. For example, data carrying -5 with MapOids[-5] =
                // 1200 is loaded as OID 1200, and the contract itself is updated too.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                // The OID must be set before the cache calls below, which key this object by
                // OID_Long.
                SetOid(data.OID_Long);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // Only the material's OID is stored. The instance field is cleared so the next
                // GlueMaterial read re-resolves from the freshly loaded OID instead of returning a
                // stale object.
                _fieldGlueMaterialId.SetOID(data.GlueMaterial_Long, SessionInstance);
                _fieldGlueMaterial = null;
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(ProxyTypes.ObjectType.GlueDivision);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Refetches this object's state from the server by OID, parent id and server object id,
        /// and copies it in through LoadData. It uses the same retry loop as the constructors but
        /// no transaction scope.
        /// </summary>
        public override void Reload()
        {
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GlueDivision.Reload()");
            }
            var iTry = 0;
            lock (LockObject)
            {
                while (iTry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iTry);
                            continue;
                        }

                        var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(data);

                        SessionInstance.IsServiceAlive = true;      
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iTry, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iTry, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("GlueDivision.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                };
            }
        }
        #endregion

        #region AliasProperties
        #endregion
    
        #region Properties
        #region Associations
        #region GlueMaterial

        /// <summary>
        /// Reading resolves the referenced material on first use and caches it. Writing sends the
        /// change to the server first and only then updates local state and records the old value
        /// for rollback.
        /// </summary>
        [ProxyAttributes.Documentation("Reference to the glue material.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [ProxyAttributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [ProxyAttributes.Model(true)]
        [ProxyAttributes.PropertyStereoType(ProxyArch.Types.PropertyType.Coupler)]
        public ProcessMaterial GlueMaterial
        { 
            get 
            {
                try
                {
                    // Resolution happens only when a coupler OID is present and nothing is cached
                    // yet; otherwise the cached value, or null, is returned without a server call.
                    if(_fieldGlueMaterial == null && _fieldGlueMaterialId.IsLoaded)
                    {
                        _fieldGlueMaterial = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldGlueMaterialId);
                    }
                    return _fieldGlueMaterial; 
                }
                catch (Exception ex)
                {
                    Logger.DoLog("GlueDivision:ProxyBiz.ProcessMaterial GlueMaterial: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set 
            {
                // A write is skipped when the new value equals the cached instance, or when both
                // the coupler and the value are empty. If the coupler holds an OID that has not
                // yet been resolved, even an equal value goes to the server.
                if ((_fieldGlueMaterial != null && _fieldGlueMaterial.Equals(value)) || (!_fieldGlueMaterialId.IsLoaded && value == null))
                {
                    return;
                }

                // Rejects materials that belong to a different session before any server call is
                // made.
                ValidateObjectSessionInstances(value);

                // The whole change is one transaction on the session; Commit runs only after the
                // loop ends without an exception.
                using (ProxyArch.Objects.TransactionScope scope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    var iTry = 0;
                    lock (LockObject)
                    {
                        while (iTry < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(
                                        SessionInstance, ref iTry);
                                    continue;
                                }

                                if (value != null)
                                {
                                    // The server call comes before any local change, so if it
                                    // fails, the coupler and cached instance still hold the old
                                    // reference.
                                    GetChannel().set_GlueMaterialRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                    _fieldGlueMaterialId.SetOID(value.OID_Long, SessionInstance);
                                    // The previous instance must be recorded before the field is
                                    // overwritten on the next line; swapping these two lines would
                                    // make rollback restore the new value.
                                    RollbackManager.Set(_fieldGlueMaterial, ProxyTypes.PropertyId.GlueDivision_GlueMaterialRef, this);
                                    _fieldGlueMaterial = value;
                                }
                                else
                                {
                                    // Clearing the reference goes through a separate channel
                                    // method with a null argument, and the coupler is reset to OID
                                    // 0.
                                    GetChannel().set_GlueMaterial_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                    _fieldGlueMaterialId.SetOID(0, SessionInstance);
                                    RollbackManager.Set(_fieldGlueMaterial, ProxyTypes.PropertyId.GlueDivision_GlueMaterialRef, this);
                                    _fieldGlueMaterial = null;
                                }

                                SessionInstance.IsServiceAlive = true;                        
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException cex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iTry, cex,
                                                                                                 SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException sex)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iTry, sex,
                                                                                                 SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog(
                                    "GlueDivision:ProxyBiz.ProcessMaterial GlueMaterial: Got exception!",
                                    Logger.LogLevel.Error, ex);
                                throw;
                            }
                        };
                    }
                    scope.Commit();
                }
            }
        }
    
        #endregion
        #endregion

        #endregion
    
        #region Methods

        /// <summary>
        /// Tells the server that this object's association changed. It sends ServerObjectId as the
        /// first argument, where other calls pass OID_Long, and sends the stored association id as
        /// an int, all inside the usual retry loop.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GlueDivision.OnUpdatedAssociation()");
            }
            var iTry = 0;
            lock (LockObject)
            {                   
                while (iTry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iTry);
                            continue;
                        }

                        GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;      
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException cex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iTry, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref iTry, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("GlueDivision.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #region Proxy

        /// <summary>
        /// Channels are obtained per session from the session manager under the contract name, so
        /// each call uses the connection of this object's own session.
        /// </summary>
        private ProxyContractsService.IGlueDivision GetChannel()            
        {
            return ProxyArch.Objects.SessionManager.GetChannel<ProxyContractsService.IGlueDivision>("IGlueDivision", SessionInstance);
        }
        /// <summary>
        /// Exposes the raw service channel through the IProxy interface.
        /// </summary>
        object ProxyInterfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion
                  
        #region Virtual Methods
        /// <summary>
        /// Create notifications carry nothing this class handles itself, so they are passed
        /// entirely to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(ProxyContractsDataArch.Notifications.NotificationCreateSubObject notificationCreate)        
        {
            var aid = notificationCreate.AID_Int;
            
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Deletion of sub-objects is left wholly to the custom hook, whose result is returned
        /// as-is.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary>
        /// Applies each packet of an update notification in order; a later packet for the same
        /// property overrides an earlier one.
        /// </summary>
        internal override void ProcessUpdateNotification(ProxyContractsDataArch.Notifications.NotificationUpdate notificationUpdate)        
        {
            foreach (var packet in notificationUpdate.Packets)
            {
                // The packet version goes with the value so the base helper can apply the change
                // by version.
                var iVersion = packet.Version;
                switch (packet.PropertyId_Int)
                {   
                    case 1935: // ID: 1935 Name: GlueDivision_GlueMaterialRef Type: Coupler
                        // The glue material reference arrives as an OID. The helper updates the
                        // coupler and the cached instance together, passed by reference. NewValue
                        // must be a boxed long; any other boxed type makes the unboxing cast throw
                        // InvalidCastException.
                        SetVersionAndUpdateReference(ProxyTypes.PropertyId.GlueDivision_GlueMaterialRef, iVersion, ref _fieldGlueMaterial, _fieldGlueMaterialId, (long)packet.NewValue);
                        break;
                    default:
                        // Properties not handled here go to the custom hook instead of being
                        // dropped.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }                
            }
        } 
        /// <summary>
        /// Old int overload; the OID is widened to long, which cannot lose value.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyInterfaces.IObject FindObject(int nOid)
        {
            return FindObject(((long)nOid));
        }
        /// <summary>
        /// Public wrapper around InternalFindObject that adds logging. The finally block logs the
        /// outcome even when an exception is rethrown, in which case it reports "did not find".
        /// </summary>
        public override ProxyInterfaces.IObject FindObject(long nOid)
        {
            ProxyInterfaces.IObject aObj = null;
            if(Logger.IsDebugEnabled)
            {
                // Only this start message depends on debug logging; the result messages in finally
                // are logged in every case.
                Logger.DoLog(@"Starting GlueDivision[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                aObj = InternalFindObject(nOid);
            }   
            catch (Exception ex)
            {
                Logger.DoLog("GlueDivision.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if(aObj != null)
                {
                    Logger.DoLog("GlueDivision[{2}].FindObject({0}) found object type: {1}", nOid, aObj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("GlueDivision[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return aObj;
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyInterfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep(((long)nOid));
        }
        /// <summary>
        /// Public wrapper around InternalFindObjectDeep with the same logging pattern as
        /// FindObject.
        /// </summary>
        public override ProxyInterfaces.IObject FindObjectDeep(long nOid)
        {
            ProxyInterfaces.IObject aObj = null;
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting GlueDivision[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                aObj = InternalFindObjectDeep(nOid);
            }   
            catch (Exception ex)
            {
                Logger.DoLog("GlueDivision.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if(aObj != null)
                {
                    Logger.DoLog("GlueDivision[{2}].FindObjectDeep({0}) found object type: {1}", nOid, aObj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("GlueDivision[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return aObj;
        }
        
        /// <summary>
        /// Collects server objects reachable from this object into the dictionary, keyed by object
        /// with its hierarchy level as value. The null check comes first, so a null dictionary
        /// throws before anything is logged.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyBase.ServerObjectBase, int> dictServerObjects)
        {            
            if(dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting GlueDivision[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }            
            catch (Exception ex)
            {
                Logger.DoLog("GlueDivision.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logs the dictionary's total size, which includes entries the caller put in
                // before this call, not only those added here.
                Logger.DoLog("GlueDivision[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }
        /// <summary>
        /// Public wrapper that checks the list for null and delegates to
        /// InternalGetChildSubObjects.
        /// </summary>
        public override void GetChildSubObjects(List<ProxyInterfaces.IObject> childObjects)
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
                Logger.DoLog("GlueDivision.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyInterfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject(((long)nServerObjectId));
        }
        /// <summary>
        /// Public wrapper around InternalFindServerObject, logging the outcome in finally like the
        /// other finders.
        /// </summary>
        public override ProxyInterfaces.IObject FindServerObject(long nServerObjectId)
        {
            ProxyInterfaces.IObject aObj = null;
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting GlueDivision[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                aObj = InternalFindServerObject(nServerObjectId);
            }   
            catch (Exception ex)
            {
                Logger.DoLog("GlueDivision.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if(aObj != null)
                {
                    Logger.DoLog("GlueDivision[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, aObj.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("GlueDivision[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return aObj;            
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy(((long)nOid));
        }
        /// <summary>
        /// Public wrapper around InternalIsReferencedInHierarchy; the result is logged in finally,
        /// so an exception is logged as false.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bResult = false;
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting GlueDivision[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                bResult = InternalIsReferencedInHierarchy(nOid);
            }   
            catch (Exception ex)
            {
                Logger.DoLog("GlueDivision.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("GlueDivision[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID_Long);
            }
            return bResult;
        }        
        #endregion

        #region Internal Methods

        /// <summary>
        /// Restores a property from an undo record. Only the first UndoProperty of the operation is
        /// read, and its PropertyId selects the field.
        /// </summary>
        void ProxyInterfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            ProxyArch.Rollback.UndoProperty item = operation[0];
            ProxyTypes.PropertyId pid = item.Id;
            object value = item.Value;
            switch (pid)
            {
                case ProxyTypes.PropertyId.GlueDivision_GlueMaterialRef: // ID: 1935 Name: GlueDivision_GlueMaterialRef Type: Coupler
                    Logger.DoLog("Object [" + ObjectTypeName+ "] OID [" + OID_Long.ToString() + "] PropertyId [" + pid.ToString() + "] Value ] [" + (_fieldGlueMaterial == null ? null : _fieldGlueMaterial.ToString()) + "] Orig Value = [" + (value == null ? null : value.ToString())+ "].", "Undo");

                    // The current instance is kept so the record can hold it as the value to
                    // restore on a redo.
                    ProcessMaterial valueGlueMaterial = _fieldGlueMaterial;
                    _fieldGlueMaterial = (ProcessMaterial)value;
                    // The coupler is kept in line with the restored instance: its OID when not
                    // null, otherwise 0, the same encoding the setter uses for "no material".
                    if (_fieldGlueMaterial != null)
                    {
                        _fieldGlueMaterialId.SetOID(_fieldGlueMaterial.OID_Long, SessionInstance);                        
                    }
                    else
                    {
                        _fieldGlueMaterialId.SetOID(0, SessionInstance);
                    }
                    value = valueGlueMaterial;
                    break;

                default:
                    // Properties not handled here are restored by the custom undo hook.
                    value = OnCustomUndo(pid, value);
                    break;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyInterfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject(((long)nOid));
        }
        /// <summary>
        /// Matches only this object's own OID; otherwise the search goes to the base hook. The
        /// referenced material is not searched here, unlike in InternalFindObjectDeep.
        /// </summary>
        public override ProxyInterfaces.IObject InternalFindObject(long nOid)
        {            
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GlueDivision.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyInterfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep(((long)nOid));
        }
        /// <summary>
        /// Depth-first search: this object first, then the referenced material and everything under
        /// it, then the base hook. The first match wins.
        /// </summary>
        public override ProxyInterfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                ProxyInterfaces.IObject aObj = null;
                if (OID_Long == nOid)
                {
                    return this;
                }

                // The material is resolved here even if it was never read, so a deep search can
                // trigger loading of the referenced object.
                if (_fieldGlueMaterial == null && _fieldGlueMaterialId.IsLoaded)
                {
                    _fieldGlueMaterial = 
                        ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldGlueMaterialId);
                }
                if(_fieldGlueMaterial != null)
                {
                    if(_fieldGlueMaterial.OID_Long == nOid)
                    {
                        return _fieldGlueMaterial;
                    }
                    // The cast to the internal interface allows the material's own deep search to
                    // run.
                    aObj = ((ProxyArch.Interfaces.InternalIObject)_fieldGlueMaterial).InternalFindObjectDeep(nOid); //NonServer
                    if(aObj != null)
                    {
                        return aObj;
                    }
                }

                aObj = OnInternalFindObjectDeep(nOid);
                return aObj;
                
            }   
            catch (Exception ex)
            {
                Logger.DoLog("GlueDivision.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyInterfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject(((long)nServerObjectId));
        }
        /// <summary>
        /// Matches by the coupler's OID without resolving first, so no server object is created
        /// unless the id actually matches. This object's own id is not compared.
        /// </summary>
        public override ProxyInterfaces.IObject InternalFindServerObject(long nServerObjectId)
        {            
            try
            {
                if (_fieldGlueMaterialId.IsLoaded && _fieldGlueMaterialId.OID == nServerObjectId)
                {
                    if (_fieldGlueMaterial == null)
                    {
                        _fieldGlueMaterial = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldGlueMaterialId);
                    }
                    // Resolution only occurs on a match; for example, a coupler OID of 300 and a
                    // query for 300 resolves the material and returns it, while a query for 301
                    // leaves it unresolved.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldGlueMaterial.ObjectType);
                    return this._fieldGlueMaterial;
                }                            
                
                return OnInternalFindServerObject(nServerObjectId);
            }   
            catch (Exception ex)
            {
                Logger.DoLog("GlueDivision.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Records the referenced material, if it is a server object, one level deeper than this
        /// object, then recurses into it. For example, a call with level 0 stores the material at
        /// level 1 and its children at level 2.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyBase.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Incremented before use, so everything found beneath this object sits one level
                // below the level passed in.
                ++nHierarchyLevel;
                // When only loaded objects are wanted, an unresolved material stays unresolved and
                // is skipped, so no server fetch is triggered.
                if (!bOnlyIncludeLoaded &&
                    _fieldGlueMaterial == null &&
                    _fieldGlueMaterialId.IsLoaded)
                {
                    _fieldGlueMaterial =
                        ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<ProcessMaterial>(SessionInstance, _fieldGlueMaterialId);
                }
                if (_fieldGlueMaterial != null && _fieldGlueMaterial.IsServerObject)
                {
                    // An object already present keeps its first recorded level, though its
                    // children are still walked again.
                    if (!dictServerObjects.ContainsKey(_fieldGlueMaterial))
                    {
                        dictServerObjects.Add(_fieldGlueMaterial, nHierarchyLevel);
                    }
                    ((ProxyArch.Interfaces.InternalIObject)_fieldGlueMaterial).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }            
            catch (Exception ex)
            {
                Logger.DoLog("GlueDivision.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Adds this object itself, then lets the base hook add further sub-objects, so the list
        /// always includes this proxy.
        /// </summary>
        public override void InternalGetChildSubObjects(List<ProxyInterfaces.IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("GlueDivision.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy(((long)nOid));
        }
        /// <summary>
        /// True when the OID is this object, the referenced material, or anything in the material's
        /// hierarchy, with the base hook checked last.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                
                // Only a material already resolved into the instance field is examined. An OID
                // held only in the coupler is not loaded or compared here, unlike in
                // InternalFindServerObject.
                if(_fieldGlueMaterial != null)
                {
                    if(_fieldGlueMaterial.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((ProxyArch.Interfaces.InternalIObject)_fieldGlueMaterial).InternalIsReferencedInHierarchy(nOid))
                    { 
                        return true;
                    }
                }
                
                return OnInternalIsReferencedInHierarchy(nOid);
            }   
            catch (Exception ex)
            {
                Logger.DoLog("GlueDivision.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion        
        #endregion
    }		
}

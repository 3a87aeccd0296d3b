/*
 * Keeps a client-side proxy in step with one remote GroupType object, reached over a WCF channel
 * from GetChannel. The proxy holds two local values: the Type enumeration and a union reference,
 * Group, that points to either a Group or a GroupGrid. Name is never cached and is read from or
 * written to the server on each access. Most server calls follow the same pattern: take
 * LockObject, retry while the session's attempt limit allows, check that the service is alive,
 * call the channel, then load the returned data or commit a TransactionScope. Notifications, undo
 * and the find and traversal methods keep the Group child attached to this object and to the
 * session caches.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using System.Runtime.CompilerServices;
    using System.Net.Sockets;
    using System.ServiceModel.Channels;
    using Cyretix.As.Oib.Common.Utilities;
    using System.Diagnostics;
    using System.ServiceModel;

    /// <summary>
    /// DataViewer-Facade:Used by DataViewer-Facade. Defines a group. Is therefore a DIPF element.
    /// </summary>
    /// <remarks/>
    [Serializable]
    public sealed class GroupType
        : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Current Group or GroupGrid child, or null. It is set by LoadData, the Group setter,
        /// create notifications, NewGroupType and Undo, and cleared by a delete notification.
        /// Whenever a new object is stored here, it is re-parented to this instance and added to
        /// the sub-object cache.
        /// </summary>
        private ObjectBase _fieldGroup;

        /// <summary>
        /// Starts as the Group member and is overwritten by LoadData, by a GroupType_Type update
        /// notification and by NewGroupType. The public Type property only reads this field.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GroupType _fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GroupType.Group;

        /// <summary>
        /// Please use the empty C'tor after you add the instance to the session.
        /// This constructor has the same functionality but is added for backward compatibility. 
        /// </summary>
        /// <remarks/>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GroupType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GroupType(ObjectBase objGroup)
        {
            // Creates the object on the server, passing only the OID of objGroup as initial data.
            // With no session argument, SessionInstance is whatever the parameterless base
            // constructor set up.
            using (new Log4NetRuntimeContextScope("GroupType"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GroupType(objGroup==null?0:objGroup.OID)");
                }

                // Commit is reached only when the retry loop exits normally. If an exception is
                // rethrown, the using block disposes the scope without committing.
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    // ForceCheckAlive and HandleCommunicationError both receive this counter by
                    // ref, so they decide how fast the loop moves toward MaxNumberOfRetryAttempts.
                    // For example, with a limit of 3 the loop allows passes while the count is 0,
                    // 1 or 2.
                    int nRetryCount = 0;

                    // Holding LockObject keeps this object's server calls and LoadData from
                    // interleaving with other calls on the same instance.
                    lock (LockObject)
                    {
                        while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // If the service has died and is possibly restarted or it is not a service restart 
                                // but we are in the process of initialising the session, we want to be able to create 
                                // objects based on retrieved configuration.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    // While the service is marked dead and the session is not
                                    // initializing, no create is attempted. The helper checks
                                    // liveness and may advance the counter, and continue re-tests
                                    // the loop condition and the liveness flag.
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                                    continue;
                                }

                                // Create initial data
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType initialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType();
                                // A null objGroup leaves initialData.Group unset, so the server
                                // creates the GroupType without a group reference.
                                if (objGroup != null)
                                {
                                    // Only the OID travels to the server, inside a bare contract
                                    // ObjectBase. The server resolves the full group from that id.
                                    initialData.Group = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase();
                                    initialData.Group.OID_Long = objGroup.OID_Long;
                                }

                                // The server's reply is passed through LoadData, which assigns the
                                // OID, registers this instance in the object cache and fills the
                                // Type and Group fields.
                                this.LoadData(this.GetChannel().CreateWithInitialData(initialData));
                                // A successful call marks the service alive again, so later calls
                                // skip the ForceCheckAlive branch.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                // Communication and socket failures are counted and retried
                                // through the helper rather than surfaced directly.
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Any other exception is not retried. It is logged with the
                                // constructor's signature and rethrown, and the transaction is
                                // then disposed uncommitted.
                                Logger.DoLog(
                                    "GroupType(ProxyArchBase.ObjectBase objGroup): Got exception!",
                                    Logger.LogLevel.Error, ex);
                                
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }
        
        /// <summary>
        /// Please use the empty C'tor after you add the instance to the session.
        /// This constructor has the same functionality but is added for backward compatibility. 
        /// </summary>
        /// <param name="session">The session</param>
        /// <remarks/>
        public GroupType(ObjectBase objGroup, Session session) : base(session)
        {
            // Follows the same create-with-initial-data sequence as the overload above. The
            // difference is that the session is handed to the base constructor, so
            // SessionInstance, its retry limit and its channel belong to that session.
            using (new Log4NetRuntimeContextScope("GroupType"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GroupType(objGroup==null?0:objGroup.OID)");
                }

                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    // As in the other constructors, the count starts at zero for each construction
                    // attempt. It is not shared across calls.
                    int nRetryCount = 0;

                    lock (LockObject)
                    {
                        while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // If the service has died and is possibly restarted or it is not a service restart 
                                // but we are in the process of initialising the session, we want to be able to create 
                                // objects based on retrieved configuration.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                                    continue;
                                }

                                // Create initial data
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType initialData = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType();
                                // Without objGroup, the created object has no group reference
                                // until the Group setter or NewGroupType supplies one.
                                if (objGroup != null)
                                {
                                    initialData.Group = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase();
                                    initialData.Group.OID_Long = objGroup.OID_Long;
                                }

                                // LoadData both fills the fields and registers the new OID with
                                // the session's object cache.
                                this.LoadData(this.GetChannel().CreateWithInitialData(initialData));
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Non-communication errors abort construction immediately. Only
                                // CommunicationException and SocketException go through the retry
                                // helper.
                                Logger.DoLog(
                                    "GroupType(ProxyArchBase.ObjectBase objGroup, ProxyArch.Session session): Got exception!",
                                    Logger.LogLevel.Error, ex);
                                
                                throw;
                            }
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        #region Business Rule Check Methods
        /// <summary>Calls business rule check OnNewGroupType_IntBusinessRuleCheck.</summary>
        /// <param name="proxyReturn">The proxy return.</param>
        /// <param name="newVal">DIPF element data type.</param>
        /// <returns>Returns the new value.</returns>
        private ObjectBase OnNewGroupType_IntBusinessRuleCheck(ObjectBase proxyReturn, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GroupType newVal)
        {
            // Overwrites the local Type and Group with the requested type and the proxy built from
            // the server's answer. This replaces whatever the preceding Reload loaded into
            // _fieldGroup, even when proxyReturn is null.
            _fieldType = newVal;
            _fieldGroup = proxyReturn;
            // Registers this object so that a rollback reloads it from the server, rather than
            // relying on the field assignments just made.
            SessionInstance.RequiresReloadOnRollback(this);
            
            // Returns the same proxy it was given, so NewGroupType's result and _fieldGroup
            // reference one instance.
            return proxyReturn;
        }

        /// <summary>Calls business rule check OnSetName.</summary>
        private void OnBusinessRuleCheckSetName()
        {
            // Only a grandparent that is a DIPF is affected. A missing parent, a missing
            // grandparent or a non-DIPF grandparent makes this a no-op.
            if (this.Parent != null && this.Parent.Parent != null)
            {
                DIPF dipfParent = this.Parent.Parent as DIPF;
                if (dipfParent != null)
                {
                    // The DIPF is reloaded because a rename of this group type is visible from
                    // that ancestor. It is then registered so a rollback reloads it again.
                    dipfParent.Reload();
                    SessionInstance.RequiresReloadOnRollback(dipfParent);
                }
            }
        }

        /// <summary>Calls business rule check OnSetGroup.</summary>
        private void OnBusinessRuleCheckSetGroup()
        {
            // After the Group reference changes on the server, the whole object is re-read, and a
            // rollback will re-read it once more.
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }
        #endregion
        
        #region Deserialization
        /// <see cref="IDeserializationCallback.OnDeserialization"/>
        /// <remarks/>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Runs after binary deserialization. The object is attached to the session marked for
            // deserialization, because no constructor ran to supply one.
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);

            // If we deserialize a named object we must add it to the cache
            if (_session != null && this.IsResourceObject)
            {
                // Only resource objects are registered, keyed by OID in the static non-server
                // cache, so later lookups find this instance.
                _session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }

            // Parent links are not serialized as usable references, so they are rebuilt after the
            // session is attached.
            this.SetParentsAfterDeserialization();
        }
        #endregion
        
        #region C'tors

        /// <summary>
        /// Please use the empty C'tor after you add the instance to the session.
        /// This constructor has the same functionality but is added for backward compatibility. 
        /// </summary>
        /// <remarks/>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GroupType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GroupType()
        {
            // Asks the server to create an empty GroupType with no initial data. Unlike the
            // objGroup overloads, this creation is not wrapped in a TransactionScope.
            using (new Log4NetRuntimeContextScope("GroupType()"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GroupType()");
                }

                int nRetryCount = 0;

                lock (LockObject)
                {
                    while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service has died and is possibly restarted or it is not a service restart 
                            // but we are in the process of initialising the session, we want to be able to create 
                            // objects based on retrieved configuration.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                                continue;
                            }

                            // Create returns the new object's data, and LoadData assigns its OID
                            // and caches it.
                            this.LoadData(this.GetChannel().Create());
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Anything other than a communication or socket error is logged with
                            // this constructor's name and rethrown, with no retry.
                            Logger.DoLog(
                                "GroupType(): Got exception!",
                                Logger.LogLevel.Error, ex);
                            
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Please use the empty C'tor after you add the instance to the session.
        /// This constructor has the same functionality but is added for backward compatibility. 
        /// </summary>
        /// <param name="session">The session</param>
        /// <remarks/>
        public GroupType(Session session) : base(session)
        {
            // Same empty-create sequence as the parameterless overload, but bound to the given
            // session through the base constructor.
            using (new Log4NetRuntimeContextScope("GroupType(ProxyArch.Session session)"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GroupType()");
                }

                int nRetryCount = 0;

                lock (LockObject)
                {
                    while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service has died and is possibly restarted or it is not a service restart 
                            // but we are in the process of initialising the session, we want to be able to create 
                            // objects based on retrieved configuration.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                                continue;
                            }

                            // The server-created data flows through LoadData, exactly as in the
                            // parameterless overload.
                            this.LoadData(this.GetChannel().Create());
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(
                                "GroupType(ProxyArch.Session session): Got exception!",
                                Logger.LogLevel.Error, ex);
                            
                            throw;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Wraps data the server already returned, for example as a child of another object, so no
        /// server call is made. Passing true as the second SetParent flag is what sets this
        /// overload apart from the association overload below.
        /// </summary>
        internal GroupType(
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType data, 
            IObject parent, 
            Session session)
            : base(session)
        {
            // The parent is set before LoadData so that the load, and any child proxies it
            // creates, see the correct parent.
            this.SetParent(parent, true, true);
            this.LoadData(data);
            
            // We need to add this to the server object cache of the parent if we are not a resource object
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds the proxy from existing data and records which association of the parent holds
        /// it.
        /// </summary>
        internal GroupType(
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType data, 
            IObject parent, 
            AssociationId aid, 
            Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            
            // The association id is stored after loading. OnUpdatedAssociation later sends it to
            // the server as an int.
            this._aid = aid;

            // We need to add this to the server object cache of the parent if we are not a resource object
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds the proxy from a create notification instead of a server call. The base
        /// constructor receives the notification itself.
        /// </summary>
        internal GroupType(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
        {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ObjectType.GroupType);
            
            // An attached update notification is applied right away, so the Type value carried in
            // the notification is in place before the object counts as loaded.
            if (notificationCreate.NotificationUpdate != null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            
            // Marked loaded without fetching any data. Fields not covered by the notification keep
            // their defaults until a Reload.
            this.IsLoaded = true;

            // We need to add this to the server object cache of the parent
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Creates a placeholder bound to a parent and association with no data at all. It is
        /// marked loaded, so the Type default stays until an update or a reload arrives.
        /// </summary>
        internal GroupType(IObject parent, AssociationId aid, Session session) : base(session)
        {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ObjectType.GroupType);
            
            this._aid = aid;
            this.IsLoaded = true;

            // We need to add this to the server object cache of the parent
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Entry point used by code that only knows the base contract type. Data that is not a
        /// GroupType contract is ignored silently and leaves the proxy unchanged.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType groupTypeData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType;
            if (groupTypeData != null)
            {
                this.LoadData(groupTypeData);
            }
        }
        
        /// <summary>
        ///  Loads the passed data into the server object wrapper.
        /// </summary>
        /// <param name="data">Passed data to be loaded.</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType data)
        {
            // The whole load runs under LockObject, so readers never see Type updated without
            // Group.
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten. Reload and
                // constructor loads become no-ops for it.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading GroupType with OID: {0}", data.OID_Long);

                // IsLoaded stays false for the whole load and is set back to true only at the end.
                // If a step throws, the object remains marked not loaded.
                this.IsLoaded = false;
                
                // A negative OID that the session has a mapping for is swapped for the mapped id
                // before anything uses it. For example, -3 mapped to 812 loads and caches the
                // object as 812, and an unmapped negative id is kept as is.
                if (data.OID_Long < 0L && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }

                this.SetOid(data.OID_Long);
                base.LoadData(data);
                
                // The object is added to the newly-created non-server cache on every load, not
                // only the first.
                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);
                
                // Casting an int to an enum in C# does not check the range, so any integer from
                // the server is stored as is.
                _fieldType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GroupType)data.Type_Int;
                if (data.Group != null)
                {
                    
                    // The object type picks the proxy class for the union. A Group type gets a
                    // Group proxy and a GroupGrid type gets a GroupGrid proxy, and any other type
                    // leaves _fieldGroup unchanged.
                    if (data.Group.ObjectType_Int == (int)ObjectType.Group)
                    {
                        // When the incoming child has the same OID as the current one, the
                        // existing instance is refreshed in place, so other holders of that
                        // reference stay valid.
                        if (_fieldGroup != null && _fieldGroup.OID_Long == data.Group.OID_Long)
                        {
                            _fieldGroup.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group)data.Group);
                        }
                        else
                        {
                            // A different or missing child is resolved through the session by
                            // GetOrCreateUnion, with this object as its parent.
                            _fieldGroup = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group, Group>(this.SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Group)data.Group, this);
                        }
                    }
                    if (data.Group.ObjectType_Int == (int)ObjectType.GroupGrid)
                    {
                        if (_fieldGroup != null && _fieldGroup.OID_Long == data.Group.OID_Long)
                        {
                            _fieldGroup.LoadDataFromBase((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid)data.Group);
                        }
                        else
                        {
                            _fieldGroup = ObjectInstanceHelper.GetOrCreateUnion<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid, GroupGrid>(this.SessionInstance, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupGrid)data.Group, this);
                        }
                    }
                }
                else
                {
                    // A null group in the data clears the local reference. Nothing is detached
                    // from caches here, unlike in the Group setter.
                    _fieldGroup = null;
                }
                
                if (this.IsResourceObject)
                {
                    // Resource objects are also placed in the static cache under their final OID,
                    // after any MapOids substitution.
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }

                
                // The object type is fixed to GroupType and the completion hook runs before
                // IsLoaded turns true, so the hook still sees the object as loading.
                this.UpdateObjectType(ObjectType.GroupType);
                this.OnLoadDataComplete(data);
                this.IsLoaded = true;
            }
        }
        #endregion
        #region Methods
        /// <summary>Reload this instance from the server</summary>
        /// <remarks/>
        public override void Reload()
        {
            // Replaces local state with the server's current copy. Because LoadData returns early
            // for a loaded resource object, Reload leaves such an object unchanged.
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GroupType.Reload()");
                }

                int nRetryCount = 0;

                lock (LockObject)
                {
                    while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service has died and is possibly restarted or it is not a service restart 
                            // but we are in the process of initialising the session, we want to be able to create 
                            // objects based on retrieved configuration.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                                continue;
                            }
                            



                            // The object is addressed by its OID, the parent id and the server
                            // object id, the same triple used by every per-object channel call in
                            // this class.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType data = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                            this.LoadData(data);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Errors other than communication and socket failures stop the reload
                            // and propagate after logging.
                            Logger.DoLog(
                                "GroupType.Reload(): Got exception!",
                                Logger.LogLevel.Error, ex);
                            
                            throw;
                        }
                    }
                }
            }
        }
        #endregion

        /// <summary>Property given the existing group type.</summary>
        /// <remarks>Read only. The enumerated constant of existing group type. Set this property via the NewGroupType method.</remarks>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only. The enumerated constant of existing group type. Set this property via the NewGroupType method.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GroupType.Group)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GroupType Type
        {
            // Returns the local copy only, with no server call. It changes through loads,
            // notifications and NewGroupType.
            get
            {
                return _fieldType;
            }
        }

        /// <summary>Property given the group name.</summary>
        /// <remarks>Read/Write. Use this Property to set the name.</remarks>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public string Name
        {
            // Each read is a round trip to the server, and the value is not cached.
            get
            {
                using (new Log4NetRuntimeContextScope("get_string Name"))
                {
                    // Stays null when SessionInstance is null or when the loop ends without a
                    // successful call.
                    string retVal = null;

                    int nRetryCount = 0;

                    // A proxy with no session returns null instead of trying a channel.
                    if (this.SessionInstance != null)
                    {
                        lock (LockObject)
                        {
                            while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // If the service has died and is possibly restarted or it is not a service restart 
                                    // but we are in the process of initialising the session, we want to be able to create 
                                    // objects based on retrieved configuration.
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                                        continue;
                                    }
                                



                                    // Any value the server returns, including null, is passed
                                    // through unchanged.
                                    retVal = this.GetChannel().get_Name_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);

                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog(
                                        "GroupType:string Name: Got exception!",
                                        Logger.LogLevel.Error, ex);
                                    
                                    throw;
                                }
                            }
                        }
                    }
                    return retVal;
                }
            }
            
            // Writes the name on the server inside a transaction, then runs the rename rule that
            // reloads a DIPF grandparent.
            set
            {
                using (new Log4NetRuntimeContextScope("set_string Name"))
                {
                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (LockObject)
                        {
                            while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // If the service has died and is possibly restarted or it is not a service restart 
                                    // but we are in the process of initialising the session, we want to be able to create 
                                    // objects based on retrieved configuration.
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                                        continue;
                                    }
                                    
                                    

                                    // The value is sent as given, with no local check for null or
                                    // empty strings. The server decides what it accepts.
                                    this.GetChannel().set_Name_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value);

                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    Logger.DoLog(
                                        "GroupType:string Name: Got exception!",
                                        Logger.LogLevel.Error, ex);
                                    
                                    throw;
                                }
                            }
                        }

                        // The commit follows the loop. A rethrown exception skips both the commit
                        // and the business rule below.
                        transactionScope.Commit();
                    }

                    // Runs after the lock is released and the transaction is committed, so the
                    // DIPF reload sees the committed name.
                    this.OnBusinessRuleCheckSetName();
                }
            }
        }

        /// <summary>Property to reference the object instance.</summary>
        /// <remarks>Read only.&#xD;
        /// Reference to Group object interface</remarks>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Reference to Group object interface")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.UnionType(new Type[] {typeof(Group), typeof(GroupGrid)})]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Union)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase Group
        {
            // Returns the cached child without a server call. It may be a Group, a GroupGrid or
            // null.
            get
            {
                return _fieldGroup;
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyArchBase.ObjectBase Group"))
                {
                // Assigning the instance that is already held does nothing. When both the current
                // and the new value are null, the check does not return, so a null is still sent
                // to the server.
                if (_fieldGroup != null && _fieldGroup.Equals(value))
                {
                    return;
                }

                // The value's session is checked before the transaction opens and before any
                // channel call.
                this.ValidateObjectSessionInstances(value);
                
                using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                {
                    int nRetryCount = 0;
                    lock (LockObject)
                    {
                        while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // If the service has died and is possibly restarted or it is not a service restart 
                                // but we are in the process of initialising the session, we want to be able to create 
                                // objects based on retrieved configuration.
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                                    continue;
                                }
                                
                                
                            
                            
                            
                            // When a different object replaces the current child, the old child is
                            // detached from its parent and the sub-object cache.
                            if (_fieldGroup != null && _fieldGroup != value)
                            {
                                _fieldGroup.RemoveFromSubObjectCacheAndSetParentNull();
                            }
                            
                            if (value != null)
                            {
                                // The server is told the new reference by OID only. After that,
                                // the old value is handed to RollbackManager so that IUndo.Undo
                                // can restore it.
                                this.GetChannel().set_Group_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, value.OID_Long);
                                RollbackManager.Set(_fieldGroup, PropertyId.GroupType_Group, this);
                                _fieldGroup = value;
                                // The new child is parented to this object and cached as its
                                // sub-object, so the find and traversal methods below reach it.
                                _fieldGroup.SetParent(this, false, true);
                                _fieldGroup.AddToServerObjectSubObjectCache(this);
                            } 
                            else
                            {
                                // Clearing sends a null OID. The old value is still recorded for
                                // undo before the field is emptied.
                                this.GetChannel().set_Group_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, null);
                                RollbackManager.Set(_fieldGroup, PropertyId.GroupType_Group, this);
                                _fieldGroup = null;
                            }

                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                            }
                            catch (SocketException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog(
                                    "GroupType:ProxyArchBase.ObjectBase Group: Got exception!",
                                    Logger.LogLevel.Error, ex);
                                
                                throw;
                            }
                        }
                    }

                    // Committed only after the loop exits normally. Afterwards the whole object is
                    // reloaded by OnBusinessRuleCheckSetGroup.
                    transactionScope.Commit();
                }

                this.OnBusinessRuleCheckSetGroup();
            }
            }
        }

        /// <summary>NewGroupType_Int(GroupType newVal)</summary>
        /// <param name="newVal">Value for the parameter newVal</param>
        /// <returns>Returns a value of type ProxyArchBase.ObjectBase</returns>
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase NewGroupType(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GroupType newVal)
        {
            using (new Log4NetRuntimeContextScope("NewGroupType_Int_Long"))
            {
                try
                {
                    // The enum crosses the channel as its int value.
                    int newValConverted = (int)newVal;

                    ObjectBase proxyReturn = null;

                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase dataReturn = null;

                    using (TransactionScope transactionScope = new TransactionScope(this.SessionInstance))
                    {
                        int nRetryCount = 0;
                        lock (LockObject)
                        {
                            while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // If the service has died and is possibly restarted or it is not a service restart 
                                    // but we are in the process of initialising the session, we want to be able to create 
                                    // objects based on retrieved configuration.
                                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                                        continue;
                                    }

                                    // The server creates a new group of the requested type and
                                    // returns its contract data. That data may be a Group or a
                                    // GroupGrid.
                                    dataReturn = this.GetChannel().NewGroupType_Int_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, newValConverted);
                                    this.SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                                }
                                catch (SocketException ex)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                                }
                            }
                            // Runs even when every attempt failed and dataReturn is still null, so
                            // local state is refreshed from the server either way. Reload takes
                            // the same lock again, which is allowed because C# locks are
                            // re-entrant for the same thread.
                            this.Reload();

                            if (dataReturn != null)
                            {
                                // The returned contract data becomes a proxy of the matching union
                                // type, parented to this object.
                                proxyReturn = ObjectInstanceHelper.GetOrCreateUnionType(this.SessionInstance, dataReturn, this, true);
                            }
                        }

                        transactionScope.Commit();
                    }

                    // Runs after the commit. It sets the Type field to newVal and Group to the new
                    // proxy, replacing what Reload loaded.
                    proxyReturn = this.OnNewGroupType_IntBusinessRuleCheck(proxyReturn, newVal);
                    
                    return proxyReturn;
                }
                catch (Exception ex)
                {
                    // This outer catch covers every exception from the call, including
                    // non-communication errors from inside the retry loop, which has no catch-all
                    // of its own.
                    Logger.DoLog(
                        "GroupType.NewGroupType_Int(): Got exception!",
                        Logger.LogLevel.Error, ex);

                    throw;
                }
            }
        }

        /// <see cref="IObject.OnUpdatedAssociation()" />
        /// <remarks/>
        protected override void OnUpdatedAssociation()
        {
            // Tells the server that this object's association changed, sending the association id
            // stored by the association-taking constructors.
            using (new Log4NetRuntimeContextScope("OnUpdatedAssociation"))
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GroupType.OnUpdatedAssociation()");
                }

                int nRetryCount = 0;

                lock (LockObject)
                {
                    while (nRetryCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If the service has died and is possibly restarted or it is not a service restart 
                            // but we are in the process of initialising the session, we want to be able to create 
                            // objects based on retrieved configuration.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetryCount);
                                continue;
                            }



                            // The arguments are the server object id, the parent id, the server
                            // object id again, and the stored association id as an int.
                            this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int) this._aid);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, ex, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(
                                "GroupType.OnUpdatedAssociation(): Got exception!",
                                Logger.LogLevel.Error, ex);
                            
                            throw;
                        }
                    }
                }
            }
        }
        
        #region Client Proxy / Process Notification
        /// <summary>Gets the WCF channel with current session and state information.</summary>
        /// <returns>An SPI service client proxy.</returns>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGroupType GetChannel()
        {
            // Gets a channel for the IGroupType service contract, bound to this object's session.
            // Each call fetches it again through SessionManager, so the channel is not held in a
            // field.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGroupType>("IGroupType", this.SessionInstance);
        }

        /// <see cref="IProxy.GetProxy()" />
        /// <remarks/>
        object IProxy.GetProxy()
        {
            // Exposes the raw channel for callers that work through IProxy.
            return this.GetChannel();
        }

        /// <see cref="NonServerObjectBase.ProcessCreateNotification" />
        /// <remarks/>
        // ReSharper disable once RedundantOverridenMember
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Only notifications for the GroupType_Group association are handled here. All others
            // go to the custom hook.
            if (notificationCreate.AID_Int == (int)AssociationId.GroupType_Group)
            {
                if (notificationCreate.ObjectType_Int == (int)ObjectType.Group)
                {
                    // A child is created only when none is held or the held one has OID 0. An
                    // existing child with a real OID is kept.
                    if (_fieldGroup == null || _fieldGroup.OID_Long == 0)
                    {
                        _fieldGroup = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Group>(this.SessionInstance, notificationCreate, this);
                    }
                }
                if (notificationCreate.ObjectType_Int == (int)ObjectType.GroupGrid)
                {
                    if (_fieldGroup == null || _fieldGroup.OID_Long == 0)
                    {
                        // The same rule applies to a GroupGrid child. A notification of any other
                        // object type under this association changes nothing.
                        _fieldGroup = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<GroupGrid>(this.SessionInstance, notificationCreate, this);
                    }
                }
            }
            else
            {
                this.OnCustomProcessCreateNotification(notificationCreate);
            }
        }

        /// <see cref="NonServerObjectBase.ProcessDeleteSubObjectNotification" />
        /// <remarks/>
        // ReSharper disable once RedundantOverridenMember
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The notification applies only when it targets the current child. Returning true
            // tells the caller it was handled, and a false result comes from the custom hook.
            if (_fieldGroup != null && 
                ((IObject)_fieldGroup).OID_Long == nDeleteSubObjectOid)
            {
                if (this.ServerParentNamed != null)
                {
                    // The child is also removed from the named server parent, when one exists,
                    // before the reference is cleared.
                    this.ServerParentNamed.RemoveSubObject(_fieldGroup);
                }
                _fieldGroup = null;
                return true;
            }

            return this.OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <see cref="NonServerObjectBase.ProcessUpdateNotification" />
        /// <remarks/>
        // ReSharper disable once RedundantOverridenMember
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order. Type packets are handled here, and all other
            // properties go to the custom hook one packet at a time.
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket notificationPacket in notificationUpdate.Packets)
            {
                int version = notificationPacket.Version;
                if (notificationPacket.PropertyId_Int == (int)PropertyId.GroupType_Type)
                {
                    // SetVersionAndUpdate receives the packet version and the field by ref, so the
                    // base class decides whether this version should overwrite _fieldType.
                    this.SetVersionAndUpdate(PropertyId.GroupType_Type, version, ref _fieldType, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GroupType)notificationPacket.NewValue);
                }
                else
                {
                    this.OnCustomProcessUpdateNotification(notificationPacket);
                }
            }
        }

        /// <see cref="IObject.FindObject(int)" />
        /// <remarks/>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        // ReSharper disable once RedundantOverridenMember
        public override IObject FindObject(int nOid)
        {
            // The int id is widened to long, so the long overload does the work.
            return this.FindObject((long)nOid);
        }

        /// <see cref="IObject.FindObject(long)" />
        /// <remarks/>
        public override IObject FindObject(long nOid)
        {
            // The finally block reads obj, so when InternalFindObject throws, obj is still null,
            // "did not find" is logged, and then the exception propagates.
            IObject obj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GroupType[{1}]:FindObject({0})", nOid, this.OID_Long);
            }

            try
            {
                obj = this.InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog(
                    "GroupType.FindObject(): Got exception!",
                    Logger.LogLevel.Error, ex);
                
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("GroupType[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("GroupType[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }

            return obj;
        }

        /// <see cref="IObject.FindObjectDeep(int)" />
        /// <remarks/>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        // ReSharper disable once RedundantOverridenMember
        public override IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }

        /// <see cref="IObject.FindObjectDeep(long)" />
        /// <remarks/>
        public override IObject FindObjectDeep(long nOid)
        {
            // Logs around InternalFindObjectDeep the same way FindObject does, inside a logging
            // context scope.
            using (new Log4NetRuntimeContextScope("FindObjectDeep"))
            {
                IObject obj = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting GroupType[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
                }

                try
                {
                    obj = this.InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(
                        "GroupType.FindObjectDeep(): Got exception!",
                        Logger.LogLevel.Error, ex);
                    
                    throw;
                }
                finally
                {
                    if (obj != null)
                    {
                        Logger.DoLog("GroupType[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, this.OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("GroupType[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                    }
                }

                return obj;
            }
        }

        /// <see cref="ServerObjectBase.GetChildServerObjects" />
        /// <remarks/>
        // ReSharper disable once RedundantOverridenMember
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            using (new Log4NetRuntimeContextScope("GetChildServerObjects"))
            {
                // The null check runs before any logging, so the finally block below can safely
                // read the dictionary's Count.
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }

                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(
                        "Starting GroupType[{2}]:GetChildServerObjects({0},{1})", 
                        bOnlyIncludeLoaded, 
                        nHierarchyLevel, 
                        this.OID_Long);
                }

                try
                {
                    this.InternalGetChildServerObjects(
                        bOnlyIncludeLoaded,
                        nHierarchyLevel,
                        dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(
                        "GroupType.GetChildServerObjects(): Got exception!",
                        Logger.LogLevel.Error, ex);
                    
                    throw;
                }
                finally
                {
                    // Logs the dictionary's total size, including entries added before this call,
                    // not only those found beneath this object.
                    Logger.DoLog(
                        "GroupType[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", 
                        bOnlyIncludeLoaded,
                        nHierarchyLevel,
                        this.OID_Long,
                        dictServerObjects.Count);
                }
            }
        }

        /// <see cref="IObject.GetChildSubObjects" />
        /// <remarks/>
        // ReSharper disable once RedundantOverridenMember
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The list is required because InternalGetChildSubObjects adds to it directly.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog(
                    "GroupType.GetChildSubObjects(): Got exception!",
                    Logger.LogLevel.Error, ex);
                
                throw;
            }
        }

        /// <see cref="NamedObjectBase.FindServerObject(int)" />
        /// <remarks/>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        // ReSharper disable once RedundantOverridenMember
        public override IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((long)nServerObjectId);
        }

        /// <see cref="NamedObjectBase.FindServerObject(long)" />
        /// <remarks/>
        public override IObject FindServerObject(long nServerObjectId)
        {
            // Logs around InternalFindServerObject, again logging "did not find" when the inner
            // call throws.
            IObject obj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting GroupType[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }

            try
            {
                obj = this.InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog(
                    "GroupType.FindServerObject(): Got exception!",
                    Logger.LogLevel.Error, ex);
                
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("GroupType[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("GroupType[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }

            return obj;
        }

        /// <see cref="IObject.IsReferencedInHierarchy(int)" />
        /// <remarks/>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        // ReSharper disable once RedundantOverridenMember
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }

        /// <see cref="IObject.IsReferencedInHierarchy(long)" />
        /// <remarks/>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            using (new Log4NetRuntimeContextScope("IsReferencedInHierarchy"))
            {
                // Stays false if the inner check throws, and that false value is what the finally
                // block logs.
                bool bFound = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog(
                        "Starting GroupType[{1}]:IsReferencedInHierarchy({0})", 
                        nOid,
                        this.OID_Long);
                }

                try
                {
                    bFound = this.InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog(
                        "GroupType.IsReferencedInHierarchy(): Got exception!",
                        Logger.LogLevel.Error, ex);
                    
                    throw;
                }
                finally
                {
                    Logger.DoLog(
                        "GroupType[{2}].IsReferencedInHierarchy({0}) returning: {1}",
                        nOid,
                        bFound,
                        this.OID_Long);
                }

                return bFound;
            }
        }

        /// <see cref="IUndo.Undo" />
        /// <remarks/>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the operation is read. Its Id selects the property and its
            // Value is the value recorded earlier through RollbackManager.
            UndoProperty undoOperationProperty = operation[0];
            PropertyId property = undoOperationProperty.Id;
            object value = undoOperationProperty.Value;

            // Group is the only property restored here. Every other id is passed to OnCustomUndo.
            if (property == PropertyId.GroupType_Group)
            {
                Logger.DoLog(
                    "Object [" + this.ObjectTypeName + 
                        "] OID [" + this.OID_Long.ToString() + 
                        "] PropertyId [" + property.ToString() + 
                        "] Value ] [" + _fieldGroup?.ToString() + 
                        "] Orig Value = [" + 
                        (value == null ? null : value.ToString()) + "].",
                    "Undo");

                // As in the setter, a child being replaced by a different object is detached
                // first.
                if (_fieldGroup != null && _fieldGroup != (ObjectBase)value)
                {
                    _fieldGroup.RemoveFromSubObjectCacheAndSetParentNull();
                }

                ObjectBase backUpValue = _fieldGroup;
                // The recorded value is restored directly, without a server call. A non-null
                // restored child is then re-parented and re-cached.
                _fieldGroup = (ObjectBase)value;

                if (_fieldGroup != null)
                {
                    _fieldGroup.SetParent(this, false, true);
                    _fieldGroup.AddToServerObjectSubObjectCache(this);
                }
                
                value = backUpValue;
                return;
            }
            
            value = this.OnCustomUndo(property, value);
        }

        /// <see cref="InternalIObject.InternalFindObject(int)" />
        /// <remarks/>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        // ReSharper disable once RedundantOverridenMember
        public override IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long)nOid);
        }

        /// <see cref="InternalIObject.InternalFindObject(long)" />
        /// <remarks/>
        public override IObject InternalFindObject(long nOid)
        {
            IObject retVal;

            try
            {
                // Check if we need to check myself
                if (this.OID_Long == nOid)
                {
                    retVal = this;
                }
                else
                {
                    IObject retObj = null;

                    if (_fieldGroup != null)
                    {
                        // Check child object
                        if (_fieldGroup.OID_Long == nOid)
                        {
                            retVal = _fieldGroup;
                            return retVal;
                        }

                        retObj = _fieldGroup.InternalFindObject(nOid);
                        if (retObj != null)
                        {
                            retVal = retObj;
                            return retVal;
                        }
                    }

                    // When neither this object nor the Group branch matches, the custom hook
                    // decides, and it may return null.
                    retObj = this.OnInternalFindObject(nOid);
                    retVal = retObj;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(
                    "GroupType.InternalFindObject(): Got exception!",
                    Logger.LogLevel.Error, ex);
                
                throw;
            }

            return retVal;
        }

        /// <see cref="InternalIObject.InternalFindObjectDeep(int)" />
        /// <remarks/>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        // ReSharper disable once RedundantOverridenMember
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <see cref="InternalIObject.InternalFindObjectDeep(long)" />
        /// <remarks/>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject obj = null;

                // Check if I am the object
                if (this.OID_Long == nOid) 
                {
                    return this;
                }

                if (_fieldGroup != null)
                {
                    // Check if child object is the object
                    if (_fieldGroup.OID_Long == nOid) 
                    {
                        return _fieldGroup;
                    }

                    // Check if child objects children are the object, recursively
                    obj = _fieldGroup.InternalFindObjectDeep(nOid);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                // Check also further object instances
                obj = this.OnInternalFindObjectDeep(nOid);
                return obj;
            }
            catch (Exception ex)
            {
                Logger.DoLog(
                    "GroupType.InternalFindObjectDeep(): Got exception!",
                    Logger.LogLevel.Error, ex);
                
                throw;
            }
        }
        
        /// <see cref="InternalIObject.InternalFindServerObject(int)" />
        /// <remarks/>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        // ReSharper disable once RedundantOverridenMember
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <see cref="InternalIObject.InternalFindServerObject(long)" />
        /// <remarks/>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Only the child's subtree and the custom hook are searched. This object's own ids
                // are not compared.
                IObject obj = null;

                if (_fieldGroup != null)
                {
                    // Check if child objects children are the object, recursively
                    obj = _fieldGroup.InternalFindServerObject(nServerObjectId);
                    if (obj != null)
                    {
                        return obj;
                    }
                }

                // Check also further object instances
                obj = this.OnInternalFindServerObject(nServerObjectId);
                return obj;
            }
            catch (Exception ex)
            {
                Logger.DoLog(
                    "GroupType.InternalFindServerObject(): Got exception!",
                    Logger.LogLevel.Error, ex);
                
                throw;
            }
        }

        /// <see cref="InternalIObject.InternalGetChildServerObjects" />
        /// <remarks/>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // Increase hierarchy level because children are one level deeper
                nHierarchyLevel++;

                // Resource children are skipped, so shared resources are not collected as part of
                // this hierarchy.
                if (_fieldGroup != null && !_fieldGroup.IsResourceObject)
                {
                    _fieldGroup.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog(
                    "GroupType.InternalGetChildServerObjects(): Got exception!",
                    Logger.LogLevel.Error, ex);
                
                throw;
            }
        }

        /// <see cref="InternalIObject.InternalGetChildSubObjects" />
        /// <remarks/>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is always added first, so for a plain child the list reads this
                // object, then the child's subtree, then the hook's additions.
                childObjects.Add(this);

                // Resource and named children are not walked, because they are not owned
                // sub-objects of this group type.
                if (_fieldGroup != null && !_fieldGroup.IsResourceObject && !_fieldGroup.IsNamedObject)
                {
                    _fieldGroup.InternalGetChildSubObjects(childObjects);
                }

                this.OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog(
                    "GroupType.InternalGetChildSubObjects(): Got exception!",
                    Logger.LogLevel.Error, ex);
                
                throw;
            }
        }

        /// <see cref="InternalIObject.InternalIsReferencedInHierarchy(int)" />
        /// <remarks/>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        // ReSharper disable once RedundantOverridenMember
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <see cref="InternalIObject.InternalIsReferencedInHierarchy(long)" />
        /// <remarks/>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Check if I am the object
                if (this.OID_Long == nOid) 
                {
                    return true;
                }

                if (_fieldGroup != null)
                {
                    // Check if child object is the object
                    if (_fieldGroup.OID_Long == nOid) 
                    {
                        return true;
                    }

                    // Check if child objects children are the object, recursively
                    if (_fieldGroup.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                // Check also further object instances
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog(
                    "GroupType.InternalIsReferencedInHierarchy(): Got exception!",
                    Logger.LogLevel.Error, ex);
                
                throw;
            }
        }
        #endregion
    }

}

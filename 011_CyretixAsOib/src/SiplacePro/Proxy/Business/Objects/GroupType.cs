/*
 * Client-side proxy for a group type object held by a remote service. It keeps a type enum and a
 * union reference that points to either a Group or a GroupGrid proxy. Every remote operation uses
 * the same retry loop: check that the service is alive, call the channel from GetChannel, then
 * mark the service alive and break, or pass communication and socket errors to ReliableChannel and
 * try again. Server data enters through LoadData, which maps negative OIDs, registers the object
 * in the session cache and resolves the union by type code. Group changes are recorded with
 * RollbackManager and undone through IUndo, while notifications and the find methods keep the
 * local object tree in step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Net.Sockets;
using System.Runtime.Serialization;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ComBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ComAttribute = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ComData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
using ComDataObject = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ComInterfaces = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ComProxy = Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ComService = Cyretix.As.Oib.SiplacePro.Contracts.Service;
using Lg = Cyretix.As.Oib.Common.Proxy.Logging;
using ReliableChannel = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Class which represents the proxy object.
    /// </summary>
    [Serializable]
    public sealed class GroupType : ComBase.NonServerObjectBase, IDeserializationCallback, ComInterfaces.IProxy, ComInterfaces.IUndo
    {
        #region Data Members

        // Data Member (Union)
        private ComBase.ObjectBase _fieldGroup = null;

        // Data Member read only (Property)
        private Business.Types.GroupType _fieldType = Business.Types.GroupType.Group;

        #endregion

        #region Constructors

        // Constructor - (ObjectBase objGroup)

        /// <summary>
        /// Constructs a new instance of the GroupType.
        /// </summary>
        /// <remarks>This constructor only works when connecting to one SPI adapter. Please use GroupType(ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GroupType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GroupType(ComBase.ObjectBase objGroup)
        {
            // Creates a new group type on the server, optionally seeded with the OID of an
            // existing group or grid, and loads the returned data. The whole retry loop runs
            // inside one transaction scope that is committed only after the loop ends. Any
            // exception other than a communication or socket error is logged and rethrown, so
            // Commit is skipped and the scope is disposed uncommitted. This variant relies on the
            // session the base object already holds, not on one passed in.
            if (Lg.Logger.IsDebugEnabled)
                Lg.Logger.DoLog("Starting GroupType(objGroup==null?0:objGroup.OID)");
            using (ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(SessionInstance))
            {
                // The loop header never advances retryAttempts; only the ReliableChannel helpers
                // do, through the ref argument. Each pass therefore breaks on success, continues
                // after a helper has counted an attempt, or rethrows. If MaxNumberOfRetryAttempts
                // is 3, three counted failures end the loop without a break.
                for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        // While the service is marked dead and the session is not initializing, no
                        // remote call is attempted. The helper probes the service first, and the
                        // assertion expects it to leave the counter at 1 before the loop goes
                        // round again.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannel.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            Debug.Assert(retryAttempts == 1);
                            continue;
                        }
                        // Only the OID of objGroup is sent to the server. A null objGroup leaves
                        // data.Group unset, so the server creates the group type without a group.
                        ComDataObject.GroupType data = new ComDataObject.GroupType();
                        //Parameter Check
                        if (objGroup != null)
                        {
                            //Parameter Checks
                            data.Group = new ComData.BaseClasses.ObjectBase() { OID = objGroup.OID };
                        }

                        // LoadData maps the OID, registers this object in the session cache and
                        // builds the group proxy from the returned data. The service is marked
                        // alive only after this has succeeded.
                        LoadData(GetChannel().CreateWithInitialData(data));
                        // Marking the service alive after a successful call lets later calls on
                        // the same session skip the alive probe.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        // Communication and socket errors go to the helper, which updates the
                        // counter and session state, and the loop tries again. Any other exception
                        // leaves the loop at once through the general catch.
                        ReliableChannel.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                        continue;
                    }
                    catch (SocketException socEx)
                    {
                        ReliableChannel.HandleCommunicationError(ref retryAttempts, socEx, SessionInstance);
                        continue;
                    }
                    catch (Exception ex)
                    {
                        Lg.Logger.DoLog("GroupType(ProxyArchBase.ObjectBase objGroup): Got exception!", Lg.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                // Commit is reached both after a successful break and when the retries run out
                // without one.
                scope.Commit();
            }
        }

        // Constructor - (ObjectBase objGroup, ProxyArch.Session session)

        /// <summary>
        /// Constructs a new instance of the GroupType in the specified session.
        /// </summary>
        public GroupType(ComBase.ObjectBase objGroup, ProxyArch.Session session) : base(session)
        {
            // Same creation path as the obsolete variant, but the base is bound to the given
            // session. The channel, the object cache and the retry limit all come from that
            // session.
            if (Lg.Logger.IsDebugEnabled)
                Lg.Logger.DoLog("Starting GroupType(objGroup==null?0:objGroup.OID)");
            using (ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(SessionInstance))
            {
                for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannel.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            Debug.Assert(retryAttempts == 1);
                            continue;
                        }
                        ComDataObject.GroupType data = new ComDataObject.GroupType();
                        //Parameter Check
                        if (objGroup != null)
                        {
                            //Parameter Checks
                            data.Group = new ComData.BaseClasses.ObjectBase() { OID = objGroup.OID };
                        }

                        LoadData(GetChannel().CreateWithInitialData(data));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ReliableChannel.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                        continue;
                    }
                    catch (SocketException socEx)
                    {
                        ReliableChannel.HandleCommunicationError(ref retryAttempts, socEx, SessionInstance);
                        continue;
                    }
                    catch (Exception ex)
                    {
                        Lg.Logger.DoLog("GroupType(ProxyArchBase.ObjectBase objGroup, ProxyArch.Session session): Got exception!", Lg.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

                scope.Commit();
            }
        }

        // Constructor - ()

        /// <summary>
        /// Constructs a new instance of the GroupType.
        /// </summary>
        /// <remarks>This constructor only works when connecting to one SPI adapter. Please use GroupType(ProxyArch.Session session) if you are connecting to more than one adapter.</remarks>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use GroupType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GroupType()
        {
            // Creates a group type on the server through Create, with no initial data, and loads
            // the result. Unlike the constructors that take objGroup, no transaction scope wraps
            // this call.
            if (Lg.Logger.IsDebugEnabled)
                Lg.Logger.DoLog("Starting GroupType()");
            for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannel.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        Debug.Assert(retryAttempts == 1);
                        continue;
                    }
                    // The server chooses the initial type and group; LoadData copies both into the
                    // fields.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException commEx)
                {
                    ReliableChannel.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                    continue;
                }
                catch (SocketException socEx)
                {
                    ReliableChannel.HandleCommunicationError(ref retryAttempts, socEx, SessionInstance);
                    continue;
                }
                catch (Exception ex)
                {
                    Lg.Logger.DoLog("GroupType(): Got exception!", Lg.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        // Constructor - (ProxyArch.Session session)

        /// <summary>
        /// Constructs a new instance of the GroupType in the specified session.
        /// </summary>
        public GroupType(ProxyArch.Session session) : base(session)
        {
            // Same parameterless creation as the obsolete variant, but bound to the given session.
            if (Lg.Logger.IsDebugEnabled)
                Lg.Logger.DoLog("Starting GroupType()");
            for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannel.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        Debug.Assert(retryAttempts == 1);
                        continue;
                    }
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException commEx)
                {
                    ReliableChannel.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                    continue;
                }
                catch (SocketException socEx)
                {
                    ReliableChannel.HandleCommunicationError(ref retryAttempts, socEx, SessionInstance);
                    continue;
                }
                catch (Exception ex)
                {
                    Lg.Logger.DoLog("GroupType(ProxyArch.Session session): Got exception!", Lg.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        // Data Constructor - Server

        /// <summary>
        /// Constructor used by the framework to instantiate user defined defaults.
        /// </summary>
        internal GroupType(ComDataObject.GroupType data, ComInterfaces.IObject parent, ProxyArch.Session session) : base(session)
        {
            // Set up the objects [Exception Aware]
            SetParent(parent, true, true);
            // Builds the proxy from data the server has already delivered, with no remote call.
            // SetParent gets true as its second flag here, while the association and notification
            // constructors pass false. The order is parent first, then LoadData, then registration
            // in the parent's sub object cache.
            LoadData(data);

            AddToServerObjectSubObjectCache(parent);
        }

        // Data Constructor

        /// <summary>
        /// Constructor used by the framework for creating objects from associations.
        /// </summary>
        internal GroupType(ComDataObject.GroupType data, ComInterfaces.IObject parent, ComProxy.AssociationId aid, ProxyArch.Session session) : base(session)
        {
            // Set up the objects [Exception Aware]
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is stored for OnUpdatedAssociation, which sends it to the server
            // as an integer.
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }

        // Create Notification Constructor

        /// <summary>
        /// Constructor used by the framework for creating objects from a create notification
        /// </summary>
        internal GroupType(ComInterfaces.IObject parent, ComData.Notifications.NotificationCreateSubObject notificationCreate, ProxyArch.Session session) : base(session, notificationCreate)
        {
            // Set up the objects [Exception Aware]
            SetParent(parent, false, true);
            // No LoadData runs in this constructor, so the object type is set explicitly. Any
            // update part of the notification is applied through the same packet handling used for
            // live update notifications.
            UpdateObjectType(ComProxy.ObjectType.GroupType);

            if (notificationCreate.NotificationUpdate != null)
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);

            // IsLoaded is set even when the notification carried no update. In that case the
            // object counts as loaded with the default type Group and no group.
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        // Empty Constructor
        internal GroupType(ComInterfaces.IObject parent, ComProxy.AssociationId aid, ProxyArch.Session session) : base(session)
        {
            // Set up the objects [Exception Aware]
            SetParent(parent, false, true);
            // Builds a placeholder with the field defaults, type Group and no group, and marks it
            // loaded without contacting the server.
            UpdateObjectType(ComProxy.ObjectType.GroupType);
            _aid = aid;

            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }

        internal override void LoadDataFromBase(ComData.BaseClasses.ObjectBase data)
        {
            // Data that is not a GroupType contract object is ignored silently, and the current
            // state stays as it was.
            ComDataObject.GroupType dataGroupType = data as ComDataObject.GroupType;

            // Load the data
            if(dataGroupType != null)
                LoadData(dataGroupType);
        }

        // Loads all properties
        internal void LoadData(ComDataObject.GroupType data)
        {
            // All field writes below happen under LockObject, so concurrent loads of the same
            // proxy run one after another.
            lock (LockObject)
            {
                // A resource object that has already loaded keeps its first state. Later loads
                // return here before logging or touching any field.
                if (IsLoaded && IsResourceObject) // Resource Objects cannot be loaded multiple times
                    return;

                Lg.Logger.DoLog("Loading GroupType with OID: {0}", data.OID);

                // IsLoaded stays false while the fields are replaced; if any later step throws, it
                // remains false.
                IsLoaded = false;

                // Map the OID
                if (data.OID < 0)
                {
                    // Negative OIDs can be remapped through the session's MapOids table. For
                    // example, data.OID -5 with a map entry -5 to 1234 becomes 1234 before SetOid
                    // is called. A negative OID with no entry is kept as it is. The incoming data
                    // object itself is modified.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // Now set the OID
                SetOid(data.OID);

                base.LoadData(data);

                // Registration uses the OID set just above, so it has to follow SetOid.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);

                // Type_Int from the contract is cast directly to the local enum.
                _fieldType = (Business.Types.GroupType)data.Type_Int;
                if (data.Group != null)
                {
                    // The union is resolved by the group's object type code: 208 for Group, 131
                    // for GroupGrid. If the incoming OID matches the current proxy, that proxy is
                    // refreshed in place so references held elsewhere stay valid. Otherwise the
                    // helper returns a cached or new proxy of the matching class, owned by this
                    // object. Any other type code leaves _fieldGroup unchanged.
                    if (data.Group.ObjectType_Int == 208 /*Group*/)
                    {
                        if (_fieldGroup != null && _fieldGroup.OID == data.Group.OID)
                        {
                            _fieldGroup.LoadDataFromBase((ComDataObject.Group)data.Group);
                        }
                        else
                        {
                            _fieldGroup = ProxyArch.ObjectInstanceHelper.GetOrCreateUnion<ComDataObject.Group, Group>(SessionInstance, (ComDataObject.Group)data.Group, this);
                        }
                    }
                    if (data.Group.ObjectType_Int == 131 /*GroupGrid*/)
                    {
                        if (_fieldGroup != null && _fieldGroup.OID == data.Group.OID)
                        {
                            _fieldGroup.LoadDataFromBase((ComDataObject.GroupGrid)data.Group);
                        }
                        else
                        {
                            _fieldGroup = ProxyArch.ObjectInstanceHelper.GetOrCreateUnion<ComDataObject.GroupGrid, GroupGrid>(SessionInstance, (ComDataObject.GroupGrid)data.Group, this);
                        }
                    }
                }
                else
                {
                    // If the data has no group, the union is cleared, so a reload drops a group
                    // the server no longer reports.
                    _fieldGroup = null;
                }
                if (IsResourceObject)
                {
                    // Resource objects also go into the static non-server cache; deserialization
                    // repeats this registration for restored objects.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                // The object type is set and the completion hook runs before IsLoaded turns true,
                // so the hook still sees the object as loading.
                UpdateObjectType(ComProxy.ObjectType.GroupType);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        #endregion

        #region Business Rules

        // Applies the new type and union value after NewGroupType
        private ComBase.ObjectBase OnNewGroupType_IntBusinessRuleCheck(ComBase.ObjectBase proxyReturn, Business.Types.GroupType newVal)
        {
            // Called by NewGroupType after the transaction commits. It overwrites whatever Reload
            // loaded with the requested type and with the proxy built from the server's return,
            // which can be null. The object is then marked for reload if the session rolls back.
            _fieldType = newVal;
            _fieldGroup = proxyReturn;
            SessionInstance.RequiresReloadOnRollback(this);
            return proxyReturn;
        }

        // Reloads the owning DIPF after the name has changed
        private void OnBusinessRuleCheckSetName()
        {
            // A name change affects the object two levels up. When the grandparent is a DIPF, it
            // is reloaded at once and marked for reload on rollback. Any other ancestry, or a
            // missing parent, does nothing.
            if (Parent != null && Parent.Parent != null)
            {
                DIPF dipf = Parent.Parent as DIPF;
                if (dipf != null)
                {
                    dipf.Reload();
                    SessionInstance.RequiresReloadOnRollback(dipf);
                }
            }
        }

        // Reloads this object after the group has changed
        private void OnBusinessRuleCheckSetGroup()
        {
            // After the group changes, the whole object is fetched again so Type and the union are
            // read back from the server. It is also marked for reload on rollback.
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }

        #endregion

        #region Deserialization

        // IDeserializationCallback
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // After deserialization the object is tied to the session used for deserializing.
            // Resource objects are registered again in that session's static cache, and parent
            // links are restored last.
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Functions


        /// <summary>
        /// This method will force an object to reload attribute data from the application.
        /// </summary>
        public override void Reload()
        {
            // Fetches the current data by OID, parent id and server object id, and passes it to
            // LoadData. No transaction scope is opened. For a resource object that is already
            // loaded, LoadData ignores the fetched data.
            if (Lg.Logger.IsDebugEnabled)
                Lg.Logger.DoLog("Starting GroupType.Reload()");
            for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannel.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        Debug.Assert(retryAttempts == 1);
                        continue;
                    }
                    ComDataObject.GroupType data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException commEx)
                {
                    ReliableChannel.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                    continue;
                }
                catch (SocketException socEx)
                {
                    ReliableChannel.HandleCommunicationError(ref retryAttempts, socEx, SessionInstance);
                    continue;
                }
                catch (Exception ex)
                {
                    Lg.Logger.DoLog("GroupType.Reload(): Got exception!", Lg.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// There is no setter. Type changes only through LoadData, NewGroupType and update
        /// notifications.
        /// </summary>
        [ComAttribute.Documentation("Read only. The enumerated constant of existing group type. Set this property via the NewGroupType method.")]
        [DefaultValue(Business.Types.GroupType.Group)]
        [ComAttribute.Model(true)]
        public Business.Types.GroupType Type
        {
            get
            {
                return _fieldType;
            }
        }

        /// <summary>
        /// Name is not cached locally: every get and every set is a remote call.
        /// </summary>
        [ComAttribute.Model(false)]
        public string Name
        {
            get
            {
                // result starts as null and is still null if the loop ends without a successful
                // call.
                string result = null;
                for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannel.ForceCheckAlive(SessionInstance, ref retryAttempts);
                            Debug.Assert(retryAttempts == 1);
                            continue;
                        }
                        result = GetChannel().get_Name(OID,ParentId,ServerObjectId);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException commEx)
                    {
                        ReliableChannel.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                        continue;                        
                    }
                    catch (SocketException socEx)
                    {
                        ReliableChannel.HandleCommunicationError(ref retryAttempts, socEx, SessionInstance);
                        continue;
                    }                   
                    catch (Exception ex)
                    {
                        Lg.Logger.DoLog("GroupType:string Name: Got exception!", Lg.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return result;
            }
            set
            {
                // The server update runs in its own transaction. The DIPF reload rule runs only
                // after Commit, so a set that throws never triggers it.
                using (ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(SessionInstance))
                {
                    for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannel.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                Debug.Assert(retryAttempts == 1);
                                continue;
                            }
                            GetChannel().set_Name(OID,ParentId,ServerObjectId,value);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannel.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                            continue;
                        }
                        catch (SocketException socEx)
                        {
                            ReliableChannel.HandleCommunicationError(ref retryAttempts, socEx, SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Lg.Logger.DoLog("GroupType:string Name: Got exception!", Lg.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    scope.Commit();
                }
                OnBusinessRuleCheckSetName();
            }
        }

        [ComAttribute.Documentation("Reference to Group object interface")]
        [ComAttribute.Model(true)]
        [ComAttribute.PropertyStereoType(ProxyArch.Types.PropertyType.Union)]
        [ComAttribute.UnionType(typeof(Group), typeof(GroupGrid))]
        public ComBase.ObjectBase Group
        {
            get
            {
                return _fieldGroup;
            }
            set
            {
                // Assigning the current group again is a no-op with no remote call. The check
                // calls Equals on the current value, so when the union is null every assignment,
                // including null, goes to the server.
                if ( _fieldGroup != null && _fieldGroup.Equals(value))
                    return;

                // The new value is checked against this object's session before the transaction
                // opens.
                ValidateObjectSessionInstances(value);
                using (ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(SessionInstance))
                {
                    for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannel.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                Debug.Assert(retryAttempts == 1);
                                continue;
                            }
                            // The old group is detached from its cache and parent before the
                            // server call. This test uses reference equality, unlike the Equals
                            // check above.
                            if (_fieldGroup != null && !(_fieldGroup == value))
                            {
                                _fieldGroup.RemoveFromSubObjectCacheAndSetParentNull();
                            }
                            if (value != null)
                            {
                                // The server is told first. Then the previous value is recorded
                                // with RollbackManager so Undo can swap it back, and the new proxy
                                // is adopted, parented to this object and cached under it.
                                GetChannel().set_Group(OID, ParentId, ServerObjectId, value.OID);
                                RollbackManager.Set(_fieldGroup, ComProxy.PropertyId.GroupType_Group, this);
                                _fieldGroup = value;
                                _fieldGroup.SetParent(this, false, true);
                                _fieldGroup.AddToServerObjectSubObjectCache(this);
                            }
                            else
                            {
                                // Clearing sends null as the group OID and records the old proxy
                                // for undo in the same way.
                                GetChannel().set_Group(OID, ParentId, ServerObjectId, null);
                                RollbackManager.Set(_fieldGroup, ComProxy.PropertyId.GroupType_Group, this);
                                _fieldGroup = null;
                            }
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannel.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                            continue;
                        }
                        catch (SocketException socEx)
                        {
                            ReliableChannel.HandleCommunicationError(ref retryAttempts, socEx, SessionInstance);
                            continue;
                        }
                        catch (Exception ex)
                        {
                            Lg.Logger.DoLog("GroupType:ProxyArchBase.ObjectBase Group: Got exception!", Lg.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    scope.Commit();
                }
                // Runs only after Commit and reloads this object, so Type and the group are read
                // back from the server.
                OnBusinessRuleCheckSetGroup();
            }
        }

        #endregion

        #region Functions

        // Method - NewGroupType_Int
        public ComBase.ObjectBase NewGroupType(Business.Types.GroupType newVal)
        {

            try
            {
                // Asks the server to replace the group with a new one of the given type, and
                // returns the proxy for the new group. The enum is sent as its integer value.
                int iNewValue = (int)newVal;
                ComBase.ObjectBase objProxyReturn = null;
                ComData.BaseClasses.ObjectBase objReturn = null;

                using (ProxyArch.TransactionScope scope = new ProxyArch.TransactionScope(SessionInstance))
                {
                    // This retry loop has no general catch. Other exceptions go to the outer
                    // catch, which logs and rethrows them, so the scope is disposed without
                    // Commit.
                    for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannel.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                Debug.Assert(retryAttempts == 1);
                                continue;
                            }
                            objReturn = GetChannel().NewGroupType_Int(OID, ParentId, ServerObjectId, iNewValue);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannel.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                            continue;
                        }
                        catch (SocketException socEx)
                        {
                            ReliableChannel.HandleCommunicationError(ref retryAttempts, socEx, SessionInstance);
                            continue;
                        }
                    }
                    // Reload runs inside the scope, before Commit. It also runs when the retries
                    // ran out and objReturn is still null.
                    Reload(); //And reload all the properties on our object...
                    if (objReturn != null)
                    {
                        // The returned contract object is wrapped as a union proxy owned by this
                        // object; the helper chooses the proxy class from the data.
                        objProxyReturn = ProxyArch.ObjectInstanceHelper.GetOrCreateUnionType(SessionInstance, objReturn, this, true);
                    }
                    scope.Commit();
                }

                // The business rule runs after Commit and sets both fields, so afterwards Group
                // returns the same proxy this method returns.
                objProxyReturn = OnNewGroupType_IntBusinessRuleCheck(objProxyReturn, newVal);

                return objProxyReturn;
            }
            catch (Exception ex)
            {
                Lg.Logger.DoLog("GroupType.NewGroupType_Int(): Got exception!", Lg.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region Association Update

        // On Updated Association
        protected override void OnUpdatedAssociation()
        {
            // Called when this object's association changes. It reports the stored association id,
            // as an integer, to the server with the usual retry handling and no transaction scope.
            if (Lg.Logger.IsDebugEnabled)
                Lg.Logger.DoLog("Starting GroupType.OnUpdatedAssociation()");
            for (int retryAttempts = 0; retryAttempts < SessionInstance.MaxNumberOfRetryAttempts; )
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannel.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        Debug.Assert(retryAttempts == 1);
                        continue;
                    }
                    GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException commEx)
                {
                    ReliableChannel.HandleCommunicationError(ref retryAttempts, commEx, SessionInstance);
                    continue;
                }
                catch (SocketException socEx)
                {
                    ReliableChannel.HandleCommunicationError(ref retryAttempts, socEx, SessionInstance);
                    continue;
                }
                catch (Exception ex)
                {
                    Lg.Logger.DoLog("GroupType.OnUpdatedAssociation(): Got exception!", Lg.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion

        #region Get Proxy Delivery Channel

        // Get Delivery Channel
        private ComService.Business.Objects.IGroupType GetChannel()
        {
            // The channel is fetched from the session manager on every call rather than stored,
            // keyed by the contract name and the current session.
            return ProxyArch.SessionManager.GetChannel<ComService.Business.Objects.IGroupType>("IGroupType", SessionInstance);
        }

        //IProxy

        // IProxy Proxy Accessor
        Object ComInterfaces.IProxy.GetProxy()
        {
            // Exposes the session's raw service channel through IProxy.
            return GetChannel();
        }
        #endregion

        #region Notification Processing

        // Notify Create Object
        internal override void ProcessCreateNotification(ComData.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Only the association that holds the group is handled here; any other AID goes to the
            // custom hook.
            switch ((ComProxy.AssociationId)notificationCreate.AID_Int)  /*[Exception Aware]*/
            {
                case ComProxy.AssociationId.GroupType_m_spGroup:
                    {
                        if (notificationCreate.ObjectType_Int == 208 /*Group*/)
                        {
                            // A create notification only fills an empty slot. If a proxy with a
                            // non-zero OID is already present, it is kept and the notification is
                            // ignored. Type code 208 yields a Group proxy and 131 a GroupGrid
                            // proxy.
                            if (_fieldGroup == null || _fieldGroup.OID==0)
                            {
                                _fieldGroup = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Group>(SessionInstance, notificationCreate, this);
                            }
                        }
                        if (notificationCreate.ObjectType_Int == 131 /*GroupGrid*/)
                        {
                            if (_fieldGroup == null || _fieldGroup.OID==0)
                            {
                                _fieldGroup = ProxyArch.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<GroupGrid>(SessionInstance, notificationCreate, this);
                            }
                        }
                        break;
                    }
                default:
                    {
                        OnCustomProcessCreateNotification(notificationCreate);
                        break;
                    }
            }
        }

        // Notify Delete Object
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // Returns true when the deleted OID is the current group. In that case the group is
            // removed from the named server parent's cache if there is one, the union is cleared,
            // and the custom hook is skipped. For any other OID, the hook decides the result.
            if (_fieldGroup != null)
            {
                if (_fieldGroup.OID == nDeleteSubObjectOid)
                {
                    if (ServerParentNamed != null)
                        ServerParentNamed.RemoveSubObject(_fieldGroup); //Make sure we remove it from the parents cache.
                    _fieldGroup = null;
                    return true;
                }
            }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);            
        }

        // Notify Update Object
        internal override void ProcessUpdateNotification(ComData.Notifications.NotificationUpdate notificationUpdate)
        {
            //Get the packets and set the new values.  
            foreach (ComData.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // Each packet carries its own version, which is passed to SetVersionAndUpdate
                // together with the field to update. Only the Type property is handled here; other
                // property ids go to the custom hook. The group union is not changed by update
                // packets in this method.
                int version = packet.Version;
                ComProxy.PropertyId propertyId = (ComProxy.PropertyId)packet.PropertyId_Int;

                switch (propertyId)  /*[Exception Aware]*/
                {
                    case ComProxy.PropertyId.GroupType_Type:
                        {
                            SetVersionAndUpdate(ComProxy.PropertyId.GroupType_Type, version, ref _fieldType, (Business.Types.GroupType)packet.NewValue);
                            break;
                        }
                    default:
                        {
                            OnCustomProcessUpdateNotification(packet);
                            break;
                        }
                }//switch
            }//foreach
        }

        #endregion

        #region Architecture

        //IObject

        // Find 1st level child objects only
        [return: System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(System.String,Cyretix.As.Oib.Common.Proxy.Logging.Logger+LogLevel,System.Exception)", Justification = "Will never be a UI Error.")]
        public override ComInterfaces.IObject FindObject(int nOid)
        {
            // Public wrapper that delegates to InternalFindObject and logs any exception before
            // rethrowing it. If an exception occurs, the finally block still logs that nothing was
            // found, because foundObject is still null.
            ComInterfaces.IObject foundObject = null;
            if (Lg.Logger.IsDebugEnabled)
                Lg.Logger.DoLog("Starting GroupType[{1}]:FindObject({0})", nOid, this.OID);

            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Lg.Logger.DoLog("GroupType.FindObject(): Got exception!", Lg.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Lg.Logger.DoLog("GroupType[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID);
                }
                else
                {
                    Lg.Logger.DoLog("GroupType[{1}].FindObject({0}) did not find Object", nOid, this.OID);
                }
            }

            return foundObject;
        }

        // Find all child objects deep.
        [return: System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(System.String,Cyretix.As.Oib.Common.Proxy.Logging.Logger+LogLevel,Exception)", Justification = "Will never be a UI Error.")]
        public override ComInterfaces.IObject FindObjectDeep(int nOid)
        {
            // Wrapper for the deep search, with the same logging and rethrow pattern as
            // FindObject.
            ComInterfaces.IObject foundObject = null;

            if (Lg.Logger.IsDebugEnabled)
                Lg.Logger.DoLog("Starting GroupType[{1}]:FindObjectDeep({0})", nOid, this.OID);

            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Lg.Logger.DoLog("GroupType.FindObjectDeep(): Got exception!", Lg.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Lg.Logger.DoLog("GroupType[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID);
                }
                else
                {
                    Lg.Logger.DoLog("GroupType[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
                }
            }

            return foundObject;

        }

        // Find all the server objects.
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ComBase.ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before any logging. The finally block reports the
            // dictionary's count after the walk, which includes entries the caller put there
            // beforehand.
            if (dictServerObjects == null)
                throw (new ArgumentNullException("dictServerObjects"));

            if (Lg.Logger.IsDebugEnabled)
                Lg.Logger.DoLog("Starting GroupType[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Lg.Logger.DoLog("GroupType.GetChildServerObjects(): Got exception!", Lg.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Lg.Logger.DoLog("GroupType[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
            }
        }

        // Get all the sub objects.
        public override void GetChildSubObjects(List<ComInterfaces.IObject> childObjects)
        {
            // A null list is rejected; otherwise the walk is delegated and any exception is logged
            // and rethrown.
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Lg.Logger.DoLog("GroupType.GetChildSubObjects(): Got exception!", Lg.Logger.LogLevel.Error, ex);
                throw;
            }

        }

        // Get all embedded objects according to serverObjectId
        [return: System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(System.String,Cyretix.As.Oib.Common.Proxy.Logging.Logger+LogLevel,Exception)", Justification = "Will never be a UI Error.")]
        public override ComInterfaces.IObject FindServerObject(int nServerObjectId)
        {
            // Wrapper that searches by server object id, with the same logging and rethrow pattern
            // as FindObject.
            ComInterfaces.IObject foundObject = null;

            if (Lg.Logger.IsDebugEnabled)
                Lg.Logger.DoLog("Starting GroupType[{1}]:FindServerObject({0})", nServerObjectId, this.OID);

            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Lg.Logger.DoLog("GroupType.FindServerObject(): Got exception!", Lg.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Lg.Logger.DoLog("GroupType[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.OID);
                }
                else
                {
                    Lg.Logger.DoLog("GroupType[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
                }
            }

            return foundObject;
        }

        // Check if an object is referenced at all in this branch of hierarchy.
        [return: System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(System.String,Cyretix.As.Oib.Common.Proxy.Logging.Logger+LogLevel,Exception)", Justification = "Will never be a UI Error.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // The result is logged in the finally block, which logs false when an exception
            // interrupts the check.
            bool bRet = false;
            if (Lg.Logger.IsDebugEnabled)
                Lg.Logger.DoLog("Starting GroupType[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);

            try
            {
                bRet = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Lg.Logger.DoLog("GroupType.IsReferencedInHierarchy(): Got exception!", Lg.Logger.LogLevel.Error, ex); 
                throw;
            }
            finally
            {
                Lg.Logger.DoLog("GroupType[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, this.OID);
            }
            return bRet;
        }

        //IUndo

        // Implementation of the IUndo interface
        void ComInterfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation)
        {
            // Only the first property in the operation is read. For the group property, the stored
            // proxy is swapped back in with no server call. The current proxy is detached unless
            // it is the same reference as the stored one, and the restored proxy is parented and
            // cached under this object again.
            ProxyArch.Rollback.UndoProperty up = operation[0];

            ComProxy.PropertyId id = up.Id;
            Object oVal = up.Value;

            switch (id)  /*[Exception Aware]*/
            {
                case ComProxy.PropertyId.GroupType_Group:
                    {
                        System.Diagnostics.Debug.Assert(up.CanUseIndexes);
                        Lg.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldGroup + "] Orig Value = [" + oVal + "].", "Undo");
                        if (_fieldGroup != null && _fieldGroup != (ComBase.ObjectBase)oVal)
                        {
                            _fieldGroup.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                        ComBase.ObjectBase objReturn = _fieldGroup;
                        _fieldGroup = (ComBase.ObjectBase)oVal;
                        if (_fieldGroup != null)
                        {
                            _fieldGroup.SetParent(this, false, true);
                            _fieldGroup.AddToServerObjectSubObjectCache(this);
                        }
                        oVal = objReturn;
                        break;
                    }
                default:
                    {
                        // Any other property id is handed to the custom undo hook.
                        oVal = OnCustomUndo(id, oVal);
                        break;
                    }
            }//switch
        }

        //ObjectBase

        [return: System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(System.String,Cyretix.As.Oib.Common.Proxy.Logging.Logger+LogLevel,Exception)", Justification = "Will never be a UI Error.")]
        [return: System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Want to log exceptions.")]
        public override ComInterfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                // Search order: this object, then the group's subtree, then the group itself, then
                // the custom hook. For example, with this OID 10 and group OID 20, a search for 10
                // returns this at once, and a search for 20 returns the group if its own search
                // finds nothing. An unknown OID returns whatever the hook returns.
                if (this.OID == nOid)
                {
                    return this;
                }
                ComInterfaces.IObject foundObject = null;
                if (_fieldGroup != null)
                {
                    foundObject = ((ComInterfaces.InternalIObject)_fieldGroup).InternalFindObject(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    if (_fieldGroup.OID == nOid) return (ComInterfaces.IObject)_fieldGroup;
                }

                foundObject = OnInternalFindObject(nOid);

                return foundObject;
            }
            catch (Exception ex)
            {
                Lg.Logger.DoLog("GroupType.InternalFindObject(): Got exception!", Lg.Logger.LogLevel.Error, ex);
                throw;
            }
            
        }

        [return: System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(System.String,Cyretix.As.Oib.Common.Proxy.Logging.Logger+LogLevel,Exception)", Justification = "Will never be a UI Error.")]
        [return: System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Want to log exceptions.")]
        public override ComInterfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                // Same order as InternalFindObject, but the group is searched with its deep
                // variant.
                ComInterfaces.IObject foundObject = null;
                if (this.OID == nOid)
                {
                    return this;
                }
                if (_fieldGroup != null)
                {
                    foundObject = ((ComInterfaces.InternalIObject)_fieldGroup).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    if (_fieldGroup.OID == nOid) return (ComInterfaces.IObject)_fieldGroup;
                }

                foundObject = OnInternalFindObjectDeep(nOid);

                return foundObject;
            }
            catch (Exception ex)
            {
                Lg.Logger.DoLog("GroupType.InternalFindObjectDeep(): Got exception!", Lg.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [return: System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(System.String,Cyretix.As.Oib.Common.Proxy.Logging.Logger+LogLevel,Exception)", Justification = "Will never be a UI Error.")]
        [return: System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Want to log exceptions.")]
        public override ComInterfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                // This object is never returned as a match; only the group's subtree and the
                // custom hook are searched.
                ComInterfaces.IObject foundObject = null;
                if (_fieldGroup != null)
                {
                    foundObject = ((ComInterfaces.InternalIObject)_fieldGroup).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }

                foundObject = OnInternalFindServerObject(nServerObjectId);

                return foundObject;
            }
            catch (Exception ex)
            {
                Lg.Logger.DoLog("GroupType.InternalFindServerObject(): Got exception!", Lg.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [return: System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(System.String,Cyretix.As.Oib.Common.Proxy.Logging.Logger+LogLevel,Exception)", Justification = "Will never be a UI Error.")]
        [return: System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Want to log exceptions.")]
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ComBase.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before descending, so a call with level 2 passes 3 to both
                // the group and the hook. A group that is a resource object is skipped.
                nHierarchyLevel++;
                if (_fieldGroup != null && ! _fieldGroup.IsResourceObject)
                {
                    ((ComInterfaces.InternalIObject)_fieldGroup).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Lg.Logger.DoLog("GroupType.InternalGetChildServerObjects(): Got exception!", Lg.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [return: System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(System.String,Cyretix.As.Oib.Common.Proxy.Logging.Logger+LogLevel,Exception)", Justification = "Will never be a UI Error.")]
        [return: System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Want to log exceptions.")]
        public override void InternalGetChildSubObjects(List<ComInterfaces.IObject> childObjects)
        {
            try
            {
                // This object is added before its children, so the list is parent-first. A group
                // that is a resource or named object is left out, together with its subtree.
                childObjects.Add(this);
                if (_fieldGroup != null && !(_fieldGroup).IsResourceObject && ! _fieldGroup.IsNamedObject)
                {
                    ((ComInterfaces.InternalIObject)_fieldGroup).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Lg.Logger.DoLog("GroupType.InternalGetChildSubObjects(): Got exception!", Lg.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [return: System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Globalization", "CA1303:DoNotPassLiteralsAsLocalizedParameters", MessageId = "Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(System.String,Cyretix.As.Oib.Common.Proxy.Logging.Logger+LogLevel,Exception)", Justification = "Will never be a UI Error.")]
        [return: System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes", Justification = "Want to log exceptions.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // True if the OID is this object, is found anywhere under the group, is the group
                // itself, or is reported by the hook.
                if (this.OID == nOid)
                {
                    return true;
                }
                if (_fieldGroup != null)
                {
                    if (((ComInterfaces.InternalIObject)_fieldGroup).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldGroup.OID == nOid)
                        return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Lg.Logger.DoLog("GroupType.InternalIsReferencedInHierarchy(): Got exception!", Lg.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion
    }
}

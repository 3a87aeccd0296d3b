/*
 * Client-side proxy for a GroupType object held by a remote service, where reading Name, writing
 * Name or Group, and creating a new group type each become a service call made under LockObject
 * inside a retry loop. Every such call follows one pattern: a liveness check runs in place of the
 * call while the session is marked not alive and not initializing, communication and socket errors
 * go to a retry helper, other exceptions are logged and rethrown, and success marks the session
 * alive. Data returned by the service flows through LoadData, which maps temporary OIDs, registers
 * the object in the session cache and turns the Group union into a Group or GroupGrid proxy. Local
 * changes run inside a TransactionScope and are recorded with the RollbackManager so that IUndo
 * can restore the previous Group. Service notifications update Type and create or drop the Group
 * child without a round trip. The find and child-walk methods visit this object, then its Group
 * child, then a hook for custom members.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Net.Sockets;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// This class is used to model the GroupType object in the service. There
    /// will be references to instances of GroupType in the service, and each of those
    /// references are modeled by an instance of this class on the client.
    /// </summary>
    [Serializable()]
    public sealed class GroupType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        #region Private Member Declarations
        /// <summary>
        /// Holds the current Group union value. LoadData and ProcessCreateNotification fill it with
        /// a Group or GroupGrid proxy, the Group setter and Undo swap it, and null means no group
        /// is referenced. Every find and child-walk method descends into it.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase _fieldGroup;
        /// <summary>
        /// Starts at the Group enum value, so an object created without data reports that value.
        /// Type has no setter; this field changes only through LoadData, NewGroupType and Type
        /// update notifications.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GroupType _fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GroupType.Group;
        #endregion
        /// <summary>
        /// Constructor - Create a GroupType proxy object and create a new GroupType in the service
        /// that references the given group.
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use GroupType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GroupType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase objGroup)
        {
            // Uses the parameterless base constructor, so SessionInstance is whatever that
            // constructor sets up, not an explicit session. Apart from that, the steps match the
            // overload that takes a session.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupType(objGroup==null?0:objGroup.OID)");
            }

            // The scope covers the whole retry loop. An exception that leaves the loop also leaves
            // the using block before Commit is reached.
            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _currentTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                // Counts failed tries. It is passed by ref to the reliability helpers below so
                // they can advance it.
                int nAttempts = 0;
                lock (LockObject)
                {
                    // The loop ends on a successful call (break), on a rethrown exception, or when
                    // the counter reaches MaxNumberOfRetryAttempts. In the last case nothing is
                    // loaded and execution simply continues after the loop.
                    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is flagged dead and is not initializing, this pass
                            // only runs the liveness check and makes no service call. A later pass
                            // makes the call once the flag is set again.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                            }
                            else
                            {
                                // Only the group's OID is sent, wrapped in a bare contract
                                // ObjectBase. A null objGroup leaves Group unset, so the service
                                // creates the GroupType without a group reference.
                                Contracts.Data.Business.Objects.GroupType initialData = new Contracts.Data.Business.Objects.GroupType();
                                if (objGroup != null)
                                {
                                    initialData.Group = new Contracts.Data.Architecture.BaseClasses.ObjectBase() { OID_Long = objGroup.OID_Long };
                                }
                                // The contract returned for the new object goes through LoadData,
                                // which assigns this proxy's OID and registers it in the session
                                // cache.
                                LoadData(GetChannel().CreateWithInitialData(initialData));
                                // Marks the session alive after a successful call, so later calls
                                // skip the liveness branch.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            // Communication and socket failures are retried rather than thrown.
                            // The helper gets the counter by ref, and the next pass goes through
                            // the liveness gate again.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ce, SessionInstance);
                        }
                        catch (SocketException soe)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, soe, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is logged and rethrown at once, without
                            // retrying. This also skips Commit.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType(ProxyArchBase.ObjectBase objGroup): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // Commit is reached both after success and after the retry limit runs out without
                // an exception.
                _currentTransaction.Commit();
            }
        }

        /// <summary>
        /// Constructor - Create a GroupType proxy object and create a new GroupType in the service
        /// that references the given group, using the given session.
        /// </summary>
        public GroupType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase objGroup, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Same sequence as the obsolete overload, but the explicit session is passed to the
            // base constructor, so all channel calls and cache work use that session.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupType(objGroup==null?0:objGroup.OID)");
            }

            using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _currentTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
            {
                int nAttempts = 0;
                lock (LockObject)
                {
                    while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                            }
                            else
                            {
                                // A null objGroup leaves the contract's Group unset. Otherwise
                                // only its OID is sent to the service.
                                Contracts.Data.Business.Objects.GroupType initialData = new Contracts.Data.Business.Objects.GroupType();
                                if (objGroup != null)
                                {
                                    initialData.Group = new Contracts.Data.Architecture.BaseClasses.ObjectBase() { OID_Long = objGroup.OID_Long };
                                }
                                // LoadData takes the created object's data, including its OID,
                                // from the service reply.
                                LoadData(GetChannel().CreateWithInitialData(initialData));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            // Socket and communication errors share one retry path. Only the
                            // exception object passed to the helper differs.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ce, SessionInstance);
                        }
                        catch (SocketException soe)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, soe, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType(ProxyArchBase.ObjectBase objGroup, ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                // Runs once the loop has left by break or by reaching the retry limit.
                _currentTransaction.Commit();
            }
        }

        /// <summary>
        /// Default Constructor - Create a GroupType proxy object and create a new GroupType in the service.
        /// Usage(VB): 
        ///   Dim x As New GroupType() 
        ///   Dim yName As String
        ///   yName = x.Name
        /// Usage(C#): 
        ///   GroupType x = new GroupType(); 
        ///   string yName;
        ///   yName = x.Name;
        /// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use GroupType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public GroupType()
        {
            // Unlike the objGroup overloads, this path opens no TransactionScope. The Create call
            // runs directly under the lock.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupType()");
            }

            // The counter starts at zero on every call, so each construction gets the full
            // MaxNumberOfRetryAttempts budget.
            int nAttempts = 0;
            lock (LockObject)
            {
                while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                        }
                        else
                        {
                            // Create needs no initial data. The returned contract supplies the OID
                            // and the Type value through LoadData.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ce, SessionInstance);
                    }
                    catch (SocketException soe)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, soe, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Default Constructor - Create a GroupType proxy object and create a new GroupType in the service.
        /// Usage(VB): 
        ///   Dim x As New GroupType(session) 
        ///   Dim yName As String
        ///   yName = x.Name
        /// Usage(C#): 
        ///   GroupType x = new GroupType(session); 
        ///   string yName;
        ///   yName = x.Name;
        /// </summary>
        public GroupType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Session-bound version of the default constructor. It also opens no TransactionScope.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupType()");
            }

            int nAttempts = 0;
            lock (LockObject)
            {
                while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                        }
                        else
                        {
                            // The created object's data is loaded exactly as in the other
                            // constructors, so the new proxy ends up in this session's cache.
                            LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ce, SessionInstance);
                    }
                    catch (SocketException soe)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, soe, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        #region Constructors
        /// <summary>
        /// Wraps data already received from the service, for example while a parent loads its
        /// children, so no service call is made. It differs from the other internal constructors
        /// only in passing true as the second SetParent argument.
        /// </summary>
        internal GroupType(Contracts.Data.Business.Objects.GroupType data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // The parent is attached before LoadData. Cache registration comes after LoadData,
            // which is where SetOid assigns the OID.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the constructor above, but it also keeps the association id under which the
        /// parent holds this object.
        /// </summary>
        internal GroupType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is the value that OnUpdatedAssociation sends back to the service as an int.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the proxy from a create notification instead of a data contract. The base
        /// constructor receives the notification.
        /// </summary>
        internal GroupType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            // Sets the object type explicitly, because the LoadData call that would do so never
            // runs on this path.
            UpdateObjectType(Proxy.Types.ObjectType.GroupType);

            // A create notification may carry an embedded update. Applying it here sets Type
            // before the object is marked loaded.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marked loaded without any service call, so the proxy holds only what the
            // notification supplied.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Empty placeholder attached to a parent under an association id. It makes no service call
        /// and loads no data, so Type stays at its default until an update arrives.
        /// </summary>
        internal GroupType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(Proxy.Types.ObjectType.GroupType);

            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region BusinessRuleChecks
        /// <summary>
        /// Runs after NewGroupType has committed. It writes the requested type and the returned
        /// group straight into the fields and overrides whatever the Reload inside NewGroupType
        /// loaded.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase OnNewGroupType_IntBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase proxyReturn, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GroupType newVal)
        {
            _fieldType = newVal;
            _fieldGroup = proxyReturn;

            // Registers this object so that a rollback reloads it from the service instead of
            // keeping the locally written field values.
            SessionInstance.RequiresReloadOnRollback(this);
            return proxyReturn;
        }

        /// <summary>
        /// Runs after a Name change has committed. It only acts when the grandparent is a DIPF;
        /// that parent is reloaded and also registered for reload on rollback.
        /// </summary>
        private void OnBusinessRuleCheckSetName()
        {
            if (Parent != null && Parent.Parent != null)
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DIPF parentObject = Parent.Parent as Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DIPF;
                if (parentObject != null)
                {
                    // The reload is a full service round trip on the DIPF, so the DIPF picks up
                    // the new name.
                    parentObject.Reload();
                    SessionInstance.RequiresReloadOnRollback(parentObject);
                }
            }
        }

        /// <summary>
        /// Runs after a Group change has committed. A full Reload replaces the locally assigned
        /// _fieldGroup with the service's view, and registering for rollback reload covers an
        /// undone transaction.
        /// </summary>
        private void OnBusinessRuleCheckSetGroup()
        {
            Reload();
            SessionInstance.RequiresReloadOnRollback(this);
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// The session is not serialized with the object. After deserialization the object is
        /// attached to the session reserved for that purpose before any cache work is done.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static non-server cache. Other objects are
            // reachable through their parents.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored last, after the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Internal Methods

        /// <summary>
        /// Entry point used by other proxies that hold this object as a base-typed contract. Data
        /// of any other contract type gives a null cast, and the call does nothing.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.GroupType headerData = (data as Contracts.Data.Business.Objects.GroupType);
            if (headerData != null)
            {
                LoadData(headerData);
            }
        }

        /// <summary>
        /// Load the object attributes from the passed data contract.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType data)
        {
            // Shared lock with the service-call paths, so a load cannot interleave with a property
            // read or write on the same object.
            lock (LockObject)
            {
                // Once a resource object is loaded, later loads are ignored, so Reload on such an
                // object leaves its fields unchanged.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                // The data must not be null, since its OID is read here before any other check.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading GroupType with OID: {0}", data.OID_Long);
                // IsLoaded stays false during the load and becomes true only at the end. An
                // exception part way through leaves the object marked not loaded.
                IsLoaded = false;

                // Check if this is a new update and it's already in the mapping
                // Resolve the new SessionInstance.MapOids to old SessionInstance.MapOids.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Example: if the service returns OID -5 and MapOids maps -5 to 1234, the
                    // contract is rewritten to 1234 before SetOid. The proxy keeps 1234, and the
                    // base load sees the rewritten contract as well.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);

                // First load base server data
                base.LoadData(data);
                // Registered as newly created under the final OID, after mapping, so later lookups
                // by that OID find this instance.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // The integer is cast without a range check, so a value outside the enum is stored
                // as it is.
                this._fieldType = (Proxy.Business.Types.GroupType)data.Type_Int;
                
                // The union's concrete contract type is chosen by its ObjectType_Int code. Code
                // 208 is cast to the Group contract and code 131 to the GroupGrid contract.
                if (data.Group != null)
                {
                    if(data.Group.ObjectType_Int == 208)
                    {
                        // When the existing proxy already has the incoming OID, it is refreshed in
                        // place, so references held elsewhere stay valid. Otherwise
                        // GetOrCreateUnion supplies a proxy with this object as its parent.
                        if (this._fieldGroup != null && this._fieldGroup.OID_Long == data.Group.OID_Long)
                            this._fieldGroup.LoadDataFromBase(((Contracts.Data.Business.Objects.Group)data.Group));
                        else
                            this._fieldGroup = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateUnion<Contracts.Data.Business.Objects.Group, Group>(SessionInstance, (Contracts.Data.Business.Objects.Group)data.Group, this);
                    }
                    // With any code other than these two, a non-null Group leaves _fieldGroup
                    // exactly as it was.
                    if(data.Group.ObjectType_Int == 131)
                    {
                        if (this._fieldGroup != null && this._fieldGroup.OID_Long == data.Group.OID_Long)
                            this._fieldGroup.LoadDataFromBase(((Contracts.Data.Business.Objects.GroupGrid)data.Group));
                        else
                            this._fieldGroup = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateUnion<Contracts.Data.Business.Objects.GroupGrid, GroupGrid>(SessionInstance, (Contracts.Data.Business.Objects.GroupGrid)data.Group, this);
                    }
                }
                else
                {
                    // A missing Group in the data clears the reference. Unlike the Group setter,
                    // this does not detach the old child from the sub-object cache.
                    this._fieldGroup = null;
                }

                // Resource objects are also placed in the static non-server cache, which is what
                // makes the early return at the top apply on later loads.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(Proxy.Types.ObjectType.GroupType);

                // The completion hook receives the raw contract after all fields are set but
                // before IsLoaded turns true.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Refresh the object from the service.
        /// </summary>
        public override void Reload()
        {
            // Fetches the full object by its OID, parent id and server object id and then runs it
            // through LoadData. A resource object already loaded is therefore not changed.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupType.Reload()");
            }

            // Reload has its own retry budget, separate from any caller's, even when it is called
            // from NewGroupType or a business rule check.
            int nAttempts = 0;
            lock (LockObject)
            {
                while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                        }
                        else
                        {
                            // All three ids identify the object to the service, so they must
                            // already be set, normally by LoadData or the constructors.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.GroupType data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ce, SessionInstance);
                    }
                    catch (SocketException soe)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, soe, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        #endregion

        #region Private Helpers
        #endregion

        #region Public Properties

        /// <summary>
        /// Read only. The enumerated constant of existing group type. Set this property via the NewGroupType method.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only. The enumerated constant of existing group type. Set this property via the NewGroupType method.")]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GroupType.Group)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GroupType Type
        {
            // Read only; it comes from the last load, from NewGroupType or from an update
            // notification, never from the service at read time.
            get
            {
                return this._fieldType;
            }
        }
        /// <summary>
        /// Get or sets the Name of this GroupType object.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(false)]
        public string Name
        {
            // Not cached locally. Every read is a service call, so it can block on the lock and
            // retry.
            get
            {
                // Stays null when SessionInstance is null or when the retry limit is reached
                // without a successful call. In both cases the getter returns null without an
                // exception.
                System.String returnVal = null;

                int nAttempts = 0;

                // Without a session there is no channel to call, so the getter skips the whole
                // loop.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                                }
                                else
                                {
                                    // The value comes straight from the service; no local field is
                                    // updated.
                                    returnVal = GetChannel().get_Name_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ce, SessionInstance);
                            }
                            catch (SocketException soe)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, soe, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType:string Name: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }
                return returnVal;
            }
            // Sends the new name to the service inside a transaction. No local copy is kept, so
            // the next getter call reads it back from the service.
            set
            {
                // Perform business rule check
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _currentTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int nAttempts = 0;
                    lock (LockObject)
                    {
                        while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                                }
                                else
                                {
                                    // The value is passed through unchanged, including null or an
                                    // empty string. Any validation is up to the service.
                                    GetChannel().set_Name_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ce, SessionInstance);
                            }
                            catch (SocketException soe)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, soe, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType:string Name: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    _currentTransaction.Commit();
                }
                // Runs after the scope is disposed, so the DIPF reload sees the committed name. It
                // also runs when the retry limit was reached without a successful call.
                OnBusinessRuleCheckSetName();
            }
        }

        /// <summary>
        /// Reference to Group object interface
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Union)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.UnionType(new Type[] { typeof(Group), typeof(GroupGrid) })]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Reference to Group object interface")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase Group
        {
            // Returns the locally held proxy with no service call. It is updated by loads,
            // notifications, the setter and Undo.
            get
            {
                return this._fieldGroup;
            }
            // The shortcut uses Equals, which the comment treats as an OID comparison. Assigning
            // null while _fieldGroup is already null does not take the shortcut and still calls
            // the service.
            set
            {
                // Return if the oids are the same
                if (this._fieldGroup != null && this._fieldGroup.Equals(value)) return;
                // The new value must belong to this object's session, and this is checked before
                // any service call or state change.
                ValidateObjectSessionInstances(value);

                // Perform business rule check
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _currentTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int nAttempts = 0;
                    lock (LockObject)
                    {
                        while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                                }
                                else
                                {
                                    // The old child is detached only when a different instance
                                    // replaces it. An equal-OID but distinct instance still
                                    // detaches the old one.
                                    if (this._fieldGroup != null && !ReferenceEquals(this._fieldGroup, value) )
                                    {
                                        _fieldGroup.RemoveFromSubObjectCacheAndSetParentNull();
                                    }
                                    if (value != null)
                                    {
                                        // Only the OID of the new group goes to the service, as a
                                        // nullable long. Null stands for clearing the reference,
                                        // as in the branch below.
                                        GetChannel().set_Group_Long(OID_Long, ParentId_Long, ServerObjectId, new Nullable<long>(value.OID_Long));
                                        // The old value is recorded before the field is
                                        // overwritten, so Undo can restore exactly that instance.
                                        RollbackManager.Set(this._fieldGroup, Proxy.Types.PropertyId.GroupType_Group, this);
                                        this._fieldGroup = value;
                                        // The new group is re-parented to this object and cached
                                        // as its sub-object, mirroring the detach of the old child
                                        // above.
                                        this._fieldGroup.SetParent(this, false, true);
                                        this._fieldGroup.AddToServerObjectSubObjectCache(this);
                                    }
                                    else
                                    {
                                        // Clearing sends a null OID, and the old reference is
                                        // still recorded for rollback before the field is nulled.
                                        GetChannel().set_Group_Long(OID_Long, ParentId_Long, ServerObjectId, default(Nullable<long>));
                                        RollbackManager.Set(this._fieldGroup, Proxy.Types.PropertyId.GroupType_Group, this);
                                        this._fieldGroup = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ce, SessionInstance);
                            }
                            catch (SocketException soe)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, soe, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType:ProxyArchBase.ObjectBase Group: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    _currentTransaction.Commit();
                }
                // Runs after the scope closes. Its Reload replaces the just-assigned field with
                // the service's data.
                OnBusinessRuleCheckSetGroup();
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// This method creates a new group. Only numeric group type values are allowed in this method. 
        /// </summary>
        /// <@param name="newVal">The group type.</@param>
        /// <@return>The new created Group object interface.</@return>
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase NewGroupType(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GroupType newVal)
        {

            // The outer try logs and rethrows anything from the transaction, the retry loop or the
            // business rule check. The inner loop catches only communication and socket errors.
            try
            {
                // Sent as the enum's underlying integer, so any value cast to the enum type
                // reaches the service unchecked.
                System.Int32 arg_newVal_Int = (System.Int32)newVal;

                // Stays null if the service call never succeeds or returns no data.
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase returnVal = null;

                Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data = null;

                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope _currentTransaction = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance))
                {
                    int nAttempts = 0;
                    lock (LockObject)
                    {
                        while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                                }
                                else
                                {
                                    // The service creates the group of the requested type and
                                    // returns its contract. The returned data is turned into a
                                    // proxy below.
                                    data = GetChannel().NewGroupType_Int_Long(OID_Long, ParentId_Long, ServerObjectId, arg_newVal_Int);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException ce)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ce, SessionInstance);
                            }
                            catch (SocketException soe)
                            {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, soe, SessionInstance);
                            }
                        }
                        // Runs even when the retry limit was reached. C# lock is reentrant, so
                        // Reload can take LockObject again while this thread holds it.
                        Reload();
                        if (data != null)
                        {
                            // The returned contract is resolved to its concrete proxy type, with
                            // this object as parent.
                            returnVal = (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateUnionType(SessionInstance, data, this, true);
                        }
                    }
                    _currentTransaction.Commit();
                }
                // Example: if data stayed null, returnVal is null and the check sets _fieldGroup
                // to null while still setting _fieldType to newVal.
                returnVal = OnNewGroupType_IntBusinessRuleCheck(returnVal, newVal);

                return returnVal;
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType.NewGroupType_Int(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }

        }
        #endregion

        #region Protected Stub Methods
        /// <summary>
        /// Called after the Update method is complete.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            // Tells the service that the association under which this object is held has changed,
            // passing the stored _aid as an int.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupType.OnUpdatedAssociation()");
            }

            int nAttempts = 0;
            lock (LockObject)
            {
                while (nAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempts);
                        }
                        else
                        {
                            // The first argument is ServerObjectId, where the other channel calls
                            // on this class pass OID_Long.
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, ce, SessionInstance);
                    }
                    catch (SocketException soe)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nAttempts, soe, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        #endregion
        #region Internal Methods

        /// <summary>
        /// This private method returns an instance of IGroupType that can be used to send a
        /// request to the service.
        /// </summary>
        /// <returns>An IGroupType object instance</returns>
        private Contracts.Service.Business.Objects.IGroupType GetChannel()
        {
            // The channel is obtained through SessionManager by contract name for this object's
            // session, so proxies in different sessions talk to their own service.
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IGroupType>("IGroupType", this.SessionInstance);
        }
        /// <summary>
        /// Exposes the raw service channel to callers that work through the IProxy interface.
        /// </summary>
        object Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        /// <summary>
        /// Only association 108 is handled here, and only for object type codes 208 and 131. All
        /// other associations go to the custom hook, and other object codes under 108 are ignored.
        /// </summary>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            switch (notificationCreate.AID_Int)
            {
                case 108:
                    switch (notificationCreate.ObjectType_Int)
                    {
                        case 208:
                            // An existing group with a real OID is never replaced. Only an empty
                            // slot, or one holding a proxy with OID 0, is filled from the
                            // notification.
                            if (_fieldGroup == null || _fieldGroup.OID_Long == 0)
                                this._fieldGroup = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Group>(SessionInstance, notificationCreate, this);
                            break;
                        case 131:
                            if (_fieldGroup == null || _fieldGroup.OID_Long == 0)
                                this._fieldGroup = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<GroupGrid>(SessionInstance, notificationCreate, this);
                            break;

                    }
                    break;
                // Associations not handled here are passed to the custom hook, which may handle
                // members outside this class.
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        /// <summary>
        /// Returns true only when the deleted OID matches the current Group child. Otherwise the
        /// custom hook decides.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            if (this._fieldGroup != null && ((Architecture.Interfaces.IObject)this._fieldGroup).OID_Long == nDeleteSubObjectOid)
            {
                // The child is removed from the named server parent's sub-object list if there is
                // one, and the field is cleared in every case.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(this._fieldGroup);
                }
                this._fieldGroup = null;
                return true;
            }
            else
            {
                return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
            }
        }
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order received. Each one carries its own version, which
            // is passed along with a ref to the field so SetVersionAndUpdate can decide whether to
            // write it.
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                switch (packet.PropertyId_Int)
                {
                    case (int)Proxy.Types.PropertyId.GroupType_Type:
                        // NewValue is cast straight to the enum. Only Type is updated from packets
                        // here; Name and Group packets fall to the custom hook.
                        SetVersionAndUpdate<Proxy.Business.Types.GroupType>(Proxy.Types.PropertyId.GroupType_Type, version, ref this._fieldType, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.GroupType)packet.NewValue);
                        break;
                    default:
                        {
                            // Any property id other than Type, including Group and Name, is left
                            // to OnCustomProcessUpdateNotification.
                            OnCustomProcessUpdateNotification(packet);
                            break;
                        }
                }
            }
        }

        #region FindObject
        /// <summary>
        /// Find an object that is residing in the cache system using the oid.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // The int overload widens to long without loss and then takes the long path.
            return FindObject((long)nOid);
        }
        /// <summary>
        /// Find a object in the GroupType object graph using the object id (OID).
        /// </summary>
        public override Architecture.Interfaces.IObject FindObject(long nOid)
        {
            // Stays null unless InternalFindObject returns a match. The finally block relies on
            // this to choose its log message.
            Architecture.Interfaces.IObject returnVal = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupType[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                // Searches this object, then its Group child and that child's own members, then
                // the custom hook.
                returnVal = InternalFindObject(nOid);
            }

            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block logs on every exit, including after an exception, and unlike
                // the start message it does not depend on debug logging.
                if (returnVal != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType[{2}].FindObject({0}) found object type: {1}", nOid, returnVal.GetType().Name, OID_Long);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return returnVal;
        }
        #endregion
        #region FindObjectDeep
        /// <summary>
        /// Does a deep find for an object that resides in the cache system using the oid, this will find the object event in non-loaded sections. Not recommended for use unless the developer knows exactly what they are doing. The find is NOT a pure find it will also reparent any objects being created in a newly loaded section.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Widened to long and sent to the deep overload.
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Does a deep find for an object that resides in the cache system using the oid, this will find the object event in non-loaded sections. Not recommended for use unless the developer knows exactly what they are doing.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            Architecture.Interfaces.IObject returnVal = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupType[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                // The deep variant may create or re-parent objects while it searches.
                returnVal = InternalFindObjectDeep(nOid);
            }

            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnVal != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnVal.GetType().Name, OID_Long);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return returnVal;
        }
        #endregion
        #region GetChildServerObjects
        /// <summary>
        /// When called will get all the child server objects in a server object and add them to the dictionary of server objects.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try so that the finally block can read dictServerObjects.Count
            // without a null reference.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupType[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                // Fills the caller's dictionary in place; nothing is returned.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }

            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logs the dictionary's total size, which includes entries added before this call,
                // not only the ones added by it.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }
        #endregion
        #region GetChildSubObjects
        /// <summary>
        /// This method is used to find all the Non-Server objects that do not live in the cache and add them to the list and return that list.
        /// </summary>
        public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            // Null is rejected up front. Otherwise the list collects this object and its eligible
            // sub-objects.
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
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        #region FindServerObject
        /// <summary>
        /// Find an object that is residing in the cache system using the serverObjectId.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Find an object that is residing in the cache system using the serverObjectId.
        /// </summary>
        public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Architecture.Interfaces.IObject returnVal = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupType[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                // Looks only below this object, through the Group child and the hook, by server
                // object id.
                returnVal = InternalFindServerObject(nServerObjectId);
            }

            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnVal != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnVal.GetType().Name, OID_Long);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return returnVal;
        }
        #endregion
        #region IsReferencedInHierarchy
        /// <summary>
        /// Returns true if the oid is with in this object graph.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Returns true if the oid is with in this object graph.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Defaults to false, so an exception leaves this value for the finally log before the
            // rethrow.
            bool returnVal = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting GroupType[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                returnVal = InternalIsReferencedInHierarchy(nOid);
            }

            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logged whether or not a match was found, and also after an exception.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnVal, OID_Long);
            }
            return returnVal;
        }
        #endregion
        #endregion
        #region IUndo Members
        /// <summary>
        /// Restores the Group value captured by RollbackManager.Set in the setter. Only
        /// GroupType_Group is handled here; other property ids go to OnCustomUndo.
        /// </summary>
        void Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first recorded property of the operation is read.
            Architecture.Rollback.UndoProperty prevProp = operation[0];
            Proxy.Types.PropertyId prevPropId = prevProp.Id;
            Object prevValue = prevProp.Value;

            switch (prevPropId)
            {
                case Proxy.Types.PropertyId.GroupType_Group:
                    {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + prevPropId.ToString() + "] Value ] [" + _fieldGroup?.ToString() + "] Orig Value = [" + (prevValue?.ToString()) + "].", "Undo");

                        // The current child is detached unless it is the very instance being
                        // restored, matching the setter's rule.
                        if (this._fieldGroup != null && !ReferenceEquals(this._fieldGroup, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase)prevValue))
                        {
                            _fieldGroup.RemoveFromSubObjectCacheAndSetParentNull();
                        }
                        // The current value is kept before the swap and assigned back into
                        // prevValue afterwards.
                        Architecture.BaseClasses.ObjectBase tempOfType = this._fieldGroup;
                        this._fieldGroup = (Architecture.BaseClasses.ObjectBase)prevValue;
                        if (this._fieldGroup != null)
                        {
                            // A restored non-null group is re-attached as this object's child and
                            // sub-object cache entry, as in the setter.
                            this._fieldGroup.SetParent(this, false, true);
                            this._fieldGroup.AddToServerObjectSubObjectCache(this);
                        }
                        prevValue = tempOfType;

                        break;
                    }
                default:
                    {
                        // Property ids not handled here are passed to the custom undo hook
                        // together with their recorded value.
                        prevValue = OnCustomUndo(prevPropId, prevValue);
                        break;
                    }
            }
        }
        #endregion

        #region IAttributeOperation Members
        #region InternalFindObject
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            // Widened to long for the real search.
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Searches a single level in the child objects. This is only intended for internal use, please use FindObject instead.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            // Searches one level only: this object, then the Group child's OID, then the child's
            // own InternalFindObject, then the custom hook. The first match wins.
            try
            {
                //Compare myself first
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                // Remains null unless the child search or the hook finds something.
                Architecture.Interfaces.IObject lookingForOID = null;
                if ((_fieldGroup != null))
                {
                    //Compare child item
                    if (_fieldGroup.OID_Long == nOid)
                    {
                        return _fieldGroup;
                    }

                    //Search child item
                    lookingForOID = ((Architecture.Interfaces.InternalIObject)(_fieldGroup)).InternalFindObject(nOid);

                    if ((lookingForOID != null))
                    {
                        return lookingForOID;
                    }
                }

                //Search object attributes
                lookingForOID = OnInternalFindObject(nOid);
                // The hook's result is returned even when it is null, which means nothing matched.
                return lookingForOID;
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        #region InternalFindObjectDeep
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            // Widened to long for the deep search.
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Searches a all levels in the child objects, traversing a collection can cause objects to be created, reparanted and pulled out of the cache. This is only intended for internal use, please use FindObjectDeep instead.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            // Same order as InternalFindObject: self, child OID, child's deep search, then the
            // hook. The child's deep search may load and re-parent objects.
            try
            {
                Architecture.Interfaces.IObject lookingForOID = null;

                //Compare myself first
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                if ((_fieldGroup != null))
                {
                    //Compare child item
                    if (_fieldGroup.OID_Long == nOid)
                    {
                        return _fieldGroup;
                    }
                    //Search child item
                    lookingForOID = ((Architecture.Interfaces.InternalIObject)(_fieldGroup)).InternalFindObjectDeep(nOid);
                    if ((lookingForOID != null))
                    {
                        return lookingForOID;
                    }
                }

                //Search object attributes
                lookingForOID = OnInternalFindObjectDeep(nOid);
                return lookingForOID;
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        #region InternalFindServerObject
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widened to long for the server-object search.
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Searches a single level in the child server objects. This is only intended for internal use, please use FindServerObject instead.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            // Unlike the OID searches, neither this object nor the child is compared directly. The
            // id is passed into the child's own search and then to the hook.
            try
            {
                Architecture.Interfaces.IObject lookingForOID = null;
                if ((_fieldGroup != null))
                {
                    //Search child item
                    lookingForOID = ((Architecture.Interfaces.InternalIObject)(_fieldGroup)).InternalFindServerObject(nServerObjectId);
                    if ((lookingForOID != null))
                    {
                        return lookingForOID;
                    }
                }
                //Search object attributes
                lookingForOID = OnInternalFindServerObject(nServerObjectId);
                return lookingForOID;
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        #region InternalGetChildServerObjects
        /// <summary>
        /// When called will get all the child server objects in a server object and add them to the dictionary of server objects. This is only intended for internal use, please use GetChildServerObjects instead.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before use. A call with level 2 passes 3 both to the Group
                // child and to the hook.
                nHierarchyLevel = nHierarchyLevel + 1;
                // Resource-object children are skipped, so their server objects are not collected
                // through this object.
                if ((_fieldGroup != null) && !_fieldGroup.IsResourceObject)
                {
                    ((Architecture.Interfaces.InternalIObject)(_fieldGroup)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        #region InternalGetChildSubObjects
        /// <summary>
        /// This method is used to find all the Non-Server objects that do not live in the cache and add them to the list and pass that list into the next child object. This is only intended for internal use, please use GetChildSubObjects instead.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // This object is always added, before its children. The child is walked only when
                // it is neither a resource nor a named object.
                childObjects.Add(this);
                if ((_fieldGroup != null) && !_fieldGroup.IsResourceObject && !_fieldGroup.IsNamedObject)
                {
                    ((Architecture.Interfaces.InternalIObject)(_fieldGroup)).InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        #region InternalIsReferencedInHierarchy
        /// <summary>
        /// Returns true if the oid is with in this object graph. This is only intended for internal use, please use IsReferencedInHierarchy instead.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widened to long for the hierarchy check.
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Returns true if the oid is with in this object graph. This is only intended for internal use, please use IsReferencedInHierarchy instead.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            // Returns true on the first match: this object, the child's OID, anything within the
            // child's hierarchy, or the custom hook, in that order.
            try
            {
                //Compare myself first
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                if ((_fieldGroup != null))
                {
                    //Compare child item
                    if (_fieldGroup.OID_Long == nOid)
                    {
                        return true;
                    }
                    //Search child item
                    if (((Architecture.Interfaces.InternalIObject)(_fieldGroup)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("GroupType.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        #endregion
    }
}

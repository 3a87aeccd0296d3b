/*
 * Keeps a local copy of one alternative component shape selection rule, its key tag and the string
 * checked against it, and mirrors every change to a remote service through a per-session channel.
 * Creating, reloading, setting either property, reading the tag translation and reporting an
 * association change all use the same retry loop under LockObject. If the service is known dead
 * and the session is not initializing, a liveness check runs; otherwise the service call runs, the
 * session is marked alive and the loop stops. Server notifications and undo operations change the
 * fields directly, without a service call. The navigation methods log around Internal* methods,
 * which match this object's own OID and hand everything else to On* hooks.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using ObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
    using DataContractBizObjects = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

    #endregion

    [Serializable]
    public sealed partial class AlternativeComponentShapeSelectionRule : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Rebinds the object after binary deserialization. It takes the session that is being
        /// initialized for deserialization, adds resource objects back into the static non-server
        /// cache under their OID, and then restores parent links. The session must be set first,
        /// because the cache registration goes through _session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // With no session being initialized, the cache step is skipped, but parents are still
            // restored below.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }

        #region [Class definition and initialization]

        /// <summary>
        /// These starting values match the DefaultValue attributes on Tag and Value. LoadData
        /// overwrites them, and they remain only when the object is built from a notification that
        /// has no update or from an association id alone.
        /// </summary>
        private AlternativeSelectionKeyTag _fieldTag = AlternativeSelectionKeyTag.Extra1;
        /// <summary>
        /// Starts as a non-null string so that the Value setter's _fieldValue.Equals(value) call
        /// works on a fresh object.
        /// </summary>
        private string _fieldValue = "";

        /// <summary>
        /// Asks the service for a brand-new object and loads the returned data contract into this
        /// proxy. No session is passed, so SessionInstance is whatever the base class supplies by
        /// default.
        /// </summary>
        [Obsolete(
            "This constructor only works when connecting to one SPI adapter. Please use AlternativeComponentShapeSelectionRule(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AlternativeComponentShapeSelectionRule()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting AlternativeComponentShapeSelectionRule()");

            // The count changes only through the ref arguments of ForceCheckAlive and
            // HandleCommunicationError. The while condition ends the loop once the count reaches
            // MaxNumberOfRetryAttempts, whether or not a call ever succeeded.
            var nRetryCount = 0;

            // LoadData takes the same LockObject again. C# locks are re-entrant for the owning
            // thread, so this nesting does not deadlock.
            lock (LockObject)
            {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // A dead service is probed instead of called. While the session is
                        // initializing, the call is attempted even if IsServiceAlive is false.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        }
                        else
                        {
                            var AlternativeComponentShapeSelectionRule = GetChannel().Create();
                            LoadData(AlternativeComponentShapeSelectionRule);
                            // Marking the service alive only after a successful call means the
                            // next proxy call skips the liveness probe.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        // Communication failures are retried. The helper gets the count by ref, so
                        // it decides how far the loop moves toward its limit.
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        // Any other exception is not retried: it is logged at Error level and
                        // rethrown to the caller.
                        Logger.DoLog(
                            "AlternativeComponentShapeSelectionRule(): Got exception!",
                            Logger.LogLevel.Error,
                            e);

                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Same creation path as the parameterless constructor, except the caller's session is
        /// given to the base class first, so every later call uses that session's channel.
        /// </summary>
        public AlternativeComponentShapeSelectionRule(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting AlternativeComponentShapeSelectionRule()");

            var nRetryCount = 0;

            lock (LockObject)
            {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        }
                        else
                        {
                            var AlternativeComponentShapeSelectionRule = GetChannel().Create();
                            LoadData(AlternativeComponentShapeSelectionRule);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog(
                            "AlternativeComponentShapeSelectionRule(ProxyArch.Session session): Got exception!",
                            Logger.LogLevel.Error,
                            e);

                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Creates the object on the service already filled in. It builds a data contract with the
        /// given tag and value, sends it with CreateWithInitialData inside a TransactionScope, and
        /// loads the returned data.
        /// </summary>
        [Obsolete(
            "This constructor only works when connecting to one SPI adapter. Please use AlternativeComponentShapeSelectionRule(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AlternativeComponentShapeSelectionRule(AlternativeSelectionKeyTag? objTag, string strValue)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting AlternativeComponentShapeSelectionRule((DataContractBizTypes.AlternativeSelectionKeyTag)(int)objTag,strValue)");

            // The scope is bound to SessionInstance. It is committed only after the loop; a
            // rethrown exception leaves the using block without reaching Commit.
            using (var transaction = new TransactionScope(SessionInstance))
            {
                var nRetryCount = 0;

                lock (LockObject)
                {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                var initialData = new DataContractBizObjects.AlternativeComponentShapeSelectionRule();
                                // The nullable tag travels as its integer value. When objTag is
                                // null, Tag_Int keeps whatever default the new contract object
                                // has.
                                if (objTag.HasValue) initialData.Tag_Int = (int)objTag.Value;
                                // A null strValue is not copied, so the contract keeps its own
                                // default Value.
                                if (strValue != null) initialData.Value = strValue;
                                LoadData(GetChannel().CreateWithInitialData(initialData));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog(
                                "AlternativeComponentShapeSelectionRule(ProxyBizTypes.AlternativeSelectionKeyTag? objTag,string strValue): Got exception!",
                                Logger.LogLevel.Error,
                                e);

                            throw;
                        }
                    }
                }

                // Commit is reached when the loop ends by break and also when it ends because the
                // retry limit was reached.
                transaction.Commit();
            }
        }

        /// <summary>
        /// Session-aware form of the tag/value constructor. Its steps are identical, but the
        /// session is set in the base class before the transaction scope is opened on it.
        /// </summary>
        public AlternativeComponentShapeSelectionRule(AlternativeSelectionKeyTag? objTag, string strValue, Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting AlternativeComponentShapeSelectionRule((DataContractBizTypes.AlternativeSelectionKeyTag)(int)objTag,strValue)");

            using (var transaction = new TransactionScope(SessionInstance))
            {
                var nRetryCount = 0;

                lock (LockObject)
                {
                    while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                            }
                            else
                            {
                                var initialData = new DataContractBizObjects.AlternativeComponentShapeSelectionRule();
                                if (objTag.HasValue) initialData.Tag_Int = (int)objTag.Value;
                                if (strValue != null) initialData.Value = strValue;
                                LoadData(GetChannel().CreateWithInitialData(initialData));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog(
                                "AlternativeComponentShapeSelectionRule(ProxyBizTypes.AlternativeSelectionKeyTag? objTag,string strValue, ProxyArch.Session session): Got exception!",
                                Logger.LogLevel.Error,
                                e);

                            throw;
                        }
                    }
                }

                transaction.Commit();
            }
        }

        /// <summary>
        /// Wraps data that the server already sent as a child of parent. The parent is linked
        /// before LoadData so that loading sees it, and the object is then registered in the
        /// parent's sub-object cache.
        /// </summary>
        internal AlternativeComponentShapeSelectionRule(DataContractBizObjects.AlternativeComponentShapeSelectionRule data, IObject parent, Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the constructor above, but it passes false as the first SetParent flag and keeps
        /// the association id. OnUpdatedAssociation later sends that id to the service.
        /// </summary>
        internal AlternativeComponentShapeSelectionRule(DataContractBizObjects.AlternativeComponentShapeSelectionRule data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds the object from a server create notification instead of a data contract. LoadData
        /// is not called, so the fields start at Extra1 and an empty string until an embedded
        /// update notification overwrites them.
        /// </summary>
        internal AlternativeComponentShapeSelectionRule(
            IObject parent,
            NotificationCreateSubObject notificationCreate,
            Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.AlternativeComponentShapeSelectionRule);

            // A create notification may carry no update. In that case the object is still marked
            // loaded, with its default field values.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty, already loaded placeholder under parent with an association id and no
        /// data. Tag and Value keep their defaults until a notification or Reload fills them.
        /// </summary>
        internal AlternativeComponentShapeSelectionRule(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.AlternativeComponentShapeSelectionRule);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region [Construction by provided data]

        /// <summary>
        /// Only a matching data contract is loaded. Any other ObjectBase makes the as cast yield
        /// null and is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            var AlternativeComponentShapeSelectionRuleData = data as DataContractBizObjects.AlternativeComponentShapeSelectionRule;
            if (AlternativeComponentShapeSelectionRuleData != null) LoadData(AlternativeComponentShapeSelectionRuleData);
        }

        /// <summary>
        /// Copies a data contract into this proxy and registers it in the session's object cache.
        /// Constructors, Reload and LoadDataFromBase all funnel through here.
        /// </summary>
        internal void LoadData(DataContractBizObjects.AlternativeComponentShapeSelectionRule data)
        {
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten, so later LoadData
                // calls, including those from Reload, leave its fields unchanged.
                if (IsLoaded && IsResourceObject)
                    return;

                Logger.DoLog("Loading AlternativeComponentShapeSelectionRule with OID: {0}", data.OID_Long);
                // IsLoaded stays false while fields are being replaced. If a step below throws, it
                // remains false.
                IsLoaded = false;

                // A temporary negative OID that the session has already mapped is swapped for the
                // mapped id before use. For example, if MapOids holds -7 mapped to 4021, both
                // data.OID_Long and this object's OID become 4021. Note that this changes the
                // caller's data contract object.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long);
                base.LoadData(data);

                // Every load registers the object among newly created non-server objects. Resource
                // objects are additionally kept in the static cache below.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                // The integer is cast straight to the enum with no range check. A value with no
                // named member is stored as it is.
                _fieldTag = (AlternativeSelectionKeyTag)data.Tag_Int;
                _fieldValue = data.Value;

                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(ObjectType.AlternativeComponentShapeSelectionRule);
                // The completion hook runs while IsLoaded is still false, so it observes the
                // object mid-load.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        #endregion

        #region [Reload]

        /// <summary>
        /// Fetches the current server state by OID, parent id and server object id, and loads it.
        /// For an already loaded resource object, LoadData returns early, so the fields do not
        /// change.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting AlternativeComponentShapeSelectionRule.Reload()");

            var nRetryCount = 0;

            lock (LockObject)
            {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        }
                        else
                        {
                            var data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog(
                            "AlternativeComponentShapeSelectionRule.Reload(): Got exception!",
                            Logger.LogLevel.Error,
                            e);

                        throw;
                    }
                }
            }
        }

        #endregion

        #region [Attribute setters and getters]

        [DefaultValue(AlternativeSelectionKeyTag.Extra1)]
        [Documentation("The key tag to be scanned")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public AlternativeSelectionKeyTag Tag
        {
            get
            {
                return _fieldTag;
            }
            set
            {
                // Setting the current value again does nothing: no transaction, no service call
                // and no rollback entry.
                if (_fieldTag.Equals(value))
                    return;

                using (var transaction = new TransactionScope(SessionInstance))
                {
                    var nRetryCount = 0;

                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                }
                                else
                                {
                                    // The service is updated first. If the call fails, the local
                                    // field and rollback history stay as they were.
                                    GetChannel().set_Tag_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (Int32)value);
                                    // The old value is recorded before the field is overwritten.
                                    // Swapping these two lines would record the new value, and
                                    // undo would restore nothing.
                                    RollbackManager.Set(_fieldTag, PropertyId.AlternativeComponentShapeSelectionRule_Tag, this);
                                    _fieldTag = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog(
                                    "AlternativeComponentShapeSelectionRule:ProxyBizTypes.AlternativeSelectionKeyTag Tag: Got exception!",
                                    Logger.LogLevel.Error,
                                    e);

                                throw;
                            }
                        }
                    }

                    // The local change and its rollback entry are committed together with the
                    // transaction scope.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Same flow as Tag: the service call happens first, then the rollback record, then the
        /// local field. The setter itself does not check the length limit declared here.
        /// </summary>
        [RangeValue(256)]
        [DefaultValue("")]
        [Documentation("Contains the string value which is checked for the key tag.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string Value
        {
            get
            {
                return _fieldValue;
            }
            set
            {
                // string.Equals is ordinal and case-sensitive. Changing "ab" to "AB" therefore
                // still goes to the service.
                if (_fieldValue.Equals(value))
                    return;

                using (var transaction = new TransactionScope(SessionInstance))
                {
                    var nRetryCount = 0;

                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                }
                                else
                                {
                                    GetChannel().set_Value_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The previous string is recorded before it is replaced, so an
                                    // undo can swap it back.
                                    RollbackManager.Set(_fieldValue, PropertyId.AlternativeComponentShapeSelectionRule_Value, this);
                                    _fieldValue = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog(
                                    "AlternativeComponentShapeSelectionRule:string Value: Got exception!",
                                    Logger.LogLevel.Error,
                                    e);

                                throw;
                            }
                        }
                    }

                    // Commit is skipped if a non-communication exception was rethrown inside the
                    // loop.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Read-only and never cached: every read asks the service for the translation of the
        /// current tag.
        /// </summary>
        [Model(false)]
        public string TagTranslation
        {
            get
            {
                // The result stays null when there is no session or when the retry limit is
                // reached before any successful call.
                String value = null;
                var nRetryCount = 0;

                // This is the only member here that checks for a missing session. Without one it
                // returns null rather than touching the channel.
                if (SessionInstance != null)
                {
                    lock (LockObject)
                    {
                        while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                                }
                                else
                                {
                                    value = GetChannel().get_TagTranslation_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            }
                            catch (CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog(
                                    "AlternativeComponentShapeSelectionRule:string TagTranslation: Got exception!",
                                    Logger.LogLevel.Error,
                                    e);

                                throw;
                            }
                        }
                    }
                }

                return value;
            }
        }

        #endregion

        #region [Custom events]

        /// <summary>
        /// Tells the service that this object's association changed, sending _aid as an integer.
        /// _aid is set only by the constructors that take an AssociationId.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting AlternativeComponentShapeSelectionRule.OnUpdatedAssociation()");

            var nRetryCount = 0;

            lock (LockObject)
            {
                while (nRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCount);
                        }
                        else
                        {
                            GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetryCount, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog(
                            "AlternativeComponentShapeSelectionRule.OnUpdatedAssociation(): Got exception!",
                            Logger.LogLevel.Error,
                            e);

                        throw;
                    }
                }
            }
        }

        #endregion

        #region [Service connections]

        /// <summary>
        /// A channel is requested from SessionManager on every call, keyed by the contract name and
        /// this object's session. Proxies in different sessions therefore reach their own adapter.
        /// </summary>
        private IAlternativeComponentShapeSelectionRule GetChannel()
        {
            return SessionManager.GetChannel<IAlternativeComponentShapeSelectionRule>(
              "IAlternativeComponentShapeSelectionRule", SessionInstance);
        }

        #endregion

        /// <summary>
        /// Exposes the same per-session service channel that all calls in this class use.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #region [Notifications]

        /// <summary>
        /// The create notification is handed entirely to the custom hook. This class itself adds no
        /// child objects here.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            int nMessageAid = notificationCreate.AID_Int;

            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Deletion of sub-objects is decided entirely by the custom hook, whose result is
        /// returned.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies server-side changes packet by packet. The property id chooses which field
        /// SetVersionAndUpdate updates by ref, together with the packet's version. No service call
        /// is made and no rollback entry is written. Ids that belong to neither field go to the
        /// custom hook.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (var packet in notificationUpdate.Packets)
            {
                var version = packet.Version;

                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.AlternativeComponentShapeSelectionRule_Tag:
                        // NewValue is cast to the enum, so the packet must carry a value of a
                        // matching type or the cast throws.
                        SetVersionAndUpdate(PropertyId.AlternativeComponentShapeSelectionRule_Tag, version, ref _fieldTag, (AlternativeSelectionKeyTag)packet.NewValue);
                        break;
                    case PropertyId.AlternativeComponentShapeSelectionRule_Value:
                        SetVersionAndUpdate(PropertyId.AlternativeComponentShapeSelectionRule_Value, version, ref _fieldValue, (string)packet.NewValue);
                        break;
                    default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion

        #region [Methods for navigating in the object model]

        /// <summary>
        /// The int overloads widen to long and defer to the long versions, so behaviour is
        /// identical.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((Int64)nOid);
        }

        /// <summary>
        /// Logs the search and rethrows failures. The finally block always logs the outcome, so an
        /// exception is also reported as "did not find Object".
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting AlternativeComponentShapeSelectionRule[{1}]:FindObject({0})", nOid, OID_Long);

            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "AlternativeComponentShapeSelectionRule.FindObject(): Got exception!",
                    Logger.LogLevel.Error,
                    e);

                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog(
                        "AlternativeComponentShapeSelectionRule[{2}].FindObject({0}) found object type: {1}",
                        nOid,
                        foundObject.GetType().Name,
                        OID_Long);
                else
                    Logger.DoLog(
                        "AlternativeComponentShapeSelectionRule[{1}].FindObject({0}) did not find Object",
                        nOid,
                        OID_Long);
            }

            return foundObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Same wrapper as FindObject, around the deep search.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting AlternativeComponentShapeSelectionRule[{1}]:FindObjectDeep({0})", nOid, OID_Long);

            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "AlternativeComponentShapeSelectionRule.FindObjectDeep(): Got exception!",
                    Logger.LogLevel.Error,
                    e);

                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog(
                        "AlternativeComponentShapeSelectionRule[{2}].FindObjectDeep({0}) found object type: {1}",
                        nOid,
                        foundObject.GetType().Name,
                        OID_Long);
                else
                    Logger.DoLog(
                        "AlternativeComponentShapeSelectionRule[{1}].FindObjectDeep({0}) did not find Object",
                        nOid,
                        OID_Long);
            }

            return foundObject;
        }

        /// <summary>
        /// A null dictionary is rejected before anything is logged. The count logged in finally
        /// includes entries the dictionary already held before this call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
                Logger.DoLog(
                    "Starting AlternativeComponentShapeSelectionRule[{2}]:GetChildServerObjects({0},{1})",
                    bOnlyIncludeLoaded,
                    nHierarchyLevel,
                    OID_Long);

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeSelectionRule.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog(
                    "AlternativeComponentShapeSelectionRule[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                    bOnlyIncludeLoaded,
                    nHierarchyLevel,
                    OID_Long,
                    dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Rejects a null list, then lets InternalGetChildSubObjects add this object and its
        /// sub-objects. Failures are logged and rethrown.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "AlternativeComponentShapeSelectionRule.GetChildSubObjects(): Got exception!",
                    Logger.LogLevel.Error,
                    e);

                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject. Its result comes only from the hook,
        /// because this object does not compare any of its own ids.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting AlternativeComponentShapeSelectionRule[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "AlternativeComponentShapeSelectionRule.FindServerObject(): Got exception!",
                    Logger.LogLevel.Error,
                    e);

                throw;
            }
            finally
            {
                if (foundObject != null)
                    Logger.DoLog(
                        "AlternativeComponentShapeSelectionRule[{2}].FindServerObject({0}) found object type: {1}",
                        nServerObjectId,
                        foundObject.GetType().Name,
                        OID_Long);
                else
                    Logger.DoLog(
                        "AlternativeComponentShapeSelectionRule[{1}].FindServerObject({0}) did not find Object",
                        nServerObjectId,
                        OID_Long);
            }

            return foundObject;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Logs the lookup and the returned flag. If an exception occurs, the finally block logs
        /// false before the exception propagates.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            var bIsReferenced = false;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting AlternativeComponentShapeSelectionRule[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

            try
            {
                bIsReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "AlternativeComponentShapeSelectionRule.IsReferencedInHierarchy(): Got exception!",
                    Logger.LogLevel.Error,
                    e);

                throw;
            }
            finally
            {
                Logger.DoLog(
                    "AlternativeComponentShapeSelectionRule[{2}].IsReferencedInHierarchy({0}) returning: {1}",
                    nOid,
                    bIsReferenced,
                    OID_Long);
            }

            return bIsReferenced;
        }

        #endregion

        #region [Undo]

        /// <summary>
        /// Undoes a single recorded property change, operation[0], by swapping the field back to
        /// the recorded value. No service call is made. Properties other than Tag and Value go to
        /// OnCustomUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            var undoProperty = operation[0];
            var propertyId = undoProperty.Id;
            var value = undoProperty.Value;

            switch (propertyId)
            {
                case PropertyId.AlternativeComponentShapeSelectionRule_Tag:
                    Logger.DoLog(
                        "Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldTag + "] Orig Value = [" + value + "].",
                        "Undo");

                    // The current value is kept in fieldTag before the field is overwritten with the
                    // recorded one.
                    var fieldTag = _fieldTag;
                    // The recorded value is cast back to the enum, so it must hold a value of a
                    // matching type.
                    _fieldTag = (AlternativeSelectionKeyTag)value;
                    value = fieldTag;

                    break;
                case PropertyId.AlternativeComponentShapeSelectionRule_Value:
                    Logger.DoLog(
                        "Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId +
                        "] Value ] [" + _fieldValue + "] Orig Value = [" + value + "].",
                        "Undo");

                    // The current string is kept aside before the recorded one replaces it,
                    // mirroring the Tag case above.
                    var fieldValue = _fieldValue;
                    _fieldValue = (string)value;
                    value = fieldValue;

                    break;
                default:
                    value = OnCustomUndo(propertyId, value);
                    break;
            }
        }

        #endregion

        #region [Internal methods]

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((Int64)nOid);
        }

        /// <summary>
        /// Matches this object's own OID first and returns itself. Any other OID is searched by the
        /// hook.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "AlternativeComponentShapeSelectionRule.InternalFindObject(): Got exception!",
                    Logger.LogLevel.Error,
                    e);

                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Same self-match as InternalFindObject, with the remainder passed to the deep-search
        /// hook.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "AlternativeComponentShapeSelectionRule.InternalFindObjectDeep(): Got exception!",
                    Logger.LogLevel.Error,
                    e);

                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Passes the id straight to the hook, with no self-comparison.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "AlternativeComponentShapeSelectionRule.InternalFindServerObject(): Got exception!",
                    Logger.LogLevel.Error,
                    e);

                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is raised by one before the hook runs. For example, a call with level
                // 2 hands 3 to the hook, while the caller's own variable stays at 2 because the
                // argument is passed by value.
                nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "AlternativeComponentShapeSelectionRule.InternalGetChildServerObjects(): Got exception!",
                    Logger.LogLevel.Error,
                    e);

                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its sub-objects, so in the resulting list a parent
                // always comes before its children.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "AlternativeComponentShapeSelectionRule.InternalGetChildSubObjects(): Got exception!",
                    Logger.LogLevel.Error,
                    e);

                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Returns true when the OID is this object's own. Otherwise the hook decides.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "AlternativeComponentShapeSelectionRule.InternalIsReferencedInHierarchy(): Got exception!",
                    Logger.LogLevel.Error,
                    e);

                throw;
            }
        }

        #endregion
    }
}

#pragma warning restore 1591

/*
 * Client-side proxy for one rule object that pairs a key tag with a string value, keeping both
 * fields in local memory and sending every change to a remote service over a per-session channel.
 * Constructors, Reload, the property setters, TagTranslation and OnUpdatedAssociation all share
 * one retry pattern: when the session is not marked alive and is not initializing, ForceCheckAlive
 * is called, otherwise the channel call is made. Communication and socket errors go to a shared
 * handler, and any other exception is logged and rethrown. LoadData is where server data enters:
 * it fixes the OID, registers the object in the session's object cache and copies the fields.
 * Incoming update notifications and undo operations write the same two fields directly, without a
 * server call, while the navigation methods log and then hand off to hook methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// <para>
    /// Rules for determining the component shape order for collection of machine state times of alternative
    /// component hypotheses.
    /// </para>
    /// </summary>
    [Serializable]
    public sealed class AlternativeComponentShapeSelectionRule : NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
    {
        #region Serialization

        /// <summary>
        /// Runs after the whole object graph has been deserialized. It attaches a session first,
        /// because the cache registration and SetParentsAfterDeserialization that follow depend on
        /// the object being tied to a session.
        /// </summary>
        void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // This must come before the _session check below; otherwise a freshly deserialized
            // object would have no session to register in.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects are placed in the static non-server cache. A deserialized
            // object with no session is left out of the cache but still gets its parents restored.
            if (_session != null && this.IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(this.OID, this);
            }

            // Runs last, so that parent links are rebuilt only once the object is registered.
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Construction

        /// <summary>
        /// The starting value matches the DefaultValue attribute on Tag. It stays in effect for
        /// objects built without data, such as the association-only constructor.
        /// </summary>
        private ProxyBizTypes.AlternativeSelectionKeyTag _fieldTag = ProxyBizTypes.AlternativeSelectionKeyTag.Extra1;
        /// <summary>
        /// Starts as an empty string, not null. This lets the Value setter call _fieldValue.Equals
        /// without a null check, as long as nothing has stored null here.
        /// </summary>
        private string _fieldValue = "";

        /// <summary>
        /// Constructor
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AlternativeComponentShapeSelectionRule(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AlternativeComponentShapeSelectionRule()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AlternativeComponentShapeSelectionRule()");
            }

            // The count bounds the retry loop. It is only changed through the ref parameters of
            // the ReliableChannelHelper calls, so the loop ends only on success, on a rethrown
            // exception, or when those helpers push the count up to MaxNumberOfRetryAttempts.
            int attemptCount = 0;

            while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // When the service is believed down and the session is not initializing, no
                    // create call is attempted on this pass. The helper is asked to check
                    // liveness, and the loop then tries again.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                    }
                    else
                    {
                        // Asks the server to create a new object with default data, then loads the
                        // returned data contract into this proxy. That sets the OID and registers
                        // the object in the cache.
                        LoadData(GetChannel().Create());
                        // A successful round trip marks the service alive again, so later calls on
                        // this session skip the liveness check.
                        SessionInstance.IsServiceAlive = true;
                        // Returns right away, so a success never counts as an attempt. If the
                        // attempts run out instead, the constructor finishes without having loaded
                        // any data.
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException commException)
                {
                    // Communication and socket failures are treated as possibly temporary. The
                    // shared handler receives the attempt count by reference and the loop
                    // continues, instead of the constructor failing at once.
                    ReliableChannelHelper.HandleCommunicationError(ref attemptCount, commException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptCount, socketException, SessionInstance);
                }
                catch (Exception e)
                {
                    // Any other exception is logged and rethrown unchanged, which ends the retry
                    // loop and the construction.
                    Logger.DoLog("AlternativeComponentShapeSelectionRule(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AlternativeComponentShapeSelectionRule(Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AlternativeComponentShapeSelectionRule()");
            }

            // Same create-and-load retry sequence as the parameterless constructor, but it runs
            // against the session passed in, which the base constructor stores.
            int attemptCount = 0;

            while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                    }
                    else
                    {
                        // Create returns the server's data for the new object, and LoadData takes
                        // its OID and field values from that data.
                        LoadData(GetChannel().Create());
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException commException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptCount, commException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptCount, socketException, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("AlternativeComponentShapeSelectionRule(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        internal AlternativeComponentShapeSelectionRule(Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule data, Architecture.Interfaces.IObject parent, Session session)
            : base(session)
        {
            // Unlike the other sub-object constructors, this one passes true as the second
            // argument to SetParent. Parent linking happens before LoadData, and cache
            // registration under the parent happens after it.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        internal AlternativeComponentShapeSelectionRule(Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule data, Architecture.Interfaces.IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            // Used when the object is reached through an association. The association id is stored
            // after loading, and OnUpdatedAssociation later sends it back to the server.
            SetParent(parent, false, true);
            LoadData(data);
            // LoadData does not touch _aid, so assigning it afterwards is enough to keep it.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor called to create a sub object from notification
        /// </summary>
        internal AlternativeComponentShapeSelectionRule(Architecture.Interfaces.IObject parent, Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            // Builds the object from a server create notification instead of a data contract, so
            // LoadData is never called. The fields keep their defaults unless the embedded update
            // notification sets them.
            SetParent(parent, false, true);
            UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.AlternativeComponentShapeSelectionRule);

            // A create notification may carry an update. When it does, its packets are applied
            // through the same path used for later updates.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            // Marked loaded even when no update was applied. In that case Tag stays Extra1 and
            // Value stays empty until a notification or Reload changes them.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an association placeholder with no server data. It is marked loaded straight
        /// away, so the fields stay at their defaults until something updates them.
        /// </summary>
        internal AlternativeComponentShapeSelectionRule(Architecture.Interfaces.IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            // Sets the object type explicitly, because LoadData, which normally does this, is
            // skipped here.
            UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.AlternativeComponentShapeSelectionRule);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Used internally to load from ObjectBase
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The base class hands over a general ObjectBase. Only data of this rule's own
            // contract type is loaded, and any other type is silently ignored.
            Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule converted = data as Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule;

            if (converted != null)
            {
                LoadData(converted);
            }
        }

        /// <summary>
        /// Used internally to load data
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule data)
        {
            // Loading runs under the object's lock, so a concurrent Reload and notification-driven
            // load cannot interleave their field writes.
            lock (LockObject)
            {
                // A resource object that is already loaded is never loaded again. Reload on such
                // an object still calls the server, but its result is dropped here.
                if (IsLoaded && IsResourceObject)
                    return;

                Logger.DoLog("Loading AlternativeComponentShapeSelectionRule with OID: {0}", data.OID);

                // IsLoaded stays false for the whole load. If any step below throws, the object is
                // left marked as not loaded.
                IsLoaded = false;

                // A negative OID is looked up in the session's OID map and replaced with the
                // mapped value when one exists. For example, data.OID of -5 with MapOids[-5] = 42
                // is rewritten to 42 before SetOid. A negative OID with no map entry is kept as it
                // is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // The OID must be set before the base load and the cache calls, because they key
                // on OID.
                SetOid(data.OID);

                base.LoadData(data);
                
                // The object is registered as newly created before its own fields are copied, so
                // the cache entry briefly points at an object that still holds its old Tag and
                // Value.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                // The integer from the data contract is cast straight to the enum, without
                // checking that it names a defined member.
                _fieldTag = (ProxyBizTypes.AlternativeSelectionKeyTag)data.Tag_Int;
                _fieldValue = data.Value;

                // Resource objects go into a second, static cache as well, which matches the
                // registration done after deserialization.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                // The object type is set near the end of every load, whatever the data carried.
                UpdateObjectType(global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.AlternativeComponentShapeSelectionRule);
                // The completion hook runs before IsLoaded is set back to true, so any code it
                // calls still sees the object as loading.
                OnLoadDataComplete(data);
                // Set only once every step above has completed without an exception.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads the current data from the server.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AlternativeComponentShapeSelectionRule.Reload()");
            }

            // The retry loop follows the constructor pattern. Reload uses the current OID,
            // ParentId and ServerObjectId to ask the server for fresh data.
            int attemptCount = 0;

            while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                    }
                    else
                    {
                        Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule data;
                        // Both parent and server object ids are sent along, so the server can find
                        // this sub-object inside its owning server object.
                        data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                        // LoadData applies the fresh data unless this is an already loaded
                        // resource object, in which case the fetched data is discarded.
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException commException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptCount, commException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptCount, socketException, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("AlternativeComponentShapeSelectionRule.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// <para>
        /// The key tag to be scanned
        /// </para>
        /// </summary>
        [DefaultValue(ProxyBizTypes.AlternativeSelectionKeyTag.Extra1)]
        [Documentation("The key tag to be scanned")]
        [Model(true)]
        public ProxyBizTypes.AlternativeSelectionKeyTag Tag
        {
            get { return _fieldTag; }
            set
            {
                // Setting the value it already holds returns before any transaction or server call
                // is made.
                if (_fieldTag.Equals(value))
                    return;

                // The change runs inside a transaction scope on the session. The scope is
                // committed after the loop, whether or not a server call went through.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int attemptCount = 0;

                    while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                            }
                            else
                            {
                                // The enum goes to the server as its integer value. The local
                                // field and the rollback record change only after this call
                                // returns, so a call that throws leaves both as they were.
                                GetChannel().set_Tag_Int(this.OID, ParentId, ServerObjectId, (int)value);
                                // The previous value is recorded with the rollback manager under
                                // this property id. IUndo.Undo later restores it by swapping it
                                // back into _fieldTag.
                                RollbackManager.Set((object)_fieldTag, PropertyId.AlternativeComponentShapeSelectionRule_Tag, this);
                                // The local field is written last, so the rollback manager has
                                // already saved the old value.
                                _fieldTag = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attemptCount, commException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attemptCount, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("AlternativeComponentShapeSelectionRule:ProxyBizTypes.AlternativeSelectionKeyTag Tag: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }

                    // If the attempts ran out without a successful call, the field is unchanged
                    // but the scope is still committed.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// <para>
        /// Contains the string value which is checked for the key tag.
        /// </para>
        /// </summary>
        [RangeValue(256)]
        [DefaultValue("")]
        [Documentation("Contains the string value which is checked for the key tag.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public string Value
        {
            get { return _fieldValue; }
            set
            {
                // Comparison is ordinal string equality. Assigning null, when the field holds a
                // string, is not treated as equal, so null is sent to the server.
                if (_fieldValue.Equals(value))
                    return;

                // Same transaction and retry sequence as the Tag setter, applied to the string
                // field.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int attemptCount = 0;

                    while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                            }
                            else
                            {
                                // The RangeValue of 256 on this property is metadata only. No
                                // length check happens here, so any length is passed on to the
                                // server.
                                GetChannel().set_Value(this.OID, ParentId, ServerObjectId, value);
                                // Records the old string so an undo can restore it. For example,
                                // changing "A" to "B" records "A", and a later undo puts "A" back.
                                RollbackManager.Set(_fieldValue, PropertyId.AlternativeComponentShapeSelectionRule_Value, this);
                                _fieldValue = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attemptCount, commException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attemptCount, socketException, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("AlternativeComponentShapeSelectionRule:string Value: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }

                    // Commits even when every attempt failed and the field was not changed.
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// This value is never cached. Each read makes a server round trip through the retry loop.
        /// </summary>
        [Model(false)]
        public string TagTranslation
        {
            get
            {
                // Stays null if the loop ends because attempts ran out, so callers can get null
                // without any exception being raised.
                string readValue = null;

                int attemptCount = 0;

                while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                        }
                        else
                        {
                            readValue = GetChannel().get_TagTranslation(this.OID, ParentId, ServerObjectId);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, commException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, socketException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("AlternativeComponentShapeSelectionRule:string TagTranslation: Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                // Returns whatever the server supplied, or null when no call went through.
                return readValue;
            }
        }

        #endregion

        /// <summary>
        /// Tells the server that this object's association changed, sending the association id
        /// stored by the association constructors as an integer.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AlternativeComponentShapeSelectionRule.OnUpdatedAssociation()");
            }

            int attemptCount = 0;

            while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                    }
                    else
                    {
                        // The ids are sent in the order ServerObjectId, ParentId, ServerObjectId,
                        // followed by the stored association id.
                        GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException commException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptCount, commException, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attemptCount, socketException, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("AlternativeComponentShapeSelectionRule.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// A channel is requested for every call. It is keyed by the service contract name and this
        /// object's session, so objects in different sessions talk to different adapters.
        /// </summary>
        private Contracts.Service.Business.Objects.IAlternativeComponentShapeSelectionRule GetChannel()
        {
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IAlternativeComponentShapeSelectionRule>("IAlternativeComponentShapeSelectionRule", SessionInstance);
        }

        /// <summary>
        /// Exposes the raw service channel through the IProxy interface. It is the same object the
        /// methods here use.
        /// </summary>
        object Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Reads the association id from the notification but uses it in no branch. All handling
        /// goes to the custom hook.
        /// </summary>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Process subobject create notification
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;

            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// Whether a deleted sub-object was handled is decided entirely by the custom hook, because
        /// this rule defines no sub-objects of its own.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Packets are applied in order. For the two known properties, SetVersionAndUpdate receives
        /// the packet version and a ref to the field, so that method decides whether the new value
        /// replaces the old one.
        /// </summary>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Process update notification
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                // The version is read once per packet and passed with the value, so version
                // handling stays per property and per packet.
                int version = packet.Version;

                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.AlternativeComponentShapeSelectionRule_Tag:

                        // NewValue is unboxed straight to the enum type.
                        SetVersionAndUpdate(PropertyId.AlternativeComponentShapeSelectionRule_Tag, version, ref _fieldTag, (ProxyBizTypes.AlternativeSelectionKeyTag)(packet.NewValue));
                        break;

                    case PropertyId.AlternativeComponentShapeSelectionRule_Value:

                        // The new value is cast to string, and a null packet value passes through
                        // the cast as null.
                        SetVersionAndUpdate(PropertyId.AlternativeComponentShapeSelectionRule_Value, version, ref _fieldValue, (string)(packet.NewValue));
                        break;

                    // Property ids this class does not know, including any of derived or extended
                    // data, go to the custom hook instead of being dropped.
                    default:

                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }
        #region Sub Object / Server Object Navigation

        /// <summary>
        /// <para>
        /// Find an object within the current object's child object tree including the
        /// current object itself.
        /// </para>
        /// <para>
        /// Returns null if not found.
        /// </para>
        /// <para>
        /// Only search in sub objects, this does not search peer objects.
        /// </para>
        /// </summary>
        public override Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // Stays null if the internal search throws, so the finally block logs a not-found
            // message before the exception reaches the caller.
            Architecture.Interfaces.IObject foundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AlternativeComponentShapeSelectionRule[{1}]:FindObject({0})", nOid, this.OID);
            }

            try
            {
                // The public method only wraps the search in logging. The actual match on this
                // object or its sub-objects is done in InternalFindObject.
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeSelectionRule.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Runs on both success and failure, so every call leaves exactly one found or
                // not-found log entry.
                if (foundObject != null)
                {
                    Logger.DoLog("AlternativeComponentShapeSelectionRule[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID);
                }
                else
                {
                    Logger.DoLog("AlternativeComponentShapeSelectionRule[{1}].FindObject({0}) did not find Object", nOid, this.OID);
                }
            }

            return foundObject;
        }

        /// <summary>
        /// <para>
        /// Find an object anywhere in the cached hierarchy, checking all peer objects and
        /// parent objects if necessary.
        /// </para>
        /// <para>
        /// Returns null if not found.
        /// </para>
        /// <para>
        /// This updates the parent hierarchy for all found objects. So if you have two sub
        /// collections next to each other and this function call finds on in the other, a 
        /// search from the returned object will return up not only the collection in which the
        /// object was found but also the one in which the search was started.
        /// </para>
        /// </summary>
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // Same logging wrapper as FindObject, around the deep search that may go beyond this
            // object's subtree.
            Architecture.Interfaces.IObject foundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AlternativeComponentShapeSelectionRule[{1}]:FindObjectDeep({0})", nOid, this.OID);
            }

            try
            {
                // The deep search checks this object first, then the hook that may walk peers and
                // parents.
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeSelectionRule.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("AlternativeComponentShapeSelectionRule[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID);
                }
                else
                {
                    Logger.DoLog("AlternativeComponentShapeSelectionRule[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
                }
            }

            return foundObject;
        }

        /// <summary>
        /// <para>
        /// Get this objects child server objects. just one hierarchy level is examined and added to the return list.
        /// Server objects are objects that have IDs that are designated by the server.
        /// </para>
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // A null dictionary is rejected before any logging or traversal.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AlternativeComponentShapeSelectionRule[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
            }

            try
            {
                // The entries go into the caller's dictionary. The logged count below therefore
                // includes entries that were already there before the call.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeSelectionRule.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Runs even after an exception, when it reports however many entries the
                // dictionary held at that point.
                Logger.DoLog("AlternativeComponentShapeSelectionRule[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// <para>
        /// Get this objects child subobjects. These are child objects that we must access
        /// through a parent object.
        /// </para>
        /// </summary>
        public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            // Rejects a null list up front, because the internal method adds this object to it
            // right away.
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                // After the call, the list holds this object followed by whatever sub-objects the
                // hook appends.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeSelectionRule.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// <para>
        /// Find an object within the current object's child object tree including the
        /// current object itself.
        /// </para>
        /// <para>
        /// Returns null if not found. Only search server objects.
        /// </para>
        /// </summary>
        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            Architecture.Interfaces.IObject foundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AlternativeComponentShapeSelectionRule[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
            }

            try
            {
                // Unlike FindObject, this search does not compare against this object's own id. It
                // relies only on the hook.
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeSelectionRule.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("AlternativeComponentShapeSelectionRule[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.OID);
                }
                else
                {
                    Logger.DoLog("AlternativeComponentShapeSelectionRule[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
                }
            }

            return foundObject;
        }

        /// <summary>
        /// <para>
        /// Returns true if object reference exists in this branch of the hierarchy, false if not.
        /// </para>
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool isReferenced = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AlternativeComponentShapeSelectionRule[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
            }

            try
            {
                // True when this object's own OID matches, otherwise whatever the hook reports for
                // the rest of the branch.
                isReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeSelectionRule.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("AlternativeComponentShapeSelectionRule[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, this.OID);
            }

            return isReferenced;
        }
        #endregion

        /// <summary>
        /// Only the first property of the undo operation is used. Its stored value is swapped with
        /// the current field, so repeating the operation alternates between the two values.
        /// </summary>
        void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            // Reads entry 0 only. Any further properties in the operation are not processed here.
            Architecture.Rollback.UndoProperty prop = operation[0];
            PropertyId propId = prop.Id;

            // The value saved by RollbackManager.Set in the setter, meaning the value the field
            // held before the change.
            object currentValue = prop.Value;

            switch (propId)
            {
                case PropertyId.AlternativeComponentShapeSelectionRule_Tag:

                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldTag + "] Orig Value = [" + currentValue + "].", "Undo");
                    // Swaps the values. For example, with _fieldTag at Extra2 and the saved value
                    // at Extra1, the field becomes Extra1, and Extra2 is kept in currentValue.
                    object alternativeTag = _fieldTag;
                    _fieldTag = (ProxyBizTypes.AlternativeSelectionKeyTag)currentValue;
                    currentValue = alternativeTag;
                    break;

                case PropertyId.AlternativeComponentShapeSelectionRule_Value:

                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldValue + "] Orig Value = [" + currentValue + "].", "Undo");
                    // Same swap for the string. With _fieldValue "B" and a saved "A", the field
                    // becomes "A" and currentValue holds "B".
                    object alternativeValue = _fieldValue;
                    _fieldValue = (string)currentValue;
                    currentValue = alternativeValue;
                    break;

                // Properties this class does not own are passed with their saved value to the
                // custom undo hook.
                default:
                    currentValue = OnCustomUndo(propId, currentValue);
                    break;
            }
        }

        #region Internal Server Object Sub Object Navigation

        /// <summary>
        /// <para>
        /// Look for a sub object with the specified OID. Only look here and within sub objects, do not 
        /// also try peer objects.
        /// </para>
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            // An exact OID match on this object wins first. Sub-objects are searched through the
            // hook only when it fails.
            try
            {
                //First check to see if the object is itself
                if (this.OID == nOid)
                {
                    return this;
                }

                // Assigned from the hook on the next line. A null result means no match anywhere
                // in this subtree.
                Architecture.Interfaces.IObject foundObject = null;

                //Then see if we can find the sub object
                foundObject = OnInternalFindObject(nOid);

                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeSelectionRule.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// <para>
        /// Find an object anywhere in the cached hierarchy. Checking peer objects and parent objects.
        /// </para>
        /// <para>
        /// Returns null if not found.
        /// </para>
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                Architecture.Interfaces.IObject foundObject = null;

                // The self check comes first here too, so a deep search starting at the target
                // returns at once without going up the hierarchy.
                if (this.OID == nOid)
                {
                    return this;
                }

                // On no self match, the hook decides how far to search through peers and parents.
                foundObject = OnInternalFindObjectDeep(nOid);

                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeSelectionRule.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// <para>
        /// Find a server object within the cached server object tree, including the current object.
        /// Server objects are objects that have IDs that are designated by the server.
        /// </para>
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                Architecture.Interfaces.IObject foundObject = null;

                // Returns null unless the hook finds a server object with that id.
                foundObject = OnInternalFindServerObject(nServerObjectId);

                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeSelectionRule.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }

        }

        /// <summary>
        /// <para>
        /// Get this objects child server objects. just one hierarchy level is examined and added to the return list.
        /// Server objects are objects that have IDs that are designated by the server.
        /// </para>
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is a value parameter, so the increment only affects what goes to the
                // hook. Called with 0, the hook receives 1, and the caller's variable is
                // unchanged.
                nHierarchyLevel++;

                // Child server objects are collected at the incremented level into the shared
                // dictionary.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeSelectionRule.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// <para>
        /// Get this objects child subobjects. These are child objects that we must access
        /// through a parent object.
        /// </para>
        /// </summary>
        public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // Adds this object before its sub-objects, so the list is ordered parent first,
                // then the hook's additions.
                childObjects.Add(this);

                // Lets the hook append the sub-objects, if any.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeSelectionRule.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// <para>
        /// Returns true if object reference exists in this branch of the hierarchy, false if not.
        /// </para>
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // A direct OID match is enough to report a reference, without asking the hook.
                if (this.OID == nOid)
                {
                    return true;
                }

                // Otherwise the result comes only from the hook.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("AlternativeComponentShapeSelectionRule.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region Obsolete

        /// <summary>
        /// Constructor
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use AlternativeComponentShapeSelectionRule(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public AlternativeComponentShapeSelectionRule(ProxyBizTypes.AlternativeSelectionKeyTag? objTag, string strValue)
        {
            // Creates the server object with initial values in one call, inside a transaction
            // scope. It uses the base class's default session setup, as the parameterless
            // constructor does.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AlternativeComponentShapeSelectionRule((DataContractBizTypes.AlternativeSelectionKeyTag)(int)objTag,strValue)");
            }

            // The whole create runs in one scope, which is committed after the loop whether or not
            // the server call went through.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int attemptCount = 0;

                while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                        }
                        else
                        {
                            // Starts from an empty data contract, so any argument passed as null
                            // keeps that contract's own default value.
                            Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule dataObject = new Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule();
                            // A null tag means no tag is sent, and the server-side default applies
                            // instead of Extra1 being forced.
                            if (objTag != null)
                            {
                                dataObject.Tag_Int = (int)objTag.Value;
                            }
                            // Likewise, a null value leaves Value unset on the contract, while an
                            // empty string is sent as empty.
                            if (strValue != null)
                            {
                                dataObject.Value = (string)strValue;
                            }

                            // CreateWithInitialData returns the stored object, and LoadData then
                            // takes the server's OID and field values, not the raw arguments.
                            LoadData(GetChannel().CreateWithInitialData(dataObject));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, commException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, socketException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("AlternativeComponentShapeSelectionRule(ProxyBizTypes.AlternativeSelectionKeyTag? objTag,string strValue): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                scope.Commit();
            }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public AlternativeComponentShapeSelectionRule(ProxyBizTypes.AlternativeSelectionKeyTag? objTag, string strValue, Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting AlternativeComponentShapeSelectionRule((DataContractBizTypes.AlternativeSelectionKeyTag)(int)objTag,strValue)");
            }

            // Same initial-data create as the obsolete overload, but bound to the given session
            // through the base constructor.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int attemptCount = 0;

                while (attemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attemptCount);
                        }
                        else
                        {
                            Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule dataObject = new Contracts.Data.Business.Objects.AlternativeComponentShapeSelectionRule();
                            if (objTag != null)
                            {
                                dataObject.Tag_Int = (int)objTag.Value;
                            }
                            if (strValue != null)
                            {
                                dataObject.Value = (string)strValue;
                            }

                            // On success, the loaded fields reflect what the server stored, which
                            // may differ from the arguments when one of them was null.
                            LoadData(GetChannel().CreateWithInitialData(dataObject));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException commException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, commException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attemptCount, socketException, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("AlternativeComponentShapeSelectionRule(ProxyBizTypes.AlternativeSelectionKeyTag? objTag,string strValue, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                // Commits after the loop ends, whether it stopped on success or because the
                // attempts ran out.
                scope.Commit();
            }
        }
        #endregion
    }
}

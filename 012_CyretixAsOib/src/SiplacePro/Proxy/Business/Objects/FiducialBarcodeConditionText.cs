/*
 * Client-side proxy for a barcode text condition holding two strings, Type and Pattern, that
 * mirror a record kept by the SPI adapter. Reads come from local fields. Writes go first to the
 * server through a per-call channel, inside a transaction with a retry loop, then record the old
 * value for rollback and finally ask an enclosing FidShapeBarcode to reload its business rules.
 * Server notifications and undo requests change the local fields directly without calling the
 * server. Lookup and child-collection methods check this object's own OID first and hand
 * everything else to base-class hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;

    /// <summary>
    /// Sealed, serializable proxy object; the deserialization callback near the end rebinds it to a
    /// session and re-registers resource objects, and IUndo lets rollbacks reassign the two string
    /// fields.
    /// </summary>
    [Serializable]
    public sealed class FiducialBarcodeConditionText : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {

        #region Fields

        /// <summary>
        /// Both backing fields start empty, matching DefaultValue(""), so a fresh object compares
        /// cleanly in the setters' Equals check before LoadData assigns the server's values.
        /// </summary>
        private string _fieldType = "";
        private string _fieldPattern = "";

        #endregion

        #region Constructor

        /// <summary>
        /// Creates a new record on the server through the channel's Create call and loads the
        /// returned data, using the SessionInstance available without a session argument.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FiducialBarcodeConditionText(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FiducialBarcodeConditionText()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FiducialBarcodeConditionText()");
            }

            // Retry loop shared by every server call in this class: the counter is passed by ref
            // to the helpers so they can change how many attempts remain; with
            // MaxNumberOfRetryAttempts of 3 and no helper changing i, the body runs at most three
            // times.
            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    // When the service is known to be down and the session is not initializing, no
                    // server call is made; ForceCheckAlive probes the connection and may adjust i,
                    // and continue uses up the attempt.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }

                    // The service is marked alive only after Create and LoadData both succeed, and
                    // break ends the retries.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException commException)
                {
                    // Communication and socket failures go to the helper together with the
                    // counter, which decides whether another attempt follows; any other exception
                    // type skips the retries, is logged and rethrown unchanged.
                    ReliableChannelHelper.HandleCommunicationError(ref i, commException, SessionInstance);
                }
                catch (SocketException sockExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, sockExc, SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("FiducialBarcodeConditionText(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same create-and-load flow as the parameterless constructor, but base(session) binds the
        /// object to the given session, so GetChannel and the retry state use that session.
        /// </summary>
        public FiducialBarcodeConditionText(Architecture.Objects.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FiducialBarcodeConditionText()");
            }

            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }

                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException commException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, commException, SessionInstance);
                }
                catch (SocketException sockExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, sockExc, SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("FiducialBarcodeConditionText(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Wraps data already fetched from the server, so no channel call is made; the parent is
        /// set before LoadData, and the object is added to the parent's sub-object cache last, once
        /// its OID is known.
        /// </summary>
        internal FiducialBarcodeConditionText(Contracts.Data.Business.Objects.FiducialBarcodeConditionText data, IObject parent, Session session)
            : base(session)
        {

            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Like the previous constructor, but the association id is stored after loading;
        /// OnUpdatedAssociation later sends it to the server.
        /// </summary>
        internal FiducialBarcodeConditionText(Contracts.Data.Business.Objects.FiducialBarcodeConditionText data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Built from a server create notification instead of a data contract, so LoadData never
        /// runs; the embedded update, if present, fills Type and Pattern, and IsLoaded is set by
        /// hand.
        /// </summary>
        internal FiducialBarcodeConditionText(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.FiducialBarcodeConditionText);

            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty, loaded object tied to an association id; Type and Pattern keep their
        /// empty initial values until a notification or LoadData changes them.
        /// </summary>
        internal FiducialBarcodeConditionText(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.FiducialBarcodeConditionText);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Entry point for generic base-class loading: data of any other contract type fails the
        /// as-cast and is ignored without an exception.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.FiducialBarcodeConditionText tmpData = (data as Contracts.Data.Business.Objects.FiducialBarcodeConditionText);

            if (tmpData != null)
            {
                LoadData(tmpData);
            }
        }

        internal void LoadData(Contracts.Data.Business.Objects.FiducialBarcodeConditionText data)
        {
            // The lock keeps concurrent loads, for example a Reload racing a notification-driven
            // load, from interleaving field assignments.
            lock (LockObject)
            {
                // A resource object that is already loaded keeps its values: later LoadData calls,
                // including the one inside Reload, return here without touching anything.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Logger.DoLog("Loading FiducialBarcodeConditionText with OID: {0}", data.OID_Long);

                // IsLoaded stays false while the fields are being replaced, so code checking it
                // does not treat a half-loaded object as complete.
                IsLoaded = false;

                // Negative OIDs are temporary ids for newly created records; when the session has
                // a mapping, for example -7 to 5012, the data's OID is rewritten to 5012 before
                // use, and the caller's data object sees that change too.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // SetOid runs before base.LoadData and the cache registrations so they all use the
                // mapped OID.
                SetOid(data.OID_Long);
                base.LoadData(data);

                // Every loaded instance goes into the newly-created non-server cache; resource
                // objects are also kept in the static cache.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);
                _fieldType = data.Type;
                _fieldPattern = data.Pattern;

                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                UpdateObjectType(ObjectType.FiducialBarcodeConditionText);

                // The completion hook runs while IsLoaded is still false.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches the current record from the server by OID, parent id and server object id and
        /// feeds it through LoadData, using the same retry loop as the constructors.
        /// </summary>
        public override void Reload()
        {

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FiducialBarcodeConditionText.Reload()");
            }

            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }

                    Contracts.Data.Business.Objects.FiducialBarcodeConditionText retVal = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                    LoadData(retVal);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException commException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, commException, SessionInstance);
                }
                catch (SocketException sockExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, sockExc, SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("FiducialBarcodeConditionText.Reload(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        #endregion

        #region Business Rules

        /// <summary>
        /// Looks three levels up the parent chain first: if that ancestor is a FidShapeBarcode it
        /// reloads its business rules and stops, otherwise the object two levels up is tried; the
        /// null-conditional operators turn a missing parent into no action.
        /// </summary>
        private void OnBusinessRuleCheckSetType()
        {
            FidShapeBarcode grandParentShape = Parent?.Parent?.Parent as FidShapeBarcode;
            if (grandParentShape != null)
            {
                grandParentShape.BusinessRuleReload();
                return;
            }

            FidShapeBarcode parentShape = Parent?.Parent as FidShapeBarcode;
            if (parentShape != null)
            {
                parentShape.BusinessRuleReload();
            }
        }

        /// <summary>
        /// Same ancestor search as for Type: at most one FidShapeBarcode is reloaded, and the one
        /// three levels up wins over the one two levels up.
        /// </summary>
        private void OnBusinessRuleCheckSetPattern()
        {
            FidShapeBarcode grandParentShape = Parent?.Parent?.Parent as FidShapeBarcode;
            if (grandParentShape != null)
            {
                grandParentShape.BusinessRuleReload();
                return;
            }

            FidShapeBarcode parentShape = Parent?.Parent as FidShapeBarcode;
            if (parentShape != null)
            {
                parentShape.BusinessRuleReload();
            }
        }

        #endregion

        #region Attributes

        /// <summary>
        /// Type property: the getter returns the local copy, and the setter writes to the server
        /// first and only then changes the local field.
        /// </summary>
        [RangeValue(50)]
        [DefaultValue("")]
        [Documentation("Type of the textual condition e.g. Wildcard, Regex")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string Type
        {
            get
            {
                return _fieldType;
            }
            set
            {
                // An unchanged value returns here, so no server call, rollback entry or
                // business-rule reload happens.
                if (_fieldType.Equals(value))
                {
                    return;
                }

                // The server write, rollback entry and local assignment all run inside one
                // transaction scope bound to this session.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            // The server is updated before anything local changes; if this call
                            // throws, neither the rollback entry nor the field is touched.
                            GetChannel().set_Type_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                            // The old value is recorded before it is overwritten so a later
                            // rollback can restore it through IUndo.Undo.
                            RollbackManager.Set(_fieldType, PropertyId.FiducialBarcodeConditionText_Type, this);

                            _fieldType = value;


                            SessionInstance.IsServiceAlive = true;
                            break;
                        }

                        catch (CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commException, SessionInstance);
                        }
                        catch (SocketException sockExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockExc, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("FiducialBarcodeConditionText:string Type: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }

                    // Commit runs after the retry loop ends.
                    transactionScope.Commit();
                }
                // Runs after the using block, so the transaction is already committed and disposed
                // when the enclosing shape reloads its rules.
                OnBusinessRuleCheckSetType();
            }
        }

        /// <summary>
        /// Pattern property: follows the same write order as Type, with its own channel method and
        /// property id.
        /// </summary>
        [RangeValue(200)]
        [DefaultValue("")]
        [Documentation("Pattern which is checked.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string Pattern
        {
            get
            {
                return _fieldPattern;
            }
            set
            {
                // An unchanged pattern returns without a server call, rollback entry or rule
                // reload.
                if (_fieldPattern.Equals(value))
                {
                    return;
                }

                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                continue;
                            }

                            // Server first: a failing call leaves the rollback log and
                            // _fieldPattern unchanged.
                            GetChannel().set_Pattern_Long(OID_Long, ParentId_Long, ServerObjectId, value);

                            // The previous pattern is saved for rollback before the assignment
                            // below.
                            RollbackManager.Set(_fieldPattern, PropertyId.FiducialBarcodeConditionText_Pattern, this);

                            _fieldPattern = value;


                            SessionInstance.IsServiceAlive = true;
                            break;
                        }

                        catch (CommunicationException commException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, commException, SessionInstance);
                        }
                        catch (SocketException sockExc)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, sockExc, SessionInstance);
                        }
                        catch (Exception exc)
                        {
                            Logger.DoLog("FiducialBarcodeConditionText:string Pattern: Got exception!", Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
                // Called after the transaction scope is committed and disposed, like the Type
                // setter's rule reload.
                OnBusinessRuleCheckSetPattern();
            }
        }

        #endregion

        #region Association Ends

        /// <summary>
        /// Tells the server that this object's association changed, passing the stored association
        /// id as an int, inside the usual retry loop.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FiducialBarcodeConditionText.OnUpdatedAssociation()");
            }

            for (int i = 0; i < SessionInstance.MaxNumberOfRetryAttempts; i++)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                        continue;
                    }

                    GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException commException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, commException, SessionInstance);
                }
                catch (SocketException sockExc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref i, sockExc, SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("FiducialBarcodeConditionText.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        #endregion

        #region Helpers

        /// <summary>
        /// A channel is requested from SessionManager on every call, keyed by the interface name
        /// and this object's session; no channel is kept in a field.
        /// </summary>
        private IFiducialBarcodeConditionText GetChannel()
        {
            return SessionManager.GetChannel<IFiducialBarcodeConditionText>("IFiducialBarcodeConditionText", SessionInstance);
        }

        /// <summary>
        /// Exposes the same session-bound channel through the IProxy interface.
        /// </summary>
        Object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Create notifications have no type-specific handling here and go straight to the custom
        /// hook.
        /// </summary>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            OnCustomProcessCreateNotification(notificationCreate);
        }

        /// <summary>
        /// The result of the custom hook is returned unchanged to the caller.
        /// </summary>
        internal override bool ProcessDeleteSubObjectNotification(Int64 nDeleteSubObjectOid)
        {
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Applies each packet by property id: Type and Pattern go through SetVersionAndUpdate with
        /// the packet's version, and any other id goes to the custom hook; a NewValue that is not a
        /// string makes the cast throw InvalidCastException, while null passes through.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int version = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {
                    case PropertyId.FiducialBarcodeConditionText_Type:
                        SetVersionAndUpdate<string>(PropertyId.FiducialBarcodeConditionText_Type, version, ref _fieldType, (string)packet.NewValue);
                        break;

                    case PropertyId.FiducialBarcodeConditionText_Pattern:
                        SetVersionAndUpdate<string>(PropertyId.FiducialBarcodeConditionText_Pattern, version, ref _fieldPattern, (string)packet.NewValue);
                        break;

                   default:
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }
            }
        }

        #endregion

        #region Base class overrides

        /// <summary>
        /// The Int32 overloads here and below widen the id to Int64, which never loses a value, and
        /// forward to the long version.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            return FindObject((Int64)nOid);
        }

        /// <summary>
        /// Searches via InternalFindObject; the finally block logs the result whether or not debug
        /// logging is on, and after an exception retVal is still null, so a "did not find" entry
        /// follows the error entry.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            IObject retVal = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FiducialBarcodeConditionText[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                retVal = InternalFindObject(nOid);
                return retVal;
            }
            catch (Exception exc)
            {
                Logger.DoLog("FiducialBarcodeConditionText.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (retVal != null)
                {
                    Logger.DoLog("FiducialBarcodeConditionText[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("FiducialBarcodeConditionText[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Deep variant of FindObject with the same logging pattern; the search itself is in
        /// InternalFindObjectDeep.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            IObject retVal = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FiducialBarcodeConditionText[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                retVal = InternalFindObjectDeep(nOid);
                return retVal;
            }
            catch (Exception exc)
            {
                Logger.DoLog("FiducialBarcodeConditionText.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (retVal != null)
                {
                    Logger.DoLog("FiducialBarcodeConditionText[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("FiducialBarcodeConditionText[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        /// <summary>
        /// A null dictionary is rejected before any logging or searching; the final log reports the
        /// dictionary's total count, which includes entries the caller put in before the call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FiducialBarcodeConditionText[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("FiducialBarcodeConditionText.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                Logger.DoLog("FiducialBarcodeConditionText[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Rejects a null list, then collects this object and its sub-objects through
        /// InternalGetChildSubObjects.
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
            catch (Exception exc)
            {
                Logger.DoLog("FiducialBarcodeConditionText.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Searches by server object id through InternalFindServerObject, logging the outcome in
        /// finally as FindObject does.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject retVal = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FiducialBarcodeConditionText[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                retVal = InternalFindServerObject(nServerObjectId);
                return retVal;
            }
            catch (Exception exc)
            {
                Logger.DoLog("FiducialBarcodeConditionText.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (retVal != null)
                {
                    Logger.DoLog("FiducialBarcodeConditionText[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("FiducialBarcodeConditionText[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }

        /// <summary>
        /// Returns whether the id refers to this object or anything below it; the finally log shows
        /// false when the internal check threw.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            Boolean retVal = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FiducialBarcodeConditionText[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                retVal = InternalIsReferencedInHierarchy(nOid);
                return retVal;
            }
            catch (Exception exc)
            {
                Logger.DoLog("FiducialBarcodeConditionText.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                Logger.DoLog("FiducialBarcodeConditionText[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
            }
        }
        /// <summary>
        /// Method called when the SPI adapter is forcing a rollback to a previous value of the property
        /// </summary>
        /// <param name="operation">Undo operation whose first entry holds the property id and the value to reassign</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the undo operation is used, and only the local field is
            // reassigned: no channel call and no new rollback entry are made.
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            Object value = undoProperty.Value;
            switch (propertyId)
            {
                case PropertyId.FiducialBarcodeConditionText_Type:
                    {
                        // The log shows the current value next to the value being restored, before
                        // the swap.
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId +
                                                "] Value ] [" + _fieldType +
                                                "] Orig Value = [" + value + "].", "Undo");
                        String tempVal = _fieldType;
                        _fieldType = (string)value;
                        value = tempVal;
                    }
                    break;

                case PropertyId.FiducialBarcodeConditionText_Pattern:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + propertyId +
                                                "] Value ] [" + _fieldPattern +
                                                "] Orig Value = [" + value + "].", "Undo");
                        String tempVal = _fieldPattern;
                        _fieldPattern = (string)value;
                        value = tempVal;
                    }
                    break;


                // Property ids other than Type and Pattern go to the custom undo hook.
                default:
                    value = OnCustomUndo(propertyId, value);
                    break;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((Int64)nOid);
        }

        /// <summary>
        /// Matches this object's own OID first, then lets the hook search anything below it.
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
            catch (Exception exc)
            {
                Logger.DoLog("FiducialBarcodeConditionText.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }

        /// <summary>
        /// Same own-OID shortcut as InternalFindObject before the deep search hook.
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
            catch (Exception exc)
            {
                Logger.DoLog("FiducialBarcodeConditionText.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }

        /// <summary>
        /// Unlike the other lookups there is no own-id check here; the search is left entirely to
        /// the hook.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception exc)
            {
                Logger.DoLog("FiducialBarcodeConditionText.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            try
            {
                // The level is a value parameter, so the caller's count is unchanged; a call with
                // level 0 passes 1 to the hook.
                nHierarchyLevel++;

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("FiducialBarcodeConditionText.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is added before its descendants, so it comes ahead of them in the
                // list.
                childObjects.Add(this);

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("FiducialBarcodeConditionText.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }

        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                // An id equal to this object's OID counts as referenced without asking the hook.
                if (OID_Long == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("FiducialBarcodeConditionText.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        #endregion

        #region Handle deserialization callback -- Do not remove
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be set first, because the cache registration below goes through
            // _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects are put back into the static non-server cache, mirroring what
            // LoadData does for them.
            if(_session != null && IsResourceObject)
            {
            _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent links are restored last, once the session and cache entries are in place.
            SetParentsAfterDeserialization();
        }
        #endregion
    }
}

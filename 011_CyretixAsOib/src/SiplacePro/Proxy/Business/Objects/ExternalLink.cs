#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{

    using System;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;


    /// <summary>The ExternalLink Proxy Object</summary>
    [Serializable]
	public sealed class ExternalLink : NonServerObjectBase, IDisposable, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// This hides the base constant, so log lines name this class.
        /// </summary>
        private new const string sClassName = "ExternalLink";

        /// <summary>
        /// The fields start as empty strings, so before any load the setters' Equals call has a
        /// non-null target. LoadData replaces them with whatever the contract holds.
        /// </summary>
        private string _fieldDescription = ""; // Default - IDL value: ""
        private string _fieldExternalReference = ""; // Default - IDL value: ""

        #region Constructors 
        /// <summary>Constructor of ExternalLink. USE OF THIS CONSTRUCTOR IS NOT RECOMMENDED SINCE SUPPORT WHEN CONNECTED TO MORE THAN ONE ADAPTER IS LIMITED. USE ExternalLink(Session) IF THIS OBJECT IS USED WHEN CONNECTING TO MORE THAN ONE ADAPTER.</summary>
        /// <param name="strDescription"> Description of the link. Maximum length is 128</param>
        /// <param name="strExternalReference"> The external reference. Maximum length is 1024</param>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use ExternalLink(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ExternalLink(string strDescription, string strExternalReference)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {0}(strDescription,strExternalReference)", sClassName);
            }
            // The create and the load of the returned data run inside one transaction scope on the
            // session.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                // The header never advances attempts. ForceCheckAlive and HandleCommunicationError
                // take it by ref and are the only places that move the loop towards
                // MaxNumberOfRetryAttempts.
                for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        // While the service is known to be down, and the session is not
                        // initializing, the liveness check runs first. Then continue re-tests the
                        // loop condition instead of calling the server.
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            continue;
                        }
                        Contracts.Data.Business.Objects.ExternalLink data = new Contracts.Data.Business.Objects.ExternalLink();
                        // A null argument leaves that member of the data contract as it was
                        // constructed, so only non-null values are written into it.
                        if (strDescription != null) data.Description = strDescription;
                        if (strExternalReference != null) data.ExternalReference = strExternalReference;
                        LoadData(GetChannel().CreateWithInitialData(data));
                        // Success marks the service as alive, so later calls in this session skip
                        // the liveness check.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("{0}(string strDescription,string strExternalReference): Got exception!", Logger.LogLevel.Error, exc, sClassName);
                        throw;
                    }
                }
                // Reached only when the loop ends without an exception. A rethrown exception
                // leaves the using block without calling Commit.
                scope.Commit();
            }
        }

        /// <summary>Constructor of ExternalLink.</summary>
        /// <param name="strDescription"> Description of the link. Maximum length is 128</param>
        /// <param name="strExternalReference"> The external reference. Maximum length is 1024</param>
        /// <param name="session">The Session object to use. Pass in null to use the default session. </param>
        public ExternalLink(string strDescription, string strExternalReference, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {0}(strDescription,strExternalReference)", sClassName);
            }
            // The create and the load of the returned data run inside one transaction scope on the
            // session.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts;)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            continue;
                        }
                        Contracts.Data.Business.Objects.ExternalLink data = new Contracts.Data.Business.Objects.ExternalLink();
                        // A null argument leaves that member of the data contract as it was
                        // constructed.
                        if (strDescription != null) data.Description = strDescription;
                        if (strExternalReference != null) data.ExternalReference = strExternalReference;
                        LoadData(GetChannel().CreateWithInitialData(data));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException exc)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Logger.DoLog("{0}(string strDescription,string strExternalReference, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc, sClassName);
                        throw;
                    }
                }
                scope.Commit();
            }
        }

        /// <summary>OnDeserialization callback</summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The object is bound to the session currently driving deserialization. The
            // resource-object check below then runs against that session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                // A resource object is registered in the session's static cache under its OID,
                // just as LoadData does.
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // This runs last, once the session is set.
            SetParentsAfterDeserialization();

        }

        /// <summary>Constructor of ExternalLink. USE OF THIS CONSTRUCTOR IS NOT RECOMMENDED SINCE SUPPORT WHEN CONNECTED TO MORE THAN ONE ADAPTER IS LIMITED. USE ExternalLink(Session) IF THIS OBJECT IS USED WHEN CONNECTING TO MORE THAN ONE ADAPTER.</summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use ExternalLink(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public ExternalLink()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {0}()", sClassName);
            }
            for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                        continue;
                    }
                    // These constructors create the record with server defaults. Unlike the ones
                    // taking strings, they are not wrapped in a TransactionScope.
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("{0}(): Got exception!", Logger.LogLevel.Error, exc, sClassName);
                    throw;
                }
            }
        }
        /// <summary>Constructor of ExternalLink.</summary>
        /// <param name="session">The Session object to use. Pass in null to use the default session. </param>
        public ExternalLink(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {0}()", sClassName);
            }
            for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                        continue;
                    }
                    LoadData(GetChannel().Create());
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("{0}(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, exc, sClassName);
                    throw;
                }
            }
        }
        /// <summary>Constructor of ExternalLink</summary>
        /// <param name="data">The data used to construct the object </param>
        /// <param name="parent">The parent Object</param>
        /// <param name="session">The Session object to use. Pass null to use the default session. </param>
        internal ExternalLink(Contracts.Data.Business.Objects.ExternalLink data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // The parent is set before LoadData. The cache registration runs afterwards, when
            // LoadData has already assigned the OID.
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>Constructor of ExternalLink for Sub-Object</summary>
        /// <param name="data">The data used to construct the object </param>
        /// <param name="parent">The parent object</param>
        /// <param name="aid">The AssociationId that identifies the association between parent and object instantiated by this constructor</param>
        /// <param name="session">The Session object to use. Pass null to use the default session. </param>
        internal ExternalLink(Contracts.Data.Business.Objects.ExternalLink data, IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is stored after LoadData has run.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>Constructor of ExternalLink for Sub-Object being created locally in proxy code.</summary>
        /// <param name="parent">The parent object</param>
        /// <param name="notificationCreate">The NotificationCreateSubObject object, pass null if locally created</param>
        /// <param name="session">The Session object to use, must be set (can not be null) </param>
        internal ExternalLink(IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session, notificationCreate)
        {
            // The object type is set here because this path does not call LoadData, which
            // otherwise sets it.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ExternalLink);
            // Initial property values come from the update embedded in the create notification.
            // They are applied through the normal notification path.
            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // IsLoaded is set only after the embedded update has been applied.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>Constructor of ExternalLink for Sub-Object being created remotely as a result of a create notification.</summary>
        /// <param name="parent">The parent object</param>
        /// <param name="aid">The AssociationId that identifies the association between parent and object instantiated by this constructor</param>
        /// <param name="session">The Session object to use. Pass null to use the default session. </param>
        internal ExternalLink(IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // This creates an object with no property data. The fields keep their empty-string
            // defaults until notifications or a load fill them.
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.ExternalLink);
            _aid = aid;
            // The object is marked loaded although no data has been read. For a resource object, a
            // later LoadData therefore returns early.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region Proxy Methods
        /// <summary>LoadDataFromBase</summary>
        /// <param name="data">The data used to construct the object</param>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.ExternalLink objectData = data as Contracts.Data.Business.Objects.ExternalLink;
            // Data of any other contract type is ignored and leaves the object unchanged.
            if (objectData != null)
            {
                LoadData(objectData);
            }
        }

        /// <summary>LoadData</summary>
        /// <param name="data">The data used to construct the object</param>
        internal void LoadData(Contracts.Data.Business.Objects.ExternalLink data)
        {
            // Loads from notifications, reloads and constructors are serialized on LockObject.
            lock (LockObject)
            {
                // A resource object that is already loaded is never overwritten. Later loads,
                // including Reload, return here and leave its fields as they are.
                if (IsLoaded == true && IsResourceObject == true)
                {
                    return;
                }
                // This logs data.OID before any temporary-id mapping, so a new object can show its
                // negative id here.
                Logger.DoLog("Loading " + sClassName + " with OID: {0}", data.OID);
                // IsLoaded stays false while the fields are being replaced. It becomes true again
                // only if every step below succeeds, so an exception part-way leaves the object
                // marked as not loaded.
                IsLoaded = false;
                // A negative OID is a temporary id. If the session has already mapped it to a real
                // one, the real id is used instead. For example, with MapOids holding -3 → 4711,
                // the object is stored under 4711. An unmapped negative id is kept as it is. The
                // mapping is written back into the data contract itself.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                SetOid(data.OID);
                base.LoadData(data);
                // Every loaded object is registered as newly created under its final OID. Resource
                // objects are also added to the static cache below.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                _fieldDescription = data.Description;
                _fieldExternalReference = data.ExternalReference;
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }
                // The type is set before OnLoadDataComplete, so the hook sees the final object
                // type.
                UpdateObjectType(ObjectType.ExternalLink);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion

        #region Management Methods
        /// <summary>Reload</summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting " + sClassName + ".Reload()");
            }
            for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                        continue;

                    }
                    // The object is addressed by its OID, its parent and its server object id
                    // together.
                    Contracts.Data.Business.Objects.ExternalLink data = GetChannel().Reload(OID, ParentId, ServerObjectId);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("{0}.Reload(): Got exception!", Logger.LogLevel.Error, exc, sClassName);
                    throw;
                }
            }
        }
        #endregion

        #region Public Properties 

        /// <summary>Gets or sets Description. Description of the link</summary>
        [RangeValue(128)]
        [System.ComponentModel.DefaultValue("")]
        [Documentation("Description of the link")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string Description
        {
            get
            {
                return _fieldDescription;
            }
            set
            {
                // Setting the current value makes no server call and records no rollback entry.
                // The static string.Equals accepts a null field, and a null value takes the update
                // path unless the field is null too.
                if (string.Equals(_fieldDescription, value))
                {
                    ;//do not execute the code below if the value is equal with the initial value
                }
                else
                {
                    // The server call and the rollback entry run inside one transaction scope on
                    // the session.
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts;)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    continue;

                                }
                                // The server is updated first. If the call throws, no rollback
                                // entry is recorded and the local field keeps its old value.
                                GetChannel().set_Description(OID, ParentId, ServerObjectId, value);
                                // The rollback entry must capture the previous value, so it is
                                // recorded before the field is assigned.
                                RollbackManager.Set(_fieldDescription, PropertyId.ExternalLink_Description, this);
                                _fieldDescription = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException exc)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exc)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog(sClassName + ":string Description: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }

        /// <summary>Gets or sets ExternalReference. The external reference.</summary>
        [RangeValue(1024)]
        [System.ComponentModel.DefaultValue("")]
        [Documentation("The external reference.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string ExternalReference
        {
            get
            {
                return _fieldExternalReference;
            }
            set
            {
                // An unchanged value is skipped. A null value takes the update path unless the
                // field is null too.
                if (string.Equals(_fieldExternalReference, value))
                {
                    ;//do not execute the code below if the value is equal with the initial value
                }
                else
                {
                    using (TransactionScope scope = new TransactionScope(SessionInstance))
                    {
                        for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts;)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                                    continue;

                                }
                                // This follows the same order as Description: server call, then
                                // the rollback entry with the old value, then the local field.
                                GetChannel().set_ExternalReference(OID, ParentId, ServerObjectId, value);
                                RollbackManager.Set(_fieldExternalReference, PropertyId.ExternalLink_ExternalReference, this);
                                _fieldExternalReference = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException exc)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException exc)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                            }
                            catch (Exception exc)
                            {
                                Logger.DoLog(sClassName + ":string ExternalReference: Got exception!", Logger.LogLevel.Error, exc);
                                throw;
                            }
                        }
                        scope.Commit();
                    }
                }
            }
        }
        #endregion

        #region Protected Methods
        /// <summary>Method that is called when an association is updated.</summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting " + sClassName + ".OnUpdatedAssociation()");
            }
            for (int attempts = 0; attempts < SessionInstance.MaxNumberOfRetryAttempts;)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                        continue;

                    }
                    // The association id is sent to the server as its integer value.
                    GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException exc)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref attempts, exc, SessionInstance);
                }
                catch (Exception exc)
                {
                    Logger.DoLog("{0}.OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, exc, sClassName);
                    throw;
                }
            }
        }
        #endregion
        #region Private Methods
        /// <summary>
        /// The channel is looked up from the SessionManager on every call by contract name and
        /// session. It is never kept in a field.
        /// </summary>
        private Contracts.Service.Business.Objects.IExternalLink GetChannel()
        {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IExternalLink>("IExternalLink", SessionInstance);
        }



        /// <summary>
        /// This returns the service channel, not this proxy object.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #region Notification Methods
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            AssociationId aid = (AssociationId)notificationCreate.AID_Int;
            // The create is handled entirely by the custom hook.
            OnCustomProcessCreateNotification(notificationCreate); // allow a derived class to override
        }

        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // The hook's result is returned unchanged.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid); // allow a derived class to override
        }

        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order they arrive. Each known property goes through
            // SetVersionAndUpdate together with the packet's version.
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int nPacketVersion = packet.Version;
                switch ((PropertyId)packet.PropertyId_Int)
                {

                    case PropertyId.ExternalLink_Description:
                        // The cast throws InvalidCastException if NewValue is neither a string nor
                        // null.
                        SetVersionAndUpdate(PropertyId.ExternalLink_Description, nPacketVersion, ref _fieldDescription, (string)packet.NewValue);
                        break;

                    case PropertyId.ExternalLink_ExternalReference:
                        SetVersionAndUpdate(PropertyId.ExternalLink_ExternalReference, nPacketVersion, ref _fieldExternalReference, (string)packet.NewValue);
                        break;
                    default:
                        // Property ids not handled here go to the custom hook instead of being
                        // dropped.
                        OnCustomProcessUpdateNotification(packet);
                        break;
                }

            }  // end of foreach
        }
        #endregion

        #region Public Methods
        /// <summary>Finds and returns the exact IObject instance (if it exists) for the received objectInstanceIdentifier by traversing down from this node.</summary>
        /// <param name="nOid">The objectInstanceIdentifier for identifying the child object whose parent node is to be found by traversing down from this node.</param>
        /// <returns>IObject interface of the path root if the object is found, or null if the object is not found.</returns>
        public override IObject FindObject(int nOid)
        {
            IObject res = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(string.Format("Starting {0}[{1}]:FindObject({2})", sClassName, OID, nOid));
            }
            // If the search throws, res is still null, so the finally block logs "did not find"
            // before the exception propagates.
            try
            {
                res = InternalFindObject(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("{0}.FindObject(): Got exception!", Logger.LogLevel.Error, exc, sClassName);
                throw;
            }
            finally
            {
                if (res != null)
                {
                    Logger.DoLog(string.Format("{0}[{3}].FindObject({1}) found object type: {2}", sClassName, nOid, res.GetType().Name, OID));
                }
                else
                {
                    Logger.DoLog(string.Format("{0}[{1}].FindObject({2}) did not find Object", sClassName, OID, nOid));
                }
            }
            return res;
        }

        /// <summary>Finds and returns the exact IObject instance (if it exists) for the received objectInstanceIdentifier by traversing down from this node. Also searches unloaded objects.</summary>
        /// <param name="nOid">The objectInstanceIdentifier for identifying the child object whose parent node is to be found by traversing down from this node.</param>
        /// <returns>IObject interface of the path root if the object is found, or null if the object is not found.</returns>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject res = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(string.Format("Starting {0}[{1}]:FindObjectDeep({2})", sClassName, OID, nOid));
            }
            // If the search throws, res is still null, so the finally block logs "did not find"
            // before the exception propagates.
            try
            {
                res = InternalFindObjectDeep(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("{0}.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc, sClassName);
                throw;
            }
            finally
            {
                if (res != null)
                {
                    Logger.DoLog(string.Format("{0}[{3}].FindObjectDeep({1}) found object type: {2}", sClassName, nOid, res.GetType().Name, OID));
                }
                else
                {
                    Logger.DoLog(string.Format("{0}[{1}].FindObjectDeep({2}) did not find Object", sClassName, OID, nOid));
                }
            }
            return res;
        }

        /// <summary>Fills the received dictionary with itself and its immediate server child objects.</summary>
        /// <param name="bOnlyIncludeLoaded">The received dictionary will only contain loaded objects if the received flag is set.</param>
        /// <param name="nHierarchyLevel">The hierarchical level of the objects to be included in the received dictionary.</param>
        /// <param name="dictServerObjects">The received dictionary instance into which the objects are to be included.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // This check must come first, because the finally block below reads
            // dictServerObjects.Count.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(string.Format("Starting {0}[{3}]:GetChildServerObjects({1},{2})", sClassName, bOnlyIncludeLoaded, nHierarchyLevel, OID));
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("{0}.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc, sClassName);
                throw;
            }
            finally
            {
                Logger.DoLog(string.Format("{0}[{3}]:GetChildServerObjects({1},{2}) returning {4} objects.", sClassName, bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count));
            }
        }

        /// <summary>Returns this and all its child Sub-Objects in the hierarchy.</summary>
        /// <param name="childObjects">The received list of IObject instances into which the child objects are to be included.</param>
        public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("{0}.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc, sClassName);
                throw;
            }
        }

        /// <summary>Finds and returns the exact IObject instance (if it exists) for the received serverObjectId by traversing down from this node.</summary>
        /// <param name="nServerObjectId">The serverObjectId for identifying the child object whose parent node is to be found by traversing down from this node.</param>
        /// <remarks>ServerObjectIds are numbered independently within each object type.</remarks>
        /// <returns>IObject interface of the path root if the serverObjectId is found, or null if the object is not found.</returns>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject res = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(string.Format("Starting {0}[{1}]:FindServerObject({2})", sClassName, OID, nServerObjectId));
            }
            // If the search throws, res is still null, so the finally block logs "did not find"
            // before the exception propagates.
            try
            {
                res = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exc)
            {
                Logger.DoLog("{0}.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc, sClassName);
                throw;
            }
            finally
            {
                if (res != null)
                {
                    Logger.DoLog(string.Format("{0}[{3}].FindServerObject({1}) found object type: {2}", sClassName, nServerObjectId, res.GetType().Name, OID));
                }
                else
                {
                    Logger.DoLog(string.Format("{0}[{1}].FindServerObject({2}) did not find Object", sClassName, OID, nServerObjectId));
                }
            }
            return res;
        }

        /// <summary>Determines if the object instance identified by the received OID is referenced anywhere in the parent hierarchy.</summary>
        /// <param name="nOid">The object instance identifier.</param>
        /// <returns>true if the object is found in the hierarchy; false otherwise.</returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool res = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(string.Format("Starting {0}[{1}]:IsReferencedInHierarchy({2})", sClassName, OID, nOid));
            }
            try
            {
                res = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("{0}.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc, sClassName);
                throw;
            }
            finally
            {
                // This also runs when the search throws, and it then logs false.
                Logger.DoLog(string.Format("{0}[{3}].IsReferencedInHierarchy({1}) returning: {2}", sClassName, nOid, res, OID));
            }
            return res;
        }

        #endregion

        #region Rollback Methods
        /// <summary>Take care of the undo by restoring the previous value of the property named by the operation.</summary>
        /// <param name="operation">The undo operation. <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation"/></param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property in the operation is restored. The field is set straight back
            // to the recorded value, without a server call and without a new rollback entry.
            UndoProperty undoPorp = operation[0];
            PropertyId propId = undoPorp.Id;
            object oldValue = undoPorp.Value;
            switch (propId)
            {

                case PropertyId.ExternalLink_Description:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldDescription + "] Orig Value = [" + oldValue + "].", "Undo");
                    object o1 = _fieldDescription;
                    _fieldDescription = (string)oldValue;
                    oldValue = o1;
                    break;

                case PropertyId.ExternalLink_ExternalReference:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldExternalReference + "] Orig Value = [" + oldValue + "].", "Undo");
                    object o2 = _fieldExternalReference;
                    _fieldExternalReference = (string)oldValue;
                    oldValue = o2;
                    break;
                default:
                    // Property ids this class does not own are passed to the custom hook.
                    oldValue = OnCustomUndo(propId, oldValue);
                    break;
            }
        }

        #endregion
        #region internal Methods
        /// <summary>Loops through this method and its child objects and returns the exact IObject instance (if it exists) for the received objectInstanceIdentifier</summary>
        /// <param name="nOid">The objectInstanceIdentifier for identifying the object instance being searched.</param>
        /// <returns>The IObject instance for the objectInstanceIdentifier; null if not found.</returns>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // This object matches by its own OID. Anything else is searched through the hook.
                if (OID == nOid)
                {
                    return this;
                }
                IObject res = null;
                res = OnInternalFindObject(nOid);
                return res;
            }
            catch (Exception exc)
            {
                Logger.DoLog("{0}.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc, sClassName);
                throw;
            }
        }

        /// <summary>Loops through this method and its child objects and returns the exact IObject instance (if it exists) for the received objectInstanceIdentifier. Also searches unloaded objects.</summary>
        /// <param name="nOid">The objectInstanceIdentifier for identifying the object instance being searched.</param>
        /// <returns>The IObject instance for the objectInstanceIdentifier; null if not found.</returns>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject res = null;
                // This object matches by its own OID before the hook searches further, including
                // unloaded objects.
                if (OID == nOid)
                {
                    return this;
                }
                res = OnInternalFindObjectDeep(nOid);
                return res;
            }
            catch (Exception exc)
            {
                Logger.DoLog("{0}.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc, sClassName);
                throw;
            }
        }

        /// <summary>Searches this object and its child objects and returns the IObject instance for the received serverObjectId.</summary>
        /// <param name="nServerObjectId">The serverObjectId being searched for.</param>
        /// <remarks>ServerObjectIds are numbered independently within each object type.</remarks>
        /// <returns>The IObject instance for nServerObjectId; null if not found.</returns>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject res = null;
                // This object is not compared with nServerObjectId itself. The whole search is
                // left to the hook.
                res = OnInternalFindServerObject(nServerObjectId);
                return res;
            }
            catch (Exception exc)
            {
                Logger.DoLog("{0}.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc, sClassName);
                throw;
            }
        }

        /// <summary>Loops through this object and its child objects and includes itself and its server child objects in the received dictionary.</summary>
        /// <param name="bOnlyIncludeLoaded">The received dictionary will only contain loaded objects if the received flag is set.</param>
        /// <param name="nHierarchyLevel">The hierarchical level of the objects to be included in the received dictionary.</param>
        /// <param name="dictServerObjects">The received dictionary instance into which the objects are to be included.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level grows by one per step down the hierarchy. For example, a call with 0
                // passes 1 to the children.
                nHierarchyLevel++;
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("{0}.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc, sClassName);
                throw;
            }
        }


        /// <summary>Loops through this object and its child objects and includes itself and its child Sub-Objects in the received list.</summary>
        /// <param name="childObjects">The received list instance into which the child objects are to be included.</param>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
            try
            {
                // The object is added before its children, so in the list every parent comes
                // before its descendants. Duplicates are not checked.
                childObjects.Add(this);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("{0}.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc, sClassName);
                throw;
            }
        }

        /// <summary>Determines if the object instance identified by the received objectInstanceIdentifier is referenced anywhere in the hierarchy.</summary>
        /// <param name="nOid">The object instance identifier.</param>
        /// <returns>true if the object is found in the hierarchy; false otherwise.</returns>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // A match on this object's own OID ends the search with true, without calling the
                // hook.
                if (OID == nOid)
                {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("{0}.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc, sClassName);
                throw;
            }
        }

        #endregion


    }
}

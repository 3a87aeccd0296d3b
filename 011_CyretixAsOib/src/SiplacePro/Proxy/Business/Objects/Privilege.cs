namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using DataContractBizObj = SiplacePro.Contracts.Data.Business.Objects;
    using DataContractBizTypes = SiplacePro.Contracts.Base.Business.Types;
    using Proxy = Cyretix.As.Oib.Common.Proxy;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

    /// <summary>Required to grant access to SIPLACE Pro resources (e.g., Recipe, Board, and Component objects, Optimization, import/export wizards, folders, etc.) based on SIPLACEPro user groups (no access is available to individual users of a group).</summary>
    [Serializable]
    public sealed class Privilege : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// This stays null until LoadData or a sub-object constructor creates it. All the lookup
        /// methods check for null before using it.
        /// </summary>
        private DictionaryProxy<UserGroup, int> _fieldSecurity;
        /// <summary>
        /// It starts as an empty string so that the TypeName setter's Equals call has a value to
        /// compare against before the first load.
        /// </summary>
        private string _fieldTypeName = "";
        private ProxyBizTypes.PrivilegeType _fieldType = ProxyBizTypes.PrivilegeType.Undefined;

        [Documentation("Required to grant access to SIPLACE Pro resources (e.g., Recipe, Board, and Component objects, Optimization, import/export wizards, folders, etc.) based on SIPLACEPro user groups (no access is available to individual users of a group).")]
        [CollectionType("UserGroup", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.ReferenceNonServerObject)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Int)]
        [PropertyStereoType(PropertyType.Collection)]
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DictionaryProxy<UserGroup, int> Security
        {
            get { return _fieldSecurity; }
        }

        /// <summary>Required to grant access to SIPLACE Pro resources (e.g., Recipe, Board, and Component objects, Optimization, import/export wizards, folders, etc.) based on SIPLACEPro user groups (no access is available to individual users of a group).</summary>
        [Model(true)]
        [Documentation("Required to grant access to SIPLACE Pro resources (e.g., Recipe, Board, and Component objects, Optimization, import/export wizards, folders, etc.) based on SIPLACEPro user groups (no access is available to individual users of a group).")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public IDictionary<UserGroup, SecurityAccesRightHelper> SecurityAccessRightsReadOnly
        {
            get
            {
                // A new dictionary is built on every read, so changes made to it never reach
                // Security or the server. Each int right is wrapped in a helper, so a right of 3
                // becomes new SecurityAccesRightHelper(3).
                Dictionary<UserGroup, SecurityAccesRightHelper> obj = new Dictionary<UserGroup, SecurityAccesRightHelper>();
                foreach (KeyValuePair<UserGroup, int> item in Security)
                {
                    obj.Add(item.Key, new SecurityAccesRightHelper(item.Value));
                }

                return obj;
            }
        }

        #region Event handlers

        /// <summary>
        /// The deserialization session has to be set before the cache registration below, which
        /// reads _session. Parent links are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(ProxyArch.Session.InitializingSessionForDeserialization);

            if ((_session != null) && (IsResourceObject))
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            SetParentsAfterDeserialization();
        }

        #endregion Event handlers

        /// <summary>This constructor only works when connecting to one SPI adapter. Please use Privilege(ProxyArch.Session session) if you are connecting to more than one adapter.</summary>
        /// <param name="strTypeName">Initial name of the privilege.</param>
        /// <param name="objType">Initial privilege type.</param>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Privilege(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Privilege(string strTypeName, ProxyBizTypes.PrivilegeType? objType)
        {
            if (Proxy.Logging.Logger.IsDebugEnabled)
            {
                Proxy.Logging.Logger.DoLog("Starting Privilege(strTypeName,(DataContractBizTypes.PrivilegeType)(int)objType)");
            }

            // All server work of this constructor runs in one transaction scope. Commit is reached
            // only if no exception left the retry loop.
            using (ProxyArch.TransactionScope transactionScope = new ProxyArch.TransactionScope(SessionInstance))
            {
                int tryAttempts = 0;

                /// Loop if somebody else kills the SPI... Service needs to be alive, but retry max x times.
                while (tryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryAttempts);
                            continue;
                        }

                        DataContractBizObj.Privilege data = new DataContractBizObj.Privilege();

                        if (strTypeName != null)
                        {
                            data.TypeName = strTypeName;
                        }

                        if (objType != null)
                        {
                            data.Type_Int = (int)objType;
                        }

                        // Get startup data
                        LoadData(GetChannel().CreateWithInitialData(data));

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref tryAttempts, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref tryAttempts, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Proxy.Logging.Logger.DoLog("Privilege(string strTypeName,ProxyBizTypes.PrivilegeType? objType): Got exception!", Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                transactionScope.Commit();
            }
        }

        /// <summary>Creates a new Privilege with initial data in the given session.</summary>
        /// <param name="strTypeName">Initial name of the privilege.</param>
        /// <param name="objType">Initial privilege type.</param>
        /// <param name="session">Session the privilege is created in.</param>
        public Privilege(string strTypeName, ProxyBizTypes.PrivilegeType? objType, ProxyArch.Session session)
            : base(session)
        {
            if (Proxy.Logging.Logger.IsDebugEnabled)
            {
                Proxy.Logging.Logger.DoLog("Starting Privilege(strTypeName,(DataContractBizTypes.PrivilegeType)(int)objType)");
            }

            // Enable the execution of moped methods in one transaction
            using (ProxyArch.TransactionScope transactionScope = new ProxyArch.TransactionScope(SessionInstance))
            {
                // tryAttempts is advanced only through the ref arguments of ForceCheckAlive and
                // HandleCommunicationError, and the loop stops once it reaches
                // MaxNumberOfRetryAttempts. While the session is initializing, the alive check is
                // skipped.
                int tryAttempts = 0;

                /// Loop if somebody else kills the SPI... Service needs to be alive, but retry max x times.
                while (tryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The alive check can consume attempts. The continue restarts the loop
                        // without making the create call.
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryAttempts);
                            continue;
                        }

                        DataContractBizObj.Privilege data = new DataContractBizObj.Privilege();

                        // A null name or null type leaves the data contract's own default for that
                        // field, so the server fills it in.
                        if (strTypeName != null)
                        {
                            data.TypeName = strTypeName;
                        }

                        if (objType != null)
                        {
                            // The nullable enum is sent to the server as its int value.
                            data.Type_Int = (int)objType;
                        }

                        // Get startup data
                        LoadData(GetChannel().CreateWithInitialData(data));

                        // Marking the service alive after a successful call lets later calls skip
                        // ForceCheckAlive.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref tryAttempts, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref tryAttempts, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Proxy.Logging.Logger.DoLog("Privilege(string strTypeName,ProxyBizTypes.PrivilegeType? objType, ProxyArch.Session session): Got exception!", Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                transactionScope.Commit();
            }
        }

        /// <summary>This constructor only works when connecting to one SPI adapter. Please use Privilege(ProxyArch.Session session) if you are connecting to more than one adapter.</summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Privilege(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public Privilege()
        {
            if (Proxy.Logging.Logger.IsDebugEnabled)
            {
                Proxy.Logging.Logger.DoLog("Starting Privilege()");
            }

            // This constructor opens no transaction scope. A successful create returns straight
            // out of the constructor.
            int tryAttempts = 0;

            /// Loop if somebody else kills the SPI... Service needs to be alive, but retry max x times.
            while (tryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryAttempts);
                        continue;
                    }

                    // Get startup data
                    LoadData(GetChannel().Create());

                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException ce)
                {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref tryAttempts, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref tryAttempts, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Proxy.Logging.Logger.DoLog("Privilege(): Got exception!", Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>Creates a new Privilege in the given session.</summary>
        /// <param name="session">Session the privilege is created in.</param>
        public Privilege(ProxyArch.Session session)
            : base(session)
        {
            if (Proxy.Logging.Logger.IsDebugEnabled)
            {
                Proxy.Logging.Logger.DoLog("Starting Privilege()");
            }

            // This constructor opens no transaction scope. A successful create returns straight
            // out of the constructor.
            int tryAttempts = 0;

            /// Loop if somebody else kills the SPI... Service needs to be alive, but retry max x times.
            while (tryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryAttempts);
                        continue;
                    }

                    // Get startup data
                    LoadData(GetChannel().Create());

                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException ce)
                {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref tryAttempts, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref tryAttempts, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Proxy.Logging.Logger.DoLog("Privilege(ProxyArch.Session session): Got exception!", Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// The parent is set before LoadData. The sub-object cache registration comes after
        /// LoadData, because LoadData is what sets the OID.
        /// </summary>
        internal Privilege(DataContractBizObj.Privilege data, IObject parent, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent, true, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        internal Privilege(DataContractBizObj.Privilege data, IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is stored only after loading, because LoadData does not touch it.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Built from a server create notification. Security starts empty with the association id
        /// and handlers attached, and the object counts as loaded without a LoadData call.
        /// </summary>
        internal Privilege(IObject parent, NotificationCreateSubObject notificationCreate, ProxyArch.Session session)
            : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.Privilege);

            if (notificationCreate.NotificationUpdate != null)
            {
                // Only TypeName, Type and custom properties are handled at this point. Security
                // does not exist yet and is created just below.
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }

            List<bool> loadStatus = new List<bool>();
            loadStatus.Add(true);
            _fieldSecurity = new DictionaryProxy<UserGroup, int>(SessionInstance, this, AssociationId.Privilege_m_spSecurity, false, loadStatus);
            _fieldSecurity.DictionaryAdding += OnSecurityAdding;
            _fieldSecurity.DictionaryRemoving += OnSecurityRemoving;
            _fieldSecurity.DictionaryClearing += OnSecurityClearing;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty, loaded sub-object under the given association. Security starts empty
        /// with its handlers attached.
        /// </summary>
        internal Privilege(IObject parent, AssociationId aid, ProxyArch.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.Privilege);
            List<bool> loadStatus = new List<bool>();
            loadStatus.Add(true);
            _fieldSecurity = new DictionaryProxy<UserGroup, int>(SessionInstance, this, AssociationId.Privilege_m_spSecurity, false, loadStatus);
            _fieldSecurity.DictionaryAdding += OnSecurityAdding;
            _fieldSecurity.DictionaryRemoving += OnSecurityRemoving;
            _fieldSecurity.DictionaryClearing += OnSecurityClearing;
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Data of any other contract type is silently ignored.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            DataContractBizObj.Privilege data2 = data as DataContractBizObj.Privilege;
            if (data2 != null)
            {
                LoadData(data2);
            }
        }

        internal void LoadData(DataContractBizObj.Privilege data)
        {
            lock (LockObject)
            {
                // If Privilege is a resource object, it is always loaded once after it has been added to the session.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                Proxy.Logging.Logger.DoLog("Loading Privilege with OID: {0}", data.OID);
                // IsLoaded stays false until the end of this block. If anything below throws, the
                // object is left marked as not loaded.
                IsLoaded = false;

                // Check if local OID can be corrected.
                if (data.OID < 0)
                {
                    // A negative OID is a local, client-side id. If the session has already mapped
                    // it to a server id, that id is used from here on. An unmapped negative OID is
                    // kept as it is.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // The OID has to be set before base.LoadData and before the cache registration
                // below, so that the object is cached under the corrected id.
                SetOid(data.OID);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                _fieldTypeName = data.TypeName;
                _fieldType = (ProxyBizTypes.PrivilegeType)data.Type_Int;

                // On the first load the dictionary is created and filled. For a resource object it
                // gets no association id and no Adding/Removing/Clearing handlers, so edits to it
                // never reach SecurityAdd2, SecurityRemove or SecurityClear.
                if (_fieldSecurity == null)
                {
                    List<bool> loadStatus = new List<bool>();
                    loadStatus.Add(true);
                    if (IsResourceObject)
                    {
                        _fieldSecurity = new DictionaryProxy<UserGroup, int>(SessionInstance, this, false, loadStatus);
                    }
                    else
                    {
                        _fieldSecurity = new DictionaryProxy<UserGroup, int>(SessionInstance, this, AssociationId.Privilege_m_spSecurity, false, loadStatus);
                        _fieldSecurity.DictionaryAdding += OnSecurityAdding;
                        _fieldSecurity.DictionaryRemoving += OnSecurityRemoving;
                        _fieldSecurity.DictionaryClearing += OnSecurityClearing;
                    }

                    if (data.Security_CR != null)
                    {
                        // Each Security_CR entry is keyed by the user group. Its value pair holds
                        // the collection record id as Key and the access right as Value. For
                        // example, an entry for group G with the pair (7, 3) adds G with right 3
                        // under record 7.
                        foreach (KeyValuePair<DataContractBizObj.UserGroup, KeyValuePair<int, int>> dataCRItem in data.Security_CR)
                        {
                            DataContractBizObj.UserGroup key = dataCRItem.Key;
                            // The key is mapped to a proxy UserGroup within this session, which
                            // avoids keeping the data-contract instance.
                            UserGroup key2 = ObjectInstanceHelper.GetOrCreateNonserverReference<DataContractBizObj.UserGroup, UserGroup>(SessionInstance, key, _fieldSecurity, SessionInstance.SecurityManagerNoLoad);
                            int value = dataCRItem.Value.Value;
                            int key3 = dataCRItem.Value.Key;
                            int value2 = value;
                            _fieldSecurity.AddInternal(key2, value2, key3);
                        }
                    }
                }
                else
                {
                    if (data.Security_CR != null)
                    {
                        // On a reload, the existing Security is merged with the server's records
                        // rather than rebuilt. The helper's returned list holds the local keys
                        // that are candidates for removal. Keys that get re-added in the loop
                        // below are taken out of that list, and whatever remains is removed at the
                        // end.
                        List<UserGroup> list = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldSecurity, data.Security_CR);
                        foreach (KeyValuePair<DataContractBizObj.UserGroup, KeyValuePair<int, int>> dataCRItem2 in data.Security_CR)
                        {
                            DataContractBizObj.UserGroup key4 = dataCRItem2.Key;
                            UserGroup key5 = ObjectInstanceHelper.GetOrCreateNonserverReference<DataContractBizObj.UserGroup, UserGroup>(SessionInstance, key4, _fieldSecurity, SessionInstance.SecurityManagerNoLoad);
                            int value3 = dataCRItem2.Value.Value;
                            int key6 = dataCRItem2.Value.Key;
                            int value4 = value3;
                            // An entry is replaced only when this key and record id pair is not
                            // present locally. An entry whose key and record id already match is
                            // left untouched. For example, local G with record 5 and server G with
                            // record 7 causes G to be removed and then re-added with record 7 and
                            // the server's right.
                            if (!_fieldSecurity.ContainsCollectionRecord(key5, key6))
                            {
                                if (_fieldSecurity.ContainsKey(key5))
                                {
                                    _fieldSecurity.RemoveInternal(key5);
                                    // G must also leave the removal list here. Otherwise the final
                                    // pass below would remove the entry that was just re-added.
                                    list.Remove(key5);
                                }

                                _fieldSecurity.AddInternal(key5, value4, key6);
                            }
                        }

                        foreach (UserGroup item in list)
                        {
                            _fieldSecurity.RemoveInternal(item);
                        }
                    }
                    else
                    {
                        // When Security_CR is null on a reload, it is treated as an empty set and
                        // every local entry is dropped. On a first load, a null Security_CR only
                        // leaves the new dictionary empty.
                        _fieldSecurity.ClearInternal();
                    }
                }

                // Resource objects are also registered as static non-server objects.
                // OnDeserialization repeats this step when such an object is restored.
                if (IsResourceObject)
                {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                }

                // OnLoadDataComplete runs while IsLoaded is still false. IsLoaded is set only
                // after that hook returns.
                UpdateObjectType(ObjectType.Privilege);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>Reloads the Privilege data from the server.</summary>
        public override void Reload()
        {
            if (Proxy.Logging.Logger.IsDebugEnabled)
            {
                Proxy.Logging.Logger.DoLog("Starting Privilege.Reload()");
            }

            int tryAttempts = 0;

            /// Loop if somebody else kills the SPI... Service needs to be alive, but retry max x times.
            while (tryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryAttempts);
                        continue;
                    }

                    DataContractBizObj.Privilege data = GetChannel().Reload(OID, ParentId, ServerObjectId);

                    LoadData(data);

                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ce)
                {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref tryAttempts, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref tryAttempts, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Proxy.Logging.Logger.DoLog("Privilege.Reload(): Got exception!", Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>Security added to Privilege.</summary>
        /// <param name="sender">object instance handling the delegate.</param>
        /// <param name="args">Change arguments</param>
        /// <returns>New OID if added successfully -1 if the OID was not added to the SPi.</returns>
        private int OnSecurityAdding(object sender, DictionaryChangeArgs args)
        {
            int result = -1;
            using (ProxyArch.TransactionScope transactionScope = new ProxyArch.TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Key);

                // The key must be a UserGroup from this session, or the cast or the validation
                // fails. There is no retry loop in this handler, so communication errors propagate
                // to whoever changed the dictionary. The returned id is the new record OID, or -1.
                result = GetChannel().SecurityAdd2(OID, ParentId, ServerObjectId, ((UserGroup)args.Key).OID, (int)args.Value);

                transactionScope.Commit();
            }

            return result;
        }

        /// <summary>Security removed from Privilege.</summary>
        /// <param name="sender">object instance handling the delegate.</param>
        /// <param name="args">Change arguments</param>
        /// <returns>Always -1.</returns>
        private int OnSecurityRemoving(object sender, DictionaryChangeArgs args)
        {
            int result = -1;
            using (ProxyArch.TransactionScope transactionScope = new ProxyArch.TransactionScope(SessionInstance))
            {
                // The key must be a UserGroup. As in the other handlers, errors are not retried
                // here and the transaction is not committed if the call throws.
                GetChannel().SecurityRemove(OID, ParentId, ServerObjectId, ((UserGroup)args.Key).OID);

                transactionScope.Commit();
            }

            return result;
        }

        /// <summary>Security cleared from Privilege.</summary>
        /// <param name="sender">object instance handling the delegate.</param>
        /// <param name="args">Change arguments</param>
        /// <returns>Always -1.</returns>
        private int OnSecurityClearing(object sender, DictionaryChangeArgs args)
        {
            int result = -1;
            using (ProxyArch.TransactionScope transactionScope = new ProxyArch.TransactionScope(SessionInstance))
            {
                // This clears all of this privilege's Security entries on the server in a single
                // call.
                GetChannel().SecurityClear(OID, ParentId, ServerObjectId);

                transactionScope.Commit();
            }

            return result;
        }

        /// <summary>Name of Privilege (as listed in SIPLACE Pro database).</summary>
        [RangeValue(50)]
        [Documentation("Name of Privilege (as listed in SIPLACE Pro database).")]
        [DefaultValue("")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public string TypeName
        {
            get
            {
                return _fieldTypeName;
            }

            set
            {
                // Setting the current value again returns before any server call, transaction or
                // undo record is made.
                if (_fieldTypeName.Equals(value))
                {
                    return;
                }

                using (ProxyArch.TransactionScope transactionScope = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int tryAttempts = 0;

                    /// Loop if somebody else kills the SPI... Service needs to be alive, but retry max x times.
                    while (tryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryAttempts);
                                continue;
                            }

                            // The server is updated first. The old value goes to the rollback
                            // manager before the field changes, so an undo can restore it. If the
                            // server call throws, both the field and the undo state stay
                            // unchanged.
                            GetChannel().set_TypeName(OID, ParentId, ServerObjectId, value);
                            RollbackManager.Set(_fieldTypeName, PropertyId.Privilege_TypeName, this);
                            _fieldTypeName = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref tryAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref tryAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Proxy.Logging.Logger.DoLog("Privilege:string TypeName: Got exception!", Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// <summary>Lists objects/actions available upon which privileges can be applied.</summary>
        [DefaultValue(ProxyBizTypes.PrivilegeType.Undefined)]
        [Documentation("Lists objects/actions available upon which privileges can be applied.")]
        [Model(true)]
        public ProxyBizTypes.PrivilegeType Type
        {
            get
            {
                return _fieldType;
            }

            set
            {
                // Setting the current value again returns before any server call, transaction or
                // undo record is made.
                if (_fieldType.Equals(value))
                {
                    return;
                }

                using (ProxyArch.TransactionScope transactionScope = new ProxyArch.TransactionScope(SessionInstance))
                {
                    int tryAttempts = 0;

                    /// Loop if somebody else kills the SPI... Service needs to be alive, but retry max x times.
                    while (tryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryAttempts);
                                continue;
                            }

                            // The enum is sent as its int value. As with TypeName, the server goes
                            // first, then the rollback record, then the local field.
                            GetChannel().set_Type_Int(OID, ParentId, ServerObjectId, (int)value);
                            RollbackManager.Set(_fieldType, PropertyId.Privilege_Type, this);
                            _fieldType = value;

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref tryAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref tryAttempts, se, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Proxy.Logging.Logger.DoLog("Privilege:ProxyBizTypes.PrivilegeType Type: Got exception!", Proxy.Logging.Logger.LogLevel.Error, e);
                            throw;
                        }
                    }

                    transactionScope.Commit();
                }
            }
        }

        /// <summary>Passed to indicate if what object the privilege is pointing is the Type</summary>
        [Model(false)]
        public bool IsObjectTypePrivilege
        {
            // Nothing is cached locally, so every read is a server call with the same retry loop.
            // It opens no transaction.
            get
            {
                bool retVal = false;

                int tryAttempts = 0;

                /// Loop if somebody else kills the SPI... Service needs to be alive, but retry max x times.
                while (tryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryAttempts);
                            continue;
                        }

                        // Identifies this privilege to the server by OID, ParentId and
                        // ServerObjectId.
                        retVal = GetChannel().get_IsObjectTypePrivilege(OID, ParentId, ServerObjectId);

                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref tryAttempts, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref tryAttempts, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Proxy.Logging.Logger.DoLog("Privilege:bool IsObjectTypePrivilege: Got exception!", Proxy.Logging.Logger.LogLevel.Error, e);
                        throw;
                    }
                }

                return retVal;
            }
        }

        /// <summary>Informs the server that the association of this Privilege has changed.</summary>
        protected override void OnUpdatedAssociation()
        {
            if (Proxy.Logging.Logger.IsDebugEnabled)
            {
                Proxy.Logging.Logger.DoLog("Starting Privilege.OnUpdatedAssociation()");
            }

            int tryAttempts = 0;

            /// Loop if somebody else kills the SPI... Service needs to be alive, but retry max x times.
            while (tryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                    {
                        ProxyArch.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryAttempts);
                        continue;
                    }

                    GetChannel().AssociationChanged_Int(ServerObjectId, ParentId, ServerObjectId, (int)_aid);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ce)
                {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref tryAttempts, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    ProxyArch.ReliableChannelHelper.HandleCommunicationError(ref tryAttempts, se, SessionInstance);
                }
                catch (Exception e)
                {
                    Proxy.Logging.Logger.DoLog("Privilege.OnUpdatedAssociation(): Got exception!", Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        private IPrivilege GetChannel()
        {
            // The channel is looked up from the session on every call instead of being stored in a
            // field.
            return ProxyArch.SessionManager.GetChannel<IPrivilege>("IPrivilege", SessionInstance);
        }

        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Only Security's association is handled here. Creates for any other association id go to
        /// the custom hook.
        /// </summary>
        internal override sealed void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            /// Further processing depending on association ID
            switch ((AssociationId)notificationCreate.AID_Int)
            {
                case AssociationId.Privilege_m_spSecurity:
                    _fieldSecurity.ProcessCreateNotification(notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        internal override sealed bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // Security gets the first chance to claim the deleted sub-object. The custom hook is
            // asked only if Security did not claim it.
            if (_fieldSecurity.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        internal override sealed void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets are applied in the order they arrive, each with its own version. NewValue
            // must be a string for TypeName and unbox to PrivilegeType for Type. Unknown ids go to
            // the custom hook.
            foreach (NotificationUpdatePacket property in notificationUpdate.Packets)
            {
                int version = property.Version;

                /// Switch on property IDs
                switch ((PropertyId)property.PropertyId_Int)
                {
                    case PropertyId.Privilege_TypeName:
                        SetVersionAndUpdate(PropertyId.Privilege_TypeName, version, ref _fieldTypeName, (string)property.NewValue);
                        break;

                    case PropertyId.Privilege_Type:
                        SetVersionAndUpdate(PropertyId.Privilege_Type, version, ref _fieldType, (ProxyBizTypes.PrivilegeType)property.NewValue);
                        break;

                    default:
                        OnCustomProcessUpdateNotification(property);
                        break;
                }
            }
        }

        /// <summary>Search for a Proxy.Object instance by OID within the scope of this Proxy.Object and return a reference if the instance is found.</summary>
        /// <remarks>Value 'proxy object reference' if successful... or null if not found.</remarks>
        /// <param name="nOid">Object ID of Proxy.Object instance within the scope of this Proxy.Object</param>
        /// <returns>A reference to the Object with the given Proxy.Object ID</returns>
        public override IObject FindObject(int nOid)
        {
            IObject result = null;

            if (Proxy.Logging.Logger.IsDebugEnabled)
            {
                Proxy.Logging.Logger.DoLog("Starting Privilege[{1}]:FindObject({0})", nOid, OID);
            }

            try
            {
                result = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Proxy.Logging.Logger.DoLog("Privilege.FindObject(): Got exception!", Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // This runs even when InternalFindObject throws. In that case result is still
                // null, so "did not find" is logged before the exception propagates.
                if (result != null)
                {
                    Proxy.Logging.Logger.DoLog("Privilege[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                }
                else
                {
                    Proxy.Logging.Logger.DoLog("Privilege[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }

            return result;
        }

        /// <summary>Search for a Proxy.Object instance by OID within the scope of this Proxy.Object at the deepest level and return a reference if the instance is found.</summary>
        /// <remarks>Value 'proxy object reference' if successful... or null if not found.</remarks>
        /// <param name="nOid">Object ID of Proxy.Object instance within the scope of this Proxy.Object</param>
        /// <returns>A reference to the Object with the given Proxy.Object ID at the deepest level, null if not found.</returns>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject result = null;

            if (Proxy.Logging.Logger.IsDebugEnabled)
            {
                Proxy.Logging.Logger.DoLog("Starting Privilege[{1}]:FindObjectDeep({0})", nOid, OID);
            }

            try
            {
                result = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Proxy.Logging.Logger.DoLog("Privilege.FindObjectDeep(): Got exception!", Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // This runs even when InternalFindObjectDeep throws. In that case result is still
                // null, so "did not find" is logged before the exception propagates.
                if (result != null)
                {
                    Proxy.Logging.Logger.DoLog("Privilege[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                }
                else
                {
                    Proxy.Logging.Logger.DoLog("Privilege[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }

            return result;
        }

        /// <summary>Method to dynamically gather ServerObjects of a Privilege object during runtime.</summary>
        /// <param name="bOnlyIncludeLoaded">Whether only loaded objects are included.</param>
        /// <param name="nHierarchyLevel">Current hierarchy level.</param>
        /// <param name="dictServerObjects">Dictionary to be filled with the server objects and their hierarchy level.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try block, because the finally block reads
            // dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Proxy.Logging.Logger.IsDebugEnabled)
            {
                Proxy.Logging.Logger.DoLog("Starting Privilege[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Proxy.Logging.Logger.DoLog("Privilege.GetChildServerObjects(): Got exception!", Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The count includes entries that were already in the dictionary before this call,
                // not only the ones it added.
                Proxy.Logging.Logger.DoLog("Privilege[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>Method to dynamically gather all sub objects of a Privilege object during runtime.</summary>
        /// <param name="childObjects">List to be filled with sub objects. "this" must always be included in the list.</param>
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
                Proxy.Logging.Logger.DoLog("Privilege.GetChildSubObjects(): Got exception!", Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>Search for a Proxy.Object instance by Server OID within the scope of this Proxy.Object and return a reference if the instance is found.</summary>
        /// <remarks>Value 'proxy object reference' if successful... or null if not found.</remarks>
        /// <param name="nServerObjectId">Server Object ID of Proxy.Object instance within the scope of this Proxy.Object</param>
        /// <returns>A reference to the Proxy.Object with the given Server Object ID, null if not found.</returns>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject result = null;

            if (Proxy.Logging.Logger.IsDebugEnabled)
            {
                Proxy.Logging.Logger.DoLog("Starting Privilege[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }

            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Proxy.Logging.Logger.DoLog("Privilege.FindServerObject(): Got exception!", Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Proxy.Logging.Logger.DoLog("Privilege[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID);
                }
                else
                {
                    Proxy.Logging.Logger.DoLog("Privilege[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }

            return result;
        }

        /// <summary>Validate for Proxy.Object instance by OID existing within the hierarchy we are searching.</summary>
        /// <param name="nOid">Object ID of Proxy.Object instance within the scope of this Proxy.Object</param>
        /// <returns>True if the Object exists in the tree false if it doesn't.</returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool retVal = false;

            if (Proxy.Logging.Logger.IsDebugEnabled)
            {
                Proxy.Logging.Logger.DoLog("Starting Privilege[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }

            try
            {
                retVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Proxy.Logging.Logger.DoLog("Privilege.IsReferencedInHierarchy(): Got exception!", Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Proxy.Logging.Logger.DoLog("Privilege[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID);
            }

            return retVal;
        }

        #region IUndo Members

        /// <summary>
        /// Only the first property in the operation is applied. The field is written directly, so
        /// there is no server call and no new rollback record. Property ids other than TypeName and
        /// Type are handed to OnCustomUndo.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty UndoProperty = operation[0];
            PropertyId propertyId = UndoProperty.Id;
            object UndoValue = UndoProperty.Value;

            switch (propertyId)
            {
                case PropertyId.Privilege_TypeName:
                    Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId +
                                             "] Value ] [" + _fieldTypeName + "] Orig Value = [" + UndoValue + "].", "Undo");
                    object CurrValue = _fieldTypeName;
                    _fieldTypeName = (string)UndoValue;
                    UndoValue = CurrValue;
                    break;
                case PropertyId.Privilege_Type:
                    Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId +
                                             "] Value ] [" + _fieldType + "] Orig Value = [" + UndoValue + "].", "Undo");
                    object CurrValue2 = _fieldType;
                    _fieldType = (ProxyBizTypes.PrivilegeType)UndoValue;
                    UndoValue = CurrValue2;
                    break;
                default:
                    UndoValue = OnCustomUndo(propertyId, UndoValue);
                    break;
            }
        }

        #endregion IUndo Members

        /// <summary>Search for a Proxy.Object instance by OID within the scope of this Proxy.Object and return a reference if the instance is found.</summary>
        /// <remarks>Value 'proxy object reference' if successful... or null if not found.</remarks>
        /// <param name="nOid">Object ID of Proxy.Object instance within the scope of this Proxy.Object</param>
        /// <returns>A reference to the Object with the given Proxy.Object ID</returns>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // The search order is this object, then objects inside Security, then Security
                // itself, then the custom hook.
                if (OID == nOid)
                {
                    return this;
                }

                IObject objReturn = null;

                if (_fieldSecurity != null)
                {
                    objReturn = ((InternalIObject)_fieldSecurity).InternalFindObject(nOid);
                    if (objReturn != null)
                    {
                        return objReturn;
                    }

                    if (((IObject)_fieldSecurity).OID == nOid)
                    {
                        return _fieldSecurity;
                    }
                }

                objReturn = OnInternalFindObject(nOid);
                return objReturn;
            }
            catch (Exception e)
            {
                Proxy.Logging.Logger.DoLog("Privilege.InternalFindObject(): Got exception!", Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>Search for a Proxy.Object instance by OID within the scope of this Proxy.Object at the deepest level and return a reference if the instance is found.</summary>
        /// <remarks>Value 'proxy object reference' if successful... or null if not found.</remarks>
        /// <param name="nOid">Object ID of Proxy.Object instance within the scope of this Proxy.Object</param>
        /// <returns>A reference to the Object with the given Proxy.Object ID at the deepest level, null if not found.</returns>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject objReturn = null;

                if (OID == nOid)
                {
                    return this;
                }

                if (_fieldSecurity != null)
                {
                    objReturn = ((InternalIObject)_fieldSecurity).InternalFindObjectDeep(nOid);
                    if (objReturn != null)
                    {
                        return objReturn;
                    }

                    if (((IObject)_fieldSecurity).OID == nOid)
                    {
                        return _fieldSecurity;
                    }
                }

                objReturn = OnInternalFindObjectDeep(nOid);
                return objReturn;
            }
            catch (Exception e)
            {
                Proxy.Logging.Logger.DoLog("Privilege.InternalFindObjectDeep(): Got exception!", Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>Search for a Proxy.Object instance by Server OID within the scope of this Proxy.Object and return a reference if the instance is found.</summary>
        /// <remarks>Value 'proxy object reference' if successful... or null if not found.</remarks>
        /// <param name="nServerObjectId">Server Object ID of Proxy.Object instance within the scope of this Proxy.Object</param>
        /// <returns>A reference to the Proxy.Object with the given Server Object ID, null if not found.</returns>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject result = null;

                // The privilege's own id is never checked here. Only Security and the custom hook
                // are searched.
                if (_fieldSecurity != null)
                {
                    result = ((InternalIObject)_fieldSecurity).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }

                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception e)
            {
                Proxy.Logging.Logger.DoLog("Privilege.InternalFindServerObject(): Got exception!", Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>Internal proxy object method.</summary>
        /// <param name="bOnlyIncludeLoaded">Whether only loaded objects are included.</param>
        /// <param name="nHierarchyLevel">Current hierarchy level.</param>
        /// <param name="dictServerObjects">Dictionary to be filled with the server objects and their hierarchy level.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // increment the hierarchy level for the children
                nHierarchyLevel++;

                // If this is called with level 2, Security's server objects are recorded at level
                // 3. The caller's variable is unchanged, because the int is passed by value.
                if (_fieldSecurity != null)
                {
                    // A resource-object Security is not descended into.
                    if (!((IObject)_fieldSecurity).IsResourceObject)
                    {
                        ((InternalIObject)_fieldSecurity).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }
                }

                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Proxy.Logging.Logger.DoLog("Privilege.InternalGetChildServerObjects(): Got exception!", Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>Method to dynamically gather all sub objects of a Privilege object during runtime.</summary>
        /// <param name="childObjects">List to be filled with sub objects. "this" must always be included in the list.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // This object is always added first, as the contract in the summary requires, even
                // if the steps below throw.
                childObjects.Add(this);
                // Security is descended into only when it is neither a resource object nor a named
                // object.
                if (_fieldSecurity != null && !((IObject)_fieldSecurity).IsResourceObject && !((IObject)_fieldSecurity).IsNamedObject)
                {
                    ((InternalIObject)_fieldSecurity).InternalGetChildSubObjects(childObjects);
                }

                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Proxy.Logging.Logger.DoLog("Privilege.InternalGetChildSubObjects(): Got exception!", Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>Search for a Proxy.Object instance by OID within the scope of this Proxy.Object and return a reference if the instance is found.</summary>
        /// <param name="nOid">Object ID of Proxy.Object instance within the scope of this Proxy.Object</param>
        /// <returns>True if the Object exists in the tree false if it doesn't.</returns>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // The check on this object's own OID comes before Security, matching the order
                // used in InternalFindObject.
                if (OID == nOid)
                {
                    return true;
                }

                if (_fieldSecurity != null)
                {
                    if (((InternalIObject)_fieldSecurity).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }

                    if (((IObject)_fieldSecurity).OID == nOid)
                    {
                        return true;
                    }
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Proxy.Logging.Logger.DoLog("Privilege.InternalIsReferencedInHierarchy(): Got exception!", Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
    }
}

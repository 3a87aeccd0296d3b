namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Architecture.Attributes;
    using Architecture.BaseClasses;
    using Architecture.Collections;
    using Architecture.Interfaces;
    using Architecture.Objects;
    using Architecture.Rollback;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.Text;
    using Types;
    using Folder_CR_Long = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Folder;
    using UserGroup_CR_Long = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.UserGroup;

    /// <summary>
    /// In SIPLACE Pro, Folder objects are used to organize and group objects into a hierarchical tree. The objects can be grouped according to their <see cref="TypeOfFolder">FolderType</see>.
    /// </summary>
    [Serializable]
    public sealed class Folder : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, IEquatable<Folder>, IDeserializationCallback, IProxy, IUndo
    {
        #region Private fields

        private readonly bool _isDeletedFolder;
        private Folder _fieldParentFolder;
        private readonly Coupler _fieldParentId = new Coupler();

        private string _fieldName = string.Empty;
        private DictionaryProxy<UserGroup, int> _fieldSecurityInfo;

        #endregion

        private int _newObjectNameSeed = 1;

        /// <summary>
        /// Returns false if the type of the folder is not known.
        /// </summary>
        public bool IsDefined { get; private set; } = true;

        #region Public Constructors

        /// <summary>
        /// Constructs a new Folder object and sets IsDefined to true.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Folder(Session session) if you are connecting to more than one adapter.")]
        public Folder()
        {
            Logger.DoLog("Folder() called.");
        }

        /// <summary>
        /// Don't use this ctor from your application!
        /// </summary>
        /// <param name="dcValue">Plain old data class.</param>
        /// <param name="session">Active Session</param>
        [Obsolete("Please do not use this constructor, it should be internal only.")]
        public Folder(Folder_CR_Long dcValue, Session session)
            : this(session, dcValue, true)
        {
            Logger.DoLog("Folder({0}, session) called.", dcValue);
        }

        /// <summary>
        /// Constructs a new Folder object.
        /// Don't use this ctor from your application!
        /// </summary>
        /// <param name="session">Session instance.</param>
        public Folder(Session session) : base(session)
        {
            Logger.DoLog("Folder(session) called.");
        }

        /// <summary>
        /// Used to connect a client-side object reference to a specific instance on the server. This is used in asynchronous mode, to create (if neccessary) a locacl object based on received notification packets from the service. 
        /// Don't use this ctor from your application!
        /// </summary>
        /// <param name="session">Session instance.</param>
        /// <param name="createObjNotification">Create Notification packet received from the service.</param>
        /// <param name="isDeleted">If the Folder is a deleted Folder notification whould come with isDeleted as true, else this value should be false.</param>
        /// 
        internal Folder(Session session, NotificationCreateObject createObjNotification, bool isDeleted)
            : base(session)
        {
            Logger.DoLog("Folder(session, {0}, {1}) called.", createObjNotification, isDeleted);

            _isDeletedFolder = isDeleted;

            // The numeric type from the notification is cast without checking. A value the client
            // does not know is kept, but the folder is flagged through IsDefined.
            TypeOfFolder = (Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType)createObjNotification.FolderType_Int;

            if (!Enum.IsDefined(typeof(Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType), TypeOfFolder))
            {
                IsDefined = false;
            }

            _fieldName = createObjNotification.AliasName;
            // The ID of the parent folder comes from the FolderID field of the notification.
            _fieldParentId.SetOID(createObjNotification.FolderID_Long, SessionInstance);
            LoadData(createObjNotification);
        }

        /// <summary>
        /// Constructs a new Folder object by specifying a unique integer ID of it.
        /// Don't use this ctor from your application!
        /// </summary>
        /// <param name="session">Session instance.</param>
        /// <param name="nOid">An unique integer ID value.</param>
        internal Folder(Session session, long nOid) : base(session)
        {
            Logger.DoLog("Folder(session, {0}) called.", nOid);
            lock (LockObject)
            {
                var data =
                    ReliableChannelHelper.ExecuteDelegate<Folder_CR_Long, long>(this, SessionInstance,
                        GetChannel().LoadNi_Long, nOid);
                // TypeOfFolder is assigned before LoadData, so the IsDefined check inside LoadData
                // sees the loaded type.
                TypeOfFolder = (Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType)data.TypeOfFolder_Int;
                this.LoadData(data, true);
            }
        }

        internal Folder(Session session, Folder_CR_Long data, bool loadSecurity)
            : base(session)
        {
            Logger.DoLog("Folder(session, {0}, {1}) called.", data, loadSecurity);
            // In this constructor, LoadData runs before TypeOfFolder is assigned, so its IsDefined
            // check tests the default type, not the loaded one.
            LoadData(data, loadSecurity);
            TypeOfFolder = (Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType)data.TypeOfFolder_Int;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Returns a constant identifying the designated server/static object type in a folder.  Read only.(package form, component, Folder, ...)
        /// </summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType.Null)]
        [Documentation("Returns a constant identifying the designated server/static object type in a folder.  Read only.(package form, component, Folder, ...)")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType TypeOfFolder { get; private set; }

        /// <summary>
        /// Returns a constant identifying the designated server object type in a folder.  Read only.(package form, component, Folder, ...)
        /// </summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType.Null)]
        [Documentation("Returns a constant identifying the designated server/static object type in a folder.  Read only.(package form, component, Folder, ...)")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType ObjectServerType
        {
            get
            {
                // Folder type values sit 1000 above the matching server object type, so
                // subtracting 1000 maps one onto the other. For example, a folder type of 1005
                // gives server object type 5. If the type has no matching server type, the cast
                // still succeeds and yields an undefined enum value.
                return (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType)((int)TypeOfFolder - 1000);
            }
        }

        /// <summary>
        /// Returns folder full path.
        /// </summary>
        public string FullPath
        {
            get
            {
                // The path is built from this folder upwards. Each named ancestor is put in front,
                // joined with a backslash.
                var fullPath = Name;
                // append path of parent folder
                for (Folder folder = ParentFolder; folder != null; folder = folder.ParentFolder)
                {
                    // Folders with an empty name are skipped, so a nameless root adds no leading
                    // separator. For example, a root "" with child "A" and grandchild "B" gives
                    // "A\B".
                    if (folder.Name.Length > 0)
                    {
                        fullPath = folder.Name + "\\" + fullPath;
                    }
                }

                return fullPath;
            }
        }

        /// <summary>
        /// Returns or sets the name of the folder.
        /// </summary>
        [RangeValue(125)]
        [DefaultValue(" ")]
        public string Name
        {
            get { return _fieldName; }
            set
            {
                if (_isDeletedFolder)
                {
                    throw new Exception("Cannot modify a deleted folder!");
                }

                if (_fieldName.Equals(value))
                {
                    return;
                }

                using (var scope = new TransactionScope(SessionInstance))
                {
                    var attempts = 0;

                    // Retry multiple times if a disconnect error occurs...
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // if we are offline then check if we are back online.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            }
                            else
                            {
                                // The server is updated first. The old name is recorded for
                                // rollback, and only then is the local field changed, so a failed
                                // call leaves the local state unchanged.
                                GetChannel().set_Name_Long(OID_Long, value);
                                RollbackManager.Set(_fieldName, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Folder_DisplayName, this);
                                _fieldName = value;

                                // A successful call proves the connection works again, so the
                                // session is marked alive.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                            // Usually on Socket disconnects (example: when services are restarted), the exception generated is SocketException rather than a CommunicationException.
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Folder:string Name: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Returns true if this folder is one of the defined system folders.
        /// </summary>
        public bool IsSystemFolder
        {
            get
            {
                switch (TypeOfFolder)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType.VisionDataManager:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType.SecurityManager:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType.Blob:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType.VisionSystemType:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType.AttachableHeadType:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType.MatrixTrayFeederType:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType.TableType:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType.ScannerType:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType.NozzleChangerType:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType.LinearReserveType:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType.TrayFeederType:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType.StationType:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType.TapeFixedReserveType:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType.TapeFeederType:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType.CameraType:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType.LinearFeederType:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType.ConveyorSystemType:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Returns true if this folder is one of the defined hybrid folders.
        /// </summary>
        public bool IsHybridFolder
        {
            get
            {
                switch (TypeOfFolder)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType.NozzleType:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType.FiducialType:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType.TrayReserveType:
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType.SupportPinType:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Checks whether this folder is a root folder and returns TRUE if so. Read only.
        /// </summary>
        public bool IsRootFolder
        {
            // A parent ID of 0 marks a root folder. The Undo path sets it to 0 when the parent is
            // cleared.
            get { return ParentId_Long == 0; }
        }

        /// <summary>
        /// Returns or sets the name of the folder. Same as <see cref="Name"/>.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return Name;
            }
            set
            {
                Name = value;
            }
        }

        /// <summary>
        /// Returns the id of the parent folder.
        /// </summary>
        [Obsolete("Please use the new ParentId_Long property instead.")]
        public int ParentId
        {
            get
            {
                return (int)ParentId_Long;
            }
        }

        /// <summary>
        /// Returns the id of the parent folder.
        /// </summary>
        public long ParentId_Long
        {
            get
            {
                return _fieldParentId.OID;
            }
        }

        /// <summary>
        /// Required to grant access to SIPLACE Pro resources (e.g., Recipe, Folder, and Component objects, Optimization, import/export wizards, folders, etc.) based on SIPLACEPro user groups (no access is available to individual users of a group).
        /// </summary>
        [Documentation("Required to grant access to SIPLACE Pro resources (e.g., Recipe, Folder, and Component objects, Optimization, import/export wizards, folders, etc.) based on SIPLACEPro user groups (no access is available to individual users of a group).")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        public DictionaryProxy<UserGroup, int> SecurityInfo
        {
            get
            {
                // The security info is loaded lazily on first access. The null check happens
                // outside the lock and is not repeated inside, so two threads may both fetch the
                // data. LoadSecurity creates the dictionary only once, so the second fetch only
                // brings it up to date.
                if (_fieldSecurityInfo == null)
                {
                    lock (LockObject)
                    {
                        var data = ReliableChannelHelper.ExecuteDelegate<Folder_CR_Long, long>(this, SessionInstance, GetChannel().LoadNi_Long, OID_Long);
                        LoadSecurity(data);
                    }
                }

                return _fieldSecurityInfo;
            }
        }

        /// <summary>
        /// Required to grant access to SIPLACE Pro resources (e.g., Recipe, Board, and Component objects, Optimization, import/export wizards, folders, etc.) based on SIPLACEPro user groups (no access is available to individual users of a group).
        /// </summary>
        [Documentation("Required to grant access to SIPLACE Pro resources (e.g., Recipe, Board, and Component objects, Optimization, import/export wizards, folders, etc.) based on SIPLACEPro user groups (no access is available to individual users of a group).")]
        [Model(true)]
        public IDictionary<UserGroup, SecurityAccesRightHelper> SecurityInfoAccessRightsReadOnly
        {
            get
            {
                // This returns a new snapshot each time it is read. Changes made to it are not
                // sent back to SecurityInfo.
                return
                    SecurityInfo.ToDictionary(pair => pair.Key, pair => new SecurityAccesRightHelper(pair.Value));
            }
        }

        /// <summary>
        /// Returns or sets the parent folder.
        /// </summary>
        public Folder ParentFolder
        {
            get
            {
                if (_isDeletedFolder)
                {
                    // A deleted folder reports no parent, so path building and hierarchy walks
                    // stop at it.
                    return null;
                }

                try
                {
                    if (_fieldParentFolder == null)
                    {
                        if (_fieldParentId.IsLoaded)
                        {
                            // If the parent is not in the folder cache, the root folder for this
                            // folder type is used instead. The second argument tells the cache
                            // whether it may go to the service.
                            _fieldParentFolder = SessionInstance.FolderCache.GetFolder(_fieldParentId.OID, _session.IsServiceAlive) ??
                                                 SessionInstance.GetRootFolder(TypeOfFolder);
                            if (_fieldParentFolder != null)
                            {
                                // A folder that resolves to itself as parent is treated as having
                                // no parent. Without this, FullPath, IsFolderInParentHierarchy and
                                // the deep searches would walk up without end.
                                if (OID_Long == _fieldParentFolder.OID_Long)
                                {
                                    _fieldParentFolder = null;
                                }
                            }
                            Logger.DoLog("Folder.ParentFolder filled out _fieldParentFolder: " + _fieldParentFolder);
                        }
                    }

                    return _fieldParentFolder;
                }
                catch (Exception e)
                {
                    Logger.DoLog("ComponentPlacement:ProxyBiz.Folder ParentFolder getter: Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }

            set
            {
                if (_isDeletedFolder)
                {
                    throw new Exception("Cannot modify a deleted folder!");
                }

                // if we are the same just exit!
                if (_fieldParentFolder != null && _fieldParentFolder.Equals(value) || _fieldParentFolder == null && value == null)
                {
                    return;
                }

                // The new parent must belong to the same session as this folder.
                ValidateObjectSessionInstances(value);

                // This check runs before the null check, so it is skipped for a null value. It
                // stops a folder from being moved under one of its own descendants, which would
                // form a cycle.
                if (value != null && value.IsFolderInParentHierarchy(this))
                {
                    throw new ArgumentException("Cannot assign a parent folder that is a sub-folder of the current folder.");
                }

                if (value == null)
                {
                    throw new ArgumentNullException("value", "Please assign a valid non null ParentFolder");
                }

                using (var scope = new TransactionScope(SessionInstance))
                {
                    var attempts = 0;

                    // Retry multiple times if a disconnect error occurs...
                    while (attempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // if we are offline then check if we are back online.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempts);
                            }
                            else
                            {
                                // The order here is server call, then rollback record with the old
                                // parent object, then the local update. If the server call throws,
                                // the local parent stays as it was.
                                GetChannel().set_ParentFolderRef_Long(OID_Long, value.OID_Long);
                                RollbackManager.Set(_fieldParentFolder, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Folder_ParentFolderRef, this);

                                // The parent ID and the cached parent object are set together so
                                // that ParentId_Long and ParentFolder stay in step.
                                _fieldParentId.SetOID(value.OID_Long, SessionInstance);
                                _fieldParentFolder = value;

                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                            // Usually on Socket disconnects (example: when services are restarted), the exception generated is SocketException rather than a CommunicationException.
                        catch (SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempts, e, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("Folder:ParentFolder setter: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    scope.Commit();
                }
            }
        }

        #endregion Public Properties

        #region Internal Properties
        internal int ObjectNameSeed
        {
            get { return _newObjectNameSeed; }
            set { _newObjectNameSeed = value; }
        }

        #endregion Internal Properties

        #region Extended Public Properties

        /// <summary>
        /// Returns child folders on this folder.
        /// </summary>
        public List<Folder> ChildFolders
        {
            get
            {
                if (_isDeletedFolder)
                {
                    // A deleted folder returns null here, not an empty list.
                    return null;
                }

                try
                {
                    return SessionInstance.GetChildFolders(this, false);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("Folder:GetChildFolders(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion Extended Public Properties

        #region Extended Public Methods

        /// <summary>
        /// Checks if one can create a new folder with the given name under this folder.
        /// </summary>
        /// <param name="name">Name of the folder.</param>
        /// <returns><b>true</b> - if new folder can be created; otherwise <b>false</b>.</returns>
        public bool CanAddFolder(string name)
        {
            if (_isDeletedFolder)
            {
                return false;
            }

            // A name is available only if no folder with that name exists directly under this
            // folder.
            return SessionInstance.GetFolder(name, this, false) == null;
        }

        /// <summary>
        /// Checks if one can create a new identity with the given name under this folder.
        /// </summary>
        /// <param name="ident">The new Identity object.</param>
        /// <returns><b>true</b> - if new identity can be created; otherwise <b>false</b>.</returns>
        public bool CanAddIdentity(Identity ident)
        {
            if (_isDeletedFolder)
            {
                return false;
            }

            // The check uses only the identity's name, so any identity with the same name under
            // this folder blocks it.
            return SessionInstance.GetIdentity(ident.Name, this, false) == null;
        }

        /// <summary>
        /// Checks if one can create a new identity with the given name under this folder.
        /// </summary>
        /// <param name="name">Name of the identity</param>
        /// <returns><b>true</b> - if new identity can be created; otherwise <b>false</b>.</returns>
        public bool CanAddIdentity(string name)
        {
            if (_isDeletedFolder)
            {
                return false;
            }

            return SessionInstance.GetIdentity(name, this, false) == null;
        }

        #endregion Extended Public Methods

        #region Base Inherited Methods

        /// <summary>
        /// Compares the specified instance to the current one for equality.<br/>
        /// <example><code>
        /// check0 = folder1.Equals(folder2);
        /// </code></example>
        /// </summary>
        /// <param name="obj">Instance of the current boject to be compared for equality</param>
        /// <returns>TRUE if the objects are equal; otherwise FALSE.</returns>
        public override bool Equals(object obj)
        {
            var other = obj as Folder;
            return Equals(other);
        }

        /// <summary>
        /// Compares the OIDs of two Folders.<br/>
        /// <example><code>
        /// check0 = folder1.Equals(folder2);
        /// </code></example>
        /// </summary>
        /// <param name="other">Instance of the current boject to be compared for equality</param>
        /// <returns>TRUE if the objects are equal; otherwise FALSE.</returns>
        public bool Equals(Folder other)
        {
            return base.Equals(other);
        }

        /// <summary>
        /// Finds an object by its id in this folder or it's parent.
        /// </summary>
        /// <param name="nOid">The id.</param>
        /// <returns>Found object or <b>null</b>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Finds an object by its id in this folder or it's parent.
        /// </summary>
        /// <param name="nOid">The id.</param>
        /// <returns>Found object or <b>null</b>.</returns>
        public override IObject FindObject(long nOid)
        {
            IObject retValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }

            try
            {
                retValue = InternalFindObject(nOid);
                return retValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Folder:FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retValue != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retValue.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
        }

        /// <summary>
        /// Finds a object referenced in this folder or it's parent by its id.
        /// </summary>
        /// <param name="nOid">Id of the object to find.</param>
        /// <returns>Found object or <b>null</b>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Finds a object referenced in this folder or it's parent by its id.
        /// </summary>
        /// <param name="nOid">Id of the object to find.</param>
        /// <returns>Found object or <b>null</b>.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject retValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }

            try
            {
                retValue = InternalFindObjectDeep(nOid);
                return retValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Folder:FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retValue != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retValue.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
        }

        /// <summary>
        /// Finds a server object in this folder or it's parent by its id.
        /// </summary>
        /// <param name="nServerObjectId">Id of the server object to find.</param>
        /// <returns>Found server object or <b>null</b>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject(Convert.ToInt64(nServerObjectId));
        }

        /// <summary>
        /// Finds a server object in this folder or it's parent by its id.
        /// </summary>
        /// <param name="nServerObjectId">Id of the server object to find.</param>
        /// <returns>Found server object or <b>null</b>.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject retValue = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }

            try
            {
                retValue = InternalFindServerObject(nServerObjectId);
                return retValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Folder:FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retValue != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retValue.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
        }

        /// <summary>
        /// Gets all (or non-null) child objects of this folder.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only include loaded objects</param>
        /// <param name="nHierarchyLevel">Current recursion level.</param>
        /// <param name="dictServerObjects">Dictionary containing found child server objects.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Folder:GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.",
                    bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Gets all (non-null) child sub objects of this object.
        /// </summary>
        /// <param name="childObjects">A stack of child sub objects that will be populated.</param>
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
            catch (Exception ex)
            {
                Logger.DoLog("Folder:GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Calculate hashcode.<br/>
        /// <example><code>
        /// check0 = folder.GetHashCode();
        /// </code></example>
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Finds an object by its id in this folder or it's parent.
        /// </summary>
        /// <param name="nOid">The id.</param>
        /// <returns>Found object or <b>null</b>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Finds an object by its id in this folder or it's parent.
        /// </summary>
        /// <param name="nOid">The id.</param>
        /// <returns>Found object or <b>null</b>.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // An object counts as found here if it is this folder itself or one of its own
                // sub-objects. Parents are not searched.
                if (OID_Long == nOid)
                {
                    return this;
                }

                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Folder:InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds a object referenced in this folder or it's parent by its id.
        /// </summary>
        /// <param name="nOid">Id of the object to find.</param>
        /// <returns>Found object or <b>null</b>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Finds a object referenced in this folder or it's parent by its id.
        /// </summary>
        /// <param name="nOid">Id of the object to find.</param>
        /// <returns>Found object or <b>null</b>.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }

                // force load of the object hierarchy so the parent folder is loaded
                var dummy = ParentFolder;

                if (_fieldParentFolder != null)
                {
                    IObject findObj = _fieldParentFolder.InternalFindObjectDeep(nOid);
                    if (findObj != null)
                    {
                        // The search goes up through the whole parent chain before it looks at
                        // this folder's security info.
                        return findObj;
                    }
                    else if (_fieldParentFolder.OID_Long == nOid)
                    {
                        return _fieldParentFolder;
                    }
                }

                // check sub dictionaries
                if (_fieldSecurityInfo != null)
                {
                    IObject findObj = ((InternalIObject)_fieldSecurityInfo).InternalFindObjectDeep(nOid);
                    if (findObj != null)
                    {
                        return findObj;
                    }
                    else if (((IObject)_fieldSecurityInfo).OID_Long == nOid)
                    {
                        return _fieldSecurityInfo;
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Folder:InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds a server object in this folder or it's parent by its id.
        /// </summary>
        /// <param name="nServerObjectId">Id of the server object to find.</param>
        /// <returns>Found server object or <b>null</b>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject(Convert.ToInt64(nServerObjectId));
        }

        /// <summary>
        /// Finds a server object in this folder or it's parent by its id.
        /// </summary>
        /// <param name="nServerObjectId">Id of the server object to find.</param>
        /// <returns>Found server object or <b>null</b>.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }

                // check parent folder
                Folder parentFolder = ParentFolder;
                // Only the direct parent is checked by ID, not higher ancestors.
                if (parentFolder != null && parentFolder.OID_Long == nServerObjectId)
                {
                    return parentFolder;
                }

                // check sub dictionaries
                if (_fieldSecurityInfo != null)
                {
                    IObject retValue = ((InternalIObject)_fieldSecurityInfo).InternalFindServerObject(nServerObjectId);
                    if (retValue != null)
                    {
                        return retValue;
                    }
                    else if (((IObject)_fieldSecurityInfo).OID_Long == nServerObjectId)
                    {
                        return _fieldSecurityInfo;
                    }
                }

                return null;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Folder:InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets all (or non-null) child objects of this folder. Only use this method within the object model not from your application.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only include loaded objects</param>
        /// <param name="nHierarchyLevel">Current recursion level.</param>
        /// <param name="dictServerObjects">Dictionary containing found child server objects.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                nHierarchyLevel++;
                // A folder's parent is only loaded when unloaded objects are wanted as well.
                // Otherwise, only a parent that is already cached is reported.
                if (bOnlyIncludeLoaded == false)
                {
                    // get parent folder
                    Folder parentFolder = ParentFolder;
                }

                if (_fieldParentFolder != null)
                {
                    // Each ancestor is added only once, with the depth at which it was first
                    // reached. Counting starts at 1 for the direct parent.
                    if (!dictServerObjects.ContainsKey(_fieldParentFolder))
                    {
                        Logger.DoLog("GetChildServerObjects() added {1}:{0} with OID {2}.", _fieldParentFolder.FullPath, _fieldParentFolder.ObjectType, _fieldParentFolder.OID_Long);
                        dictServerObjects.Add(_fieldParentFolder, nHierarchyLevel);
                    }

                    // The call recurses up the parent chain, which ends at the root folder or at a
                    // parent that has not been loaded.
                    _fieldParentFolder.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }

                // check sub dictionaries
                if ((_fieldSecurityInfo != null) && !((IObject)_fieldSecurityInfo).IsResourceObject)
                {
                    ((InternalIObject)_fieldSecurityInfo).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Folder:InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets all (or non-null) child sub objects of this sub object. Only use this method within the object model not from your application.
        /// </summary>
        /// <param name="childObjects">A stack of child sub objects that will be populated.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            // check sub dictionaries
            if ((_fieldSecurityInfo != null) && !((IObject)_fieldSecurityInfo).IsResourceObject)
            {
                ((InternalIObject)_fieldSecurityInfo).InternalGetChildSubObjects(childObjects);
            }
        }

        /// <summary>
        /// Checks if an object is in the references in this folder or it's parent hierarchy.
        /// </summary>
        /// <param name="nOid">Id of the object to search for.</param>
        /// <returns><b>true</b> - if reference was found; otherwise <b>false</b>.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // The parent chain is not searched here. Only this folder and its security info
                // count.
                if (OID_Long == nOid)
                {
                    return true;
                }
                // check sub dictionaries
                if (_fieldSecurityInfo != null)
                {
                    if (((InternalIObject)_fieldSecurityInfo).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    else if (((IObject)_fieldSecurityInfo).OID_Long == nOid)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Folder:InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Checks if a folder is in this folder's parent hierarchy.
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <returns><b>true</b> - if references was found; otherwise <b>false</b>.</returns>
        public bool IsFolderInParentHierarchy(Folder folder)
        {
            // The walk goes up the chain and stops at the root. The folder itself is not counted
            // as part of its own parent hierarchy.
            for (Folder parentFolder = ParentFolder; parentFolder != null; parentFolder = parentFolder.ParentFolder)
            {
                if (parentFolder.Equals(folder))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Checks if an object is in the references in this folder or it's parent hierarchy.
        /// </summary>
        /// <param name="nOid">Id of the object to search for.</param>
        /// <returns><b>true</b> - if references was found; otherwise <b>false</b>.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            var retValue = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }

            try
            {
                retValue = InternalIsReferencedInHierarchy(nOid);
                return retValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Folder:IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retValue, ToString());
            }
        }

        /// <summary>
        /// Equality operator for comparing folders.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns><b>true</b> if {left} equals {right}, otherwise; <b>false</b>.</returns>
        public static bool operator ==(Folder left, Folder right)
        {
            // The static object.Equals handles null operands, so two null folders compare as equal
            // without causing recursion.
            return Equals(left, right);
        }

        /// <summary>
        /// Inequality operator for comparing folders.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns><b>true</b> if {left} does not equal {right}, otherwise; <b>false</b>.</returns>
        public static bool operator !=(Folder left, Folder right)
        {
            return !Equals(left, right);
        }

        #endregion Base Inherited Methods

        #region Internal Methods
        /// <summary>
        /// Unlike Reload, this calls the service once without retries, and it does not reload the
        /// security info. Errors are logged and swallowed, so the object keeps its old state.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                var data = GetChannel().LoadNi_Long(OID_Long);
                LoadData(data, false);

                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Folder.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
            }
        }
        #endregion Internal Methods

        #region Public Methods

        /// <summary>
        /// Reloads object from database.
        /// </summary>
        public override void Reload()
        {
            if (_isDeletedFolder)
            {
                return;
            }

            // The security info is not reloaded. The dictionary is brought up to date only through
            // notifications or the SecurityInfo getter.
            lock (LockObject)
            {
                var data = ReliableChannelHelper.ExecuteDelegate<Folder_CR_Long, long>(this, SessionInstance, GetChannel().LoadNi_Long, OID_Long);
                LoadData(data, false);
            }
        }

        /// <summary>
        /// ToString override
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            var builder = new StringBuilder();

            try
            {
                if (_isDeletedFolder)
                {
                    builder.Append("DELETED ");
                }

                // Building FullPath may load parent folders. Any error while formatting is
                // ignored, so ToString never throws and may return an empty or partial string.
                builder.AppendFormatSafe("Folder: {0}:'{1}'[{2}]", TypeOfFolder, FullPath, OID_Long);
            }
            catch
            {
                // Ignore any exceptions
            }

            return builder.ToString();
        }

        #endregion Public Methods

        #region IDeserializable Members
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // After deserialization, the object is attached to the session that is currently
            // deserializing, because a session is not carried in the serialized data.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
        }

        #endregion

        #region IProxy Members
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion

        #region IUndo Members
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is applied. The current value is then
            // written back into it, so running the same undo again switches the property back.
            var undoProperty = operation[0];
            var pid = undoProperty.Id;
            var val = undoProperty.Value;

            switch (pid)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Folder_DisplayName:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldName + "] Orig Value = [" + val + "].", "Undo");
                    var fieldName = _fieldName;
                    _fieldName = (String)val;
                    val = fieldName;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Folder_TypeOfFolder:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "] Value ] [" + TypeOfFolder + "] Orig Value = [" + val + "].", "Undo");
                    var typeOfFolder = TypeOfFolder;
                    TypeOfFolder = (Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType)val;
                    val = typeOfFolder;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Folder_ParentFolderRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + pid + "] Value ] [" + _fieldParentId + "] Orig Value = [" + val + "].", "Undo");
                    var fieldParentFolder = _fieldParentFolder;
                    _fieldParentFolder = (Folder)val;
                    // A null parent is stored as OID 0, which makes IsRootFolder return true.
                    _fieldParentId.SetOID(_fieldParentFolder?.OID_Long ?? 0L, SessionInstance);
                    val = fieldParentFolder;
                    break;
            }

            undoProperty.Value = val;
        }
        #endregion

        #region Internal Methods
        /// <summary>
        /// Returns the proxy for this CPP object.
        /// </summary>
        /// <returns></returns>
        internal IFolder GetChannel()
        {
            return SessionManager.GetChannel<IFolder>("IFolder", SessionInstance);
        }

        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            if (data is Folder_CR_Long)
            {
                this.LoadData(data as Folder_CR_Long, false);
            }
        }

        /// <summary>
        /// On the first load, the dictionary is created and the change handlers are attached, so
        /// later edits by users go to the server. Later loads bring the existing dictionary in line
        /// with the server data: new keys are added, missing keys are removed, and a null set
        /// clears everything. The Internal methods are used so these changes are not sent back to
        /// the server.
        /// </summary>
        internal void LoadSecurity(Folder_CR_Long data)
        {
            if (_fieldSecurityInfo == null)
            {
                // A single true entry is passed as the allowed-type list for the dictionary.
                var allowedFolderType = new List<bool> { true };
                _fieldSecurityInfo = new DictionaryProxy<UserGroup, int>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Folder_m_spSecurityInfo, false, allowedFolderType);
                _fieldSecurityInfo.DictionaryAdding += OnSecurityInfoAdding;
                _fieldSecurityInfo.DictionaryRemoving += OnSecurityInfoRemoving;
                _fieldSecurityInfo.DictionaryClearing += OnSecurityInfoClearing;

                if (data.SecurityInfo_CR_Long != null)
                {
                    foreach (var kvp in data.SecurityInfo_CR_Long)
                    {
                        var dataKey = kvp.Key;
                        var key = ObjectInstanceHelper.GetOrCreateNonserverReference<UserGroup_CR_Long, UserGroup>(SessionInstance, dataKey, _fieldSecurityInfo, SessionInstance.SecurityManagerNoLoad);
                        var value = kvp.Value.Value;
                        var assocOID = kvp.Value.Key;
                        var val = value;

                        // Keys that already exist keep their old value. A changed access value for
                        // an existing group is not updated here.
                        if (!_fieldSecurityInfo.ContainsKey(key))
                        {
                            _fieldSecurityInfo.AddInternal(key, val, assocOID);
                        }
                    }
                }
            }
            else
            {
                if (data.SecurityInfo_CR_Long != null)
                {
                    // Adds all of the users to the dictionary
                    var toRemove = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldSecurityInfo, data.SecurityInfo_CR_Long);

                    foreach (var kvp in data.SecurityInfo_CR_Long)
                    {
                        var dataKey = kvp.Key;
                        var key = ObjectInstanceHelper.GetOrCreateNonserverReference<UserGroup_CR_Long, UserGroup>(SessionInstance, dataKey, _fieldSecurityInfo, SessionInstance.SecurityManagerNoLoad);
                        var value = kvp.Value.Value;
                        var assocOID = kvp.Value.Key;
                        var val = value;

                        if (!_fieldSecurityInfo.ContainsKey(key))
                        {
                            _fieldSecurityInfo.AddInternal(key, val, assocOID);
                        }
                    }

                    foreach (var item in toRemove)
                    {
                        _fieldSecurityInfo.RemoveInternal(item);
                    }
                }
                else
                {
                    _fieldSecurityInfo.ClearInternal();
                }
            }
        }

        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Handle when a sub object is created.
            switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)notificationCreate.AID_Int)
            {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.Folder_m_spSecurityInfo:
                    // Reading the SecurityInfo property loads the dictionary from the server if
                    // needed. Because of this, _fieldSecurityInfo is not null when the
                    // notification is passed on.
                    if (SecurityInfo != null)
                    {
                        _fieldSecurityInfo.ProcessCreateNotification(notificationCreate);
                    }
                    break;
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // The && operator short-circuits, so the dictionary is loaded before the notification
            // is passed on. Reading the property may therefore call the service.
            if (SecurityInfo != null && _fieldSecurityInfo.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            return false;
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (var pack in notificationUpdate.Packets)
            {
                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)pack.PropertyId_Int)
                {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Folder_DisplayName:
                        _fieldName = (String)(pack.NewValue);
                        // The new name and the new parent ID are passed on to the attached
                        // identity, if there is one.
                        Identity?.UpdateAliasName(0, _fieldName);
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Folder_TypeOfFolder:
                        TypeOfFolder = (Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType)(pack.NewValue);
                        // Once a folder is marked as undefined, it stays undefined. Neither this
                        // path nor any other shown path sets IsDefined back to true.
                        if (!Enum.IsDefined(typeof(Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType), TypeOfFolder))
                        {
                            IsDefined = false;
                        }
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Folder_ParentFolderRef:
                        // Only the ID is updated here. The cached parent object is cleared so that
                        // the ParentFolder getter resolves it again from the new ID.
                        _fieldParentId.SetOID((long)(pack.NewValue), SessionInstance);
                        _fieldParentFolder = null;

                        Identity?.UpdateFolderId((long)(pack.NewValue));
                        break;
                }
            }
        }
        #endregion

        #region Private methods

        private void LoadData(Folder_CR_Long data, bool loadSecurity)
        {
            // We do not know this TypeOfFolder
            if (!Enum.IsDefined(typeof(Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType), TypeOfFolder))
            {
                IsDefined = false;
            }

            _fieldName = data.Name;
            _fieldParentId.SetOID(data.ParentId_Long, SessionInstance);
            this.LoadOBData(data);

            // only load security info if we are asking for it.
            if (loadSecurity)
            {
                this.LoadSecurity(data);
            }

            // if the parent oid is negative then we have to map the oid to a valid one.
            long folderId = data.ParentId_Long;
            // A negative parent ID is a symbolic ID that the session maps to a real one. The
            // caller's data object and _fieldParentId are changed to use the mapped ID.
            if (folderId < 0 && SessionInstance.MapOids.ContainsKey(folderId))
            {
                long id = SessionInstance.MapOids[folderId];
                data.ParentId_Long = id;
                _fieldParentId.SetOID(id, SessionInstance);
                // If the mapped ID is not cached yet, the cache entry stored under the symbolic ID
                // is moved to the real ID. If neither entry exists, the mismatch is only logged.
                if (SessionInstance.FolderCache.GetFolder(id) == null)
                {
                    if (SessionInstance.FolderCache.GetFolder(folderId) == null)
                    {
                        Logger.DoLog("Parent Folder was not found SymbolicId: {0}, Id: {1}", folderId, id);
                        return;
                    }

                    SessionInstance.FolderCache.UpdateObjectIdAndCache(folderId, id);
                }
            }
        }
        #endregion

        #region Private security info methods
        private long OnSecurityInfoAdding(object sender, DictionaryChangeArgs args)
        {
            // The three change handlers refuse edits on a deleted folder before any server call is
            // made. Unlike Name and ParentFolder, these handlers do not retry.
            if (_isDeletedFolder)
            {
                throw new Exception("Cannot modify a deleted folder!");
            }

            long retVal;
            using (var scope = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Key);
                // The key is cast with "as", so a key that is not a UserGroup fails with a
                // NullReferenceException rather than an InvalidCastException. The value returned
                // by the server is handed back to the dictionary.
                retVal = GetChannel().SecurityInfoAdd2_Long(OID_Long, (args.Key as UserGroup).OID_Long, (int)args.Value);
                scope.Commit();
            }

            return retVal;
        }

        private long OnSecurityInfoClearing(object sender, DictionaryChangeArgs args)
        {
            if (_isDeletedFolder)
            {
                throw new Exception("Cannot modify a deleted folder!");
            }

            using (var scope = new TransactionScope(SessionInstance))
            {
                GetChannel().SecurityInfoClear_Long(OID_Long);
                scope.Commit();
            }

            // Clearing and removing have no new server object to report, so they return -1.
            return -1;
        }

        private long OnSecurityInfoRemoving(object sender, DictionaryChangeArgs args)
        {
            if (_isDeletedFolder)
            {
                throw new Exception("Cannot modify a deleted folder!");
            }

            using (var scope = new TransactionScope(SessionInstance))
            {
                GetChannel().SecurityInfoRemove_Long(OID_Long, (args.Key as UserGroup).OID_Long);
                scope.Commit();
            }

            return -1;
        }
        #endregion
    }
}

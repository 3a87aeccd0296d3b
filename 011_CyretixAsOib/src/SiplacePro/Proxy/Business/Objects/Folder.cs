#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.UtilityClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Validation;
using Identity = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Identity;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Represents a folder on the server that holds server objects.
    /// </summary>
    [Serializable]
    public sealed class Folder : ServerObjectBase, IEquatable<Folder>, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Set only by the notification constructor. When true, setters and security edits throw,
        /// ParentFolder and ChildFolders return null, the CanAdd checks return false, Reload does
        /// nothing and ToString starts with "DELETED".
        /// </summary>
        private readonly bool _isDeletedFolder;

        #region Fields

        private readonly Coupler _fieldParentId = new Coupler();
        private string _fieldName = string.Empty;
        private Folder _fieldParentFolder;
        private DictionaryProxy<UserGroup, int> _fieldSecurityInfo;
        private int _newObjectNameSeed = 1;
        #endregion Fields

        /// <summary>
        /// Flag that is false if the folder type is not a defined <see cref="FolderType"/> value.
        /// </summary>
        public bool IsDefined { get; private set; } = true;

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="Folder"/> class.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use Folder(Session session) if you are connecting to more than one adapter.")]
        public Folder()
        {
            Logger.DoLog("Folder() called.");
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Folder"/> class base on an existing server object.
        /// </summary>
        /// <param name="dcValue">The folder data object.</param>
        /// <param name="session">The <see cref="Session"/> instance.</param>
        [Obsolete("Please do not use this constructor, it should be internal only.")]
        public Folder(Contracts.Data.Business.Objects.Folder dcValue, Session session)
            : this(session, dcValue, true)
        {
            // Delegates with loadSecurity true, so security data is taken from dcValue rather than
            // fetched.
            Logger.DoLog("Folder({0}, session) called.", dcValue);
        }

        public Folder(Session session)
            : base(session)
        {
            Logger.DoLog("Folder(session) called.");
        }

        /// <summary>
        /// This constructor is used by internally by SessionManager to add objects to the session.
        /// </summary>
        /// <param name="session">The <see cref="Session" /> instance.</param>
        /// <param name="createObjNotification">The notification containing the folder's most current
        /// state.</param>
        /// <param name="isDeleted"> Flag to indicate if we have a deleted folder we need to 'load'</param>
        internal Folder(Session session, NotificationCreateObject createObjNotification, bool isDeleted)
            : base(session)
        {
            Logger.DoLog("Folder(session, {0}, {1}) called.", createObjNotification, isDeleted);

            _isDeletedFolder = isDeleted;
            TypeOfFolder = (FolderType)createObjNotification.FolderType_Int;
            // Casting the raw int always succeeds, so IsDefined is cleared when the value is not a
            // named FolderType.
            if (!Enum.IsDefined(typeof(FolderType), (int)TypeOfFolder))
            {
                IsDefined = false;
            }
            _fieldName = createObjNotification.AliasName;
            // The parent id comes from the FolderID of the notification.
            _fieldParentId.SetOID(createObjNotification.FolderID, SessionInstance);
            LoadData(createObjNotification);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Folder" /> class.
        /// </summary>
        /// <param name="session">The <see cref="Session" /> instance.</param>
        /// <param name="nOid">The object Id.</param>
        internal Folder(Session session, int nOid)
            : base(session)
        {
            Logger.DoLog("Folder(session, {0}) called.", nOid);

            // TypeOfFolder is set before LoadData because LoadData loads security data in this
            // path and checks the type for IsDefined.
            var loadData = ReliableChannelHelper.ExecuteDelegate(this, SessionInstance, GetChannel().LoadNi, nOid);
            //set the type of folder so that the security manager resources can check 
            // if security rights are available otherwise server would throw an exception
            TypeOfFolder = (FolderType)loadData.TypeOfFolder_Int;
            LoadData(loadData, true);

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Folder"/> class.
        /// </summary>
        /// <param name="session">Current session.</param>
        /// <param name="data">Folder object data.</param>
        /// <param name="loadSecurity">Should security data also be loaded.</param>
        /// <remarks>
        /// Load the folder object from the given data without calling back to the remote server.
        /// </remarks>
        internal Folder(Session session, Contracts.Data.Business.Objects.Folder data, bool loadSecurity)
            : base(session)
        {
            Logger.DoLog("Folder(session, {0}, {1}) called.", data, loadSecurity);

            // Loads from the given data only, with no call to the server.
            LoadData(data, loadSecurity);
            TypeOfFolder = (FolderType)data.TypeOfFolder_Int;

        }

        #endregion Constructors

        #region Member Properties

        /// <summary>
        /// Gets the type of the folder.
        /// </summary>
        /// <value>
        /// The <see cref="FolderType"/> of the folder.
        /// </value>
        [DefaultValue(FolderType.Null)]
        [Documentation("Returns a constant identifying the designated server/static object type in a folder.  Read only.(package form, component, Folder, ...)")]
        public FolderType TypeOfFolder { get; private set; }

        /// <summary>
        /// The two types differ by a fixed offset of 1000. A folder type of 1005 gives
        /// ObjectServerType 5.
        /// </summary>
        [DefaultValue(ObjectServerType.Null)]
        [Documentation("Returns a constant identifying the designated server/static object type in a folder.  Read only.(package form, component, Folder, ...)")]
        public ObjectServerType ObjectServerType => (ObjectServerType)((int)TypeOfFolder - 1000);

        /// <summary>
        /// Gets the full path of the folder.
        /// </summary>
        /// <value>
        /// The full path of the folder.
        /// </value>
        public string FullPath
        {
            get
            {
                var path = Name;
                // Parents with an empty name are left out, and segments are joined with a
                // backslash. For "B" under "A" under a root named "", the result is "A\B". Each
                // step may resolve a lazy parent.
                for (var parent = ParentFolder; parent != null; parent = parent.ParentFolder)
                {
                    if (parent.Name.Length != 0)
                    {
                        path = parent.Name + "\\" + path;
                    }
                }
                return path;
            }
        }

        /// <summary>
        /// Gets or sets the name of the folder.
        /// </summary>
        /// <value>
        /// The name of the folder.
        /// </value>
        [RangeValue(125)]
        [DefaultValue(" ")]
        public string Name
        {
            get { return _fieldName; }
            set
            {
                if (_isDeletedFolder) throw new Exception("Cannot modify a deleted folder!");
                // An unchanged name returns before any server call, transaction or rollback
                // record.
                if (_fieldName.Equals(value))
                {
                    return;
                }

                using (var transaction = new TransactionScope(SessionInstance))
                {

                    // The loop header never advances i. Only ForceCheckAlive and
                    // HandleCommunicationError move it, through the ref parameter, and a
                    // successful call leaves by break. Any other exception is logged and rethrown,
                    // so the transaction is disposed without Commit.
                    for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                // The server call comes first so that a failure leaves _fieldName
                                // and the rollback record untouched. The old name is recorded for
                                // rollback only after the server has accepted the new one.
                                GetChannel().set_Name(OID, value);
                                RollbackManager.Set(_fieldName, PropertyId.Folder_DisplayName, this);
                                _fieldName = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog("Folder:string Name: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Returns true if the folder is one of the built in system types.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is system; otherwise, <c>false</c>.
        /// </value>
        public bool IsSystemFolder
        { 
            get
            {
                // Only these types count. Any other value, including one that is not a named
                // FolderType, returns false.
                switch (TypeOfFolder)
                {
                    case FolderType.VisionDataManager:
                    case FolderType.SecurityManager:
                    case FolderType.Blob:
                    case FolderType.VisionSystemType:
                    case FolderType.AttachableHeadType:
                    case FolderType.MatrixTrayFeederType:
                    case FolderType.TableType:
                    case FolderType.ScannerType:
                    case FolderType.NozzleChangerType:
                    case FolderType.LinearReserveType:
                    case FolderType.TrayFeederType:
                    case FolderType.StationType:
                    case FolderType.TapeFixedReserveType:
                    case FolderType.TapeFeederType:
                    case FolderType.CameraType:
                    case FolderType.LinearFeederType:
                    case FolderType.ConveyorSystemType:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Returns true if the folder is one of the Hybrid folder types.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is hybrid folder; otherwise, <c>false</c>.
        /// </value>
        public bool IsHybridFolder
        {
            get
            {
                switch (TypeOfFolder)
                {
                    case FolderType.NozzleType:
                    case FolderType.FiducialType:
                    case FolderType.TrayReserveType:
                    case FolderType.SupportPinType:
                        return true;
                    default:
                        return false;
                }
            }
        }

        /// <summary>
        /// Gets whether folder is the root folder.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is root folder; otherwise, <c>false</c>.
        /// </value>
        public bool IsRootFolder { get { return ParentId == 0; } }

        /// <summary>
        /// Gets or sets the name of the folder.
        /// </summary>
        /// <value>
        /// The name of the folder.
        /// </value>
        public string DisplayName
        {
            get { return Name; }
            set { Name = value; }
        }

        /// <summary>
        /// Gets the unique ID of the parent folder.
        /// </summary>
        /// <value>
        /// The unique Id of the parent folder.
        /// </value>
        public int ParentId => _fieldParentId.OID;

        /// <summary>
        /// Citizen rights on the given folders.
        /// </summary>
        /// <value>
        /// Dictionary proxy of User Group and Flags.
        /// </value>
        [Documentation("Required to grant access to SIPLACE Pro resources (e.g., Recipe, Folder, and Component objects, Optimization, import/export wizards, folders, etc.) based on SIPLACEPro user groups (no access is available to individual users of a group).")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        public DictionaryProxy<UserGroup, int> SecurityInfo
        {
            get
            {
                // The first access costs a server round trip through LoadNi with retries and
                // builds the dictionary. Later reads return the cached instance, and changes
                // arrive through LoadSecurity and notifications.
                if (_fieldSecurityInfo == null)
                {
                    var loadData = 
                        ReliableChannelHelper.ExecuteDelegate(this, SessionInstance, GetChannel().LoadNi, OID);
                    LoadSecurity(loadData);
                }
                return _fieldSecurityInfo;
            }
        }

        [Documentation("Required to grant access to SIPLACE Pro resources (e.g., Recipe, Board, and Component objects, Optimization, import/export wizards, folders, etc.) based on SIPLACEPro user groups (no access is available to individual users of a group).")]
        [Model(true)]
        public IDictionary<UserGroup, SecurityAccesRightHelper> SecurityInfoAccessRightsReadOnly
        {
            get
            {
                // Builds a new dictionary on each read, and changes to it do not reach
                // SecurityInfo. Reading it also triggers the lazy security load.
                return SecurityInfo.ToDictionary(pair => pair.Key, pair => new SecurityAccesRightHelper(pair.Value));
            }
        }

        /// <summary>
        /// Gets or sets the parent folder.
        /// </summary>
        /// <value>
        /// The parent folder.
        /// </value>
        public Folder ParentFolder
        {
            get
            {
                if (_isDeletedFolder) return null;

                try
                {
                    //Load folder if missing
                    if (_fieldParentFolder == null)
                    {

                        // While the parent id is not loaded, the getter returns null without any
                        // lookup.
                        if (_fieldParentId.IsLoaded)
                        {
                            // The parent is resolved lazily: first from the folder cache by parent
                            // id, then from the root folder of this folder's type. If that
                            // resolves to this folder itself, no parent is kept, so a root never
                            // reports itself as its own parent and upward walks such as FullPath
                            // end. A null result is not cached, so the next read tries again.
                            _fieldParentFolder = SessionInstance.FolderCache.GetFolder(_fieldParentId) ??
                                                 SessionInstance.GetRootFolder(TypeOfFolder);

                            if (_fieldParentFolder != null && OID == _fieldParentFolder.OID)
                            {
                                _fieldParentFolder = null;
                            }

                            Logger.DoLog("Folder.ParentFolder filled out _fieldParentFolder: " + _fieldParentFolder);
                        }
                    }
                    return _fieldParentFolder;
                }
                catch (Exception e)
                {
                    Logger.DoLog(
                        "ComponentPlacement:ProxyBiz.Folder ParentFolder getter: Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
            set
            {
                if (_isDeletedFolder) throw new Exception("Cannot modify a deleted folder!");
                // Assigning the current parent, or assigning null while no parent is cached,
                // returns with no server call. Every other null assignment throws below.
                if ((_fieldParentFolder != null && _fieldParentFolder.Equals(value))
                    || (_fieldParentFolder == null && value == null))
                {
                    return;
                }

                ValidateObjectSessionInstances(value);

                // Rejects a new parent that lies below this folder, because the parent chain would
                // then become a cycle.
                if (value != null && value.IsFolderInParentHierarchy(this))
                {
                    throw new ArgumentException(
                        "Cannot assign a parent folder that is a sub-folder of the current folder.");
                }

                if (value == null)
                {
                    throw new ArgumentNullException("value", "Please assign a valid non null ParentFolder");
                }

                using (var transaction = new TransactionScope(SessionInstance))
                {
                    for (var i = 0; i < SessionInstance.MaxNumberOfRetryAttempts;)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            }
                            else
                            {
                                // The server is updated first, then the rollback record takes the
                                // old parent object, and only then are the parent id and the
                                // cached folder both set. After success the two always agree.
                                GetChannel().set_ParentFolderRef(OID, value.OID);
                                RollbackManager.Set(_fieldParentFolder, PropertyId.Folder_ParentFolderRef, this);
                                _fieldParentId.SetOID(value.OID, SessionInstance);
                                _fieldParentFolder = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref i, ex, SessionInstance);
                        }
                        catch (Exception e)
                        {
                            Logger.DoLog(
                                "Folder:ParentFolder setter: Got exception!", Logger.LogLevel.Error, e);
                            throw;
                        }
                    }
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Starts at 1; this class only stores the value.
        /// </summary>
        internal int ObjectNameSeed
        {
            get { return _newObjectNameSeed; }
            set { _newObjectNameSeed = value; }
        }

        /// <summary>
        /// Gets the child folders.
        /// </summary>
        /// <value>
        /// The child folders.
        /// </value>
        public List<Folder> ChildFolders
        {
            get
            {
                if (_isDeletedFolder) return null;

                try
                {
                    // Children come from the session, not from a field, so each read asks the
                    // session again.
                    var lstFolders = SessionInstance.GetChildFolders(this);
                    return lstFolders;
                }
                catch (Exception e)
                {
                    Logger.DoLog(
                        "Folder:GetChildFolders(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }
        #endregion Member Properties

        #region Methods

        /// <summary>
        /// Reloads this instance from the remoting server.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try
            {
                // Unlike Reload, this calls the channel directly without the retry helper, and
                // success marks the service alive. Security info is not reloaded.
                var loadData = GetChannel().LoadNi(OID);
                LoadData(loadData, false);
                SessionInstance.IsServiceAlive = true;
            }
            catch (Exception e)
            {
                Logger.DoLog("Folder.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Determines if a folder can be added to a parent folder.
        /// </summary>
        /// <param name="name">Folder name.</param>
        /// <returns>
        /// true folder can be added.
        /// </returns>
        public bool CanAddFolder(string name)
        {
            if (_isDeletedFolder) return false;

            // The check fails if a folder with this name already exists directly under this one.
            var folder = SessionInstance.GetFolder(name, this, false);
            if (folder != null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Determines if an object can be added as a child to this folder.
        /// </summary>
        /// <param name="ident">The object identity.</param>
        /// <returns>
        /// 	<c>true</c> if the object can be added.
        /// </returns>
        public bool CanAddIdentity(Identity ident)
        {
            if (_isDeletedFolder) return false;

            // ident must not be null; only its name is compared.
            var identity = SessionInstance.GetIdentity(ident.Name, this, false);
            if (identity != null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Determines if an object can be added as a child to this folder.
        /// </summary>
        /// <param name="name">The name of the object to test.</param>
        /// <returns>
        /// 	<c>true</c> if the object can be added.
        /// </returns>
        public bool CanAddIdentity(string name)
        {
            if (_isDeletedFolder) return false;

            var identity = SessionInstance.GetIdentity(name, this, false);
            if (identity != null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Determines whether the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>.
        /// </summary>
        /// <param name="obj">The <see cref="T:System.Object"/> to compare with the current <see cref="T:System.Object"/>.</param>
        /// <returns>
        /// true if the specified <see cref="T:System.Object"/> is equal to the current <see cref="T:System.Object"/>; otherwise, false.
        /// </returns>
        public override bool Equals(object obj)
        {
            var other = obj as Folder;
            // A non-Folder argument becomes null and is passed on to the typed overload.
            return Equals(other);
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <returns>
        /// true if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
        /// <param name="other">An object to compare with this object.</param>
        public bool Equals(Folder other)
        {
            return base.Equals(other);
        }

        /// <summary>
        /// Finds an object that has the given OID in this folder or its sub-objects.
        /// </summary>
        /// <param name="nOid">The server object id to find.</param>
        /// <returns>A reference to the <see cref="IObject"/> as long as the search identifier points to
        /// a valid object, otherwise it returns null.</returns>
        public override IObject FindObject(int nOid)
        {
            IObject findObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }

            try
            {
                findObject = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "Folder:FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The result is logged whether or not the search threw. After an exception,
                // findObject is still null.
                if (findObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, findObject.GetType().Name,
                                 ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
            return findObject;
        }

        /// <summary>
        /// Finds an object that has the given OID by searching the folder's parent hierarchy and
        /// its security information.
        /// </summary>
        /// <param name="nOid">The server object id to find.</param>
        /// <returns>A reference to the <see cref="IObject"/> as long as the search identifier points to
        /// a valid object, otherwise it returns null.</returns>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject findObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }

            try
            {
                findObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "Folder:FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (findObject != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, findObject.GetType().Name,
                                 ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
            return findObject;
        }

        /// <summary>
        /// Searches for a server object in that references an ObjectServerId property that is the same as 
        ///  the passed nServerObjectId parameter.
        /// </summary>
        /// <param name="nServerObjectId">The object id of the server object.</param>
        /// <returns></returns>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject findObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }

            try
            {
                findObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "Folder:FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (findObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, findObject.GetType().Name,
                                 ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
            return findObject;
        }

        /// <summary>
        /// Gets all the child objects referenced by this server object.  Used to get all the objects
        /// that need to be exported to a different SIPLACE system.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If only loaded proxy objects should be included in the
        /// search, loaded child objects will trigger a callout to the server.  If this is false
        /// then not all child objects will be returned.</param>
        /// <param name="nHierarchyLevel">The hierarchy level of the child objects.</param>
        /// <param name="dictServerObjects">The dictionary of server object descendants</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
                                                   Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel,
                                 ToString());
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "Folder:GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The count is logged even when the call threw.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.",
                                           bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }

        }

        /// <summary>
        /// Gets all the child sub-objects for this server object.
        /// </summary>
        /// <param name="childObjects">The list of child objects that should be updated with
        /// all the child sub-objects.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "Folder:GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>
        /// A hash code for the current <see cref="T:System.Object"/>.
        /// </returns>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        /// <summary>
        /// Find an object if the given OID.
        /// </summary>
        /// <param name="nOid">The server object id to find.</param>
        /// <returns>A reference to the <see cref="IObject"/> as long as the search identifier points to
        /// a valid object, otherwise it returns null.</returns>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }

                return InternalFindSubObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "Folder:InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Find all objects if the given OID.
        /// </summary>
        /// <param name="nOid">The server object id to find.</param>
        /// <returns>A reference to the <see cref="IObject"/> as long as the search identifier points to
        /// a valid object, otherwise it returns null.</returns>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }

                IObject findObject;
                // Reading ParentFolder resolves the lazy parent so the field below is filled. The
                // search then recurses up the parent chain to the root, and each level checks its
                // own loaded security info.
                var parentFolder = ParentFolder;
                if (_fieldParentFolder != null)
                {
                    findObject = _fieldParentFolder.InternalFindObjectDeep(nOid);
                    if (findObject != null)
                    {
                        return findObject;
                    }
                    if (_fieldParentFolder.OID == nOid)
                    {
                        return _fieldParentFolder;
                    }
                }

                // Only security info that is already loaded is searched. The field is read
                // directly so the server load in SecurityInfo is not triggered.
                if (_fieldSecurityInfo != null)
                {
                    findObject = _fieldSecurityInfo.InternalFindObjectDeep(nOid);
                    if (findObject != null)
                    {
                        return findObject;
                    }
                    if (_fieldSecurityInfo.OID == nOid)
                    {
                        return _fieldSecurityInfo;
                    }
                }

                return null;
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "Folder:InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Searches for a server object in the current object that references an
        /// ObjectServerId property that is the same as the passed nServerObjectId
        /// parameter.
        /// </summary>
        /// <param name="nServerObjectId">The object id of the server object.</param>
        /// <returns></returns>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                if (OID == nServerObjectId)
                {
                    return this;
                }
                // Unlike the deep search, only the direct parent is compared. Ancestors further up
                // are not searched.
                var parentFolder = ParentFolder;
                if (parentFolder != null && parentFolder.OID == nServerObjectId)
                {
                    return parentFolder;
                }

                if (_fieldSecurityInfo != null)
                {
                    var findObject = _fieldSecurityInfo.InternalFindServerObject(nServerObjectId);
                    if (findObject != null)
                    {
                        return findObject;
                    }
                    if (_fieldSecurityInfo.OID == nServerObjectId)
                    {
                        return _fieldSecurityInfo;
                    }
                }

                return null;
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "Folder:InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Gets all the child objects referenced by this server object.  Internal
        /// means that you don't have to do lazy initialization because lazy initialization
        /// might already be in progress, when it is safe to call internal methods.
        /// 
        /// Used to get all the objects that need to be exported to a different
        /// SIPLACE system.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If only loaded proxy objects should be included in the
        /// search, loaded child objects will trigger a callout to the server.  If this is false
        /// then not all child objects will be returned.</param>
        /// <param name="nHierarchyLevel">The hierarchy level of the child objects.</param>
        /// <param name="dictServerObjects">The dictionary of server object descendants</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
                                                           Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before the parent is added. A call with level 0 records the
                // parent at 1, the grandparent at 2, and so on up to the root.
                nHierarchyLevel++;

                // With bOnlyIncludeLoaded false, reading ParentFolder forces the parent to be
                // resolved. Otherwise only a parent already held in _fieldParentFolder is
                // followed.
                if (!bOnlyIncludeLoaded)
                {
                    var parentFolder = ParentFolder;
                }

                if (_fieldParentFolder != null)
                {
                    // A folder already in the dictionary keeps its first level, but the walk still
                    // continues upward through it.
                    if (!dictServerObjects.ContainsKey(_fieldParentFolder))
                    {
                        Logger.DoLog("GetChildServerObjects() added {1}:{0} with OID {2}.",
                                     _fieldParentFolder.FullPath, _fieldParentFolder.ObjectType, _fieldParentFolder.OID);
                        dictServerObjects.Add(_fieldParentFolder, nHierarchyLevel);
                    }

                    _fieldParentFolder.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel,
                                                                     dictServerObjects);
                }

                // Security info is followed only if it is already loaded and is not a resource
                // object. This path never triggers a server load.
                if (_fieldSecurityInfo != null &&
                    !_fieldSecurityInfo.IsResourceObject)
                {
                    _fieldSecurityInfo.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel,
                                                                     dictServerObjects);
                }
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "Folder:InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Gets all the child sub-objects for this server object.
        /// </summary>
        /// <param name="childObjects">The list of child objects that should be updated with
        /// all the child sub-objects.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {

            if (_fieldSecurityInfo != null &&
                !_fieldSecurityInfo.IsResourceObject)
            {
                _fieldSecurityInfo.InternalGetChildSubObjects(childObjects);
            }
        }

        /// <summary>
        /// Determines if an object, using its OID, is referenced
        /// anywhere in the hierarchy of this object.
        /// </summary>
        /// <param name="nOid">The object id to look for.</param>
        /// <returns></returns>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return true;
                }

                // The parent chain is not part of this check. Only this folder and its loaded
                // security info count.
                if (_fieldSecurityInfo != null)
                {
                    if (_fieldSecurityInfo.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldSecurityInfo.OID == nOid)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "Folder:InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Determines whether the given folder exists in the parental hierarchy.
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <returns>
        /// 	<c>true</c> if the folder is in the parental hierarchy; otherwise, <c>false</c>.
        /// </returns>
        public bool IsFolderInParentHierarchy(Folder folder)
        {
            // The walk starts at the parent, so a folder is not in its own parent hierarchy. It
            // ends at the first null parent, which a deleted folder returns at once.
            var parentFolder = ParentFolder;
            while (parentFolder != null)
            {
                if (parentFolder.Equals(folder))
                {
                    return true;
                }
                parentFolder = parentFolder.ParentFolder;
            }
            return false;
        }

        /// <summary>
        /// Determines if an object, using its OID, is referenced
        /// anywhere in the hierarchy of this object.
        /// </summary>
        /// <param name="nOid">The object id to look for.</param>
        /// <returns></returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            var returnValue = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }

            try
            {
                returnValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog(
                    "Folder:IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue,
                                  ToString());
            }
            return returnValue;
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator ==(Folder left, Folder right)
        {
            // object.Equals handles null on either side before calling the Equals override, so two
            // nulls compare equal.
            return Equals(left, right);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="left">The left.</param>
        /// <param name="right">The right.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator !=(Folder left, Folder right)
        {
            return !Equals(left, right);
        }

        /// <summary>
        /// Discards any changes, and restores the values to their 
        /// last committed state.
        /// </summary>
        public override void Reload()
        {
            if (_isDeletedFolder) return;
            // Goes through the retry helper. Security info stays as loaded.
            var c = ReliableChannelHelper.ExecuteDelegate(this, SessionInstance, GetChannel().LoadNi, OID);
            LoadData(c, false);
        }

        /// <summary>
        /// Converts value of this instance to string.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.String"/> that represents the current <see cref="T:System.Object"/>.
        /// </returns>
        public override string ToString()
        {
            var sb = new StringBuilder();
            // FullPath can reach the server while resolving parents, so every exception is
            // swallowed and the text built so far is returned.
            try
            {
                if (_isDeletedFolder) sb.Append("DELETED ");
                sb.AppendFormatSafe("Folder: {0}:'{1}'[{2}]", TypeOfFolder, FullPath, OID);
            }
            catch
            {
            }
            return sb.ToString();
        }

        #endregion

        #region IProxy Members

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session comes from a static value that must be set before deserializing. Until
            // this runs, the folder has no session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
        }

        /// <summary>
        /// Returns the service channel used by this folder.
        /// </summary>
        /// <returns>The service channel of the folder.</returns>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion
        #region IUndo

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first update of the operation is applied. The current value is swapped into
            // upd.Value, so applying the same operation again restores the state it replaced.
            // These changes are local only; nothing is sent to the server.
            var upd = operation[0];

            var propId = upd.Id;

            var val = upd.Value;
            switch (propId)
            {
                case PropertyId.Folder_DisplayName:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldName + "] Orig Value = [" + val + "].", new[] { "Undo" });
                    {
                        var save = _fieldName;
                        _fieldName = (string)val;
                        val = save;
                    }
                    break;
                case PropertyId.Folder_TypeOfFolder:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + TypeOfFolder + "] Orig Value = [" + val + "].", new[] { "Undo" });
                    {
                        var save = TypeOfFolder;
                        TypeOfFolder = (FolderType)val;
                        val = save;
                    }
                    break;
                case PropertyId.Folder_ParentFolderRef:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propId + "] Value ] [" + _fieldParentId + "] Orig Value = [" + val + "].", new[] { "Undo" });
                    {
                        var save = _fieldParentFolder;
                        _fieldParentFolder = (Folder)val;
                        // A null parent stores parent OID 0, which IsRootFolder reads as a root
                        // folder.
                        _fieldParentId.SetOID(_fieldParentFolder?.OID ?? 0, SessionInstance);
                        val = save;
                    }
                    break;
            }
            // For a property id not handled above, the stored value is written back unchanged.
            upd.Value = val;
        }
        #endregion

        internal IFolder GetChannel()
        {
            // There is one channel per session, looked up by the contract name.
            return SessionManager.GetChannel<IFolder>("IFolder", SessionInstance);
        }

        /// <summary>
        /// Loads object data.
        /// </summary>
        /// <param name="data">The data.</param>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data that is not folder data is ignored.
            var folderData = data as Contracts.Data.Business.Objects.Folder;
            if (folderData != null)
            {
                LoadData(folderData, false);
            }
        }

        /// <summary>
        /// Loads security data.
        /// </summary>
        /// <param name="data">The data.</param>
        internal void LoadSecurity(Contracts.Data.Business.Objects.Folder data)
        {
            if (_fieldSecurityInfo == null)
            {
                var spAccessFlags = new List<bool> { true };
                // The dictionary is created once. Its change events are hooked here so that later
                // edits reach the server through the handlers below.
                _fieldSecurityInfo = new DictionaryProxy<UserGroup, int>(SessionInstance, this, AssociationId.Folder_m_spSecurityInfo, false, spAccessFlags);
                _fieldSecurityInfo.DictionaryAdding += new DictionaryChangeEvent(OnSecurityInfoAdding);
                _fieldSecurityInfo.DictionaryRemoving += new DictionaryChangeEvent(OnSecurityInfoRemoving);
                _fieldSecurityInfo.DictionaryClearing += new DictionaryChangeEvent(OnSecurityInfoClearing);

                // On the first load, each user group reference is created or reused through the
                // session.
                if (data.SecurityInfo_CR != null)
                {
                    foreach (var entry in data.SecurityInfo_CR)
                    {
                        var key = entry.Key;
                        var skey = (UserGroup)ObjectInstanceHelper.GetOrCreateNonserverReference<Contracts.Data.Business.Objects.UserGroup, UserGroup>(SessionInstance, key, _fieldSecurityInfo, SessionInstance.SecurityManagerNoLoad);

                        var val1 = entry.Value.Value;
                        var val2 = entry.Value.Key;
                        var oldVal = val1;

                        // Keys already present keep their current value; only missing user groups
                        // are added.
                        if (!_fieldSecurityInfo.ContainsKey(skey))
                            _fieldSecurityInfo.AddInternal(skey, oldVal, val2);
                    }
                }
            }
            else
            {
                // Removals are worked out before the adds and applied after them. A null list from
                // the server clears every entry. On the first load, a null list leaves the new
                // dictionary empty.
                if (data.SecurityInfo_CR != null)
                {
                    // Get a list of objects to be removed.
                    var removedObjects = CollectionHelper.GetItemsToBeRemovedSimple(ref _fieldSecurityInfo, data.SecurityInfo_CR);

                    // Add or update objects.
                    foreach (var entry in data.SecurityInfo_CR)
                    {
                        var key = entry.Key;
                        var skey = (UserGroup)ObjectInstanceHelper.GetOrCreateNonserverReference<Contracts.Data.Business.Objects.UserGroup, UserGroup>(SessionInstance, key, _fieldSecurityInfo, SessionInstance.SecurityManagerNoLoad);

                        var val1 = entry.Value.Value;
                        var val2 = entry.Value.Key;
                        var oldVal = val1;

                        if (!_fieldSecurityInfo.ContainsKey(skey))
                            _fieldSecurityInfo.AddInternal(skey, oldVal, val2);
                    }

                    // Remove, if necessary, objects.
                    foreach (var key in removedObjects)
                    {
                        _fieldSecurityInfo.RemoveInternal(key);
                    }
                }
                else
                {
                    _fieldSecurityInfo.ClearInternal();
                }
            }
        }

        /// <summary>
        /// Process creation notification.
        /// </summary>
        /// <param name="notificationCreate">The create notification.</param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            var assocId = (AssociationId)notificationCreate.AID_Int;
            switch (assocId)
            {
                case AssociationId.Folder_m_spSecurityInfo:
                    // Reading SecurityInfo forces the security data to load before the
                    // notification is applied, so the dictionary is not null at this point. Other
                    // association ids are ignored.
                    if (SecurityInfo != null) _fieldSecurityInfo.ProcessCreateNotification(notificationCreate);
                    break;
            }
        }

        /// <summary>
        /// Processes the delete sub object notification.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">The n delete sub object oid.</param>
        /// <returns></returns>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // This forces the same load as for create notifications. It returns true only when the
            // security dictionary handled the deleted OID.
            if (SecurityInfo != null)
            {
                if (_fieldSecurityInfo.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Process update notification.
        /// </summary>
        /// <param name="notificationUpdate">The update notification.</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Packets change local state only, with no server call and no rollback record.
            // Property ids other than these three are ignored.
            foreach (var packet in notificationUpdate.Packets)
            {
                switch (packet.PropertyId_Int)
                {
                    case 362:
                        _fieldName = (string)packet.NewValue;
                        // The new name is also pushed to the identity, if there is one, so both
                        // stay in step.
                        Identity?.UpdateAliasName(0, _fieldName);
                        break;

                    case 365:
                        TypeOfFolder = (FolderType)packet.NewValue;
                        // Casting any int to the enum succeeds, so IsDefined records when the
                        // value is not a named FolderType.
                        if (!Enum.IsDefined(typeof(FolderType), (int)TypeOfFolder))
                        {
                            IsDefined = false;
                        }
                        break;

                    case 363:
                        _fieldParentId.SetOID((int)packet.NewValue, SessionInstance);
                        // Clearing the cached parent makes the next ParentFolder read resolve the
                        // new id.
                        _fieldParentFolder = null;
                        Identity?.UpdateFolderId((int)packet.NewValue);
                        break;
                }
            }
        }

        private void LoadData(Contracts.Data.Business.Objects.Folder data, bool loadSecurity)
        {
            // The check covers TypeOfFolder as already set on entry; the type carried in data is
            // not read here. IsDefined is only ever cleared, never set back to true.
            if (!Enum.IsDefined(typeof(FolderType), (int)TypeOfFolder))
            {
                IsDefined = false;
            }
            _fieldName = data.Name;
            _fieldParentId.SetOID(data.ParentId, SessionInstance);
            LoadOBData(data);
            if (loadSecurity)
            {
                LoadSecurity(data);
            }

            // Negative parent ids are symbolic and are mapped to real OIDs through the session.
            // Example: with MapOids[-5] = 1234, data.ParentId becomes 1234. If the cache holds the
            // parent only under -5, its entry is re-keyed to 1234. A parent found under neither id
            // is only logged.
            var symbolicParentId = data.ParentId;
            if (symbolicParentId < 0 && SessionInstance.MapOids.ContainsKey(symbolicParentId))
            {
                var mappedParentId = SessionInstance.MapOids[symbolicParentId];
                data.ParentId = mappedParentId;
                _fieldParentId.SetOID(mappedParentId, SessionInstance);
                var parent = SessionInstance.FolderCache.GetFolder(mappedParentId);
                if (parent == null)
                {
                    parent = SessionInstance.FolderCache.GetFolder(symbolicParentId);
                    if (parent == null)
                    {
                        Logger.DoLog("Parent Folder was not found SymbolicId: {0}, Id: {1}", symbolicParentId, mappedParentId);
                    }
                    else
                    {
                        SessionInstance.FolderCache.UpdateObjectIdAndCache(symbolicParentId, mappedParentId);
                    }
                }
            }
        }

        #region Event Handlers

        private int OnSecurityInfoAdding(object sender, DictionaryChangeArgs args)
        {
            if (_isDeletedFolder) throw new Exception("Cannot modify a deleted folder!");
            int changeStamp;
            using (var transaction = new TransactionScope(SessionInstance))
            {
                ValidateObjectSessionInstances(args.Key);

                // Returns the server's change stamp for the add, while the clear and remove
                // handlers return -1. These handlers call the server once, in their own
                // transaction and without a retry loop, and an exception leaves the transaction
                // uncommitted. args.Key must be a UserGroup from this session.
                changeStamp = GetChannel().SecurityInfoAdd2(OID, ((UserGroup)args.Key).OID, (int)args.Value);

                transaction.Commit();
            }
            return changeStamp;
        }

        private int OnSecurityInfoClearing(object sender, DictionaryChangeArgs args)
        {
            if (_isDeletedFolder) throw new Exception("Cannot modify a deleted folder!");
            using (var transaction = new TransactionScope(SessionInstance))
            {
                GetChannel().SecurityInfoClear(OID);

                transaction.Commit();
            }
            return -1;
        }

        private int OnSecurityInfoRemoving(object sender, DictionaryChangeArgs args)
        {
            if (_isDeletedFolder) throw new Exception("Cannot modify a deleted folder!");
            using (var transaction = new TransactionScope(SessionInstance))
            {
                GetChannel().SecurityInfoRemove(OID, ((UserGroup)args.Key).OID);

                transaction.Commit();
            }
            return -1;
        }

        #endregion Event Handlers
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// AliasBase Object Type.
    /// </summary>
    [Serializable()]
    public sealed class Alias : ObjectBase, IObject, IProxy, IUndo
    {
        #region Private Members

        /// <summary>
        /// The backing field for the read-only Name property.
        /// </summary>
        private string _fieldName;

        /// <summary>
        /// The backing field for the Folder OID property.
        /// </summary>
        private long _folder;

        /// <summary>
        /// The backing field for the ObjectServerType property.
        /// </summary>
        private Proxy.Types.ObjectServerType _fieldObjectServerType;

        /// <summary>
        /// The backing field for the read-only Index property.
        /// </summary>
        private int _fieldIndex;

        /// <summary>
        /// The backing field for the read-only Identity property.
        /// </summary>
        private long _fieldIdentity;

        /// <summary>
        /// The backing field for the read-only IsResourceObject property.
        /// </summary>
        private bool _fieldIsResourceObject;

        /// <summary>
        /// The backing field for the read-only IsReadOnly property.
        /// </summary>
        private bool _fieldIsReadOnly;
        #endregion 

        #region Constructors
        
        /// <summary>
        /// Constructor used to create an object on the client side.
        /// </summary>
        /// <param name="session">Session Instance.</param>
        /// <param name="identity">Identity Object.</param>
        /// <param name="oid">The OID given by the server for the newly created object.</param>
        /// <param name="index">The index to use (this number is used by the machine client to increment numbers beyond the Name property).</param>
        /// <param name="strName">The Name property of the object.</param>
        /// <param name="folder">The Folder object.</param>
        /// <remarks>This method is called when an object is created by the client.</remarks>
        [Obsolete("Please use the new overloaded constructor which uses OID of type long.")]
        public Alias(Session session, Identity identity, int oid, int index, String strName, Folder folder)
            : this(session, identity, Convert.ToInt64(oid), index, strName, folder)
        {
        }

        /// <summary>
        /// Constructor used to create an object on the client side.
        /// </summary>
        /// <param name="session">Session Instance.</param>
        /// <param name="identity">Identity Object.</param>
        /// <param name="oid">The OID given by the server for the newly created object.</param>
        /// <param name="index">The index to use (this number is used by the machine client to increment numbers beyond the Name property).</param>
        /// <param name="strName">The Name property of the object.</param>
        /// <param name="folder">The Folder object.</param>
        /// <remarks>This method is called when an object is created by the client.</remarks>
        public Alias(Session session, Identity identity, long oid, int index, String strName, Folder folder)
            : base(session)
        {
            // Set the OID object passed in
            SetOid(oid);

            // Fields are filled straight from the arguments because this object was just created
            // by the client, so no server round trip is made here.
            this._fieldObjectServerType = identity.ObjectServerType;
            this._fieldName = strName;
            this._fieldIndex = index;
            // Only the object type and OID are passed down to the base data; an alias carries no
            // other base attributes.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data = new Contracts.Data.Architecture.BaseClasses.ObjectBase();
            data.ObjectType_Int = (int)identity.ObjectType;
            // This reads the OID just set by SetOid above, so SetOid must run first or the base
            // data would get the old OID.
            data.OID_Long = OID_Long;
            LoadOBData(data);
            this._fieldIdentity = identity.OID_Long;
            // Only the folder OID is kept. The Folder property resolves it through the session
            // folder cache on each read, so a folder that later leaves the cache makes Folder
            // return null.
            this._folder = folder.OID_Long;

            // An alias made on the client always starts as neither a resource object nor
            // read-only.
            _fieldIsResourceObject = false;
            _fieldIsReadOnly = false;

            // Add the object to the Session Client Cache
            SessionInstance.ObjectCache.AddAliasNewlyCreated(this.OID_Long, this);
        }

        /// <summary>
        /// Constructor used by server, to create an object. This constructor
        /// is ONLY used internally, lists are handled by service. This method
        /// also calls the LoadData method, which is generated from the contract.
        /// </summary>
        /// <param name="identity">Identity Object.</param>
        /// <param name="strName">The name given by the server for the newly created object.</param>
        /// <param name="folder">The folder given by the server for the newly created object.</param>
        /// <remarks>This method is called when an object is created by the server.</remarks>
        public Alias(Identity identity, String strName, Folder folder)
            : base(identity.SessionInstance)
        {
            // This stays null until the server answers. LoadData below reads from it, so any
            // failure must leave the constructor by an exception rather than reach LoadData.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Alias data = null;

            // use transaction scope here in case server changes anything after create
            using (TransactionScope trans = new TransactionScope(this.SessionInstance))
            {
                // The lock keeps the channel call from running at the same time as other calls
                // that hold the same LockObject.
                lock (LockObject)
                {
                    // The server creates the alias and returns its full data, including the OID it
                    // assigned. Communication retries are left to ReliableChannelHelper.
                    data = ReliableChannelHelper.ExecuteDelegate<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Alias, long?, string, long?>(this, SessionInstance,
                                                         GetChannel().Create_Long, identity.OID_Long, strName, folder.OID_Long);
                }

                // This commits before the returned data is loaded. An exception from the create
                // call leaves the scope without Commit.
                trans.Commit();
            }

            // LoadData also adds the object to the session cache under the OID that the server
            // assigned.
            LoadData(data);
        }

        /// <summary>
        /// Constructor used by server to create a (sort-of) NULL object.
        /// </summary>
        /// <param name="identity">Identity Object.</param>
        /// <remarks>This constructor is only accessible by the server.</remarks>
        internal Alias(Identity identity)
            : base(identity.SessionInstance)
        {
            // OID -1 and folder -1 mark this placeholder as an object that exists on no server. It
            // is never added to the object cache.
            SetOid(-1);
            _fieldObjectServerType = identity.ObjectServerType;
            // The placeholder borrows its name from the identity, because there is no alias data
            // to read it from.
            _fieldName = identity.Name;
            _fieldIndex = 0;
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data = new Contracts.Data.Architecture.BaseClasses.ObjectBase();
            data.ObjectType_Int = (int)identity.ObjectType;
            data.OID_Long = OID_Long;
            LoadOBData(data);
            this._fieldIdentity = identity.OID_Long;
            _fieldIsResourceObject = false;
            _fieldIsReadOnly = false;
            // A folder id of -1 resolves to no cached folder in the usual case, so FullPath then
            // falls back to the bare name and logs a warning.
            _folder = -1;
        }

        /// <summary>
        /// Constructor used to create an object when a data is sent to the
        /// client machine. Data is loaded in from the LoadData
        /// method, which is generated from the contract.
        /// </summary>
        /// <param name="session">Session Object.</param>
        /// <param name="data">Object Data</param>
        /// <remarks>This method is called when an object is created by the client.</remarks>
        internal Alias(Session session, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Alias data)
            : base(session)
        {
            // All fields, and the cache registration, come from the server data in LoadData.
            LoadData(data);
        }

        /// <summary>
        /// Constructor used to create an objec when a Create Notification is sent to the
        /// client machine. Create Notifications are sent from the server only if the
        /// SessionClient is NOT the one responsible for the call causing the notification.
        /// That is, we send a Create Notification to all SessionClients NOT affected by
        /// a modification.
        /// </summary>
        /// <param name="session">Session object.</param>
        /// <param name="createObjNotification">CreateObject Notification.</param>
        /// <remarks>This method is only accessible by the client.</remarks>
        internal Alias(Session session,
                              Contracts.Data.Architecture.Notifications.NotificationCreateObject createObjNotification)
            : base(session)
        {
            // The notification's object-type number is cast straight to ObjectServerType, so both
            // must share the same numbering.
            _fieldObjectServerType = (Proxy.Types.ObjectServerType)createObjNotification.ObjectType_Int;
            _fieldName = createObjNotification.AliasName;
            _fieldIndex = 0;
            // This overload of LoadData takes the notification itself and is not the Alias-data
            // overload below. It must set the OID before the cache registration further down.
            LoadData(createObjNotification);
            // The identity OID is taken from the notification's OID_Long, the same field this
            // object's own data is loaded from.
            this._fieldIdentity = createObjNotification.OID_Long;
            _folder = createObjNotification.FolderID_Long;

            _fieldIsResourceObject = false;
            _fieldIsReadOnly = false;

            // Add the object to the Session Client Cache
            SessionInstance.ObjectCache.AddAliasNewlyCreated(this.OID_Long, this);
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Loads the base object data. An alias has nothing to load here.
        /// </summary>
        /// <param name="data">Object data that comes from the server.</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {

        }


        /// <summary>
        /// Applies server data to this proxy and registers it in the session cache. Every field is
        /// overwritten, so calling it again refreshes the proxy in place.
        /// </summary>
        private void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Alias data)
        {
            // Set the OID object passed in
            SetOid(data.OID_Long);

            // The server-type number is cast directly to the proxy enum, so it relies on both
            // using the same values.
            this._fieldObjectServerType = (SiplacePro.Proxy.Types.ObjectServerType)data.ObjectServerType_Int;
            this._fieldName = data.Name;
            this._fieldIndex = data.Index;
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data2 = new Contracts.Data.Architecture.BaseClasses.ObjectBase();
            data2.ObjectType_Int = data.ObjectType_Int;
            data2.OID_Long = OID_Long;
            // The base object data is rebuilt from the type and the OID that was just set, so
            // SetOid must come before this step.
            LoadOBData(data2);
            this._fieldIdentity = data.Identity_Long;
            this._folder = data.FolderId_Long;

            // Only the server data sets these two flags to values other than false.
            _fieldIsResourceObject = data.IsResourceObject;
            _fieldIsReadOnly = data.IsReadOnly;

            // Add the object to the Session Client Cache
            SessionInstance.ObjectCache.AddAliasNewlyCreated(this.OID_Long, this);
        }

        #endregion

        #region IObject Members

        /// <summary>
        /// Gets a value indicating whether the object is detached.
        /// </summary>
        /// <value>true, if the object is detached; otherwise false is returned.</value>
        public bool IsDetached
        {
            // An alias proxy never reports itself as detached.
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether the object is a resource object.
        /// </summary>
        /// <value>true, if the object is a resource object; otherwise false is returned.</value>
        public bool IsResourceObject
        {
            get { return _fieldIsResourceObject; }
        }

        /// <summary>
        /// Gets a value indicating whether the object is readonly.
        /// </summary>
        /// <value>true, if the object is readonly; otherwise false is returned.</value>
        public bool IsReadOnly
        {
            get { return _fieldIsReadOnly; }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the type of this alias.
        /// </summary>
        /// <value>The alias type.</value>
        public Proxy.Types.ObjectServerType ObjectServerType
        {
            get { return _fieldObjectServerType; }
        }

        /// <summary>
        /// Gets or sets the name of this alias.
        /// </summary>
        /// <value>The name of the alias.</value>
        public String Name
        {
            get
            {
                return _fieldName;
            }

            set
            {
                // Setting the same name again is a no-op and makes no server call. The check calls
                // Equals on the current name, so that name must not be null.
                if (_fieldName.Equals(value) == true)
                {
                    // nothing to do.
                    return;
                }

                // use transaction scope here in case server changes anything after create
                using (TransactionScope trans = new TransactionScope(this.SessionInstance))
                {
                    // The counter is shared with ForceCheckAlive and HandleCommunicationError,
                    // which raise it through ref. Once it reaches MaxNumberOfRetryAttempts the
                    // loop ends.
                    int iRetryCount = 0;
                    while (iRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // use retry proxy here
                            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                            {
                                // While the service is marked dead outside initialization, no
                                // rename is sent. The attempt is spent on a liveness check
                                // instead.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCount);
                            }
                            else
                            {
                                // The server is changed first. Local state, rollback and the
                                // identity are updated only after this call returns without
                                // throwing.
                                GetChannel().set_Name2_Long(this._fieldIdentity, OID_Long, value);

                                // Set Rollback
                                RollbackManager.Set(this._fieldName, Proxy.Types.PropertyId.Alias_Name, this);
                                // Update local property.
                                _fieldName = value;
                                // The old name goes to RollbackManager before _fieldName is
                                // overwritten, so an undo can restore it. The identity's copy of
                                // the alias name, keyed by Index, is kept in step.
                                this.Identity.UpdateAliasName(this.Index, value);
                                // A successful call marks the service as alive again, so later
                                // setters go straight to the channel.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // Connection failures are counted and the rename is tried again. Any
                            // other exception is logged and rethrown at once.
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("Alias:string Name: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            // Rethrowing leaves the transaction scope without Commit.
                            throw;
                        }
                    }

                    // Commit runs only when the loop exits normally.
                    trans.Commit();
                }
            }
        }

        /// <summary>
        /// Gets the alias index.
        /// </summary>
        /// <value>The index of the alias.</value>
        public int Index
        {
            get
            {
                return _fieldIndex;
            }
        }

        /// <summary>
        /// Gets or sets the folder where this alias is stored in.
        /// </summary>
        /// <value>The folder where this alias is stored in.</value>
        public Folder Folder
        {
            get
            {
                return SessionInstance.FolderCache.GetFolder(_folder);
            }

            set
            {
                // Assigning the same folder is a no-op. The value must not be null, because its
                // OID is read here.
                if (this._folder.Equals(value.OID_Long) == true)
                {
                    // nothing to do.
                    return;
                }

                // use transaction scope here in case server changes anything after create
                using (TransactionScope trans = new TransactionScope(this.SessionInstance))
                {
                    int iRetryCount = 0;
                    while (iRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // use retry proxy here
                            if ((SessionInstance.IsServiceAlive == false) && (SessionInstance.IsInitializing == false))
                            {
                                // While the service is marked dead outside initialization, the
                                // attempt is spent on a liveness check instead of the move.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetryCount);
                            }
                            else
                            {
                                // The server move comes before the local change, so a failed call
                                // leaves _folder and the rollback record untouched.
                                GetChannel().set_Folder2_Long(this._fieldIdentity, OID_Long, value.OID_Long);

                                // Set Rollback
                                RollbackManager.Set(this._folder, Proxy.Types.PropertyId.Alias_Folder, this);
                                // Update local property.
                                this._folder = value.OID_Long;
                                // The old folder OID was stored for rollback before this point.
                                // Undo casts that stored value back to long.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ex)
                        {
                            // Socket and WCF communication errors are retried. Any other exception
                            // ends the setter.
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetryCount, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Common.Proxy.Logging.Logger.DoLog("Alias: Folder: Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }

                    // Commit runs only when the loop exits normally.
                    trans.Commit();
                }
            }
        }

        #endregion

        #region Maintenance Methods
        /// <summary>
        /// Gets the identity.
        /// </summary>
        /// <value>The identity.</value>
        public Identity Identity
        {
            get
            {
                // The alias stores only the identity's OID, so each read goes through the identity
                // cache.
                return SessionInstance.IdentityCache.GetIdentity(this._fieldIdentity, false);
            }
        }

        /// <summary>
        /// Gets the full path of this ALIAS.
        /// </summary>
        /// <value>A string with the full path name.</value>
        public string FullPath
        {
            get
            {
                // The folder is looked up once and kept in a local because the cache may return
                // null.
                Folder alsFolder = this.Folder;
                if (alsFolder != null)
                {
                    // A folder with an empty path, such as a top-level one, adds no prefix and no
                    // separator.
                    if (string.IsNullOrEmpty(alsFolder.FullPath))
                    {
                        return this.Name;
                    }
                    else
                    {
                        // Path parts are joined with a backslash. For example, a folder path
                        // "Lines\A" and the name "Top" give "Lines\A\Top".
                        return Folder.FullPath + @"\" + this.Name;
                    }
                }
                else
                {
                    // A folder missing from the cache does not throw. The bare name is returned
                    // and a warning is logged.
                    Common.Proxy.Logging.Logger.DoLog(Common.Proxy.Logging.Logger.LogLevel.Warn, "Alias.FullPath getter, could not get Folder with FolderId {0}, now only retuning Name!!!", this._folder);
                    return this.Name;
                }

            }
        }

        /// <summary>
        /// Gets the full type path of this alias.
        /// </summary>
        /// <value>A string with the full type path of the alias.</value>
        public string FullTypePath
        {
            get
            {
                // The server type is put in front of the path. For example, a type Recipe and the
                // path "Lines\Top" give "Recipe:Lines\Top".
                return this._fieldObjectServerType.ToString() + ":" + this.FullPath;

            }
        }
        /// <summary>
        /// Update the appropriate property even if the notification is
        /// for an object we have not yet loaded.
        /// </summary>
        /// <param name="update"></param>
        internal void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdateIdentity update)
        {
            // Operation type 2 carries a new name and 3 a new folder. Any other value is ignored.
            int iOperationType = update.OperationType_Int;

            switch (iOperationType)
            {
                case 2:
                    // A name from the server is applied locally only. No server call or rollback
                    // entry is made.
                    _fieldName = update.AliasName;
                    break;

                case 3:
                    // The folder is changed only when the target is already in the folder cache.
                    // Otherwise the alias keeps its old folder.
                    Folder fld = SessionInstance.FolderCache.GetFolder(update.FolderID_Long);
                    if (fld != null)
                    {
                        this._folder = fld.OID_Long;
                    }
                    break;
            }
        }

        #endregion

        #region ServerObjectBase/IObject Inherited Methods
        /// <summary>
        /// Reload method reloads the attributes of this alias.
        /// </summary>
        /// <remarks>This method (currently) does nothing in this object.</remarks>
        public override void Reload()
        {
            // No code.
        }

        /// <summary>
        /// Attempts to find an object in its children (for fast lookup).
        /// </summary>
        /// <param name="nOid">The OID to find.</param>
        /// <returns>The object to find, or <see langword="null"/>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens the value to long and forwards. The same holds for every
            // obsolete int overload below.
            return FindObject(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Attempts to find an object in its children (for fast lookup).
        /// </summary>
        /// <param name="nOid">The OID to find.</param>
        /// <returns>The object to find, or <see langword="null"/>.</returns>
        public override IObject FindObject(long nOid)
        {
            IObject objToFind = null;

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting Alias[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                // Any exception is logged and rethrown. The finally block still logs the result,
                // which is null in that case.
                objToFind = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("Alias:FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This result line is logged at every level, unlike the start line, which is
                // logged only when debug output is on.
                if (objToFind != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("Alias[{2}].FindObject({0}) found object type: {1}", nOid, objToFind.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("Alias[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }

            return objToFind;
        }

        /// <summary>
        /// Attempts to find an object in its children (for fast lookup), or in
        /// the child children.
        /// </summary>
        /// <param name="nOid">The OID to look for.</param>
        /// <returns>The object to find, or <see langword="null"/>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Attempts to find an object in its children (for fast lookup), or in
        /// the child children.
        /// </summary>
        /// <param name="nOid">The OID to look for.</param>
        /// <returns>The object to find, or <see langword="null"/>.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject objToFind = null;

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting Alias[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                objToFind = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("Alias:FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objToFind != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("Alias[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objToFind.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("Alias[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }

            return objToFind;
        }

        /// <summary>
        /// Gets all child objects (including this one) for this.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only get the loaded objects.</param>
        /// <param name="nHierarchyLevel">The level in the hierarchy to begin.</param>
        /// <param name="dictServerObjects">A dictionary with all the child objects.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Null is rejected before the logging below reads Count in its finally block.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting Alias[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                // An alias has no children, so the dictionary comes back as it was passed in.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("Alias:GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count is logged even when the call threw.
                Common.Proxy.Logging.Logger.DoLog("Alias[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Puts all lowest level entities/objects into the appropriate list.
        /// </summary>
        /// <param name="childObjects">List of child objects for this object.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Null is rejected even though the alias adds nothing to the list.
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
                Common.Proxy.Logging.Logger.DoLog("Alias:GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Attempts to find a serer object.
        /// </summary>
        /// <param name="nServerObjectId">Server Object Id.</param>
        /// <returns>An object, or <see langword="null"/>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject(Convert.ToInt64(nServerObjectId));
        }

        /// <summary>
        /// Attempts to find a serer object.
        /// </summary>
        /// <param name="nServerObjectId">Server Object Id.</param>
        /// <returns>An object, or <see langword="null"/>.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject objToFind = null;

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting Alias[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                // The lookup matches only this alias's own OID.
                objToFind = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("Alias:FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (objToFind != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("Alias[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objToFind.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("Alias[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            return objToFind;
        }

        /// <summary>
        /// Checks if the OID you pass in is the OID of this object.
        /// </summary>
        /// <param name="nOid">The OID to look for in the object hierarchy.</param>
        /// <returns><see langword="true"/>, if the object was found; <see langword="false"/>, otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Checks if the OID you pass in is the OID of this object.
        /// </summary>
        /// <param name="nOid">The OID to look for in the object hierarchy.</param>
        /// <returns><see langword="true"/>, if the object was found; <see langword="false"/>, otherwise.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bResult = false;

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting Alias[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                // True only when nOid is this alias's own OID.
                bResult = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("Alias:IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Common.Proxy.Logging.Logger.DoLog("Alias[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID_Long);
            }

            return bResult;
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// This renames the local copy only. There is no server call, no rollback entry and no
        /// identity update, unlike the Name setter.
        /// </summary>
        internal void Rename(string p)
        {
            this._fieldName = p;
        }

        private Contracts.Service.Architecture.Objects.IAlias GetChannel()
        {
            // A channel for the IAlias contract is fetched from the session manager on each call.
            // Nothing is cached here.
            return SessionManager.GetChannel<Contracts.Service.Architecture.Objects.IAlias>("IAlias", SessionInstance);
        }

        internal void UpdateIdentity(long nOid)
        {
            // This repoints the alias at another identity locally. No server call is made.
            this._fieldIdentity = nOid;
        }

        #endregion

        #region Event Handling

        /// <summary>
        /// Handles Undo Operation during exception in transaction scope
        /// </summary>
        /// <param name="operation">Undo Operation </param>
        void SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Rollback.UndoOperation operation)
        {
            // Only the first property of the operation is applied. Name and folder changes are
            // each recorded as separate operations.
            Rollback.UndoProperty prop = operation[0];
            Proxy.Types.PropertyId propertyID = prop.Id;
            // After the swap below, prop.Value holds the value that was just replaced, so running
            // the same operation again redoes the change.
            object propertyValue = prop.Value;

            switch (propertyID)
            {
                case Proxy.Types.PropertyId.Alias_Name:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyID.ToString() + "] Value ] [" + this._fieldName + "] Orig Value = [" + propertyValue + "].", "Undo");
                    string prevValue = this._fieldName;
                    // A string is expected here, as stored by the Name setter.
                    this._fieldName = (string)((string)propertyValue);
                    propertyValue = prevValue;
                    // Only the local field is restored. The server is not called and the
                    // identity's alias name is not changed back.
                    break;
                case Proxy.Types.PropertyId.Alias_Folder:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyID.ToString() + "] Value ] [" + this._folder.ToString() + "] Orig Value = [" + propertyValue + "].", "Undo");
                    object prevint = this._folder;
                    // The stored value must be a boxed long, as saved by the Folder setter. Any
                    // other boxed type makes the unboxing cast throw.
                    this._folder = (long)propertyValue;
                    propertyValue = prevint;
                    break;
            }
            // An unrecognized property id leaves the stored value as it was.
            prop.Value = propertyValue;
        }

        /// <summary>
        /// Handles GetProxy Operation in transaction scope
        /// </summary>
        /// <returns>proxy</returns>
        object SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            // Gives the transaction machinery the IAlias channel for this object's session.
            return GetChannel();
        }


        #endregion

        #region Overidden Methods

        public override string ToString()
        {
            // For example, a type Recipe, the path "Lines\Top" and OID 42 give
            // "Recipe:Lines\Top[42]".
            return this._fieldObjectServerType.ToString() + ":" + this.FullPath + "[" + this.OID_Long.ToString() + "]";
        }

        /// <summary>
        /// Attempts to find an object in its children (for fast lookup).
        /// </summary>
        /// <param name="nOid">The OID to find.</param>
        /// <returns>The object to find, or <see langword="null"/>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Attempts to find an object in its children (for fast lookup).
        /// </summary>
        /// <param name="nOid">The OID to find.</param>
        /// <returns>The object to find, or <see langword="null"/>.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            // An alias has no children, so only its own OID matches.
            if (this.OID_Long == nOid)
            {
                return this;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Attempts to find an object in its children (for fast lookup), or in
        /// the child children.
        /// </summary>
        /// <param name="nOid">The OID to look for.</param>
        /// <returns>The object to find, or <see langword="null"/>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Attempts to find an object in its children (for fast lookup), or in
        /// the child children.
        /// </summary>
        /// <param name="nOid">The OID to look for.</param>
        /// <returns>The object to find, or <see langword="null"/>.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            // Deep search is the same as the flat one, because an alias has no child hierarchy.
            if (this.OID_Long == nOid)
            {
                return this;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Attempts to find a serer object.
        /// </summary>
        /// <param name="nServerObjectId">Server Object Id.</param>
        /// <returns>An object, or <see langword="null"/>.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject(Convert.ToInt64(nServerObjectId));
        }

        /// <summary>
        /// Attempts to find a serer object.
        /// </summary>
        /// <param name="nServerObjectId">Server Object Id.</param>
        /// <returns>An object, or <see langword="null"/>.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            // The server object id is compared with this alias's OID, the same check as
            // InternalFindObject.
            if (this.OID_Long == nServerObjectId)
            {
                return this;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets all child objects (including this one) for this.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only get the loaded objects.</param>
        /// <param name="nHierarchyLevel">The level in the hierarchy to begin.</param>
        /// <param name="dictServerObjects">A dictionary with all the child objects.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }

        /// <summary>
        /// Puts all lowest level entities/objects into the appropriate list.
        /// </summary>
        /// <param name="childObjects">List of child objects for this object.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }

        /// <summary>
        /// Checks if the OID you pass in is the OID of this object or an
        /// object referenced in the hierarchy of this object.
        /// </summary>
        /// <param name="nOid">The OID to look for in the object hierarchy.</param>
        /// <returns><see langword="true"/>, if the object was found; <see langword="false"/>, otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Checks if the OID you pass in is the OID of this object or an
        /// object referenced in the hierarchy of this object.
        /// </summary>
        /// <param name="nOid">The OID to look for in the object hierarchy.</param>
        /// <returns><see langword="true"/>, if the object was found; <see langword="false"/>, otherwise.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // The comparison itself cannot throw. The catch only logs and rethrows.
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("Alias:InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}

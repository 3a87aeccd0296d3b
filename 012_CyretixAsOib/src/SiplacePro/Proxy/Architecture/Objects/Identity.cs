using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects {
    /// <summary>Proxy class representing a Identity</summary>
    [global::System.SerializableAttribute()]
    public class Identity : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, System.IEquatable<Identity>, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo, System.Runtime.Serialization.IDeserializationCallback {
        
        private string _fieldName;
        
        private string _fieldUserText;
        
        private string _fieldRevision;
        
        private RevisionState _fieldRevisionState;
        
        private int _fieldDefaultDisplayNameIndex;
        
        private long _fieldFolderId;
        
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder _fieldFolder;
        
        private System.DateTime _fieldLastUpdated;
        
        private System.DateTime _fieldObjectCreated;
        
        private double _fieldServerVersion;
        
        private bool _fieldIsObjectFolder;
        
        private Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectServerType _fieldObjectServerType;
        
        private Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType _fieldFolderType;
        
        private Alias _fieldDefaultAlias;
        
        private bool _fieldIsResourceObject;
        
        private bool _fieldIsReadOnly;
        
        /// <summary>
        /// The deserialized instance is bound to the session that is currently initializing and
        /// added to its IdentityCache under its OID. IdentityCache.Add runs for every deserialized
        /// Identity, so a duplicate OID goes to the cache with whatever behaviour Add has for
        /// duplicates.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            _session.IdentityCache.Add(this.OID_Long, this);
        }

        private readonly List<Alias> _fieldListAlias = new List<Alias>();
        
        /// <summary>Initializes a new instance of the <see cref="Identity"/> class.</summary>
        [Obsolete]
        public Identity()
        {
            // The default alias is always created here, so GetAlias, GetAliasId_Long and the Name
            // setter can use _fieldDefaultAlias without a null check.
            this._fieldDefaultAlias = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Alias(this);
        }
        
        /// <summary>Initializes a new instance of the <see cref="Identity"/> class.</summary>
        /// <param name="session">This is the session we belong to.</param>
        /// <param name="data">This is the data that was passed to us be the server.</param>
        /// <param name="bAddToIdentityCache">If this parameter is TRUE then this object will automtically get added to the Session's Identity Cache.</param>
        internal Identity(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Session session, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity data, bool bAddToIdentityCache) : 
                base(session) {
            // The negative OID is remapped before SetOid and before the cache insert, so the
            // IdentityCache key is the mapped OID and not the value the server sent.
            if ((data.OID_Long < 0) && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
            {
                data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
            }
            this.SetOid(data.OID_Long);
            this.LoadData(data);
            // A caller that passes false must add this instance to IdentityCache itself if lookups
            // by OID are to find it.
            if (bAddToIdentityCache)
            {
                session.IdentityCache.Add(this.OID_Long, this);
            }
        }

        /// <summary>Initializes a new instance of the <see cref="Identity"/> class.</summary>
        /// <param name="session">This is the session we belong to.</param>
        /// <param name="folder">A folder reference.</param>
        internal Identity(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Session session, Folder folder) : 
                base(session) {
            // This builds an Identity for a folder from the folder proxy alone. The folder's
            // parent id becomes this identity's folder id, and the default display name index
            // starts at 0.
            this._fieldIsObjectFolder = true;
            this._fieldObjectServerType = ObjectServerType.Folder;
            this._fieldFolderType = folder.TypeOfFolder;
            this._fieldName = folder.Name;
            this._fieldDefaultDisplayNameIndex = 0;
            this._fieldFolderId = folder.ParentId_Long;
            this.SetOid(folder.OID_Long);
            _fieldDefaultAlias = new Alias(this);
            // LoadOBData gets a bare ObjectBase that carries only the Folder object type and this
            // OID. No server data is fetched here.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase objBase = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase();
            objBase.ObjectType_Int = (int)ObjectType.Folder;
            objBase.OID_Long = this.OID_Long;
            this.LoadOBData(objBase);
            this._fieldIsResourceObject = false;
            this._fieldIsReadOnly = false;
            // Folder identities are always added to the cache, so a second instance for the same
            // OID goes to IdentityCache.Add as a duplicate.
            session.IdentityCache.Add(this.OID_Long, this);
        }

        /// <summary>Initializes a new instance of the <see cref="Identity"/> class.</summary>
        /// <param name="session">This is the session we belong to.</param>
        /// <param name="createObjNotification">This is create object notification from the server.</param>
        /// <param name="bLocalUpdate">This boolean flag helps us to tell if this Identity needs to be locally created.</param>
        internal Identity(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Session session, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateObject createObjNotification, bool bLocalUpdate) : 
                base(session) {
            // An identity counts as a folder only when the notification's object type equals
            // ObjectType.Folder. The integer is also cast unchecked to ObjectServerType and
            // FolderType, so values outside those enums pass through unchanged.
            this._fieldIsObjectFolder = createObjNotification.ObjectType_Int == (int)ObjectType.Folder;
            this._fieldObjectServerType = (ObjectServerType)createObjNotification.ObjectType_Int;
            this._fieldFolderType = (FolderType)createObjNotification.FolderType_Int;
            this._fieldUserText = createObjNotification.UserText;
            this._fieldName = createObjNotification.AliasName;
            this._fieldDefaultDisplayNameIndex = 0;
            this._fieldLastUpdated = createObjNotification.LastUpdated;
            this._fieldObjectCreated = createObjNotification.ObjectCreated;
            this._fieldServerVersion = createObjNotification.ServerVersion;
            this._fieldFolderId = createObjNotification.FolderID_Long;
            // SetOid runs before the default alias is built from the notification, and LoadData
            // runs afterwards.
            this.SetOid(createObjNotification.OID_Long);
            this._fieldDefaultAlias = new Alias(session, createObjNotification);
            // LoadData assigns most of the fields set above again from the notification, so its
            // values are the ones that remain.
            this.LoadData(createObjNotification);
            this._fieldIsResourceObject = false;
            this._fieldIsReadOnly = false;
            // When bLocalUpdate is true the instance is not cached, and the caller is responsible
            // for it.
            if (!bLocalUpdate)
            {
                session.IdentityCache.Add(this.OID_Long, this);
            }
        }

        /// <summary>The proxy class supports the concept of object reload.  When an object is reloaded, it will be fetching latest data from the server.</summary>
        public override void Reload() {
            // Reload overwrites every cached field with the server's current copy, so any local
            // value not yet sent is lost. The call goes through ReliableChannelHelper with the
            // NoRetry channel method, so retries are left to the helper rather than done by the
            // channel.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity data = ReliableChannelHelper.ExecuteDelegate<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, long>(this.SessionInstance, this.SessionInstance, new ReliableMethodDelegate<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, long>(this.SessionInstance.GetChannel().GetIdentityNoRetry_Long), this.OID_Long);
            this._fieldUserText = data.UserText;
            this._fieldRevision = data.Revision;
            this._fieldRevisionState = ((RevisionState)(data.RevisionState_Int));
            this._fieldName = data.Name;
            this._fieldDefaultDisplayNameIndex = data.DefaultDisplayNameIndex;
            this._fieldLastUpdated = data.LastUpdated;
            this._fieldObjectCreated = data.ObjectCreated;
            this._fieldServerVersion = data.Version;
            this._fieldFolderId = data.FolderId_Long;
            if ((this._fieldFolder != null) && (this._fieldFolder.OID_Long != this._fieldFolderId))
                this._fieldFolder = null;
            this._fieldDefaultAlias = new Alias(this.SessionInstance, data.DefaultAlias);
            // A negative OID that the session has a mapping for is swapped for the mapped value,
            // so this proxy keeps the same OID the session uses for it. A negative OID without a
            // mapping is left unchanged.
            if ((data.OID_Long < 0) && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
            {
                this.SetOid(this.SessionInstance.MapOids[data.OID_Long]);
            }
            // The alias list is rebuilt under LockObject so readers such as AliasList, AliasCount
            // and GetDisplayName never see it half cleared.
            lock (this.LockObject) {
                this._fieldListAlias.Clear();
                data.AliasList.ForEach(x => this._fieldListAlias.Add(new Alias(SessionInstance, x)));
            }

            // Only the object type and OID are passed to LoadOBData. The OID comes from this
            // proxy, which may already be remapped, not from the server data.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase oObjBase = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase();
            oObjBase.ObjectType_Int = data.ObjectType_Int;
            oObjBase.OID_Long = this.OID_Long;
            this.LoadOBData(oObjBase);
            this._fieldIsResourceObject = data.IsResourceObject;
            this._fieldIsReadOnly = data.IsReadOnly;
        }

        /// <summary>Searches downwards for the object identified by OID.</summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>Returns the found object or nothing in Delphi</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep(Convert.ToInt64(nOid));
        }
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            return null;
        }

        /// <summary>Finds a Objects.Object object with the specified ID. Note: The operation is only performed downwards the hierarchy.</summary>
        /// <param name="nServerObjectId">The objects Id.</param>
        /// <returns>The found object.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject(Convert.ToInt64(nServerObjectId));
        }
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            return null;
        }
        
        /// <summary>Helps the function calculate all the descendant i.e. all the child objects and child subobjects recursively.</summary>
        /// <param name="bOnlyIncludeLoaded">Should a boolean flag to verfiy if an object was only loaded.</param>
        /// <param name="nHierarchyLevel">The depth level of the hierarchy.</param>
        /// <param name="dictServerObjects">A dictionary of all the server objects that were found in the descendant list of the toplevel object.  The caller is suppposed to create this dictionary and pass it in.  This function only populates the dictionary.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
        }
        
        /// <summary>Gets the child sub objects, that is objects that are based on interfaces.</summary>
        /// <remarks>This is needed for the proper resolution of the paths service call in the Projects.Object class. </remarks>
        /// <param name="childObjects">All the child objects that are sub objects.</param>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
        }

        /// <summary>Finds the specified OID downwards.</summary>
        /// <param name="nOid">The OID to find.</param>
        /// <returns>Returns the found object or nothing.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            return this.FindObject(Convert.ToInt64(nOid));
        }
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            return null;
        }

        /// <summary>Returns a truncated path from the identity</summary>
        /// <param name="nMaxPath">Truncate path to this length</param>
        /// <param name="nMaxName">Truncate name to this length</param>
        /// <returns>string</returns>
        public string GetTruncatedPath(int nMaxPath, int nMaxName) {
            // If FullPath fits within nMaxPath + nMaxName it is returned unchanged. Otherwise the
            // folder part and the name are cut separately.
            string strPath = this.FullPath;
            
            if (((nMaxPath + nMaxName) < strPath.Length)) {
                string strLeft = this.Folder.FullPath;
                string strRight = this.Name;
                if ((nMaxPath < strLeft.Length)) {
                    // The folder part keeps nMaxPath - 4 characters because the marker "\..\" is 4
                    // characters long. With nMaxPath 40 a 60-character folder path becomes 36
                    // characters plus the marker, which makes 40. If nMaxPath is below 4,
                    // Substring gets a negative length and throws ArgumentOutOfRangeException.
                    strLeft = strLeft.Substring(0, (nMaxPath - 4));
                    strLeft = (strLeft + @"\..\");
                }
                
                if ((nMaxName < strRight.Length)) {
                    // The name is cut to exactly nMaxName characters with no marker, so with
                    // nMaxName 40 a 50-character name loses its last 10 characters.
                    strRight = strRight.Substring(0, nMaxName);
                }
                
                // The folder path and the name are joined with a backslash, as in FullPath.
                strPath = ((strLeft.Length == 0) || strLeft.EndsWith(@"\")) ? (strLeft + strRight) : (strLeft + @"\" + strRight);
            }
            
            return strPath;
        }
        
        /// <summary>Returns the full path of an alias if index is &gt; 0, otherwise returns FullPath/>.</summary>
        /// <param name="index">The index.</param>
        /// <returns>Path of alias.</returns>
        public string GetDisplayPath(int index) {
            // A folder identity with a positive OID ignores index and returns the folder object's
            // path. It falls back to the bare name when Object returns no folder.
            if (this.IsObjectFolder && OID_Long > 0)
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder obj = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder)this.Object;
                if (obj != null)
                {
                    return obj.FullPath;
                }
                else
                {
                    return _fieldName;
                }
            }
            else
            {
                // Display index 0 is the default name and index i > 0 maps to _fieldListAlias[i -
                // 1]. An index of DisplayNameCount or more falls back to FullPath. A negative
                // index other than 0 is not caught here and reaches the list indexer with i - 1.
                if (index < this.DisplayNameCount)
                {
                    if (index == 0)
                    {
                        return this.FullPath;
                    }
                    else
                    {
                        lock (this.LockObject)
                        {
                            return this._fieldListAlias[index - 1].FullPath;
                        }
                    }
                }
                else
                {
                    return this.FullPath;
                }
            }
        }
        
        /// <summary>Adds a new display name</summary>
        /// <param name="name">The alias to add</param>
        /// <param name="folder">The folder to add the alias to</param>
        public void AddDisplayName(string name, Folder folder) {
            try
            {
                // folder is dereferenced inside the try, so a null folder raises
                // NullReferenceException, which is logged and rethrown.
                this.AddDisplayName_Long(name, folder.OID_Long);
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Identity:AddDisplayName(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            } 
        }

        /// <summary>Adds a new display name</summary>
        /// <param name="name">The alias to add</param>
        /// <param name="folder">The folder to add the alias to</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long")]
        public void AddDisplayName(string name, int folder)
        {
            this.AddDisplayName_Long(name, Convert.ToInt64(folder));
        }
        public void AddDisplayName_Long(string name, long folder)
        {
            try
            {
                // The null check is inside the try, so ArgumentNullException is also logged before
                // it is rethrown.
                if ((name == null))
                {
                    throw new System.ArgumentNullException("name");
                }

                // Every server write runs inside a TransactionScope on the session. Commit is
                // reached only when the loop exits without an exception. If the scope is disposed
                // without Commit, whatever TransactionScope does on dispose applies.
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    // tryCount is never advanced in the loop header. Only ForceCheckAlive and
                    // HandleCommunicationError change it through ref, so those helpers alone
                    // decide when the loop ends. If the limit is reached without success, the loop
                    // exits and Commit still runs.
                    for (int tryCount = 0; tryCount < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            // While the service is marked dead and the session is not
                            // initializing, no call is made. The alive check runs instead, and
                            // continue re-tests the condition.
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }
                            else
                            {
                                // The alias is added on the server first. The full alias list is
                                // then read back, so the local list matches the server's order and
                                // OIDs rather than a guessed new entry.
                                GetChannel().AddDisplayName_Long(this.OID_Long, name, folder);
                                lock (this.LockObject)
                                {
                                    // The second server call runs while LockObject is held, so
                                    // readers of the alias list wait for that round trip to
                                    // finish.
                                    List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Alias> aliasList = GetChannel().get_AliasList_Long(OID_Long);
                                    this._fieldListAlias.Clear();
                                    aliasList.ForEach(x => this._fieldListAlias.Add(new Alias(this.SessionInstance, x)));
                                }
                                // Alias changes are not recorded as property undo entries. The
                                // identity is instead flagged to be reloaded from the server if
                                // the transaction rolls back.
                                this.SessionInstance.RequiresReloadOnRollback(this);
                                // A successful call marks the service alive again, so later calls
                                // skip the alive check.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, se, SessionInstance);
                        }

                    }
                    scope.Commit();
                } // end using
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Identity:AddDisplayName(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            } 
        }
        
        /// <summary>Given a name verifies if the same already exists in the folder provided</summary>
        /// <param name="newName">The alias to check</param>
        /// <param name="folder">The folder to check</param>
        /// <returns>A boolean flag that tell us if an alias already exists in the folder</returns>
        public bool ValidateName(string newName, Folder folder) {
            // ret stays false if every retry fails, so false can mean either that the check failed
            // or that the name was rejected.
            bool ret = false;
            if ((newName == null))
            {
                throw new System.ArgumentNullException("newName");
            }
            
            if ((folder == null))
            {
                throw new System.ArgumentNullException("folder");
            }

            try
            {
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    for (int tryCount = 0; tryCount < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }
                            else
                            {
                                // Only the server's answer is used. Nothing local is changed, so
                                // there is nothing to undo.
                                ret = GetChannel().ValidateName_Long(this.OID_Long, newName, folder.OID_Long);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, ce, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, se, this.SessionInstance);
                        }

                    }
                    scope.Commit();
                } // end using
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Identity:ValidateName(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            } 

            return ret;
        }
        
        /// <summary>Removes a display name by index</summary>
        /// <param name="alias">The alias object to move to the new folder</param>
        /// <param name="bDisplaySameAsAlias">Boolean indicating if the display name should be silmultaneously replaced. Valid for default alias only.</param>
        public void RemoveDisplayName(Alias alias, bool bDisplaySameAsAlias) {
            if ((alias == null))
            {
                throw new System.ArgumentNullException("alias");
            }

            try
            {
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    for (int tryCount = 0; tryCount < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }
                            else
                            {
                                // The alias is removed on the server by its OID. Locally the same
                                // Alias instance is removed, which uses Alias equality. If the
                                // instance is not in the list, the local list keeps the entry
                                // until a reload.
                                GetChannel().RemoveDisplayNameByAliasId_Long(this.OID_Long, alias.OID_Long, bDisplaySameAsAlias);
                                lock (this.LockObject)
                                {
                                    _fieldListAlias.Remove(alias);
                                }
                                SessionInstance.RequiresReloadOnRollback(this);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, ce, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, se, this.SessionInstance);
                        }

                    }
                    scope.Commit();
                } // end using
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Identity:RemoveDisplayName(Alias alias, bool bDisplaySameAsAlias): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            } 
        }
        
        /// <summary>Removes a display name by index</summary>
        /// <param name="index">Index of name to remove</param>
        /// <param name="bDisplaySameAsAlias">DEPRECATED: Will be removed in future version</param>
        public void RemoveDisplayName(int index, bool bDisplaySameAsAlias) {
            try
            {
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    for (int tryCount = 0; tryCount < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }
                            else
                            {
                                // The local removal uses display index - 1, so index 0 (the
                                // default name) makes RemoveAt(-1) throw after the server call has
                                // already succeeded. That exception is not a communication error,
                                // so it is logged and rethrown without Commit.
                                GetChannel().RemoveDisplayName_Long(OID_Long, index, bDisplaySameAsAlias);
                                lock (this.LockObject)
                                {
                                    this._fieldListAlias.RemoveAt((index - 1));
                                }
                                SessionInstance.RequiresReloadOnRollback(this);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, ce, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, se, this.SessionInstance);
                        }

                    }
                    scope.Commit();
                }
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Identity:RemoveDisplayName(int index, bool bDisplaySameAsAlias): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>Removes a display name by index</summary>
        /// <param name="index">Index of name to remove</param>
        public void RemoveDisplayName(int index)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    for (int tryCount = 0; tryCount < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }
                            else
                            {
                                // Same display-to-list index mapping as the overload that takes
                                // bDisplaySameAsAlias: index 1 removes _fieldListAlias[0].
                                GetChannel().RemoveDisplayName_Long(OID_Long, index);
                                lock (this.LockObject)
                                {
                                    _fieldListAlias.RemoveAt((index - 1));
                                }
                                SessionInstance.RequiresReloadOnRollback(this);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, ce, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, se, this.SessionInstance);
                        }

                    }
                    scope.Commit();
                }
            }
            catch (Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Identity:RemoveDisplayName(int index): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>Returns the name at specified display name index</summary>
        /// <param name="index">Index of display name</param>
        /// <returns>string</returns>
        public string GetDisplayName(int index) {
            // Index 0 reads the cached name without taking the lock. Other indexes read
            // _fieldListAlias[index - 1] under the lock and throw on an index outside the list.
            if ((index == 0))
            {
                return this._fieldName;
            }
            else
            {
                lock (this.LockObject)
                {
                    return this._fieldListAlias[(index - 1)].Name;
                }
            }
        }
        
        /// <summary>Returns a specific alias for the current identity</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public Alias GetAlias(int nOid) {
            return this.GetAlias(Convert.ToInt64(nOid));;
        }
        public Alias GetAlias(long nOid) {
            lock (this.LockObject) {
                // The default alias is matched first. An OID found nowhere returns null.
                if ((nOid == this._fieldDefaultAlias.OID_Long)) {
                    return this._fieldDefaultAlias;
                }
                else {
                    return this._fieldListAlias.FirstOrDefault(alias => (alias.OID_Long == nOid));
                }
            }
        }
        
        /// <summary>Returns the id of alias at specified index</summary>
        /// <param name="index">Index of alias</param>
        /// <returns>int</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public int GetAliasId(int index) {
            return (int)this.GetAliasId_Long(index);	
        }
        public long GetAliasId_Long(int index) {
            // Index 0 is the default alias. Any other index maps to the alias list at index - 1.
            if ((index == 0))
            {
                return this._fieldDefaultAlias.OID_Long;
            }
            else
            {
                lock (this.LockObject)
                {
                    return this._fieldListAlias[(index - 1)].OID_Long;
                }
            }
        }
        
        /// <summary>Get the folder for a specified display name index</summary>
        /// <param name="index">Index of the display name</param>
        /// <returns>Alias: The alias object</returns>
        public Folder GetDisplayFolder(int index) {
            if ((index == 0))
            {
                return this.Folder;
            }
            else
            {
                lock (this.LockObject)
                {
                    return this._fieldListAlias[(index - 1)].Folder;
                }
            }
        }
        
        /// <summary>Method is used to set the name of the alias at the specified index</summary>
        /// <param name="aliasIndex">The index of the alias whose name is to be set.</param>
        /// <param name="newName">The new name for the specified alias</param>
        public void SetAliasName(int aliasIndex, string newName) {
            // Unlike the display-index methods, aliasIndex here is 0-based into AliasList and
            // excludes the default name. With 2 aliases the valid indexes are 0 and 1.
            if (((aliasIndex >= this.AliasCount) || (aliasIndex < 0)))
            {
                throw new System.ArgumentOutOfRangeException("aliasIndex");
            }
            
            // AliasList returns a copy of the list, but the Alias objects in it are the same ones,
            // so setting Name changes the cached alias.
            this.AliasList[aliasIndex].Name = newName;
        }

        /// <summary>If the index is 0 sets the 'Name' property (which is actually correlated to the default alias) otherwise it uses the 'name' provided to rename the alias.</summary>
        /// <remarks>This propertys usage will result in any properties that are dependent upon an identity i.e. Equipment.Equipment to also refresh the properties they were initialized with. This will help clients to have a consistent view of the object model on the client.
        ///   </remarks>
        /// <param name="displayNameIndex">A 0 based index of the display name.</param>
        /// <param name="newName">A new name for the alias.</param>
        public void PutDisplayName(int displayNameIndex, string newName) {
            // Valid display indexes run from 0 to AliasCount. With 2 aliases, 0, 1 and 2 are
            // accepted and 3 throws.
            if (((displayNameIndex < 0) || (displayNameIndex >= (this.AliasCount + 1))))
            {
                throw new System.ArgumentOutOfRangeException("displayNameIndex");
            }
            
            if ((displayNameIndex == 0))
            {
                // Index 0 goes through the Name setter, which does the server call and records the
                // undo entry.
                this.Name = newName;
            }
            else
            {
                this.AliasList[(displayNameIndex - 1)].Name = newName;
            }
        }
        
        /// <summary>If the index is 0 sets the 'Folder' property (which is actually correlated to the default Folder) otherwise it uses the 'new Folder' provided to rename the alias.</summary>
        /// <remarks>This propertys usage will result in any properties that are dependent upon an identity i.e. Equipment.Equipment to also refresh the properties they were initialized with. This will help clients to have a consistent view of the object model on the client.
        ///   </remarks>
        /// <param name="displayNameIndex">A 0 based index of the display name.</param>
        /// <param name="newFolder">A new Folder for the alias.</param>
        public void MoveDisplayName(int displayNameIndex, Folder newFolder) {
            if (((displayNameIndex < 0) || (displayNameIndex >= (this.AliasCount + 1))))
            {
                throw new System.ArgumentOutOfRangeException("displayNameIndex");
            }
            
            if ((displayNameIndex == 0))
            {
                // Index 0 goes through the Folder setter, which checks the folder type and records
                // the undo entry.
                this.Folder = newFolder;
            }
            else
            {
                this.AliasList[(displayNameIndex - 1)].Folder = newFolder;
            }
        }
        
        /// <summary>Changes the name and folder of the identity.</summary>
        /// <remarks>
        /// This Method is a Convenience Method to change the Name and Folder
        /// at the same time.  Here too the Transaction scope applies to
        /// the Objects Optimize this to call the Datalayers directly.
        /// </remarks>
        /// <param name="newName">The new Name.</param>
        /// <param name="newFolder">The new Folder.</param>
        public void ChangeNameAndFolder(string newName, Folder newFolder) {
            // Both setters open their own scopes inside this one, so the name and folder changes
            // are committed or rolled back together by the outer scope. If the Folder setter
            // throws, the name change has already been sent and is left to the rollback of the
            // outer scope.
            using (TransactionScope scope = new TransactionScope(this.SessionInstance))
            {
                Name = newName;
                Folder = newFolder;
                scope.Commit();
            } // end using            
        }
        
        /// <summary> Gets the collection of aliases of of the identity object (immutable).</summary>
        public List<Alias> AliasList {
            get {
                lock (this.LockObject) {
                    // Returns a snapshot copied under the lock. Adding to or removing from it does
                    // not change the identity.
                    return new List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Alias>(this._fieldListAlias);
                }
            }
        }

        /// <summary>Gets the truncated path</summary>
        public string TruncatedPath {
            get {
                // Both limits are 40, so a path stays untruncated up to 80 characters.
                return this.GetTruncatedPath(40, 40);
            }
        }
        
        /// <summary>Gets the full path to the object.</summary>
        /// <remarks>
        /// API Usage:
        /// Get the Name and Path property of the identity to show to the user instead of CoreElement since the CoreElement is independent of Identity.
        ///   </remarks>
        public string FullPath {
            get {
                // When the folder is missing or has an empty path, only the name is returned with
                // no separator. Reading Folder may resolve the folder through UpdateFolderRef.
                if (string.IsNullOrEmpty(this.Folder?.FullPath))
                {
                    return this.Name;
                }
                else
                {
                    return (this.Folder.FullPath + (@"\" + this.Name));
                }
            }
        }
        
        /// <summary>Gets a boolean flag that identifies the current object as a folder or not.</summary>
        public bool IsObjectFolder {
            get {
                return this._fieldIsObjectFolder;
            }
        }

        /// <summary>
        /// Returns a Full Path showing both ObjectServerType and Folder path for an object.
        /// </summary>
        public string FullTypePath
        {
            get
            {
                // A missing folder is shown with a placeholder segment so the output still has the
                // form type:path.
                if ((this.Folder == null))
                {
                    return ((this.ObjectServerType + (":*NoFolderLoaded*\\" + this.Name)));
                }
                if (string.IsNullOrEmpty(this.Folder.FullPath))
                {
                    return ((this.ObjectServerType + (":" + this.Name)));
                }
                else
                {
                    return ((this.ObjectServerType + (":" + (this.Folder.FullPath + (@"\" + this.Name)))));
                }
            }
        }
        
        /// <summary>This is a read only property that gets the Object Server Type from the Server.</summary>
        public ObjectServerType ObjectServerType {
            get {
                return this._fieldObjectServerType;
            }
        }
        
        /// <summary>Gets the Folder type.</summary>
        public FolderType FolderType {
            get {
                return this._fieldFolderType;
            }
        }
        
        /// <summary>
        /// This property helps us to get/set user defined text.  This can be used to track changes in objects.
        /// </summary>
        public string UserText {
            get {
                return this._fieldUserText;
            }
            set {
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    for (int tryCount = 0; tryCount < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }
                            else
                            {
                                // The server is updated first. Only after it succeeds is the old
                                // value recorded for rollback and the field changed, so a failed
                                // call leaves both the cache and the undo record untouched.
                                this.GetChannel().set_UserText_Long(OID_Long, value);
                                // RollbackManager.Set receives the value before the change. Undo
                                // later swaps it back in.
                                SessionInstance.RollbackManager.Set(this._fieldUserText, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Identity_UserText, this);
                                this._fieldUserText = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, ce, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, se, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Identity: UserText: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        } 
                    }
                    scope.Commit();
                } // end using                    
            }
        }
        
        /// <summary>For future use</summary>
        public string Revision {
            get {
                return this._fieldRevision;
            }
            set {
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    for (int tryCount = 0; tryCount < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }
                            else
                            {
                                // Same order as UserText: server, then undo record, then field.
                                this.GetChannel().set_Revision_Long(OID_Long, value);
                                SessionInstance.RollbackManager.Set(this._fieldRevision, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Identity_Revision, this);
                                this._fieldRevision = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, ce, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, se, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Identity: Revision: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        } 
                    }                    
                    scope.Commit();
                } // end using                   
            }
        }

        /// <summary>
        /// This property gets/sets the revision state of the Identity.
        /// </summary>
        public RevisionState RevisionState
        {
            get
            {
                return this._fieldRevisionState;
            }
            set
            {
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    for (int tryCount = 0; tryCount < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }
                            else
                            {
                                // The enum is sent as its int value. Undo stores the enum value,
                                // not the int.
                                this.GetChannel().set_RevisionState_Int_Long(OID_Long, ((int)(value)));
                                SessionInstance.RollbackManager.Set(this._fieldRevisionState, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Identity_RevisionState, this);
                                this._fieldRevisionState = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, ce, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, se, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Identity: RevisionState: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }
        
        /// <summary>
        /// All discussions about objects and meta data happens through the known entry point which is the Identity object.  
        /// </summary>
        public string Name {
            get {
                return this._fieldName;
            }
            // The early return applies only to an equal non-null name. Setting null while the name
            // is already null still goes to the server.
            set {
                // Do not send a change request if the name is the same. 
                if (this._fieldName != null && this._fieldName.Equals(value))
                {
                    return;
                }

                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    for (int tryCount = 0; tryCount < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }
                            else
                            {
                                this.GetChannel().set_Name_Long(this.OID_Long, value);
                                SessionInstance.RollbackManager.Set(this._fieldName, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Identity_Name, this);
                                this._fieldName = value;
                                // The default alias carries the same name as the identity, so it
                                // is renamed along with it. The undo entry covers _fieldName only.
                                this._fieldDefaultAlias.Rename(value);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, ce, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, se, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Identity: Name: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        } 
                    }
                    
                    scope.Commit();
                } // end using
            }
        }
        
        /// <summary>
        /// The number of aliases an identity or object might have.  We need the object to actually know about the aliases but this enables us to know if an object has one or more aliases.
        /// </summary>
        public int AliasCount {
            get {
                lock (this.LockObject) {
                    return this._fieldListAlias.Count;
                }
            }
        }
        
        /// <summary>
        /// Default Alias (index = 0) plus all the others in the AliasList (+1 for default alias)
        /// </summary>
        public int DisplayNameCount {
            // Display names count the default name plus every alias, so an identity with 2 aliases
            // has 3 display names.
            get { return (this.AliasCount + 1); }
        }
        
        /// <summary>
        /// The cached index of the alias that should be used as the default display name.  -1 = no default.
        /// </summary>
        public int DefaultDisplayNameIndex {
            get {
                return this._fieldDefaultDisplayNameIndex;
            }
            // The value is sent without a range check. Undo restores the previous index as an int.
            set {
                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    for (int tryCount = 0; tryCount < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }
                            else
                            {
                                this.GetChannel().set_DefaultDisplayNameIndex_Long(OID_Long, value);
                                SessionInstance.RollbackManager.Set(this._fieldDefaultDisplayNameIndex, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Identity_DefaultDisplayNameIndex, this);
                                this._fieldDefaultDisplayNameIndex = value;
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, ce, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, se, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Identity: DefaultDisplayNameIndex: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        } 
                    }
                    
                    scope.Commit();
                } // end using
            }
        }
        
        /// <summary>
        /// The folder in which the current identity is located in a folder tree.  This might be a root folder as well.
        /// </summary>
        public Folder Folder {
            get {
                // Reading Folder can load or substitute the folder reference as a side effect,
                // through UpdateFolderRef.
                this.UpdateFolderRef();
                return this._fieldFolder;
            }
            set {
                // Setting the folder that is already cached, or null when none is cached, does
                // nothing. Otherwise value must not be null, since its folder type is read next.
                if (((this._fieldFolder != null) && this._fieldFolder.Equals(value)) || ((this._fieldFolder == null) && (value == null)))
                {
                    return;
                }

                // The folder type must map to this identity's object server type, or
                // ArgumentException is thrown before any server call.
                if (Globals.ToObjectServerType(value.TypeOfFolder) != this.ObjectServerType)
                {
                    throw new System.ArgumentException("The provided folder is of the wrong type.  The folder should be a " + this.ObjectServerType + " folder.");
                }

                using (TransactionScope scope = new TransactionScope(this.SessionInstance))
                {
                    for (int tryCount = 0; tryCount < this.SessionInstance.MaxNumberOfRetryAttempts; )
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                this.SessionInstance.IsServiceAlive = true;
                            }
                            else
                            {
                                this.GetChannel().set_Folder_Long(OID_Long, value.OID_Long);
                                // The undo entry stores the previous Folder object, not its id.
                                // Undo derives the id from that object.
                                SessionInstance.RollbackManager.Set(this._fieldFolder, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.Identity_FolderId, this);
                                this._fieldFolderId = value.OID_Long;
                                this._fieldFolder = value;
                               break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, ce, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, se, this.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Identity: Folder: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                            throw;
                        } 
                    }
                    scope.Commit();
                } // end using                        
            }
        }
        
        public IObject ServerParent {
            get {
                return this.Object;
            }
        }
        
        /// <summary>
        /// Read only property to check whether the identity is considered to be a resource object.
        /// </summary>
        public bool IsResourceObject {
            get {
                return this._fieldIsResourceObject;
            }
        }
        
        /// <summary>
        /// Wheter the identity is readonly
        /// </summary>
        public bool IsReadOnly {
            get {
                return this._fieldIsReadOnly;
            }
        }
        
        /// <summary>
        /// Timestamp with server time, updated each time the object is modified using WCF
        /// </summary>
        public System.DateTime LastUpdated {
            get {
                return this._fieldLastUpdated;
            }
        }
        
        /// <summary>
        /// Timestamp with server time, updated each time the object is created
        /// </summary>
        public System.DateTime ObjectCreated {
            get {
                return this._fieldObjectCreated;
            }
        }
        
        /// <summary>
        /// Incremental counter that increases on each modification for optimistic block detection using WCF
        /// </summary>
        public double Version {
            get {
                return this._fieldServerVersion;
            }
        }

        /// <summary>
        /// Server timestamps and version are overwritten without a comparison, so a caller passing
        /// older values moves them back.
        /// </summary>
        internal void UpdateTimeStamps(System.DateTime lastUpdated, System.DateTime objectCreated, double version)
        {
            this._fieldLastUpdated = lastUpdated;
            this._fieldObjectCreated = objectCreated;
            this._fieldServerVersion = version;
        }
        
        /// <summary>Searches downwards for the object identified by OID.</summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>Returns the found object or nothing in Delphi</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep(Convert.ToInt64(nOid));
        }
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            return null;
        }
        
        /// <summary>Finds the object that can serve as the parent to the provided sub object..</summary>
        /// <param name="nServerObjectId">The server object id.</param>
        /// <returns>The parent object if found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject(Convert.ToInt64(nServerObjectId));
        }
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            return null;
        }
        
        /// <summary>Gets the child server objects.</summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> the function will only return objects that are already loaded.</param>
        /// <param name="nHierarchyLevel">Level of the hierarchy.</param>
        /// <param name="dictServerObjects">The dictionary server objects.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
        }
        
        /// <summary>Gets the internal child event objects.</summary>
        /// <param name="childObjects">The child objects.</param>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
        }
        
        /// <summary>Searches downwards for the object identified by OID.</summary>
        /// <param name="nOid">The OID.</param>
        /// <returns>Returns the found object or nothing in Delphi</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject(Convert.ToInt64(nOid));
        }
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            return null;
        }
        
        /// <summary>
        /// This helps us to initlaize the data in a proxy object.  It gets chained up to its parent.
        /// </summary>
        /// <param name="data">The data used to initialize the object.</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
        }
        
        /// <summary>
        /// This helps us to initialize all the members in the object.  If a member variable is of the type Proxy object then we should be initializing the member proxy object using its <see cref="SiplaceProxyObject"/> constructor by passing it the session object reference its own member variables.
        /// </summary>
        /// <param name="data">The data used to initialize the object.</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity data) {
            this._fieldIsObjectFolder = data.IsObjectFolder;
            this._fieldObjectServerType = ((ObjectServerType)(data.ObjectServerType_Int));
            this._fieldFolderType = ((Cyretix.As.Oib.SiplacePro.Proxy.Types.FolderType)(data.FolderType_Int));
            this._fieldUserText = data.UserText;
            this._fieldRevision = data.Revision;
            this._fieldRevisionState = (RevisionState)data.RevisionState_Int;
            this._fieldName = data.Name;
            this._fieldDefaultDisplayNameIndex = data.DefaultDisplayNameIndex;
            this._fieldFolderId = data.FolderId_Long;
            lock (this.LockObject) {
                this._fieldListAlias.Clear();
                data.AliasList.ForEach(x => this._fieldListAlias.Add(new Alias(this._session, x)));
            }
                            
            this._fieldDefaultAlias = new Alias(this._session, data.DefaultAlias);
            this._fieldIsResourceObject = data.IsResourceObject;
            this._fieldIsReadOnly = data.IsReadOnly;
            this._fieldLastUpdated = data.LastUpdated;
            this._fieldObjectCreated = data.ObjectCreated;
            this._fieldServerVersion = data.Version;

            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase objBase = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase();
            objBase.ObjectType_Int = data.ObjectType_Int;
            objBase.OID_Long = this.OID_Long;
            this.LoadOBData(objBase);
        }

        /// <summary>
        /// This method is used to process incoming (from server) update notifications. It automtically resets the object state to a state of IsComplete=true.  Assumes that the identity lock has been taken by the caller.
        /// </summary>
        /// <param name="update">This is the update notification that was sent from the server.</param>
        internal void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdateIdentity update) {
            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder newFolder;
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Alias alias;

            // Notification handlers change only cached fields and record no undo entries.
            switch (update.OperationType_Int)
            {
                case (int)MESObjectUpdateType.Add:
                case (int)MESObjectUpdateType.RestoredObject:
                    // Add the alias into the the list of aliases;
                    newFolder = this.SessionInstance.FolderCache.GetFolder(update.FolderID_Long);
                    if ((newFolder != null))
                    {
                        lock (this.LockObject)
                        {
                            // AliasCount is read again inside the lock, so the new alias's number
                            // is the list size plus one, which is its own 1-based display index
                            // once added.
                            this._fieldListAlias.Add(new Alias(this.SessionInstance, this, update.AliasID_Long, (this.AliasCount + 1), update.AliasName, newFolder));
                        }
                    }
                    break;
                case (int)MESObjectUpdateType.ChangeObjType:
                    this._fieldUserText = update.UserText;
                    this._fieldRevision = update.Revision;
                    this._fieldRevisionState = (RevisionState)update.RevisionState_Int;
                    break;
                case (int)MESObjectUpdateType.ChangeName:
                case (int)MESObjectUpdateType.ChangeFolder:
                    // Update the alias 
                    if (!update.IsDefault)
                    {
                        lock (this.LockObject)
                        {
                            bool found = false;

                            foreach (var a in this._fieldListAlias)
                            {
                                if (a.OID_Long == update.AliasID_Long)
                                {
                                    a.ProcessUpdateNotification(update);
                                    found = true;
                                    break;
                                }
                            }

                            if (!found && _fieldDefaultAlias.OID_Long == update.AliasID_Long)
                            {
                                update.IsDefault = true;
                            }
                        }
                    }
                    //now update if the alias is the default.
                    if (update.IsDefault)
                    {
                        // Only ChangeName updates the name. Both ChangeName and ChangeFolder
                        // replace the folder when the notification's folder is in FolderCache.
                        if (update.OperationType_Int == (int) MESObjectUpdateType.ChangeName)
                        {
                            this._fieldName = update.AliasName;
                        }
                        newFolder = this.SessionInstance.FolderCache.GetFolder(update.FolderID_Long);
                        if ((newFolder != null))
                        {
                            // The folder reference and id change only when the folder is cached.
                            // Otherwise the previous folder remains.
                            this._fieldFolder = newFolder;
                            this._fieldFolderId = newFolder.OID_Long;
                        }
                        this._fieldDefaultAlias.ProcessUpdateNotification(update);
                    }
                    break;
                case (int)MESObjectUpdateType.Delete:
                    // Remove the alias from this list.
                    lock (this.LockObject)
                    {
                        // The loop breaks right after Remove, so the enumerator is not advanced
                        // after the list has changed. At most one alias is removed.
                        foreach (var a in _fieldListAlias)
                        {
                            if (a.OID_Long == update.AliasID_Long)
                            {
                                this._fieldListAlias.Remove(a);
                                break;
                            }
                        }
                    }
                    break;
                case (int)MESObjectUpdateType.ChangeDefault:
                    lock (this.LockObject)
                    {
                        foreach (var a in _fieldListAlias)
                        {
                            if (a.OID_Long == update.AliasID_Long)
                            {
                                // The index stored here is the display index of the alias, its
                                // 0-based list position + 1. An alias OID not in the list leaves
                                // the index unchanged.
                                _fieldDefaultDisplayNameIndex = _fieldListAlias.IndexOf(a) + 1;
                                break;
                            }
                        }
                    }
                    break;
                case 19:
                    // User text, revision and revision state are replaced only when IsXmlOverwrite
                    // is set. The timestamps and version are always replaced.
                    if (update.IsXmlOverwrite)
                    {
                        this._fieldUserText = update.UserText;
                        this._fieldRevision = update.Revision;
                        this._fieldRevisionState = (RevisionState)update.RevisionState_Int;
                    }
                    this._fieldObjectCreated = update.ObjectCreated;
                    this._fieldLastUpdated = update.LastUpdated;
                    this._fieldServerVersion = update.ServerVersion;
                    break;
                default:
                    break;
            }
        }
        
        /// <summary>
        /// This method is used during the creation of an object.  In the Identity object we should be updating the Default Alias's OID as well.
        /// </summary>
        /// <param name="nOid">The value of the new OID.</param>
        internal void UpdateOidOfIdentity(long nOid) {
            // The identity's own OID is updated first. Then the default alias and every alias are
            // pointed at the new identity OID so they stay linked after creation.
            this.UpdateOid(nOid);
            if (this._fieldDefaultAlias != null)
            {
                this._fieldDefaultAlias.UpdateIdentity(nOid);
            }
            lock (this.LockObject)
            {
                foreach (var a in this._fieldListAlias)
                {
                    a.UpdateIdentity(nOid);
                }
            }
        }
        
        /// <summary>
        /// This method is used to update the cached copy of the alias name for an identity.  This method should only ever be called when dealing with default aliases.
        /// </summary>
        /// <param name="aliasIndex">The index of the alias that needs a name update.</param>
        /// <param name="strName">The new name of the alias.</param>
        internal void UpdateAliasName(int aliasIndex, string strName)
        {
            // Only index 0 changes the cached name. Other indexes are ignored.
            if (aliasIndex == 0)
            {
                this._fieldName = strName;
            }
        }

        /// <summary>
        /// This method is used to update the identitys folder id.  This method should only really be called with a default alias.
        /// </summary>
        /// <param name="folderId"></param>
        internal void UpdateFolderId(long folderId)
        {
            this._fieldFolderId = folderId;
        }

        internal void UpdateFolderRef()
        {
            // Make sure we have a non-null reference to a folder.
            if (this._fieldFolder == null && this._session.IsServiceAlive)
            {
                // Folder id 0 means the identity lives in the root folder of its folder type. The
                // root folder's OID then replaces 0 as the cached id.
                if (this._fieldFolderId == 0)
                {
                    // This is a root folder
                    this._fieldFolder = SessionInstance.GetRootFolder(FolderType);
                    this._fieldFolderId = _fieldFolder.OID_Long;
                    return;
                }
                // See if we can find a Folder for this identity.
                if (ObjectType.Folder == this.ObjectType)
                {
                    this._fieldFolder = SessionInstance.GetDeletedFolderIdentityForNotification(this._fieldFolderId, false);
                }
                // Update Folder Ref
                if (this._fieldFolder == null)
                {
                    this._fieldFolder = SessionInstance.FolderCache.GetFolder(this._fieldFolderId);
                }

                if (this._fieldFolder == null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Warn, "Identity.UpdateFolderRef(): Could not get Folder from Session. ObjectType '{0}', Name: '{1}', Folder Id: '{2}'", new object[] { this.ObjectType, this.Name, this._fieldFolderId});

                    // As a last resort the root folder is used: the one for FolderType when that
                    // is a real type, otherwise the one whose FolderType value is the object
                    // server type plus 1000. If both checks fail, the folder stays null.
                    if (this.FolderType != FolderType.Null && this.FolderType != FolderType.RootFolder)
                        _fieldFolder = SessionInstance.GetRootFolder(this.FolderType);
                    else if (this._fieldObjectServerType != ObjectServerType.NullValue)
                        _fieldFolder = SessionInstance.GetRootFolder((FolderType) this._fieldObjectServerType + 1000);
                }
            }
        }

        /// <summary>
        /// Converts the proxy class into a datacontract which is suitable for transport over WCF
        /// </summary>
        internal Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ToDataContract() {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity contract = new Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity();
            // Reading Folder here may resolve the folder first. A null folder makes this throw
            // NullReferenceException.
            contract.FolderId_Long = this.Folder.OID_Long;
            contract.FolderType_Int = ((int)(this.Folder.FolderType));
            contract.FullPath = this.FullPath;
            contract.FullTypePath = this.FullTypePath;
            contract.IsDetached = this.IsDetached;
            contract.IsObjectFolder = this.IsObjectFolder;
            contract.IsReadOnly = this.IsReadOnly;
            contract.IsResourceObject = this.IsResourceObject;
            contract.IsSystemObject = this.IsSystemObject;
            contract.Name = this.Name;
            contract.OID_Long = this.OID_Long;
            contract.ObjectServerType_Int = ((int)(this.ObjectServerType));
            contract.ObjectType_Int = ((int)(this.ObjectType));
            contract.ObjectTypeName = this.ObjectTypeName;
            contract.Revision = this.Revision;
            contract.RevisionState_Int = ((int)(this.RevisionState));
            contract.UserText = this.UserText;
            return contract;
        }

       
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects.IIdentity GetChannel() {
            return (Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects.IIdentity)SessionManager.GetChannel<Contracts.Service.Architecture.Objects.IIdentity>("IIdentity", this.SessionInstance);
        }
        
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            return this.GetChannel();
        }
        
        /// <summary>This method implements the <see cref="IBaseProxy.Undo"/> method of the interface.</summary>
        /// <param name="operation">The list of properties to be undone.</param>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            // Only the first property of the operation is undone.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty prop = operation[0];
            PropertyId id = prop.Id;
            object origValue = prop.Value;
            switch (id)
            {
                case PropertyId.Identity_Name:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldName + "] Orig Value = [" + origValue + "].", "Undo");
                    // Undo swaps the values: the current value goes back into the operation, so
                    // running Undo again on the same operation acts as redo.
                    string tempName = this._fieldName;
                    this._fieldName = ((string)(origValue));
                    origValue = tempName;
                    break;
                case PropertyId.Identity_UserText:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldUserText + "] Orig Value = [" + origValue + "].", "Undo");
                    string tempText = this._fieldUserText;
                    this._fieldUserText = ((string)(origValue));
                    origValue = tempText;
                    break;
                case PropertyId.Identity_Revision:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldRevision + "] Orig Value = [" + origValue + "].", "Undo");
                    string tempRev = this._fieldRevision;
                    this._fieldRevision = ((string)(origValue));
                    origValue = tempRev;
                    break;
                case PropertyId.Identity_RevisionState:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldRevisionState + "] Orig Value = [" + origValue + "].", "Undo");
                    RevisionState tempRevState = this._fieldRevisionState;
                    this._fieldRevisionState = ((RevisionState)(origValue));
                    origValue = tempRevState;
                    break;
                case PropertyId.Identity_DefaultDisplayNameIndex:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldDefaultDisplayNameIndex + "] Orig Value = [" + origValue + "].", "Undo");
                    int tempDefDispNmIndx = this._fieldDefaultDisplayNameIndex;
                    this._fieldDefaultDisplayNameIndex = ((int)(origValue));
                    origValue = tempDefDispNmIndx;
                    break;
                case PropertyId.Identity_FolderId:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldFolder + "] Orig Value = [" + origValue + "].", "Undo");
                    Folder tempFolder = this._fieldFolder;
                    this._fieldFolder = ((Folder)(origValue));
                    // A null original folder gives folder id 0, which UpdateFolderRef later reads
                    // as the root folder.
                    this._fieldFolderId = this._fieldFolder?.OID_Long ?? 0;
                    origValue = tempFolder;
                    break;
            }
            
            // Set the undone property value into the operaiton property
            // so it can be stored on the undoStack and used for redo.
            prop.Value = origValue;
        }

        /// <summary>
        /// Gets the object to which the identity is pointing to.
        /// </summary>
        public IObject Object {
            get {
                //all the well known instances are assigned in the ObjectCache constructor using lower than 881 ids
                //ObjectCacheResources starts with id 881
                if (OID_Long > 0 && (OID_Long <= _session.ObjectCache.HighestResourceId || OID_Long < 881))
                {
                    return SessionInstance.GetResourceObject(this.ObjectServerType, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)this.OID_Long);
                }
                else if(IsObjectFolder)
                {
                    return SessionInstance.FolderCache.GetFolder(OID_Long);
                }
                else
                    return SessionInstance.GetObject(this);
            }
        }
        
        IObject Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.FindObject(int nOid) {
            return null;
        }
        
        IObject Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.FindObjectDeep(int nOid) {
            return null;
        }
        
        IObject Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.FindServerObject(int nServerObjectId) {
            return null;
        }
        
        bool Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject.IsReferencedInHierarchy(int nOid) {
            return false;
        }
        
        public override bool Equals(object obj) {
            if (obj == null)
            {
                return false;
            }
            
            if (((object)this == obj))
            {
                return true;
            }
            
            if ((obj.GetType() != typeof(Identity)))
            {
                return false;
            }
            
            return this.Equals(((Identity)(obj)));
        }
        
        public bool Equals(Identity other) {
            if (((object)other == null))
            {
                return false;
            }
            
            if (((object)this == (object)other))
            {
                return true;
            }
            
            // Two distinct Identity instances are equal when their OIDs match. Equals(object) also
            // requires the exact type Identity, so instances of derived types are never equal
            // through it.
            return (other.OID_Long == this.OID_Long);
        }
        
        public override int GetHashCode() {
            return base.GetHashCode();
        }
        
        public static bool operator ==(Identity left, Identity right) {
            // object.Equals handles nulls and then calls the override, so two null references
            // compare equal.
            return object.Equals(left, right);
        }
        
        public static bool operator !=(Identity left, Identity right) {
            return !(object.Equals(left, right));
        }
        
        /// <summary>Returns a string that represents the current object.</summary>
        /// <returns>A string that represents the current object.</returns>
        public override string ToString() {
            return (this.FullTypePath + ("[" + (this.OID_Long + "]")));
        }
        
        public override bool IsNamedObject {
            get {
                return true;
            }
        }
    }
}

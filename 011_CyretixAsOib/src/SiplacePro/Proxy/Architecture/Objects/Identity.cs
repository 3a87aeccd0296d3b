/*
 * Keeps the client-side copy of a server object's identity: its name, folder, user text, revision,
 * revision state, default display-name index and list of aliases. The constructors fill it from a
 * data contract, from a folder, or from a create notification, Reload fetches it again, and
 * ProcessUpdateNotification applies server-side changes. The setters and the alias methods first
 * call the server through the IIdentity channel, inside a TransactionScope with a retry loop. Most
 * setters then record the old value with the RollbackManager, which IUndo.Undo later swaps back.
 * Display names are indexed so that 0 is the identity's own name and folder and n ≥ 1 is
 * _fieldListAlias[n - 1]. The alias list is read and written only under LockObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Util;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Folder = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// An object which knows of any DisplayName of itself
    /// </summary>
    [Serializable]
    public class Identity : ObjectBase, IObject, IProxy, IEquatable<Identity>, IUndo, IDeserializationCallback
    {
        private string _fieldName;
        private string _fieldUserText;
        private string _fieldRevision;
        private RevisionState _fieldRevisionState;
        /// <summary>
        /// Display-name index, where 0 means the identity's own name. It is written by the setter,
        /// Reload, LoadData, Undo and update notifications; the notifications store a list position
        /// plus one.
        /// </summary>
        private int _fieldDefaultDisplayNameIndex;
        /// <summary>
        /// Folder id kept apart from the _fieldFolder reference; 0 makes UpdateFolderRef use the
        /// root folder for FolderType.
        /// </summary>
        private int _fieldFolderId;
        /// <summary>
        /// Aliases other than the default one. Position i holds display name i + 1, and every
        /// access takes LockObject.
        /// </summary>
        private readonly List<Alias> _fieldListAlias = new List<Alias>();
        /// <summary>
        /// Folder reference that UpdateFolderRef resolves from _fieldFolderId when it is null;
        /// Reload clears it when the ids no longer match.
        /// </summary>
        private Folder _fieldFolder;
        private DateTime _fieldLastUpdated;
        private DateTime _fieldObjectCreated;
        private double _fieldServerVersion;
        private bool _fieldIsObjectFolder;
        private ObjectServerType _fieldObjectServerType;
        private FolderType _fieldFolderType;
        /// <summary>
        /// Alias that stands for display index 0; GetAlias and GetAliasId check it before the list,
        /// and the Name setter renames it.
        /// </summary>
        private Alias _fieldDefaultAlias;
        private bool _fieldIsResourceObject;
        private bool _fieldIsReadOnly;

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Runs after the serialized graph is rebuilt: it binds this instance to the session
            // that is initializing for deserialization and registers it in that session's
            // IdentityCache under its OID.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            _session.IdentityCache.Add(OID, this);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Identity"/> class.
        /// </summary>
        [Obsolete()]
        public Identity() : base()
        {
            // GetAlias, GetAliasId and the Name setter dereference the default alias, so even this
            // instance gets one.
            _fieldDefaultAlias = new Alias(this);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Identity"/> class.
        /// </summary>
        /// <param name="session">The session.</param>
        /// <param name="data">The data.</param>
        internal Identity(Session session, Contracts.Data.Architecture.Objects.Identity data, bool bAddToIdentityCache) : base(session)
        {
            //if the OID has been corrected due to a resolve conflict, update it now
            if (data.OID < 0)
            {
                // Only negative OIDs are looked up. The data contract itself is rewritten, so the
                // caller's object also carries the mapped id afterwards; an unmapped negative OID
                // is kept as it is.
                if (SessionInstance.MapOids.ContainsKey(data.OID))
                {
                    data.OID = SessionInstance.MapOids[data.OID];
                }
            }
            // The OID must be set before LoadData, because LoadData passes OID into the base data
            // through LoadOBData.
            SetOid(data.OID);
            LoadData(data);
            // Callers can build a detached instance that stays out of the session's IdentityCache.
            if (bAddToIdentityCache)
            {
                session.IdentityCache.Add(OID, this);
            }
        }

        internal Identity(Session session, Folder folder) : base(session)
        {
            // Builds the identity of a folder: it is a folder object whose own folder is the
            // parent of the given folder.
            _fieldIsObjectFolder = true;
            _fieldObjectServerType = ObjectServerType.Folder;
            _fieldFolderType = folder.TypeOfFolder;
            _fieldName = folder.Name;
            _fieldDefaultDisplayNameIndex = 0;
            // The parent id becomes this identity's folder id; a parent id of 0 later resolves to
            // the root folder of _fieldFolderType.
            _fieldFolderId = folder.ParentId;
            SetOid(folder.OID);
            _fieldDefaultAlias = new Alias(this);
            // 9 is the object type value that the notification constructor also tests for when it
            // sets _fieldIsObjectFolder.
            Contracts.Data.Architecture.BaseClasses.ObjectBase nb = new Contracts.Data.Architecture.BaseClasses.ObjectBase
                {
                    ObjectType_Int = 9,
                    OID = OID
                };
            LoadOBData(nb);
            _fieldIsResourceObject = false;
            _fieldIsReadOnly = false;

            // Unlike the other constructors, this one always registers the identity in the
            // IdentityCache.
            session.IdentityCache.Add(OID, this);
        }

        internal Identity(Session session, NotificationCreateObject createObjNotification, bool bLocalUpdate)
            : base(session)
        {
            // An object type value of 9 marks the created object as a folder, as in the folder
            // constructor.
            _fieldIsObjectFolder = (createObjNotification.ObjectType_Int == 9);
            _fieldObjectServerType = (ObjectServerType) createObjNotification.ObjectType_Int;
            _fieldFolderType = (FolderType) createObjNotification.FolderType_Int;
            _fieldUserText = createObjNotification.UserText;
            _fieldName = createObjNotification.AliasName;
            _fieldDefaultDisplayNameIndex = 0;
            _fieldLastUpdated = createObjNotification.LastUpdated;
            _fieldObjectCreated = createObjNotification.ObjectCreated;
            _fieldServerVersion = createObjNotification.ServerVersion;
            _fieldFolderId = createObjNotification.FolderID;
            SetOid(createObjNotification.OID);
            // The default alias is built from the notification rather than bound to this instance
            // as in the folder constructor.
            _fieldDefaultAlias = new Alias(session, createObjNotification);
            LoadData(createObjNotification);
            _fieldIsResourceObject = false;
            _fieldIsReadOnly = false;
            // A local update leaves the identity out of the IdentityCache; any other notification
            // registers it under its OID.
            if (!bLocalUpdate)
            {
                session.IdentityCache.Add(OID, this);
            }
        }

        /// <summary>
        /// Reloads this object from the server.  This is used for changes to the object which were not
        /// made locally.  Reload ignores any local changes.
        /// </summary>
        public override void Reload()
        {
            // The server values replace local ones without rollback records, so uncommitted local
            // changes are lost. The object kind and folder type are not reloaded; a folder
            // reference that no longer matches the folder id is dropped and resolved again.
            Contracts.Data.Architecture.Objects.Identity data = ReliableChannelHelper.ExecuteDelegate((IProxy)SessionInstance, SessionInstance,
                                                                                        SessionInstance.GetChannel().GetIdentityNoRetry, OID);
            _fieldUserText = data.UserText;
            _fieldRevision = data.Revision;
            _fieldRevisionState = (RevisionState) data.RevisionState_Int;
            _fieldName = data.Name;
            _fieldDefaultDisplayNameIndex = data.DefaultDisplayNameIndex;
            _fieldLastUpdated = data.LastUpdated;
            _fieldObjectCreated = data.ObjectCreated;
            _fieldServerVersion = data.Version;
            _fieldFolderId = data.FolderId;
            if (_fieldFolder != null && _fieldFolder.OID != _fieldFolderId)
                _fieldFolder = null;
            _fieldDefaultAlias = new Alias(SessionInstance, data.DefaultAlias);
            // The OID is mapped after the fields are copied but before the alias list and base
            // data are rebuilt, so LoadOBData receives the mapped id.
            if (data.OID < 0)
            {
                if (SessionInstance.MapOids.ContainsKey(data.OID))
                {
                    SetOid(SessionInstance.MapOids[data.OID]);
                }
            }
            // The list is cleared and refilled under the lock, so readers that also take
            // LockObject never see a half-built list.
            lock (LockObject)
            {
                _fieldListAlias.Clear();
                foreach (Contracts.Data.Architecture.Objects.Alias aliasData in data.AliasList)
                {
                    _fieldListAlias.Add(new Alias(SessionInstance, aliasData));
                }
            }
            Contracts.Data.Architecture.BaseClasses.ObjectBase nb = new Contracts.Data.Architecture.BaseClasses.ObjectBase
                {
                    ObjectType_Int = (int) data.ObjectType_Int,
                    OID = OID
                };
            LoadOBData(nb);
            // These two flags are read again from the server, although no setter in this class
            // changes them.
            _fieldIsResourceObject = data.IsResourceObject;
            _fieldIsReadOnly = data.IsReadOnly;
        }

        ///<summary>
        ///Search downwards in the node hierarchy for a given object with the
        /// OID used as parameter
        ///</summary>
        public override IObject FindObjectDeep(int nOid)
        {
            // An identity has no child nodes, so a search below it finds nothing.
            return null;
        }

        /// <summary>
        /// Find down in the node hierarchy for a server object with the OID used as COB number
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            // There are no server objects below an identity to match.
            return null;
        }

        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
                                                   Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Identities do not have child server object
        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Identities do not have child sub object
        }

        /// <summary>
        /// Shallow lookup likewise has nothing to search.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            return null;
        }

        /// <summary>
        /// Gets the truncated path.
        /// </summary>
        /// <param name="nMaxPath">The max path.</param>
        /// <param name="nMaxName">Max name.</param>
        /// <returns></returns>
        public string GetTruncatedPath(int nMaxPath, int nMaxName)
        {
            // Paths up to nMaxPath + nMaxName characters are returned unchanged; with 40 and 40,
            // an 80-character path comes back as it is.
            string sPath = FullPath;
            if (nMaxPath + nMaxName < sPath.Length)
            {
                string sPath1 = Folder.FullPath;
                string sName = Name;
                if (nMaxPath < sPath1.Length)
                {
                    // Cuts the folder part to exactly nMaxPath characters. Example: a 50-character
                    // folder path with nMaxPath 40 keeps 36 characters and adds the 4-character
                    // "\..\" marker. If the folder path is longer than nMaxPath, nMaxPath must be
                    // at least 4, or Substring throws.
                    sPath1 = sPath1.Substring(0, nMaxPath - 4); // remove 4 chars to add 4 chars "+ \..\"
                    sPath1 += @"\..\";
                }
                if (nMaxName < sName.Length)
                {
                    sName = sName.Substring(nMaxName);
                }
                // A truncated folder part already ends with a backslash, and an empty one needs no
                // separator, so the backslash is added only in the other cases.
                sPath = sPath1.Length == 0 || sPath1.EndsWith(@"\") ? sPath1 + sName : sPath1 + @"\" + sName;
            }
            return sPath;
        }

        /// <summary>
        /// Gets the display path.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public string GetDisplayPath(int index)
        {
            // A folder identity with a positive OID takes its path from the folder that Object
            // finds in FolderCache; if there is none, only the stored name is returned.
            if (IsObjectFolder && OID > 0) //If the folder comes from a job, it will still be in the FolderCache.
            {
                Folder folder = (Folder) Object;
                if (folder != null)
                    return folder.FullPath;
                return _fieldName;
            }
            else if (index < DisplayNameCount)
            {
                if (index == 0)
                {
                    return FullPath;
                }
                else
                {
                    lock (LockObject)
                    {
                        return _fieldListAlias[index - 1].FullPath;
                    }
                }
            }
            return FullPath;
        }

        /// <summary>
        /// Adds the display name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="folder">The folder.</param>
        public void AddDisplayName(string name, Folder folder)
        {
            try
            {
                // A null folder throws here; the exception is logged and rethrown like every other
                // failure.
                AddDisplayName(name, folder.OID);
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"Identity:AddDisplayName(): Got exception!", Logger.LogLevel.Error,ex);
                throw;
            }
        }

        /// <summary>
        /// Adds the display name.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="folder">The folder.</param>
        public void AddDisplayName(string name, int folder)
        {
            try
            {
                // The null check is inside the try, so the ArgumentNullException is also logged
                // before it is rethrown.
                if (name == null)
                {
                    throw new ArgumentNullException("name");
                }

                // The retry pattern shared by the server calls in this class works as follows:
                // while the counter is below MaxNumberOfRetryAttempts, a service known to be down
                // (outside initialization) is probed with ForceCheckAlive, which may advance the
                // counter; otherwise the call is made and the loop breaks. Communication and
                // socket errors go to HandleCommunicationError, which updates the counter. Any
                // other exception leaves the scope without Commit.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            }
                            else
                            {
                                // The server adds the name first, so a failure here changes no
                                // local state.
                                GetChannel().AddDisplayName(OID, name, folder);
                                lock (LockObject)
                                {
                                    // The whole alias list is fetched again rather than appended
                                    // to, so the local entries carry the server's ids and order.
                                    List<Contracts.Data.Architecture.Objects.Alias> newAliasList =
                                        GetChannel().get_AliasList(OID);

                                    _fieldListAlias.Clear();
                                    foreach (Contracts.Data.Architecture.Objects.Alias aliasData in newAliasList)
                                    {
                                        _fieldListAlias.Add(new Alias(SessionInstance, aliasData));
                                    }
                                }
                                // Alias-list changes get no per-property RollbackManager record
                                // like the setters do; instead this object is handed to
                                // RequiresReloadOnRollback.
                                SessionInstance.RequiresReloadOnRollback(this);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                    }
                    // Commit is reached whenever the loop ends, whether it broke after success or
                    // the counter reached the limit.
                    scope.Commit();
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"Identity:AddDisplayName(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Validates the name.
        /// </summary>
        /// <param name="newName">The new name.</param>
        /// <param name="folder">The folder.</param>
        /// <returns></returns>
        public bool ValidateName(string newName, Folder folder)
        {
            // Stays false if no server call succeeds before the retries run out; otherwise the
            // method returns the server's answer unchanged.
            bool bAliasExists = false;
            if (newName == null)
            {
                throw new ArgumentNullException("newName");
            }
            if (folder == null)
            {
                throw new ArgumentNullException("folder");
            }
            try
            {
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            }
                            else
                            {
                                // Asks the server with this identity's OID, the proposed name and
                                // the target folder's OID; no local state changes.
                                bAliasExists = GetChannel().ValidateName(OID, newName, folder.OID);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                    }
                    scope.Commit();
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"Identity:ValidateName(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            return bAliasExists;
        }

        /// <summary>
        /// Removes the display name.
        /// </summary>
        /// <param name="alias"></param>
        /// <param name="bDisplaySameAsAlias">If TRUE, all aliases with same name as removed alias are removed</param>
        public void RemoveDisplayName(Alias alias, bool bDisplaySameAsAlias)
        {
            if (alias == null)
            {
                throw new ArgumentNullException("alias");
            }
            try
            {
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            }
                            else
                            {
                                // The server removes by alias id; only the given Alias instance is
                                // removed locally, whatever bDisplaySameAsAlias asked the server
                                // to do.
                                GetChannel().RemoveDisplayNameByAliasId(OID, alias.OID, bDisplaySameAsAlias);
                                lock (LockObject)
                                {
                                    // List.Remove drops the first entry that Alias.Equals matches,
                                    // and does nothing if none matches.
                                    _fieldListAlias.Remove(alias);
                                }
                                SessionInstance.RequiresReloadOnRollback(this);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                    }
                    scope.Commit();
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"Identity:RemoveDisplayName(Alias alias, bool bDisplaySameAsAlias): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Removes the display name.
        /// </summary>
        /// <param name="index">The index must be a value higher than 0 (identity name itself cannot be removed).</param>
        /// <param name="bDisplaySameAsAlias">If TRUE, all aliases with same name as removed alias are removed</param>
        public void RemoveDisplayName(int index, bool bDisplaySameAsAlias)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            }
                            else
                            {
                                // The server gets the display-name index unchanged, and the local
                                // list is trimmed only after the call returns.
                                GetChannel().RemoveDisplayName(OID, index, bDisplaySameAsAlias);
                                lock (LockObject)
                                {
                                    // A display-name index maps to list position index - 1, so
                                    // removing display name 2 removes _fieldListAlias[1] and
                                    // shifts the later aliases down by one.
                                    _fieldListAlias.RemoveAt(index - 1);
                                }
                                SessionInstance.RequiresReloadOnRollback(this);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                    }
                    scope.Commit();
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"Identity:RemoveDisplayName(int index, bool bDisplaySameAsAlias): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Removes the display name.
        /// </summary>
        /// <param name="index">The index must be a value higher than 0 (identity name itself cannot be removed).</param>
        public void RemoveDisplayName(int index)
        {
            try
            {
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            }
                            else
                            {
                                // Same as the overload above, but without the bDisplaySameAsAlias
                                // flag in the server call.
                                GetChannel().RemoveDisplayName(OID, index);
                                lock (LockObject)
                                {
                                    // Display-name index to list position: index 1 is
                                    // _fieldListAlias[0].
                                    _fieldListAlias.RemoveAt(index - 1);
                                }
                                SessionInstance.RequiresReloadOnRollback(this);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                    }
                    scope.Commit();
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog(@"Identity:RemoveDisplayName(int index): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the display name.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns>The name string.</returns>
        public string GetDisplayName(int index)
        {
            // Index 0 is the stored name; any other index reads alias index - 1, so the valid
            // range is 0 to AliasCount.
            if (index == 0)
            {
                return _fieldName;
            }
            else
            {
                lock (LockObject)
                {
                    return _fieldListAlias[index - 1].Name;
                }
            }
        }

        /// <summary>
        /// Gets an Alias from its OID.  Includes the default name alias that some identities have.
        /// Returns null if the alias was not found in the list.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public Alias GetAlias(int nOid)
        {
            lock (LockObject)
            {
                // The default alias is matched first; a list alias is found by id, and null comes
                // back when nothing matches.
                if (nOid == _fieldDefaultAlias.OID)
                {
                    return _fieldDefaultAlias;
                }
                return _fieldListAlias.FirstOrDefault(alias => alias.OID == nOid);
            }
        }

        /// <summary>
        /// Gets the alias id.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public int GetAliasId(int index)
        {
            if (index == 0)
            {
                // Index 0 gives the default alias id, not the identity's own OID.
                return _fieldDefaultAlias.OID;
            }
            else
            {
                lock (LockObject)
                {
                    return _fieldListAlias[index - 1].OID;
                }
            }
        }

        /// <summary>
        /// Gets the display folder.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <returns></returns>
        public Folder GetDisplayFolder(int index)
        {
            if (index == 0)
            {
                // Index 0 goes through the Folder property, which resolves the folder reference on
                // demand; aliases return their own folder.
                return Folder;
            }
            else
            {
                lock (LockObject)
                {
                    return _fieldListAlias[index - 1].Folder;
                }
            }
        }

        /// <summary>
        /// Sets the display name.
        /// </summary>
        /// <param name="aliasIndex">0 to AliasCount.  0 is the default name.  values 1..AliasCount are display names.</param>
        /// <param name="newName">The new name.</param>
        public void SetAliasName(int aliasIndex, string newName)
        {
            // This index is a position in the alias list, 0 to AliasCount - 1, not a display-name
            // index. SetAliasName(0, x) renames the first alias, which PutDisplayName reaches as
            // index 1.
            if (aliasIndex >= AliasCount || aliasIndex < 0)
                throw new ArgumentOutOfRangeException("aliasIndex");
            // AliasList is a new list that holds the same Alias instances, so the rename reaches
            // the stored alias.
            AliasList[aliasIndex].Name = newName;
        }

        /// <summary>
        /// Puts the display name.
        /// </summary>
        /// <param name="displayNameIndex">Index of the display name.</param>
        /// <param name="newName">The new name.</param>
        public void PutDisplayName(int displayNameIndex, string newName)
        {
            // Valid display-name indices run from 0 to AliasCount; with 2 aliases, 0, 1 and 2 are
            // accepted.
            if (displayNameIndex >= (AliasCount + 1) || displayNameIndex < 0)
                throw new ArgumentOutOfRangeException("displayNameIndex");

            if (displayNameIndex == 0)
            {
                // Index 0 goes through the Name setter, which means a server call, a rollback
                // record and a rename of the default alias.
                Name = newName;
            }
            else
            {
                AliasList[displayNameIndex - 1].Name = newName;
            }
        }

        /// <summary>
        /// Moves the display name.
        /// </summary>
        /// <param name="displayNameIndex">Index of the display name.</param>
        /// <param name="newFolder">The new folder.</param>
        public void MoveDisplayName(int displayNameIndex, Folder newFolder)
        {
            if (displayNameIndex >= (AliasCount + 1) || displayNameIndex < 0)
                throw new ArgumentOutOfRangeException("displayNameIndex");

            if (displayNameIndex == 0)
            {
                // Index 0 goes through the Folder setter, with its folder-type check and its
                // rollback record.
                Folder = newFolder;
            }
            else
            {
                AliasList[displayNameIndex - 1].Folder = newFolder;
            }
        }

        /// <summary>
        /// Changes the name and folder.
        /// </summary>
        /// <param name="newName">The new name.</param>
        /// <param name="newFolder">The new folder.</param>
        public void ChangeNameAndFolder(string newName, Folder newFolder)
        {
            // Both setters open their own scopes inside this one. This scope commits only after
            // both return, and if either throws, Commit is skipped.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                Name = newName;
                Folder = newFolder;
                scope.Commit();
            }
        }

        /// <summary>
        /// Gets the display names list.
        /// </summary>
        /// <value>The display names list.</value>
        public List<Alias> AliasList
        {
            get
            {
                lock (LockObject)
                {
                    // Returns a snapshot taken under the lock, so callers can enumerate it without
                    // holding LockObject; adding or removing entries in the copy does not change
                    // the identity.
                    return new List<Alias>(_fieldListAlias);
                }
            }
        }

        /// <summary>
        /// Gets the truncated path.
        /// </summary>
        /// <value>The truncated path.</value>
        public string TruncatedPath
        {
            get
            {
                // A path is shortened only when it is longer than 80 characters.
                return GetTruncatedPath(40, 40);
            }
        }

        /// <summary>
        /// Gets the full path.
        /// </summary>
        /// <value>The full path.</value>
        public string FullPath
        {
            get
            {
                // A missing folder, or one with an empty path, gives just the name; otherwise the
                // parts are joined with a backslash, so folder "A\B" and name "X" give "A\B\X".
                // Reading Folder may resolve the folder reference first.
                if (Folder == null || string.IsNullOrEmpty(Folder.FullPath))
                {
                    return Name;
                }
                else
                    return Folder.FullPath + @"\" + Name;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [is object folder].
        /// </summary>
        /// <value><c>true</c> if [is object folder]; otherwise, <c>false</c>.</value>
        public bool IsObjectFolder
        {
            get
            {
                return _fieldIsObjectFolder;
            }
        }

        /// <summary>
        /// Gets the full type path.
        /// </summary>
        /// <value>The full type path.</value>
        public string FullTypePath
        {
            get
            {
                // Like FullPath, prefixed with the object server type's enum name and a colon;
                // type T, folder "A\B" and name "X" give "T:A\B\X".
                if (Folder == null || string.IsNullOrEmpty(Folder.FullPath))
                {
                    return ObjectServerType + @":" + Name;
                }
                else
                    return ObjectServerType + @":" + Folder.FullPath + @"\" + Name;
            }
        }

        /// <summary>
        /// Gets the type of the object server.
        /// </summary>
        /// <value>The type of the object server.</value>
        public ObjectServerType ObjectServerType
        {
            get { return _fieldObjectServerType; }
        }

        /// <summary>
        /// Gets the type of the folder.
        /// </summary>
        /// <value>The type of the folder.</value>
        public FolderType FolderType
        {
            get
            {
                return _fieldFolderType;
            }
        }

        /// <summary>
        /// Gets or sets the user text.
        /// </summary>
        /// <value>The user text.</value>
        public string UserText
        {
            get
            {
                return _fieldUserText;
            }
            set
            {
                // The setters share one order: server call, then a RollbackManager record of the
                // old value, then the field write. If the server call throws, nothing is recorded
                // and the field keeps its value.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            }
                            else
                            {
                                GetChannel().set_UserText(OID, value);
                                // The old value goes to the RollbackManager under
                                // Identity_UserText, and IUndo.Undo swaps it back.
                                SessionInstance.RollbackManager.Set(_fieldUserText, PropertyId.Identity_UserText, this);
                                _fieldUserText = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(@"Identity: UserText: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Gets or sets the revision.
        /// </summary>
        /// <value>The revision.</value>
        public string Revision
        {
            get
            {
                return _fieldRevision;
            }
            set
            {
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            }
                            else
                            {
                                // Same pattern as UserText, recorded under Identity_Revision.
                                GetChannel().set_Revision(OID, value);
                                SessionInstance.RollbackManager.Set(_fieldRevision, PropertyId.Identity_Revision, this);
                                _fieldRevision = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(@"Identity: Revision: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Gets or sets the state of the revision.
        /// </summary>
        /// <value>The state of the revision.</value>
        public RevisionState RevisionState
        {
            get
            {
                return _fieldRevisionState;
            }
            set
            {
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            }
                            else
                            {
                                // The state goes to the server as its int value.
                                GetChannel().set_RevisionState_Int(OID, (int) value);
                                SessionInstance.RollbackManager.Set(_fieldRevisionState, PropertyId.Identity_RevisionState,
                                                                    this);
                                _fieldRevisionState = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(@"Identity: RevisionState: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get
            {
                return _fieldName;
            }
            set
            {
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            }
                            else
                            {
                                // Same server-first order as the other setters.
                                GetChannel().set_Name(OID, value);
                                SessionInstance.RollbackManager.Set(_fieldName, PropertyId.Identity_Name, this);
                                _fieldName = value;
                                // Keeps the default alias, which stands for display index 0, in
                                // step with the new name.
                                _fieldDefaultAlias.Rename(value);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(@"Identity: Name: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Gets the display name count not including the default name.
        /// </summary>
        /// <value>The alias count.</value>
        public int AliasCount
        {
            get
            {
                lock (LockObject)
                {
                    // Counts only the list aliases, not the default name.
                    return _fieldListAlias.Count;
                }
            }
        }

        /// <summary>
        /// Gets the display names count.
        /// </summary>
        /// <value>The display names count.</value>
        public int DisplayNameCount
        {
            get
            {
                // Adds one for the identity's own name at index 0; 2 aliases give 3 display names,
                // indices 0 to 2.
                return AliasCount + 1;
            }
        }

        /// <summary>
        /// Gets or sets the index of the default display name.
        /// </summary>
        /// <value>The index of the default display name.</value>
        public int DefaultDisplayNameIndex
        {
            get
            {
                return _fieldDefaultDisplayNameIndex;
            }
            set
            {
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                            }
                            else
                            {
                                // The value is not range-checked locally; it is sent to the server
                                // as it is.
                                GetChannel().set_DefaultDisplayNameIndex(OID, value);
                                SessionInstance.RollbackManager.Set(_fieldDefaultDisplayNameIndex,
                                                                    PropertyId.Identity_DefaultDisplayNameIndex, this);
                                _fieldDefaultDisplayNameIndex = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(@"Identity: DefaultDisplayNameIndex: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Gets or sets the folder.
        /// </summary>
        /// <value>The folder.</value>
        public Folder Folder
        {
            get
            {
                // Resolves the reference from _fieldFolderId on first use, or after Reload has
                // dropped a stale one.
                UpdateFolderRef();
                return _fieldFolder;
            }
            set
            {
                // Setting the current folder again, or null over null, costs no server call and
                // leaves no rollback record.
                if ((_fieldFolder != null && _fieldFolder.Equals(value)) || _fieldFolder == null && value == null)
                {
                    return;
                }
                // The folder's type, mapped by Globals.ToObjectServerType, must match this
                // identity's object server type.
                if (!(Globals.ToObjectServerType(value.TypeOfFolder) == ObjectServerType))
                {
                    throw new ArgumentException("The provided folder is of the wrong type.  The folder should be a " +
                                                ObjectServerType + " folder.");
                }
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCounter = 0;
                    while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                                // Here the service is marked alive right after the probe, before
                                // the server call is tried.
                                SessionInstance.IsServiceAlive = true;
                            }
                            else
                            {
                                GetChannel().set_Folder(OID, value.OID);
                                // The rollback record holds the old Folder reference under
                                // Identity_FolderId; Undo casts it back to Folder and derives the
                                // id from it.
                                SessionInstance.RollbackManager.Set(_fieldFolder, PropertyId.Identity_FolderId, this);
                                // The id and the reference change together, so UpdateFolderRef and
                                // Reload's mismatch check see a consistent pair.
                                _fieldFolderId = value.OID;
                                _fieldFolder = value;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                        catch (SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog(@"Identity: Folder: Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    scope.Commit();
                }
            }
        }

        /// <summary>
        /// Gets the server parent of this subobject. Null if this subobject doesn't have a server parent
        /// </summary>
        public IObject ServerParent
        {
            // The same lookup as Object: a resource object, a cached folder, or the session's
            // object for this identity.
            get { return Object; }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is resource object.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is resource object; otherwise, <c>false</c>.
        /// </value>
        public bool IsResourceObject
        {
            get
            {
                return _fieldIsResourceObject;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is read only.
        /// </summary>
        /// <value><c>true</c> if this instance is read only; otherwise, <c>false</c>.</value>
        public bool IsReadOnly
        {
            get
            {
                return _fieldIsReadOnly;
            }
        }

        /// <summary>
        /// Gets the time stamp.
        /// </summary>
        public DateTime LastUpdated
        {
            get { return _fieldLastUpdated; }
        }

        /// <summary>
        /// Time stamp when object was initially created.
        /// </summary>
        public DateTime ObjectCreated
        {
            get { return _fieldObjectCreated; }
        }

        /// <summary>
        /// Unique version of the object.
        /// </summary>
        public double Version
        {
            get { return _fieldServerVersion; }
        }

        /// <summary>
        /// Sets the time stamps.
        /// </summary>
        /// <param name="lastUpdated">The last updated.</param>
        /// <param name="objectCreated">The object created.</param>
        internal void UpdateTimeStamps(DateTime lastUpdated, DateTime objectCreated, double version)
        {
            // Updates the timestamps and version locally only, with no server call and no rollback
            // record.
            _fieldLastUpdated = lastUpdated;
            _fieldObjectCreated = objectCreated;
            _fieldServerVersion = version;
        }

        #region IObject Members
        
        /// <summary>
        /// Find the given OID down the object hierarchy
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Identities have no children, so the internal hierarchy searches return nothing as
            // well.
            return null;
        }
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return null;
        }
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            return;
        }
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            return;
        }
        public override IObject InternalFindObject(int nOid)
        {
            return null;
        }
        #endregion

        #region ProxyBase overrides
        /// <summary>
        /// Left empty; identity fields are loaded by LoadData from the full identity contract.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
        }

        /// <summary>
        /// Overwrites every stored field from the contract but leaves _fieldFolder as it is, unlike
        /// Reload, which drops a reference whose id no longer matches.
        /// </summary>
        internal void LoadData(Contracts.Data.Architecture.Objects.Identity data)
        {
            _fieldIsObjectFolder = data.IsObjectFolder;
            _fieldObjectServerType = (ObjectServerType)data.ObjectServerType_Int;
            _fieldFolderType = (FolderType)data.FolderType_Int;
            _fieldUserText = data.UserText;
            _fieldRevision = data.Revision;
            _fieldRevisionState = (RevisionState)data.RevisionState_Int;
            _fieldName = data.Name;
            _fieldDefaultDisplayNameIndex = data.DefaultDisplayNameIndex;
            _fieldFolderId = data.FolderId;
            lock (LockObject)
            {
                _fieldListAlias.Clear();
                foreach (Contracts.Data.Architecture.Objects.Alias aliasData in data.AliasList)
                {
                    _fieldListAlias.Add(new Alias(_session, aliasData));
                }
            }
            // The default alias is rebuilt from the contract, so any earlier default alias
            // instance is no longer referenced here.
            _fieldDefaultAlias = new Alias(_session, data.DefaultAlias);
            _fieldIsResourceObject = data.IsResourceObject;
            _fieldIsReadOnly = data.IsReadOnly;
            _fieldLastUpdated = data.LastUpdated;
            _fieldObjectCreated = data.ObjectCreated;
            _fieldServerVersion = data.Version;
            // Uses the current OID, so SetOid must run before this method, as the data-contract
            // constructor does.
            Contracts.Data.Architecture.BaseClasses.ObjectBase nb = new Contracts.Data.Architecture.BaseClasses.ObjectBase
                {
                    ObjectType_Int = (int)data.ObjectType_Int,
                    OID = OID
                };
            LoadOBData(nb);
        }
        #endregion

        #region Identity-internal methods

        /// <summary>
        /// Processes the notification.
        /// </summary>
        /// <param name="update">The update.</param>
        internal void ProcessUpdateNotification(NotificationUpdateIdentity update)
        {
            // Applies a server notification directly to the fields; none of these changes reach
            // the RollbackManager. Operation values not listed, like 5 to 8, change nothing.
            switch (update.OperationType_Int)
            {
                case 0:
                case 18:
                    {
                        // A new alias is added only if its folder is in FolderCache; otherwise the
                        // notification is dropped.
                        Folder folder = SessionInstance.FolderCache.GetFolder(update.FolderID);
                        if (folder != null)
                        {
                            lock (LockObject)
                            {
                                // AliasCount takes LockObject again, which Monitor allows on the
                                // same thread. The value is the display index the new entry gets:
                                // with 2 aliases it becomes 3.
                                _fieldListAlias.Add(new Alias(SessionInstance, this, update.AliasID,
                                                                AliasCount + 1, update.AliasName, folder));
                            }
                        }
                        break;
                    }
                case 9:
                    {
                        // Replaces the text fields outright, with no server call and no undo
                        // record.
                        _fieldUserText = update.UserText;
                        _fieldRevision = update.Revision;
                        _fieldRevisionState = (RevisionState)update.RevisionState_Int;
                        break;
                    }
                case 2:
                case 3:
                    {
                        // A default-alias change affects the identity's own folder, and in case 2
                        // also its name. The folder is changed only when FolderCache has it.
                        if (update.IsDefault)
                        {
                            if (update.OperationType_Int == 2)
                            {
                                _fieldName = update.AliasName;
                            }
                            Folder folder = SessionInstance.FolderCache.GetFolder(update.FolderID);
                            if (folder != null)
                            {
                                _fieldFolder = folder;
                                _fieldFolderId = folder.OID;
                            }
                            _fieldDefaultAlias.ProcessUpdateNotification(update);
                        }
                        else
                        {
                            lock (LockObject)
                            {
                                // Every alias with a matching id receives the update; the loop
                                // does not stop at the first match.
                                foreach (Alias alias in _fieldListAlias)
                                {
                                    if (alias.OID == update.AliasID)
                                    {
                                        alias.ProcessUpdateNotification(update);
                                    }
                                }
                            }
                        }
                        break;
                    }
                case 1:
                    {
                        lock (LockObject)
                        {
                            foreach (Alias alias in _fieldListAlias)
                            {
                                if (alias.OID == update.AliasID)
                                {
                                    // The break is needed: removing from a list while foreach
                                    // enumerates it makes the next MoveNext throw
                                    // InvalidOperationException. Only the first alias with that id
                                    // is removed.
                                    _fieldListAlias.Remove(alias);
                                    break;
                                }
                            }
                        }
                        break;
                    }
                case 4:
                    {
                        lock (LockObject)
                        {
                            foreach (Alias alias in _fieldListAlias)
                            {
                                if (alias.OID == update.AliasID)
                                {
                                    // Stores the display-name index of the matching alias, its
                                    // list position plus one.
                                    // If no alias matches, the index keeps its current value, and
                                    // if several match, the last one wins.
                                    _fieldDefaultDisplayNameIndex = _fieldListAlias.IndexOf(alias) + 1;
                                }
                            }
                        }
                        break;
                    }
                case 19:
                    {
                        // The timestamps and version are always taken, but the text fields only
                        // when IsXmlOverwrite is set.
                        if (update.IsXmlOverwrite)
                        {
                            _fieldUserText = update.UserText;
                            _fieldRevision = update.Revision;
                            _fieldRevisionState = (RevisionState)update.RevisionState_Int;
                        }
                        _fieldObjectCreated = update.ObjectCreated;
                        _fieldLastUpdated = update.LastUpdated;
                        _fieldServerVersion = update.ServerVersion;
                        break;
                    }
                case 5:
                    {
                        break;
                    }
                case 6:
                    {
                        break;
                    }
                case 7:
                    {
                        break;
                    }
                case 8:
                    {
                        break;
                    }
            }
        }

        /// <summary>
        /// Updates the oid of identity.
        /// </summary>
        /// <param name="nOid">The stO id.</param>
        internal void UpdateOidOfIdentity(int nOid)
        {
            // Propagates the new OID to the default alias and to every list alias, so they refer
            // to this identity by its new id.
            UpdateOid(nOid);
            _fieldDefaultAlias?.UpdateIdentity(nOid);
            lock (LockObject)
            {
                foreach (Alias alias in _fieldListAlias)
                {
                    alias.UpdateIdentity(nOid);
                }
            }
        }

        /// <summary>
        /// Call by Alias so that Name is updated for key 0.
        /// </summary>
        /// <param name="aliasIndex">Index</param>
        /// <param name="strName">New name</param>
        internal void UpdateAliasName(int aliasIndex, string strName)
        {
            // Only index 0 touches the identity's own name, without a server call or rollback
            // record; other indices are ignored here.
            if (aliasIndex == 0)
            {
                _fieldName = strName;
            }
        }

        /// <summary>
        /// Calls the by Alias so that FolderId is updated for key 0.
        /// </summary>
        /// <param name="folderId"></param>
        internal void UpdateFolderId(int folderId)
        {
            // Only the id changes; an already resolved _fieldFolder stays and is still returned by
            // Folder until it is cleared.
            _fieldFolderId = folderId;
        }

        /// <summary>
        /// Updates the folder ref.
        /// </summary>
        internal void UpdateFolderRef()
        {
            // Order of lookup: id 0 gives the root folder for FolderType; folders first try the
            // deleted-folder lookup, then FolderCache; after that the root folders are tried. If
            // all of these fail, the reference stays null and the next read tries again.
            if (_fieldFolder == null)
            {
                if (_fieldFolderId == 0)
                {
                    _fieldFolder = SessionInstance.GetRootFolder(FolderType);
                    _fieldFolderId = _fieldFolder.OID;
                }
                else
                {
                    if (ObjectType == ObjectType.Folder)
                    {
                        // A folder whose parent was deleted can still find that parent through the
                        // session's deleted-folder lookup.
                        _fieldFolder = SessionInstance.GetDeletedFolderIdentityForNotification(_fieldFolderId, false);
                    }
                    if (_fieldFolder == null)
                    {
                        _fieldFolder = SessionInstance.FolderCache.GetFolder(_fieldFolderId);
                    }

                    if (_fieldFolder == null)
                    {
                        Logger.DoLog(Logger.LogLevel.Warn, @"Identity.UpdateFolderRef(): Could not get Folder from Session. ObjectType '{0}', Name: '{1}', Folder Id: '{2}'",
                                    ObjectType, Name, _fieldFolderId);
                                        
                        // The fallback root folders leave _fieldFolderId at the id that could not
                        // be resolved.
                        if (FolderType != FolderType.Null && (int)FolderType != 0)
                        {
                            _fieldFolder = SessionInstance.GetRootFolder(FolderType);
                        }
                        else
                        {
                            // Maybe we appended to a deleted folder. This is allowed.
                            if ((int)_fieldObjectServerType != 0)
                            {
                                // With no folder type, the folder type is derived as the object
                                // server type's value plus 1000; value 5 gives folder type 1005.
                                _fieldFolder = SessionInstance.GetRootFolder((FolderType) ((int)_fieldObjectServerType + 1000));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// To the data contract.
        /// </summary>
        /// <returns></returns>
        internal global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity ToDataContract()
        {
            Contracts.Data.Architecture.Objects.Identity data = new global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity
                {
                    // Reading Folder resolves the folder reference first. The alias list, default
                    // display-name index, timestamps and version are not part of the contract
                    // built here.
                    FolderId = Folder.OID,
                    FolderType_Int = Convert.ToInt32(Folder.FolderType),
                    FullPath = FullPath,
                    FullTypePath = FullTypePath,
                    IsDetached = IsDetached,
                    IsObjectFolder = IsObjectFolder,
                    IsReadOnly = IsReadOnly,
                    IsResourceObject = IsResourceObject,
                    IsSystemObject = IsSystemObject,
                    Name = Name,
                    OID = OID,
                    ObjectServerType_Int = (int)ObjectServerType,
                    ObjectType_Int = (int)ObjectType,
                    ObjectTypeName = ObjectTypeName,
                    Revision = Revision,
                    RevisionState_Int = (int)RevisionState,
                    UserText = UserText,
                };
            return data;
        }
        #endregion

        #region Channel methods

        /// <summary>
        /// Gets the channel.
        /// </summary>
        /// <returns></returns>
        private IIdentity GetChannel()
        {
            // Each call asks SessionManager for this session's IIdentity channel; every server
            // call in this class goes through it.
            return (IIdentity)SessionManager.GetChannel<IIdentity>(@"IIdentity", SessionInstance);
        }

        /// <summary>
        /// Gets the proxy.
        /// </summary>
        /// <returns></returns>
        object IProxy.GetProxy()
        {
            // Exposes the same IIdentity channel that this class uses for its own server calls.
            return GetChannel();
        }
        #endregion

        #region IUndo Members
        /// <summary>
        /// Undo has to be implemented in a generic way for all proxy classes.  For this reason,
        /// the Undo method receives an UndoOperation object, instead of explicit parameters.
        /// </summary>
        /// <param name="operation"></param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is handled. Each case swaps the value: the
            // field gets the recorded value, and the record gets the current one, so applying the
            // operation again restores the change. Example: a Name change from "A" to "B" records
            // "A"; Undo sets the name back to "A", and the record now holds "B".
            UndoProperty prop = operation[0];
            // Currently the UndoOperation only supports one property at a time
            PropertyId pid = prop.Id;
            object val = prop.Value;
            switch (pid)
            {

                //Identity
                case PropertyId.Identity_Name:
                    {
                        Logger.DoLog(@"Object [" + ObjectTypeName + @"] OID [" + OID + @"] PropertyId [" + pid + @"] Value ] [" +
                                     _fieldName + @"] Orig Value = [" + val + @"].", @"Undo");
                        object temp = _fieldName;
                        // The field is written directly, with no server call and no rename of the
                        // default alias.
                        _fieldName = (string)val;
                        val = temp;
                        break;
                    }
                case PropertyId.Identity_UserText:
                    {
                        Logger.DoLog(@"Object [" + ObjectTypeName + @"] OID [" + OID + @"] PropertyId [" + pid + @"] Value ] [" +
                                     _fieldUserText + @"] Orig Value = [" + val + @"].", @"Undo");
                        object temp = _fieldUserText;
                        _fieldUserText = (string)val;
                        val = temp;
                        break;
                    }
                case PropertyId.Identity_Revision:
                    {
                        Logger.DoLog(@"Object [" + ObjectTypeName + @"] OID [" + OID + @"] PropertyId [" + pid + @"] Value ] [" +
                                     _fieldRevision + @"] Orig Value = [" + val + @"].", @"Undo");
                        object temp = _fieldRevision;
                        _fieldRevision = (string)val;
                        val = temp;
                        break;
                    }
                case PropertyId.Identity_RevisionState:
                    {
                        Logger.DoLog(@"Object [" + ObjectTypeName + @"] OID [" + OID + @"] PropertyId [" + pid + @"] Value ] [" +
                                     _fieldRevisionState + @"] Orig Value = [" + val + @"].", @"Undo");
                        object temp = _fieldRevisionState;
                        _fieldRevisionState = (RevisionState)val;
                        val = temp;
                        break;
                    }
                case PropertyId.Identity_DefaultDisplayNameIndex:
                    {
                        Logger.DoLog(@"Object [" + ObjectTypeName + @"] OID [" + OID + @"] PropertyId [" + pid + @"] Value ] [" +
                                     _fieldDefaultDisplayNameIndex + @"] Orig Value = [" + val + @"].", @"Undo");
                        object temp = _fieldDefaultDisplayNameIndex;
                        _fieldDefaultDisplayNameIndex = (int)val;
                        val = temp;
                        break;
                    }
                case PropertyId.Identity_FolderId:
                    {
                        Logger.DoLog(@"Object [" + ObjectTypeName + @"] OID [" + OID + @"] PropertyId [" + pid + @"] Value ] [" +
                                     _fieldFolder + @"] Orig Value = [" + val + @"].", @"Undo");
                        object temp = _fieldFolder;
                        _fieldFolder = (Folder)val;
                        // The id is derived from the restored reference; a null folder gives id 0,
                        // which UpdateFolderRef resolves to the root folder.
                        _fieldFolderId = _fieldFolder == null ? 0 : _fieldFolder.OID;
                        val = temp;
                        break;
                    }
            }
            //return a copy of updated property values
            prop.Value = val;
        }

        #endregion

        /// <summary>
        /// Gets the object.
        /// </summary>
        /// <value>The object.</value>
        public IObject Object
        {
            get
            {
                // Positive OIDs from 1 up to the larger of 826 and HighestResourceId are looked up
                // as resource objects. For example, OID 500 always takes this path, and OID 900
                // takes it when HighestResourceId is at least 900. Other OIDs go to FolderCache
                // for folder identities, or to the session's object lookup.
                if (OID > 0 && (OID <= _session.ObjectCache.HighestResourceId || OID < 827))
                {
                    return SessionInstance.GetResourceObject(ObjectServerType, (ResourceIDs)OID);
                }
                else if (IsObjectFolder)
                    return SessionInstance.FolderCache.GetFolder(OID);
                else
                    return SessionInstance.GetObject(this);
            }
        }

        #region IObject cashes
        /// <summary>
        /// The explicit IObject lookups also find nothing below an identity.
        /// </summary>
        IObject IObject.FindObject(int nOid)
        {
            return null;
        }

        IObject IObject.FindObjectDeep(int nOid)
        {
            return null;
        }

        IObject IObject.FindServerObject(int nServerObjectId)
        {
            return null;
        }

        /// <summary>
        /// An identity holds no references to other objects that could be found in its hierarchy.
        /// </summary>
        bool IObject.IsReferencedInHierarchy(int nOid)
        {
            return false;
        }
        #endregion

        #region IEquatable Members

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The exact type is compared, so an instance of a derived type is never equal to an
            // Identity.
            if (obj.GetType() != typeof(Identity)) return false;
            return Equals((Identity)obj);
        }

        public bool Equals(Identity other)
        {
            if (ReferenceEquals(null, other)) return false;
            if (ReferenceEquals(this, other)) return true;
            // Two identities are equal when their OIDs match, whatever their names or folders.
            return other.OID == OID;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public static bool operator ==(Identity left, Identity right)
        {
            // The static object.Equals handles nulls on either side and then calls the virtual
            // Equals above.
            return Equals(left, right);
        }

        public static bool operator !=(Identity left, Identity right)
        {
            return !Equals(left, right);
        }
        #endregion

        /// <summary>
        /// Gets the <see cref="System.String"/> with the specified name path. 
        /// Contains full type path with and OID suffix (ex. Identity:TR_RESISTOR[5])
        /// </summary>
        public override string ToString()
        {
            // Folder "A\B", name "X", type T and OID 42 give "T:A\B\X[42]".
            return FullTypePath + @"[" + OID + @"]";
        }

        #region Overrides of ProxyBase

        public override bool IsNamedObject
        {
            get
            {
                // Every identity counts as a named object.
                return true;
            }
        }

        #endregion
    }
}

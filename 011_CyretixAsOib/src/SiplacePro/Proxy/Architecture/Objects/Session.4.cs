using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.ServiceModel;
using Cyretix.As.Oib.Common;
using Cyretix.As.Oib.Common.Architecture.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Architecture.Objects.Comments;
using Cyretix.As.Oib.SiplacePro.Contracts.Architecture.Objects.VerificationModules;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Assembly.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Enumerators;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Tables;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Mounter.Administration.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Mounter.Feeders.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Mounter.NozzlesAndTools.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Mounter.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// Class providing functionality for handling of the SiplacePro session objects.
    /// Session is a level 4 component
    /// </summary>
    public sealed partial class Session : IProxy
    {
        #region Public methods

        /// <summary>
        /// Gets the identities that begin with the specified path prefix.
        /// </summary>
        /// <param name="strParams">parameter string. </param>
        /// <returns>The list of <see cref="Identity"/> objects if the object was found.
        /// (for <see cref="FolderType"/> it can find other picklists e.g. "Feeder Types" will also return <see cref="FeederPickListModule"/>)
        /// </returns>
        public List<Identity> GetIdentitiesFromCache(string strParams)
        {
            try
            {
                // CheckDisposed runs before the argument check, so a call on a disposed session
                // fails the same way even with null input.
                CheckDisposed();
                if (strParams == null)
                {
                    throw new ArgumentNullException(nameof(strParams));
                }

                // The parser runs before the lookup and its result is not kept. Any exception it
                // raises for strParams ends the call before the cache is queried. The cache then
                // receives strParams as given, not a parsed form.
                var parser = new IdentityPathParser(strParams);
                parser.Parse(false);

                // This is a prefix match: every cached identity whose path begins with strParams
                // is returned. For a folder-type path this can include other pick lists, as the
                // summary notes.
                return IdentityCache.GetIdentities(strParams);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentitiesFromCache({0}): Got exception!", Logger.LogLevel.Error, ex, strParams);
                throw;
            }
        }

        /// <summary>
        /// Gets the identity with the specified ID from the cache, and if it is not already loaded, it is loaded from the server.
        /// </summary>
        /// <param name="nOid">ID of the identity.</param>
        /// <returns><see cref="Identity"/> if found, <c>null</c> otherwise.</returns>
        public Identity GetIdentity(int nOid)
        {
            try
            {
                CheckDisposed();
                return IdentityCache.GetIdentity(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentity({0}): Got exception!", Logger.LogLevel.Error, ex, nOid);
                throw;
            }
        }

        /// <summary>
        /// Gets the identity at the specified path, possibly loading the object.
        /// </summary>
        /// <param name="strPath">Path of the object.</param>
        /// <param name="objectType">The type of the object.</param>
        /// <returns><see cref="Identity"/> if found, <c>null</c> otherwise.</returns>
        public Identity GetIdentity(string strPath, ObjectServerType objectType)
        {
            try
            {
                CheckDisposed();
                if (strPath == null)
                {
                    throw new ArgumentNullException(nameof(strPath));
                }
                // Same as the three-argument overload with bCheckUpdates set to false.
                return IdentityCache.GetIdentity(strPath, objectType, bCheckUpdates: false);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentity({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, strPath, objectType);
                throw;
            }
        }

        /// <summary>
        /// Gets identity at the specified path, possibly checking for updates. Uses <see cref="TransactionType.Production"/> for reading objects from DB.
        /// </summary>
        /// <param name="strPath">Path of the object.</param>
        /// <param name="objectType">The type of the object.</param>
        /// <param name="bCheckUpdates">If true, the call to server will include the updated time-stamp. In that case the server first checks for the latest updated time-stamp
        /// in the session corresponding to TransactionType.Production for the item being fetched. The session time-stamp only updates when the ReloadManagers() is called
        /// on instance of Session.  </param>
        /// <returns><see cref="Identity"/> if found, <c>null</c> otherwise.</returns>
        public Identity GetIdentity(string strPath, ObjectServerType objectType, bool bCheckUpdates)
        {
            try
            {
                CheckDisposed();
                if (strPath == null)
                {
                    throw new ArgumentNullException(nameof(strPath));
                }
                // bCheckUpdates is passed through; per the summary it only makes a difference
                // after ReloadManagers has moved the session time stamp.
                return IdentityCache.GetIdentity(strPath, objectType, bCheckUpdates);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentity({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, ex, strPath, objectType, bCheckUpdates);
                throw;
            }
        }

        /// <summary>
        /// Gets identity with the specified name that either already exists in the specified folder or it is created in the form of
        /// <see cref="Identity.Path"/>=<paramref name="folder.FullPath"/>\<paramref name="strName"/>.
        /// Note that the method will return call the <see cref="Identity"/> constructor for all objects with specified
        /// name with the exception of <see cref="ObjectType.PCB"/> and <see cref="TableTypeNames.PanelMaterial"/>. For those two objects
        /// the method call <see cref="IProxy.GetIdentity(string,ObjectServerType)"/> with <see cref="ObjectServerType.PCB"/> and
        /// <see cref="ObjectServerType.StencilData"/> accordingly.
        /// </summary>
        /// <param name="strName">Name of the object.</param>
        /// <param name="folder">The folder.</param>
        /// <returns><see cref="Identity"/> if found, <c>null</c> otherwise.</returns>
        public Identity GetIdentity(string strName, Folder folder)
        {
            try
            {
                CheckDisposed();
                if (strName == null)
                {
                    throw new ArgumentNullException(nameof(strName));
                }

                if (folder == null)
                {
                    throw new ArgumentNullException(nameof(folder));
                }

                //// we cannot use new Identity(folder.FullPath + "\\" + strName, folder.ObjectServerType), beacuse of PCBs and PanelMaterials
                var identity = IdentityCache.GetIdentity(strName, folder, bCheckUpdates: false);

                return identity;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentity({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, strName, folder);
                throw;
            }
        }

        /// <summary>
        /// Gets identity atthe specified path, possibly loading the object. See <see cref="GetIdentity(string,Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Folder)"/> for more details.
        /// </summary>
        /// <param name="strName">Name of the object.</param>
        /// <param name="folder">The folder.</param>
        /// <param name="bCheckUpdates">If true, the call to server will include the updated time-stamp. In that case the server first checks for the latest updated time-stamp
        /// in the session corresponding to TransactionType.Production for the item being fetched. The session time-stamp only updates when the ReloadManagers() is called on
        /// instance of Session. If no updated object is found in the Production session, nothing is returned as the session with TransactionType.Production does not update
        /// the object's time-stamps. However, if the object name passed in the call is an invalid path name, then the call always returns null irrespective of bCheckUpdate value passed. </param>
        /// <returns><see cref="IProxy"/> if found, <c>null</c> otherwise.</returns>
        public Identity GetIdentity(string strName, Folder folder, bool bCheckUpdates)
        {
            try
            {
                CheckDisposed();
                if (strName == null)
                {
                    throw new ArgumentNullException(nameof(strName));
                }

                if (folder == null)
                {
                    throw new ArgumentNullException(nameof(folder));
                }

                //// we cannot use new Identity(folder.FullPath + "\\" + strName, folder.ObjectServerType, bCheckUpdates), beacuse of PCBs and PanelMaterials
                var identity = IdentityCache.GetIdentity(strName, folder, bCheckUpdates);

                // As the two-argument overload, the lookup goes through the folder rather than a
                // built path, with bCheckUpdates passed through.
                return identity;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentity({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, ex, strName, folder, bCheckUpdates);
                throw;
            }
        }

        /// <summary>
        /// Gets the identity of an object, which has given MC number. However even before calling this method you should check
        /// <see cref="Mc3AssemblyCapabilities.SupportsMCNumberQuery"/> is <c>true</c>, because object types not having MC numbers will throw an exception here
        /// </summary>
        /// <param name="ot">The level of the object.</param>
        /// <param name="lMCNumber">MC Number.</param>
        /// <returns><see cref="Identity"/> if found, <c>null</c> otherwise.</returns>
        public Identity GetIdentityFromMCNumber(ObjectType ot, int lMCNumber)
        {
            try
            {
                CheckDisposed();
                // The enum and the MC number go over the channel as ints. The reply is a data
                // contract Identity, not the proxy type this method returns.
                var data = ReliableChannelHelper.ExecuteDelegate<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, int, int>(this, this, GetChannel().GetIdentityFromMCNumber_Int, (int)ot, lMCNumber);
                Identity identity = null;

                // A null reply means the server found no object with that MC number, and the
                // method returns null.
                if (data != null)
                {
                    // The data contract is resolved through IdentityCache, so the caller receives
                    // the cache's proxy Identity.
                    identity = IdentityCache.GetOrCreateIdentityFromDataContract(data);
                }

                return identity;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentityFromMCNumber({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, ot, lMCNumber);
                throw;
            }
        }

        /// <summary>
        /// Gets the identity of an object with the given OID.
        /// </summary>
        /// <param name="nOid">The o id.</param>
        /// <returns>null if not found; or the identity of the object</returns>
        public Identity GetIdentityNoRetry(int nOid)
        {
            // Plain identities only. An OID that belongs to a folder returns null from this
            // overload.
            return GetIdentityNoRetry(nOid: nOid, includeFolderIdentities: false);
        }

        /// <summary>
        /// Gets the identity of an object with the given OID.
        /// </summary>
        /// <param name="nOid">The o id.</param>
        /// <param name="includeFolderIdentities">if set to <c>true</c>, folder identities are considered as well.</param>
        /// <returns>
        /// null if not found; or the identity of the object
        /// </returns>
        public Identity GetIdentityNoRetry(int nOid, bool includeFolderIdentities)
        {
            try
            {
                CheckDisposed();

                // The identity cache is consulted first. Folder identities live in FolderCache and
                // are looked up only when includeFolderIdentities is true.
                var identity = IdentityCache.GetIdentity(nOid, false);

                if (identity != null)
                {
                    return identity;
                }

                if (includeFolderIdentities)
                {
                    var folder = FolderCache.GetFolder(nOid, false);

                    // A folder missing from the cache gives null. A cached folder gives its
                    // Identity, not the Folder itself.
                    return folder?.Identity;
                }

                // Reached when the OID is not a cached identity and folders were not asked for.
                return null;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentityNoRetry({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, nOid, includeFolderIdentities);
                throw;
            }
        }

        /// <summary>
        /// Gets the enumerators from the Complete Tree.
        /// </summary>
        /// <param name="ft">Type of the f.</param>
        /// <param name="bSortAlphNumericSort">if set to <c>true</c>, the elements are sorted alphanumericlally.</param>
        /// <param name="enumLevels">The enum levels.</param>
        /// <param name="enumAliases">The enum aliases.</param>
        /// <param name="enumObjects">The enum objects.</param>
        public void GetIdentityTree(FolderType ft, bool bSortAlphNumericSort, out IEnumerator enumLevels, out IEnumerator enumAliases, out IEnumerator enumObjects)
        {
            try
            {
                CheckDisposed();
                _performanceFacade.GetIdentityTree(ft, bSortAlphNumericSort, out enumLevels, out enumAliases, out enumObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentityTree({0}}, {1}): Got exception!", Logger.LogLevel.Error, ex, ft, bSortAlphNumericSort);
                throw;
            }
        }

        /// <summary>
        /// Gets the complete Tree
        /// </summary>
        /// <param name="ft">Type of the f.</param>
        /// <param name="bSortAlphNumericSort">if set to <c>true</c>, the elements are sorted alphanumericlally.</param>
        /// <returns>A node representing the root</returns>
        public FolderNode GetIdentityTree(FolderType ft, bool bSortAlphNumericSort)
        {
            try
            {
                CheckDisposed();
                return _performanceFacade.GetIdentityTree(ft, bSortAlphNumericSort);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentityTree({0}}, {1}): Got exception!", Logger.LogLevel.Error, ex, ft, bSortAlphNumericSort);
                throw;
            }
        }

        /// <summary>
        /// Gets the object with the specified ID from the cache, and if it is not already loaded, it is loaded from the server.
        /// </summary>
        /// <param name="nOid">ID of the identity.</param>
        /// <returns><see cref="NamedObjectBase"/> if found, <c>null</c> otherwise.</returns>
        public NamedObjectBase GetObject(int nOid)
        {
            NamedObjectBase loObjectServer;
            try
            {
                CheckDisposed();
                // GetOrCreateServerFromOID can resolve a folder OID as well. Folders are never
                // handed out by GetObject, so such a result is turned into null below.
                loObjectServer = ObjectInstanceHelper.GetOrCreateServerFromOID(this, nOid, null);

                if (loObjectServer is Folder)
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}): Got exception!", Logger.LogLevel.Error, ex, nOid);
                throw;
            }

            return loObjectServer;
        }

        /// <summary>
        /// Gets the object at the given identity. Object has to have already been loaded.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <returns><see cref="NamedObjectBase"/> or null if the object is not in the cache.</returns>
        public NamedObjectBase GetObject(Identity identity)
        {
            NamedObjectBase loObjectServer;

            try
            {
                CheckDisposed();

                if (identity == null)
                {
                    throw new ArgumentNullException(nameof(identity));
                }

                var soid = identity.OID;

                // Only the OID of the identity is used, so the object is resolved by ID even if
                // the identity's path has changed.
                loObjectServer = ObjectInstanceHelper.GetOrCreateServerFromOID(this, soid, null);

                // As in GetObject(int), a folder OID gives null, so GetObject never returns a
                // Folder.
                if (loObjectServer is Folder)
                {
                    return null;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}): Got exception!", Logger.LogLevel.Error, ex, identity);
                throw;
            }

            return loObjectServer;
        }

        /// <summary>
        /// Gets the object with the specified name from the specified folder. Caller can then cast it to its suspected type (if it is not sure, use <see cref="ObjectServerType"/> property,
        /// or use <see cref="GetObject(string,ObjectServerType)"/>method instead).
        /// Note that when the specified object is a <see cref="PickListModule"/>, the method returns <see cref="Module"/>.
        /// </summary>
        /// <param name="strName">  Name of the object including extension </param>
        /// <param name="folder"> Folder containing the object </param>
        /// <returns>The object or null if it is not found (e.g. in a different type of folder).</returns>
        public NamedObjectBase GetObject(string strName, Folder folder)
        {
            NamedObjectBase loObjectServer = null;

            try
            {
                CheckDisposed();
                if (strName == null)
                {
                    throw new ArgumentNullException(nameof(strName));
                }
                if (folder == null)
                {
                    throw new ArgumentNullException(nameof(folder));
                }

                // Unlike GetIdentity(string, Folder), this joins FullPath and strName with a
                // backslash and looks the path up using the folder's ObjectServerType. Example:
                // folder path P and name N give the path P\N.
                var identity = GetIdentity(folder.FullPath + "\\" + strName, folder.ObjectServerType);
                if (identity != null)
                {
                    // GetObject(Identity) maps folders to null, so a name that denotes a subfolder
                    // also returns null here.
                    loObjectServer = GetObject(identity);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, strName, folder);
                throw;
            }

            return loObjectServer;
        }

        /// <summary>
        /// Gets the object with the specified name from the specified folder, with possibly checking for updates. Caller can then cast it to its suspected type (if it is not sure, use <see cref="ObjectServerType"/> property,
        /// or use <see cref="GetObject(string,ObjectServerType,bool)"/> method instead).
        /// Note that when the specified object is a <see cref="PickListModule"/>, the method returns <see cref="Module"/>.
        /// </summary>
        /// <param name="strName">  Name of the object </param>
        /// <param name="folder"> Folder containing the object </param>
        /// <param name="bCheckUpdates">If true, the call to server will include the updated time-stamp. In that case the server first checks for the latest updated time-stamp
        /// in the session corresponding to TransactionType.Production for the item being fetched. The session time-stamp only updates when the ReloadManagers() is called on
        /// instance of Session. If no updated object is found in the Production session, nothing is returned as the session with TransactionType.Production does not update
        /// the object's time-stamps. However, if the object name passed in the call is an invalid path name, then the call always returns null irrespective of bCheckUpdate value passed.</param>
        /// <returns>The object or null if it is not found (e.g. in a different type of folder).</returns>
        public NamedObjectBase GetObject(string strName, Folder folder, bool bCheckUpdates)
        {
            try
            {
                CheckDisposed();
                if (strName == null)
                {
                    throw new ArgumentNullException(nameof(strName));
                }
                if (folder == null)
                {
                    throw new ArgumentNullException(nameof(folder));
                }

                NamedObjectBase loObjectServer = null;
                // Same path building as the two-argument overload, with bCheckUpdates passed
                // through to the identity lookup.
                var identity = GetIdentity(folder.FullPath + "\\" + strName, folder.ObjectServerType, bCheckUpdates);
                if (identity != null)
                {
                    loObjectServer = GetObject(identity);
                }
                return loObjectServer;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}, {1}, {2}): Got exception!",
                    Logger.LogLevel.Error, ex, strName, folder, bCheckUpdates);
                throw;
            }
        }

        /// <summary>
        /// Gets the object with the specified ID from the cache, and if it is not already loaded, it is loaded based on the parameter string.
        /// </summary>
        /// <param name="strParms">The parameter string.</param>
        /// <returns><see cref="NamedObjectBase"/> if found, <c>null</c> otherwise.</returns>
        public NamedObjectBase GetObject(string strParms)
        {
            try
            {
                CheckDisposed();
                if (strParms == null)
                {
                    throw new ArgumentNullException(nameof(strParms));
                }

                NamedObjectBase loObjectServer = null;

                // Parameter-string lookup without an update check. A null identity gives a null
                // result, not an exception.
                var identity = IdentityCache.GetIdentity(strParms, bCheckUpdates: false);
                if (identity != null)
                {
                    loObjectServer = GetObject(identity);
                }

                return loObjectServer;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}): Got exception!", Logger.LogLevel.Error, ex, strParms);
                throw;
            }
        }

        /// <overloads>Gets the object with the specified ID from the cache, and if it is not already loaded, it is loaded based on the parameter string.</overloads>
        /// <summary>
        /// Gets the object with the specified ID from the cache, and if it is not already loaded, it is loaded based on the parameter string.
        /// </summary>
        /// <param name="strParms">The parameter string.</param>
        /// <param name="bCheckUpdates">If true, the call to server will include the updated time-stamp. In that case the server first checks for the latest updated time-stamp
        /// in the session corresponding to TransactionType.Production for the item being fetched. The session time-stamp only updates when the ReloadManagers() is called
        /// on instance of Session <br />
        /// If no updated object is found in the Production session, nothing is returned, as the session with TransactionType.Production does not update the object's
        /// time-stamps. However, if the object name passed in the call is an invalid path name, then the call always returns null irrespective of bCheckUpdate value passed.
        /// </param>
        /// <returns><see cref="NamedObjectBase"/> if found, <c>null</c> otherwise.</returns>
        public NamedObjectBase GetObject(string strParms, bool bCheckUpdates)
        {
            try
            {
                CheckDisposed();
                if (strParms == null)
                {
                    throw new ArgumentNullException(nameof(strParms));
                }

                NamedObjectBase loObjectServer = null;
                // As the overload above, but with bCheckUpdates passed through. A null identity
                // gives a null result.
                var identity = IdentityCache.GetIdentity(strParms, bCheckUpdates);
                if(identity != null)
                {
                    loObjectServer = GetObject(identity);
                }
                return loObjectServer;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, strParms, bCheckUpdates);
                throw;
            }
        }

        /// <summary>
        /// Gets the object with the specified name from the specified folder with possibly checking for updates. Caller can then cast it to its suspected type (if it is not sure, use <see cref="ObjectServerType"/> property.
        /// Note that when the specified object is a <see cref="PickListModule"/>, the method returns <see cref="Module"/>.
        /// </summary>
        /// <param name="strPath">Path of the object, including extension.</param>
        /// <param name="objectType">The type of the object.</param>
        /// <param name="bCheckUpdates">If true, the call to server will include the updated time-stamp. In that case the server first checks for the latest updated time-stamp in the
        /// session corresponding to TransactionType.Production for the item being fetched. The session time-stamp only updates when the ReloadManagers() is called on instance of Session
        /// <br />
        /// If no updated object is found in the Production session, nothing is returned, as the session with TransactionType.Production does not update the object's time-stamps.
        /// However, if the object name passed in the call is an invalid path name, then the call always returns null irrespective of bCheckUpdate value passed</param>
        /// <returns><see cref="NamedObjectBase"/> if found, <c>null</c> otherwise.</returns>
        public NamedObjectBase GetObject(string strPath, ObjectServerType objectType, bool bCheckUpdates)
        {
            try
            {
                CheckDisposed();
                if (strPath == null)
                {
                    throw new ArgumentNullException(nameof(strPath));
                }

                NamedObjectBase loObjectServer = null;
                var identity = GetIdentity(strPath, objectType, bCheckUpdates);
                if (identity != null)
                {
                    loObjectServer = GetObject(identity);
                }
                return loObjectServer;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, ex, strPath, objectType, bCheckUpdates);
                throw;
            }
        }

        /// <summary>
        /// Gets the object with the specified name from the specified folder.
        /// Caller can then cast it to its suspected type (if it is not sure, use <see cref="ObjectServerType"/> property.
        /// Note that when the specified object is a <see cref="PickListModule"/>, the method returns <see cref="Module"/>.
        /// </summary>
        /// <param name="strPath">Path of the object, including extension.</param>
        /// <param name="objectType">The type of the object.</param>
        /// <returns><see cref="NamedObjectBase"/> if found, <c>null</c> otherwise.</returns>
        public NamedObjectBase GetObject(string strPath, ObjectServerType objectType)
        {
            try
            {
                CheckDisposed();
                if (strPath == null)
                {
                    throw new ArgumentNullException(nameof(strPath));
                }

                NamedObjectBase loObjectServer = null;
                var identity = GetIdentity(strPath, objectType);
                if (identity != null)
                {
                    loObjectServer = GetObject(identity);
                }

                return loObjectServer;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, strPath, objectType);
                throw;
            }
        }

        /// <summary>
        /// Gets the identities of the objects which use this one.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <returns>The list of <see cref="NamedObjectBase"/> or empty list.</returns>
        public List<Identity> GetObjectsInUse(Identity identity)
        {
            try
            {
                CheckDisposed();
                if (identity == null)
                {
                    throw new ArgumentNullException(nameof(identity));
                }

                // Non-cascading form: only the objects that use identity directly are returned,
                // not the chain up to the root.
                return GetObjectsInUse(identity, false);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObjectsInUse({0}): Got exception!", Logger.LogLevel.Error, ex, identity);
                throw;
            }
        }

        /// <summary>
        /// Gets the identities of the objects which use this one, possible in cascading onto the higher level objects up to the root of the tree.
        /// For example when the component library is used in a placements, then <see cref="GetObjectsInUse(Identity)"/>
        /// returns the placements, while passing <c>true</c> to this method returns the placements and the algorithms using those placements.
        /// </summary>
        /// <param name="identity">The identity.</param>
        /// <param name="bCascade">if set to <c>true</c> the used identities will return the parents which also use the eventual objects.</param>
        /// <returns>The list of <see cref="Identity"/> or Empty list.</returns>
        public List<Identity> GetObjectsInUse(Identity identity, bool bCascade)
        {
            try
            {
                CheckDisposed();
                if (identity == null)
                {
                    throw new ArgumentNullException(nameof(identity));
                }

                // The OID and cascade flag go to the server. The reply is a list of data contracts
                // that are converted below.
                var dcValues = ReliableChannelHelper.ExecuteDelegate<List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity>, int, bool>
                (this, this, GetChannel().GetObjectsInUse, identity.OID, bCascade);
                // The list is sized from the reply and keeps the server's order. Each data
                // contract is turned into a proxy Identity through the cache. An empty reply gives
                // an empty list.
                var lIdentities = new List<Identity>(dcValues.Count);
                lIdentities.AddRange(dcValues
                    .Select(dcIdentity => IdentityCache.GetOrCreateIdentityFromDataContract(dcIdentity)));

                return lIdentities;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObjectsInUse({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, identity, bCascade);
                throw;
            }
        }

        /// <summary>
        /// Gets the object with the specified <see cref="ResourceIDs"/> internal SiplacePro ID. In case only the type is known, use <see cref="GetObject(int)"/> method instead.
        /// </summary>
        /// <param name="resourceId">The resource id.</param>
        /// <param name="objectType">Type of the object.</param>
        /// <returns><see cref="NamedObjectBase"/> if found, <c>null</c> otherwise.</returns>
        public NamedObjectBase GetResourceObject(ObjectServerType objectType, ResourceIDs resourceId)
        {
            try
            {
                CheckDisposed();
                // Type.GetType with a name that is not assembly-qualified searches only the
                // calling assembly and mscorlib, and returns null when nothing matches. So the
                // enum name of objectType must equal a class name in the Proxy.Business.Objects
                // namespace of this assembly.
                var loType = Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + objectType);
                // The resource ID is passed to the helper as its int value and used as the OID of
                // the static object.
                return ObjectInstanceHelper.GetOrCreateStaticFromOID(this, (int)resourceId, loType);
            }
            catch (TargetInvocationException tiex)
            {
                // Objects created through reflection report constructor failures as
                // TargetInvocationException. The inner exception is logged and rethrown so callers
                // see the actual error type instead of the wrapper.
                if (tiex.InnerException != null)
                {
                    Logger.DoLog("Session:GetResourceObject({0}, {1}): Got exception!", Logger.LogLevel.Error, tiex.InnerException, objectType, resourceId);
                    throw tiex.InnerException;
                }

                // Without an inner exception the wrapper itself is logged and rethrown as it is.
                Logger.DoLog("Session:GetResourceObject({0}, {1}): Got exception!", Logger.LogLevel.Error, tiex, objectType, resourceId);
                throw;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetResourceObject({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, objectType, resourceId);
                throw;
            }
        }

        /// <summary>
        /// Gets the root <see cref="Folder"/> of the specified type.
        /// </summary>
        /// <param name="folderType">Type of the folder.</param>
        /// <returns><see cref="Folder"/> if found, <c>null</c> otherwise.</returns>
        public Folder GetRootFolder(FolderType folderType)
        {
            try
            {
                CheckDisposed();
                // Root folders come from FolderCache. Whether a missing type gives null depends on
                // the cache.
                return FolderCache.GetRootFolder(folderType);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetRootFolder({0}): Got exception!", Logger.LogLevel.Error, ex, folderType);
                throw;
            }
        }

        /// <summary>
        /// Returns the temp folder of this type if it is loaded
        /// </summary>
        /// <param name="folderType">Type of the folder.</param>
        /// <returns>An instance of <see cref="Folder"/> if found or null otherwise.</returns>
        public Folder GetTempFolder(FolderType folderType)
        {
            try
            {
                CheckDisposed();
                return FolderCache.GetTempFolder(folderType);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetTempFolder({0}): Got exception!", Logger.LogLevel.Error, ex, folderType);
                throw;
            }
        }

        /// <summary>
        /// Returns the temp folder for the given object type. This method will never return null.
        /// </summary>
        /// <param name="ost">The type of the object.</param>
        /// <returns>An instance of <see cref="Folder"/>.</returns>
        public Folder GetTempFolder(ObjectServerType ost)
        {
            // This overload has no CheckDisposed of its own. The FolderType overload performs the
            // check after ost has been converted.
            return GetTempFolder(Globals.ToFolderType(ost));
        }

        /// <summary>
        /// Returns the name for a new unique object of the given type. This method is guaranteed to always return a
        /// unique name. Only one folder is used to guarantee uniqueness anyway.
        /// </summary>
        /// <param name="ft">Type of the f.</param>
        /// <returns>A unique name</returns>
        public string GetUniqueObjectName(FolderType ft)
        {
            // The folder type is only converted to an ObjectServerType. The name therefore comes
            // from the session counter and not from the seed of any folder.
            return GetUniqueObjectName(Globals.ToObjectServerType(ft));
        }

        /// <summary>
        /// Returns the name for a new unique object of the given type. This method is guaranteed to always return a
        /// unique name. Only one folder is used to guarantee uniqueness anyway.
        /// </summary>
        /// <param name="ost">The type of the object.</param>
        /// <returns>A unique name.</returns>
        public string GetUniqueObjectName(ObjectServerType ost)
        {
            try
            {
                CheckDisposed();
                // No folder is consulted here. The name is the enum name of ost followed by
                // NextUniqueNumber, formatted with the invariant culture so the text does not
                // depend on the current thread culture. Uniqueness rests on NextUniqueNumber
                // alone.
                return ost + NextUniqueNumber.ToString(CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetUniqueObjectName({0}): Got exception!", Logger.LogLevel.Error, ex, ost);
                throw;
            }
        }

        /// <summary>
        /// Returns the name for a new unique object in the given destination folder. Parameter bFolderName specifies that the returning
        /// name will used to name a data container. Returns empty string if destination folder is not specified.
        /// </summary>
        /// <param name="folder">The folder.</param>
        /// <param name="bFolderName">if set to <c>true</c>, the method will look for container with the proposed name, otherwise it considers
        /// that the object can be named like a container (useful e.g. for the component libraries).</param>
        /// <returns>
        /// A unique name or empty string.</returns>
        public string GetUniqueObjectName(Folder folder, bool bFolderName)
        {
            try
            {
                CheckDisposed();
                if (folder == null)
                {
                    throw new ArgumentNullException(nameof(folder));
                }

                // A folder type that has no object type name gives null here. The loop is then
                // skipped and the method returns an empty string.
                var strObjectType = Globals.ToObjectTypeName(folder.TypeOfFolder);
                if (strObjectType != null)
                {
                    // The search starts at the folder's stored seed and walks upward. The seed is
                    // written back only when a free name is found, and then to one past the number
                    // that was used. Example: with seed 5 and the names ending in 5 and 6 already
                    // taken, the call returns the name ending in 7 and leaves the seed at 8, so
                    // the next call starts at 8.
                    var nextUniqueNumber = folder.ObjectNameSeed;
                    while (true)
                    {
                        var value = strObjectType + nextUniqueNumber.ToString(CultureInfo.InvariantCulture);
                        // With bFolderName the candidate must be free as a container name
                        // (CanAddFolder); otherwise it must be free as an object name
                        // (CanAddIdentity). Only the chosen check is applied to each candidate.
                        if (bFolderName)
                        {
                            if (folder.CanAddFolder(value))
                            {
                                folder.ObjectNameSeed = nextUniqueNumber = nextUniqueNumber + 1;
                                return value;
                            }

                            // This bound keeps nextUniqueNumber++ from overflowing into negative
                            // numbers. Once Int32.MaxValue itself is taken, control falls to the
                            // break.
                            if (nextUniqueNumber < Int32.MaxValue)
                            {
                                nextUniqueNumber++;
                                continue;
                            }
                        }
                        else
                        {
                            if (folder.CanAddIdentity(value))
                            {
                                folder.ObjectNameSeed = nextUniqueNumber = nextUniqueNumber + 1;
                                return value;
                            }

                            // Same bound as in the container branch, so that both branches stop at
                            // Int32.MaxValue and never wrap around.
                            if (nextUniqueNumber < Int32.MaxValue)
                            {
                                nextUniqueNumber++;
                                continue;
                            }
                        }
                        // Reached only when the number range is used up. The seed is left
                        // unchanged and the method returns an empty string instead of throwing.
                        break;
                    }
                }

                // An empty string has two causes: a folder type without an object type name, or an
                // exhausted number range. Callers must check for it before using the result as a
                // name.
                return string.Empty;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetUniqueObjectName({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, folder, bFolderName);
                throw;
            }
        }

        /// <summary>
        /// Finds out whether or not the adapter is licensed. This methods always works even if no connection is currently open.
        /// </summary>
        /// <returns>True if the app is currently licensed.</returns>
        public bool HasAdapterLicense()
        {
            // Any exception here, whether from CheckDisposed or from the channel, is swallowed and
            // reported as "not licensed". Nothing is logged and the call is not retried, so false
            // cannot be told apart from a failed call.
            try
            {
                CheckDisposed();
                return GetChannel().HasAdapterLicense();
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns true if connected to the PDFServer.
        /// </summary>
        /// <returns>True if connected</returns>
        public bool IsConnected()
        {
            // Unlike HasAdapterLicense, a failure is logged and rethrown rather than turned into
            // false.
            try
            {
                CheckDisposed();
                return ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().IsConnected);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:IsConnected(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Determines whether [is module licensed] [the specified license module].
        /// </summary>
        /// <param name="licenseModule">The license module.</param>
        /// <param name="expireDate">The expire date.</param>
        /// <param name="bLicenseDoesNotExist">if set to <c>true</c> [license module does not exist].</param>
        /// <returns>
        ///     <c>true</c> if [is module licensed] [the specified license module]; otherwise, <c>false</c>.
        /// </returns>
        public bool IsLicensed(string licenseModule, out DateTime expireDate, out bool bLicenseDoesNotExist)
        {
            // The out values are preset because they are returned unchanged when the loop never
            // succeeds. If every attempt fails with a communication error, or
            // MaxNumberOfRetryAttempts is zero or less, the method returns false with expireDate
            // set to the local time of the call and bLicenseDoesNotExist false.
            var result = false;
            expireDate = DateTime.Now;
            bLicenseDoesNotExist = false;

            try
            {
                CheckDisposed();
                if (licenseModule == null)
                {
                    throw new ArgumentNullException(nameof(licenseModule));
                }

                var i = 0;
                // The loop ends in one of three ways: success (break), any exception that is not a
                // CommunicationException or SocketException (rethrown), or i reaching
                // MaxNumberOfRetryAttempts. i is passed by ref, so HandleCommunicationError
                // decides how the counter moves between attempts.
                while (i < MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        result = GetChannel().IsLicensed(licenseModule, out expireDate, out bLicenseDoesNotExist);
                        break;
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, cex, this);
                    }
                    catch (SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref i, sex, this);
                    }
                    catch (Exception ex)
                    {
                        // Errors other than communication errors are not retried. Because the
                        // rethrow reaches the outer catch, they are logged here and then logged
                        // again with the module name.
                        Logger.DoLog("Session:IsLicensed(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:IsLicensed({0}): Got exception!", Logger.LogLevel.Error, ex, licenseModule);
                throw;
            }

            return result;
        }

        /// <summary>
        /// Verifies whether the access right is granted for the specified privilege.
        /// </summary>
        /// <param name="privilegeType">Type of the privilege.</param>
        /// <param name="accessRights">The right to check.</param>
        /// <returns><c>true</c> if the access right is granted, <c>false</c> otherwise.</returns>
        public bool IsPrivilegeGranted(PrivilegeType privilegeType, AccessRights accessRights)
        {
            try
            {
                CheckDisposed();
                // Both enums are sent as their int values to the _Int channel operation, so their
                // numeric values must match what the server expects.
                return ReliableChannelHelper.ExecuteDelegate<bool, int, int>(this, this, GetChannel().IsPrivilegeGranted_Int, (int)privilegeType, (int)accessRights);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:IsPrivilegeGranted({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, privilegeType, accessRights);
                throw;
            }
        }

        /// <summary>
        /// Verifies whether the value of the specified setting is enabled.
        /// </summary>
        /// <param name="serverSetting">The setting value.</param>
        /// <returns><c>true</c> if the value of the setting is enabled, <c>false</c> otherwise.</returns>
        public bool IsSettingEnabled(ServerSetting serverSetting)
        {
            try
            {
                CheckDisposed();
                // The setting is sent as its int value, as in PutGlobalSetting.
                return ReliableChannelHelper.ExecuteDelegate<bool, int>(this, this, GetChannel().IsSettingEnabled_Int, (int)serverSetting);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:IsSettingEnabled({0}): Got exception!", Logger.LogLevel.Error, ex, serverSetting);
                throw;
            }
        }

        /// <summary>
        /// Puts the specified value as the value the specified server setting.
        /// </summary>
        /// <param name="serverSetting">The setting to set.</param>
        /// <param name="obj">The value.</param>
        public void PutGlobalSetting(ServerSetting serverSetting, object obj)
        {
            try
            {
                CheckDisposed();
                if (obj == null)
                {
                    throw new ArgumentNullException(nameof(obj));
                }

                // The setting is sent as its int value together with obj as given. A null obj is
                // rejected before the channel is touched.
                ReliableChannelHelper.ExecuteDelegateVoid<int, object>(this, this, GetChannel().PutGlobalSetting_Int, (int)serverSetting, obj);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:PutGlobalSetting({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, serverSetting, obj);
                throw;
            }
        }

        /// <summary>
        /// Reloads the object's color set and time stamp. Note that objects are not removed the cache in default, but just marked as no longer
        /// loaded. You can change this behavior by setting <see cref="TransparencyHelper.RemoveObjectsFromCache"/> explicitly.
        /// The object has to be loaded in a <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DataContainer"/> with <see cref="AccessRights.ReadWrite"/>.
        /// </summary>
        /// <remarks>
        /// IMPORTANT: You need to call <see cref="DataContainer.Unlock"/> on the owner container of yours for the changes to take effect.
        /// If you were the last process who owned the container, the unlocking causes the change to go directly to the database, otherwise
        /// the change remains in the session only, until somebody who loads the container from database reloads it as here.
        /// </remarks>
        [Obsolete("There is no reason why to call this method actively", false)]
        public void Reload()
        {
            // SessionId is read before _dataSession is replaced and compared afterwards. The log
            // text ties a change to a new server worker process. The change is only logged as a
            // warning, and the new session data is kept either way.
            var loSessionId = SessionId;
            _dataSession = ReliableChannelHelper.ExecuteDelegate(this, this, GetChannel().LoadData);
            if (loSessionId != SessionId)
            {
                Logger.DoLog(Logger.LogLevel.Warn, "Session.Reload() got changed SessionId (this means a new worker process has started)! Previous one: {0}, new one: {1}", loSessionId, SessionId);
            }
        }

        /// <summary>
        /// This method calls ReloadManagers(true, true, bReloadProduction) on the service side, and depending on bReloadProduction
        /// it reloads only the VerificationDataManager for the Production session, or Production plus InspectionTeach sessions.
        /// </summary>
        /// <param name="bReloadProduction">if set to <c>true</c>, then both Production and InspectionTeach sessions on the server are reloaded.</param>
        /// <remarks>
        /// Everything except Verification Data is reloaded, that means all object data, object time stamps and color sets.
        /// </remarks>
        public void ReloadManagers(bool bReloadProduction)
        {
            try
            {
                CheckDisposed();
                // The server reload runs first. If it throws, the local caches are left as they
                // were. Only after it succeeds are the local managers rebuilt, with VDM and
                // comments forced on and the production flag passed through.
                ReliableChannelHelper.ExecuteDelegateVoid<bool>(this, this, GetChannel().ReloadManagers, bReloadProduction);
                InternalReloadManagers(true, true, bReloadProduction);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:ReloadManagers({0}): Got exception!", Logger.LogLevel.Error, ex, bReloadProduction);
                throw;
            }
        }

        /// <summary>
        /// This method calls ReloadManagers(...) on the service side, but only with the parameters that were explicitly set to true in this method.
        /// </summary>
        /// <param name="bReloadVDM">if set to <c>true</c>, Verification Data will be reloaded on the service side.</param>
        /// <param name="bReloadSetupVerification">if set to <c>true</c>, Setup Verification Data will be reloaded on the service side.</param>
        /// <param name="bReloadComments">if set to <c>true</c>, Comments will be reloaded on the service side.</param>
        /// <param name="bReloadProduction">if set to <c>true</c>, then both Production and InspectionTeach sessions on the server are reloaded.</param>
        /// <remarks>
        /// Everything which was not explicitly reloaded by this method, like object data and time stamps, color sets, or all the data configured not to be part of
        /// the data provider, will be actually <b>removed</b>.
        /// </remarks>
        public void ReloadManagers(bool bReloadVDM, bool bReloadSetupVerification, bool bReloadComments, bool bReloadProduction)
        {
            try
            {
                CheckDisposed();
                // The four flags go to the server unchanged. bReloadSetupVerification has no local
                // counterpart, because InternalReloadManagers takes only the VDM, comments and
                // production flags.
                ReliableChannelHelper.ExecuteDelegateVoid<bool, bool, bool, bool>(this, this, GetChannel().ReloadManagers, bReloadVDM, bReloadSetupVerification, bReloadComments, bReloadProduction);
                // Local reload runs only after the server call succeeded, with the same VDM,
                // comments and production flags as sent to the server.
                InternalReloadManagers(bReloadVDM, bReloadComments, bReloadProduction);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:ReloadManagers({0}, {1}, {2}, {3}): Got exception!", Logger.LogLevel.Error, ex, bReloadVDM, bReloadSetupVerification, bReloadComments, bReloadProduction);
                throw;
            }
        }

        #endregion
    }
}

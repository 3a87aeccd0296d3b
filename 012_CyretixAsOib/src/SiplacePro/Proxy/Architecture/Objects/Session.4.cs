using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Reflection;
using Cyretix.As.Oib.Common.Proxy.Logging;
using CyretixContractArchitecture = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Caches;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Event_Args;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using CyretixContractData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// Express the relationship of the client with the service.
    /// Implements a client-side proxy (see proxy pattern); this allows to forward a call issued on the client-side 
    /// to be run within the process of the server, and this in a transparent fashion
    /// </summary>
    public sealed partial class Session : IProxy, IDisposable
    {
        #region Folder offerings

        /// <summary>
        /// Read all folders on given path.
        /// e.g.: SiplaceVision does not match folders which cannot be found for the given information
        /// </summary>
        /// <param name="strParams">folder path</param>
        /// <returns>array of folders for the given path</returns>
        public List<Folder> GetFolders(string strParams)
        {
            try
            {
                // Every public entry point calls CheckDisposed first, so a disposed session fails
                // before argument checks, cache reads or server calls.
                CheckDisposed();

                if (strParams == null)
                    throw new ArgumentNullException("strParams");

                // The parser is run only for its side effects and its result is discarded. Any
                // exception it raises for the path surfaces here, before the server round trip.
                IdentityPathParser identityPathParser = new IdentityPathParser(strParams);
                identityPathParser.Parse(false);

                // The server returns data-contract folders. They are mapped through FolderCache,
                // so a folder already known to the client comes back as the same cached instance
                // rather than a new copy.
                List<CyretixContractData.Folder> dcFolders =
                    ReliableChannelHelper.ExecuteDelegate<List<CyretixContractData.Folder>, string>(this, this, GetChannel().GetFolders, strParams);

                // Null entries are kept in place, so the result has the same count and order as
                // the server list. Callers must be ready for null elements.
                List<Folder> lFolders = new List<Folder>(dcFolders.Count);
                foreach (CyretixContractData.Folder dcFolder in dcFolders)
                {
                    if (dcFolder != null)
                    {
                        Folder folder = FolderCache.GetOrCreateFolderFromDataContract(dcFolder);
                        lFolders.Add(folder);
                    }
                    else lFolders.Add(null);
                }

                // Function completed.
                // ===================
                return lFolders;
            }
            catch (Exception ex)
            {
                // The failure is logged with the path, then rethrown with "throw;" so the caller
                // gets the original exception and stack trace. Every method below follows the same
                // log-and-rethrow pattern.
                Logger.DoLog("Session:GetFolders({0}): Got exception!", Logger.LogLevel.Error, ex, strParams);
                throw;
            }
        }

        /// <summary>
        /// Read all folders in cache on given path.
        /// </summary>
        /// <param name="strParams">folder path</param>
        /// <returns>array of folders for the given path</returns>
        public List<Folder> GetFoldersFromCache(string strParams)
        {
            try
            {
                CheckDisposed();

                if (strParams == null)
                    throw new ArgumentNullException("strParams");

                // Answered from FolderCache alone, with no path parsing and no server call.
                // Folders not yet loaded into the cache are not found here.
                return FolderCache.GetFolders(strParams);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetFoldersFromCache({0}): Got exception!", Logger.LogLevel.Error, ex, strParams);
                throw;
            }
        }

        #endregion //Folder offerings

        #region Identity offerings

        /// <summary>
        /// Read all identities on given path
        /// </summary>
        /// <param name="strParams">identity path</param>
        /// <returns>identities for the given path</returns>
        public List<Identity> GetIdentities(string strParams)
        {
            try
            {
                CheckDisposed();

                if (strParams == null)
                    throw new ArgumentNullException("strParams");

                // Same pre-check as in GetFolders: the parser runs before the server is asked.
                IdentityPathParser identityPathParser = new IdentityPathParser(strParams);
                identityPathParser.Parse(false);

                // get all requested identities from the server first
                List<CyretixContractArchitecture.Identity> dcIdentities =
                    ReliableChannelHelper.ExecuteDelegate<List<CyretixContractArchitecture.Identity>, string>(this, this, GetChannel().GetIdentities, strParams);

                // convert them to client identity data
                List<Identity> lIdentities = new List<Identity>(dcIdentities.Count);
                // Each data-contract identity is mapped through IdentityCache, so repeated calls
                // yield the same Identity instances for the same objects.
                lIdentities.AddRange(dcIdentities.Select(dcIdentity =>
                    IdentityCache.GetOrCreateIdentityFromDataContract(dcIdentity)));

                // Function completed.
                // ===================
                return lIdentities;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentities({0}): Got exception!", Logger.LogLevel.Error, ex, strParams);
                throw;
            }
        }

        /// <summary>
        /// Read all identities from cache on given path 
        /// </summary>
        /// <param name="strParams">folder path</param>
        /// <returns>array of identities for the given path</returns>
        public List<Identity> GetIdentitiesFromCache(string strParams)
        {
            try
            {
                CheckDisposed();

                if (strParams == null)
                    throw new ArgumentNullException("strParams");

                // The path is parsed here even though only the cache is read, so a path
                // GetIdentities would reject is rejected here too.
                IdentityPathParser identityPathParser = new IdentityPathParser(strParams);
                identityPathParser.Parse(false);

                return IdentityCache.GetIdentities(strParams);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentitiesFromCache({0}): Got exception!", Logger.LogLevel.Error, ex, strParams);
                throw;
            }
        }

        /// <summary>
        /// Reads a single identity by its OID 
        /// </summary>
        /// <param name="nOid">object id</param>
        /// <returns>specific identity</returns>
        [Obsolete]
        public Identity GetIdentity(int nOid)
        {
            // Widening int to long always succeeds, so this overload behaves the same as the long
            // one.
            return GetIdentity(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Reads a single identity by its OID 
        /// </summary>
        /// <param name="nOid">object id</param>
        /// <returns>specific identity</returns>
        public Identity GetIdentity(long nOid)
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
        /// Read a single identity by its identity path
        /// </summary>
        /// <param name="strPath">name of the identity requested</param>
        /// <param name="objectType">Object type of the object we try to find</param>
        /// <returns>specific identity</returns>
        public Identity GetIdentity(string strPath, ObjectServerType objectType)
        {
            try
            {
                CheckDisposed();

                if (strPath == null)
                    throw new ArgumentNullException("strPath");

                // Same as the overload below with bCheckUpdates false, so the cache may answer
                // without asking the server for changes.
                return IdentityCache.GetIdentity(strPath, objectType, false);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentity({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, strPath, objectType);
                throw;
            }
        }

        /// <summary>
        /// Read a single identity by its identity path and ObjectServerType
        /// </summary>
        /// <param name="strPath">name of the identity requested</param>
        /// <param name="objectType">Object type of the object we try to find</param>
        /// <returns>specific identity</returns>
        public Identity GetIdentity(string strPath, ObjectServerType objectType, bool bCheckUpdates)
        {
            try
            {
                CheckDisposed();

                if (strPath == null)
                    throw new ArgumentNullException("strPath");

                return IdentityCache.GetIdentity(strPath, objectType, bCheckUpdates);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentity({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, ex, strPath, objectType, bCheckUpdates);
                throw;
            }
        }

        /// <summary>
        /// Read a single identity by its name and folder
        /// </summary>
        /// <param name="strName">name of the identity requested</param>
        /// <param name="folder">folder of the identity requested</param>
        /// <returns>specific identity</returns>
        public Identity GetIdentity(string strName, Folder folder)
        {
            try
            {
                CheckDisposed();

                if (strName == null)
                    throw new ArgumentNullException("strName");
                else if (folder == null)
                    throw new ArgumentNullException("folder");

                // Same as the overload below with bCheckUpdates false.
                return IdentityCache.GetIdentity(strName, folder, false);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentity({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, strName, folder);
                throw;
            }
        }

        /// <summary>
        /// Read a single identity by its name, folder.
        /// </summary>
        /// <param name="strName">name of the identity requested</param>
        /// <param name="folder">folder of the identity requested</param>
        /// <param name="bCheckUpdates">CheckUpdates on the File in the Folder</param>
        /// <returns>specific identity</returns>
        public Identity GetIdentity(string strName, Folder folder, bool bCheckUpdates)
        {
            try
            {
                CheckDisposed();

                if (strName == null)
                    throw new ArgumentNullException("strName");
                else if (folder == null)
                    throw new ArgumentNullException("folder");

                return IdentityCache.GetIdentity(strName, folder, bCheckUpdates);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentity({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, ex, strName, folder, bCheckUpdates);
                throw;
            }
        }

        /// <summary>
        /// Reads a single identity by its machine number
        /// </summary>
        /// <param name="ot">Type of the machine of interest</param>
        /// <param name="lMCNumber">Unique Machine Number</param>
        /// <returns>specific identity</returns>
        public Identity GetIdentityFromMCNumber(ObjectType ot, int lMCNumber)
        {
            try
            {
                CheckDisposed();

                // The ObjectType enum is sent as its int value, so the enum values must match what
                // the server expects.
                CyretixContractArchitecture.Identity dcIdentity =
                    ReliableChannelHelper.ExecuteDelegate<CyretixContractArchitecture.Identity, int, int>(this, this, GetChannel().GetIdentityFromMCNumber_Int, (int)ot, lMCNumber);
                Identity identity = null;
                // A null reply means no machine matched. It is passed back as null and nothing is
                // added to IdentityCache.
                if (dcIdentity != null)
                {
                    identity = IdentityCache.GetOrCreateIdentityFromDataContract(dcIdentity);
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
        /// Reads a single identity by its OID 
        /// </summary>
        /// <param name="nOid">object id</param>
        /// <returns>specific identity</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public Identity GetIdentityNoRetry(int nOid)
        {
            // The int reaches the (long, bool) overload through implicit widening, with folder
            // identities excluded.
            return GetIdentityNoRetry(nOid, false);
        }

        /// <summary>
        /// Reads a single identity by its OID 
        /// This function will return the identity even in cases, the identity could not be found!
        /// Warning: This method is intended to be used sparsely, please contact the developers
        /// if you really need to call it.
        /// </summary>
        /// <param name="nOid">object id</param>
        /// <returns>specific identity</returns>
        public Identity GetIdentityNoRetry(long nOid)
        {
            return GetIdentityNoRetry(nOid, false);
        }

        /// <summary>
        /// Reads a single identity by its OID 
        /// </summary>
        /// <param name="nOid">object id</param>
        /// <param name="includeFolderIdentities">also look for folder identities</param>
        /// <returns>specific identity</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public Identity GetIdentityNoRetry(int nOid, bool includeFolderIdentities)
        {
            return GetIdentityNoRetry(Convert.ToInt64(nOid), includeFolderIdentities);
        }

        /// <summary>
        /// Reads a single identity by its OID 
        /// This function will return the identity even in cases, the identity could not be found!
        /// Warning: This method is intended to be used sparsely, please contact the developers
        /// if you really need to call it.
        /// </summary>
        /// <param name="nOid">object id</param>
        /// <returns>specific identity</returns>
        public Identity GetIdentityNoRetry(long nOid, bool includeFolderIdentities)
        {
            try
            {
                CheckDisposed();

                // Only the cache is consulted, with its second argument false. When the identity
                // is absent, null is returned rather than an exception.
                Identity ident = IdentityCache.GetIdentity(nOid, false);
                if (ident != null)
                {
                    return ident;
                }

                // Folder identities live in FolderCache, not IdentityCache. They are checked only
                // on request and only after the identity lookup missed.
                if (includeFolderIdentities)
                {
                    Folder folder = FolderCache.GetFolder(nOid, false);
                    if (folder != null)
                    {
                        return folder.Identity;
                    }
                }

                // Neither cache knew the OID.
                return null;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentityNoRetry({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, nOid, includeFolderIdentities);
                throw;
            }
        }

        /// <summary>
        /// Returns the identity tree of the session which is provided by the 
        /// Superset_Performance Layer
        /// </summary>
        public void GetIdentityTree(
      FolderType ft,
      bool bSortAlphNumericSort,
      out IEnumerator enumLevels,
      out IEnumerator enumAliases,
      out IEnumerator enumObjects)
        {
            try
            {
                CheckDisposed();

                // Delegates entirely to _performanceFacade. If it throws, the exception propagates
                // after logging, so the out values must not be used.
                _performanceFacade.GetIdentityTree(
                  ft,
                  bSortAlphNumericSort,
                  out enumLevels,
                  out enumAliases,
                  out enumObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentityTree({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, ft, bSortAlphNumericSort);
                throw;
            }
        }

        /// <summary>
        /// Returns the identity tree of the session which is provided by the
        /// Superset_Performance Layer
        /// </summary>
        /// <param name="ft"></param>
        /// <param name="bSortAlphNumericSort"></param>
        /// <returns></returns>
        public FolderNode GetIdentityTree(FolderType ft, bool bSortAlphNumericSort)
        {
            try
            {
                CheckDisposed();

                return _performanceFacade.GetIdentityTree(ft, bSortAlphNumericSort);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetIdentityTree({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, ft, bSortAlphNumericSort);
                throw;
            }
        }

        #endregion Identity offerings

        #region Objects related function/operations

        /// <summary>
        /// Gets an Object from the Server by a given Oid.
        /// </summary>
        /// <param name="nOid">object id</param>
        /// <returns>specific object value</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public NamedObjectBase GetObject(int nOid)
        {
            return GetObject(Convert.ToInt64(nOid));
        }

        /// <summary>
        /// Gets an Object from the Server by a given Oid.
        /// If the object does not exist on the server a exception will be thrown.
        /// </summary>
        /// <param name="nOid">object id</param>
        /// <returns>specific object value</returns>
        public NamedObjectBase GetObject(long nOid)
        {
            // Declared outside the try so the value can be returned after the catch block.
            NamedObjectBase nob;

            try
            {
                CheckDisposed();

                // The OID may belong to any server object, including a folder. The helper is given
                // this session and no type hint.
                nob = ObjectInstanceHelper.GetOrCreateServerFromOID(this, nOid, null);

                // if its a folder object simply take is as parameter and return null
                if (nob is Folder)
                    return null;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}): Got exception!", Logger.LogLevel.Error, ex, nOid);
                throw;
            }

            // Function completed.
            // ===================
            return nob;
        }

        /// <summary>
        /// Resolves through the identity's long OID. Folder objects yield null, the same as
        /// GetObject(long).
        /// </summary>
        public NamedObjectBase GetObject(Identity identity)
        {
            long nOid;
            NamedObjectBase nob;

            try
            {
                CheckDisposed();

                if (identity == null)
                    throw new ArgumentNullException("identity");

                // The long OID is used, so values beyond int range are handled.
                nOid = identity.OID_Long;
                nob = ObjectInstanceHelper.GetOrCreateServerFromOID(this, nOid, null);

                // if its a folder object simply take is as parameter and return null
                if (nob is Folder)
                    return null;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}): Got exception!", Logger.LogLevel.Error, ex, identity);
                throw;
            }

            // Function completed.
            // ===================
            return nob;
        }

        /// <summary>
        /// Gets an Object from the Server by a given name and folder.
        /// If the object does not exist on the server a exception will be thrown.
        /// </summary>
        /// <param name="strName">name of the object</param>
        /// <param name="folder">folder of the object</param>
        /// <returns>specific object value</returns>
        public NamedObjectBase GetObject(string strName, Folder folder)
        {
            NamedObjectBase nob = null;

            try
            {
                CheckDisposed();

                if (strName == null)
                    throw new ArgumentNullException("strName");
                else if (folder == null)
                    throw new ArgumentNullException("folder");

                // The full path is built as folder path, a backslash, and the name. For example,
                // folder path "A\B" and name "P1" give "A\B\P1". The folder's own ObjectServerType
                // restricts the lookup.
                Identity identity = GetIdentity(folder.FullPath + @"\" + strName, folder.ObjectServerType);
                // When no identity is found, null is returned; only failures inside the lookups
                // throw.
                if (identity != null)
                    nob = GetObject(identity);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, strName, folder);
                throw;
            }

            // Function completed.
            // ===================
            return nob;
        }

        /// <summary>
        /// Gets an Object from the Server by a given name, folder and optionally the path will be checked.
        /// If the object does not exist on the server a exception will be thrown.
        /// </summary>
        /// <param name="strName">name of the object</param>
        /// <param name="folder">folder of the object</param>
        /// <param name="bCheckUpdates">Check Updates for object and folder path</param>
        /// <returns>specific object value</returns>
        public NamedObjectBase GetObject(string strName, Folder folder, bool bCheckUpdates)
        {
            NamedObjectBase nob = null;
            try
            {
                CheckDisposed();

                if (strName == null)
                    throw new ArgumentNullException("strName");
                else if (folder == null)
                    throw new ArgumentNullException("folder");

                // Same as the overload above, but bCheckUpdates is passed through to the identity
                // lookup.
                Identity identity = GetIdentity(folder.FullPath + @"\" + strName, folder.ObjectServerType, bCheckUpdates);
                if (identity != null)
                    nob = GetObject(identity);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, ex, strName, folder, bCheckUpdates);
                throw;
            }

            // Function completed.
            // ===================
            return nob;
        }

        /// <summary>
        /// Gets an Object from the Server by a given identity-path. The function checks first the identity identity-cache
        /// if the identity is already known. Within Cache, just the given ObjectServerType is readed and check if even the full path of object matches to
        /// cache or on server. In a second step it also check all folder parts and if known also the folder identities.
        /// If the object does not exist fully on the server a exception will be thrown.
        /// </summary>
        /// <param name="strParms">identity path</param>
        /// <returns>specific object value</returns>
        public NamedObjectBase GetObject(string strParms)
        {
            NamedObjectBase nob = null;

            try
            {
                CheckDisposed();

                if (strParms == null)
                    throw new ArgumentNullException("strParms");

                // This is the path-only lookup with updates not checked, so a cached identity may
                // be returned without asking the server.
                Identity identity = IdentityCache.GetIdentity(strParms, false);
                if (identity != null)
                    nob = GetObject(identity);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}): Got exception!", Logger.LogLevel.Error, ex, strParms);
                throw;
            }

            // Function completed.
            // ===================
            return nob;
        }

        /// <summary>
        /// Gets an Object from the Server by a given identity-path. The function checks first the identity identity-cache
        /// if the identity is already known. Within Cache, just the given ObjectServerType is readed and check if even the full path of object matches to
        /// cache or on server. In a second step it also check all folder parts and if known also the folder identities.
        /// If the object does not exist fully on the server a exception can will be thrown.
        /// </summary>
        /// <param name="strParms">identity path</param>
        /// <param name="bCheckUpdates">object should be reload from server, sets also "InCache=false"</param>
        public NamedObjectBase GetObject(string strParms, bool bCheckUpdates)
        {
            NamedObjectBase nob = null;

            try
            {
                CheckDisposed();

                if (strParms == null)
                    throw new ArgumentNullException("strParms");

                // When bCheckUpdates is true, the cache is asked to look for changes before
                // answering.
                Identity identity = IdentityCache.GetIdentity(strParms, bCheckUpdates);
                if (identity != null)
                    nob = GetObject(identity);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, strParms, bCheckUpdates);
                throw;
            }

            // Function completed.
            // ===================
            return nob;
        }

        /// <summary>
        /// Gets an Object from the Server by a given identity-path and Objectsererverytpe. The function checks first the identity identity-cache
        /// if the identity is already known. Within Cache, just the given ObjectServerType is readed and check if even the full path of object matches to
        /// cache or on server. In a second step it also check all folder parts and if known also the folder identities.
        /// If the object does not exist fully on the server a exception can will be thrown.
        /// </summary>
        /// <param name="strPath">identity path</param>
        /// <param name="objectType">Object type of the object we try to find on the server</param>
        /// <param name="bCheckUpdates">object should be reload from server, sets also "InCache=false"</param>
        /// <returns>specific object value</returns>
        public NamedObjectBase GetObject(string strPath, ObjectServerType objectType, bool bCheckUpdates)
        {
            NamedObjectBase nob = null;

            try
            {
                CheckDisposed();

                if (strPath == null)
                    throw new ArgumentNullException("strPath");

                // The result depends on both the path and the requested ObjectServerType. Null
                // from the lookup gives a null result.
                Identity identity = GetIdentity(strPath, objectType, bCheckUpdates);
                if (identity != null)
                    nob = GetObject(identity);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}, {1}, {2}): Got exception!", Logger.LogLevel.Error, ex, strPath, objectType, bCheckUpdates);
                throw;
            }

            // Function completed.
            // ===================
            return nob;
        }

        /// <summary>
        /// Gets an Object from the Server by a given strPath and Objectsererverytpe. The function checks first the identity identity-cache
        /// if the identity is already known. Within Cache, just the given ObjectServerType is readed and check if even the full path of object matches to
        /// cache or on server. In a second step it also check all folder parts and if known also the folder identities.
        /// If the object does not exist fully on the server a exception will be thrown.
        /// </summary>
        /// <param name="strPath">identity path</param>
        /// <param name="objectType">Object type of the object we try to find on the server</param>
        /// <returns>specific object value</returns>
        public NamedObjectBase GetObject(string strPath, ObjectServerType objectType)
        {
            NamedObjectBase nob = null;

            try
            {
                CheckDisposed();

                if (strPath == null)
                    throw new ArgumentNullException("strPath");

                // Delegates to the two-argument GetIdentity, which does not check for updates.
                Identity identity = GetIdentity(strPath, objectType);
                if (identity != null)
                    nob = GetObject(identity);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObject({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, strPath, objectType);
                throw;
            }

            // Function completed.
            // ===================
            return nob;
        }

        #endregion //Objects related function/operations

        #region Object Management

        /// <summary>
        /// Returns a list with object identities which uses the specified object.
        /// This function returns all objects from the 1st level only.
        /// </summary>
        /// <param name="identity">Identity of object which is used by other objects.</param>
        /// <returns>Identities of objects which use the specified object.</returns>
        public List<Identity> GetObjectsInUse(Identity identity)
        {
            try
            {
                CheckDisposed();
                // Also checked in the overload this delegates to. Checking here keeps "identity"
                // as the parameter named in the exception raised from this entry point.
                if (identity == null)
                    throw new ArgumentNullException("identity");

                // Only direct users are returned (bCascade false).
                return GetObjectsInUse(identity, false);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObjectsInUse({0}): Got exception!", Logger.LogLevel.Error, ex, identity);
                throw;
            }
        }

        /// <summary>
        /// Returns a list with object identities which uses the specified object.
        /// This simple version returns only objects where objectA is pointed directly as child.
        /// e.g. Layer1 uses Sheet, then it returns Layer1 and Layer4 (default)
        /// Layer1 -> Sheet
        /// Layer2   L Zone
        /// Layer4 -> Sheet
        /// e.g. when calling  Sheet.Uses with bCascading == true
        /// Layer1 -> Still
        /// Layer2 -> Layer1 -> Sheet
        /// Layer3   L Zone
        /// Layer4 -> Layer3 -> Sheet
        /// they will be shown
        /// </summary>
        /// <param name="identity">Identity of object which is used by other objects.</param>
        /// <param name="bCascade">also return the objects using them indirectly</param>
        /// <returns>array of the objects identities</returns>
        public List<Identity> GetObjectsInUse(Identity identity, bool bCascade)
        {
            try
            {
                CheckDisposed();

                if (identity == null)
                    throw new ArgumentNullException("identity");

                // Get the identities from the server.
                List<CyretixContractArchitecture.Identity> identities =
                  ReliableChannelHelper.ExecuteDelegate<List<CyretixContractArchitecture.Identity>, long, bool>(this, this, GetChannel().GetObjectsInUse_Long, identity.OID_Long, bCascade);

                // Convert the identities into proxy ones.
                List<Identity> lResult = new List<Identity>(identities.Count);
                // Server identities are mapped through IdentityCache, so they share instances with
                // other lookups.
                lResult.AddRange(identities.Select(dcIdentity =>
                    IdentityCache.GetOrCreateIdentityFromDataContract(dcIdentity)));

                // Function completed.
                // ===================
                return lResult;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetObjectsInUse({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, identity, bCascade);
                throw;
            }
        }

        /// <summary>
        /// This is the reverse direction of GetObjectsInUse: it lists the objects the given
        /// identity uses, optionally cascading through indirect uses.
        /// </summary>
        public List<Identity> GetUsedObjects(Identity identity, bool bCascade)
        {
            try
            {
                CheckDisposed();

                // Get the identities from the server.
                List<CyretixContractArchitecture.Identity> identities =
                  ReliableChannelHelper.ExecuteDelegate<List<CyretixContractArchitecture.Identity>, long, bool>(this, this, GetChannel().GetUsedObjects, identity.OID_Long, bCascade);

                // Convert the identities into proxy ones.
                List<Identity> lResult = new List<Identity>(identities.Count);
                // Results are mapped through IdentityCache, as in GetObjectsInUse.
                lResult.AddRange(identities.Select(dcIdentity =>
                    IdentityCache.GetOrCreateIdentityFromDataContract(dcIdentity)));

                // Function completed.
                // ===================
                return lResult;
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetUsedObjects({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, identity, bCascade);
                throw;
            }
        }

        #endregion

        #region General offerings

        /// <summary>
        /// Read a single object for a given resource id
        /// </summary>
        /// <param name="objectType">Object server type of the resource object</param>
        /// <param name="resourceId">Resource Id</param>
        /// <returns>Object of type NamedObjectBase</returns>
        public NamedObjectBase GetResourceObject(ObjectServerType objectType, ResourceIDs resourceId)
        {
            try
            {
                CheckDisposed();

                // The type name is the namespace plus the enum member's name, so each
                // ObjectServerType member must match a class name in that namespace. Type.GetType
                // with a name that is not assembly-qualified searches only the calling assembly
                // and mscorlib, and returns null when nothing is found.
                Type type = Type.GetType("Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects." + objectType);

                // The ResourceIDs value is passed as its int value.
                return ObjectInstanceHelper.GetOrCreateStaticFromOID(this, (int)resourceId, type, false);
            }
            catch (TargetInvocationException ex)
            {
                // Object creation may go through reflection, which wraps the real error in a
                // TargetInvocationException. The inner exception is logged and thrown so callers
                // see the error raised inside the invoked code.
                if (ex.InnerException != null)
                {
                    Logger.DoLog("Session:GetResourceObject({0}, {1}): Got exception!", Logger.LogLevel.Error, ex.InnerException, objectType, resourceId);
                    throw ex.InnerException;
                }
                else
                {
                    Logger.DoLog("Session:GetResourceObject({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, objectType, resourceId);
                    throw;
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetResourceObject({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, objectType, resourceId);
                throw;
            }
        }

        public Folder GetRootFolder(FolderType folderType)
        {
            try
            {
                CheckDisposed();

                // Resolved by FolderCache, so repeated calls may return the same Folder instance.
                return FolderCache.GetRootFolder(folderType);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetRootFolder({0}): Got exception!", Logger.LogLevel.Error, ex, folderType);
                throw;
            }
        }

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

        public Folder GetTempFolder(ObjectServerType ost)
        {
            // Maps the object server type to its folder type and reuses the FolderType overload.
            return GetTempFolder(Globals.ToFolderType(ost));
        }

        /// <summary>
        /// Compose an unique object name based on the prefix we have for each known object on client side and the given folder type.
        /// Then return it as result.
        /// </summary>
        /// <param name="ft">folder type</param>
        /// <returns>Unique object name</returns>
        public string GetUniqueObjectName(FolderType ft)
        {
            // Maps the folder type to its object server type. The name prefix therefore comes from
            // that type.
            return GetUniqueObjectName(Globals.ToObjectServerType(ft));
        }

        /// <summary>
        /// Compose an unique object name based on the prefix we have for each known object on client side and the given object server type.
        /// Then return it as result.
        /// </summary>
        /// <param name="ost">Object server type</param>
        /// <returns>Unique object name</returns>
        public string GetUniqueObjectName(ObjectServerType ost)
        {
            try
            {
                CheckDisposed();

                // Function completed.
                // ===================
                return ost + NextUniqueNumber.ToString(CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetUniqueObjectName({0}): Got exception!", Logger.LogLevel.Error, ex, ost);
                throw;
            }
        }

        /// <summary>
        /// Compose an unique object name based on the prefix of the given object server type and the folder.
        /// 
        /// This function checks if the name is unique within the given folder.
        /// </summary>
        /// <param name="folder">folder of the identity requested</param>
        /// <param name="bFolderName">determines wether the unique identity name is needed for a folder (true) or not (false)</param>
        /// <returns>Unique object name</returns>
        public string GetUniqueObjectName(Folder folder, bool bFolderName)
        {
            try
            {
                CheckDisposed();

                // The folder supplies the name prefix, the starting number and the uniqueness
                // check, so it is required.
                if (folder == null)
                    throw new ArgumentNullException("folder");

                // Read the objectTypeName from the given folder. e.g.:
                // ParameterConfig
                // ParameterSettings
                // NozzleSet
                // ToolSetting
                // PartsLibrary
                // MachineConfigurationParameters
                // FeederSet
                // PartsPackage
                // SmifData
                // PartScanLibrary
                string ssSource = Globals.ToObjectTypeName(folder.TypeOfFolder);

                // A null prefix means the folder type has no object type name. The method then
                // returns string.Empty rather than a name.
                if (ssSource != null)
                {
                    // Read the next unique number from the given folder.
                    int uniqueNumber = folder.ObjectNameSeed;

                    // searching for next unique name starting with the unique number 
                    // from the given folder
                    while (true)
                    {
                        // For example, if ObjectNameSeed is 5 and "NozzleSet5" is already taken,
                        // the next try is "NozzleSet6". If that is free it is returned and the
                        // seed becomes 7.
                        string ssUniqueName = ssSource + uniqueNumber.ToString(CultureInfo.InvariantCulture);

                        // Folder names and identity names are checked separately. A name free for
                        // one kind may still be taken by the other.
                        if (bFolderName == true)
                        {
                            if (folder.CanAddFolder(ssUniqueName) == true)
                            {
                                // Found new unique identity name.
                                folder.ObjectNameSeed = ++uniqueNumber;

                                // Function completed.
                                // ===================
                                return ssUniqueName;
                            }
                            else
                            {
                                // Stops once the counter reaches int.MaxValue instead of
                                // incrementing past it. The method then returns string.Empty.
                                if (uniqueNumber < int.MaxValue)
                                    uniqueNumber++;
                                else
                                    break;
                            }
                        }
                        else
                        {
                            // On success the seed is stored one past the returned number, so the
                            // next call starts after it instead of retrying from the old seed.
                            if (folder.CanAddIdentity(ssUniqueName) == true)
                            {
                                // Found new unique identity name.
                                folder.ObjectNameSeed = ++uniqueNumber;

                                // Function completed.
                                // ===================
                                return ssUniqueName;
                            }
                            else
                            {

                                // if uniqueNumber reaches the maximum value we need to stop
                                // searching otherwise never end loop occurs
                                if (uniqueNumber < int.MaxValue)
                                    uniqueNumber++;
                                else
                                    break;
                            }
                        }
                    }
                }

                // Function completed.
                // ===================
                return string.Empty;
            }
            catch (Exception ex)
            {
                // The folder is logged with the flag so failures can be traced to the folder that
                // was searched.
                Logger.DoLog("Session:GetUniqueObjectName({0}, {1}): Got exception!", Logger.LogLevel.Error, ex, folder, bFolderName);
                throw;
            }
        }

        /// <summary>
        /// Tells if the program has a adapter license
        /// </summary>
        /// <returns>if bLicenseAdapter is set (true) or not (false)</returns>
        public bool HasAdapterLicense()
        {
            // Unlike the other server calls, this one goes directly to the channel rather than
            // through ReliableChannelHelper.
            try
            {
                CheckDisposed();

                return GetChannel().HasAdapterLicense();
            }
            catch
            {
                // Any failure counts as no licence, including a disposed session or a channel
                // error. Nothing is logged, so a broken connection looks the same as a missing
                // licence.
                return false;
            }
        }

        /// <summary>
        /// Reads the global settings value for the bit given as argument
        /// </summary>
        /// <param name="serverSetting">one of the bit values of uiSettings</param>
        /// <returns>returns true or false or -1 (if the table for the portal isn't setup)</returns>
        public object GetGlobalSetting(ServerSetting serverSetting)
        {
            try
            {
                CheckDisposed();

                // The setting is sent as its int value. The reply is untyped; the existing summary
                // describes it as true, false or -1.
                return ReliableChannelHelper.ExecuteDelegate<object, int>(this, this, GetChannel().GetGlobalSetting_Int, (int)serverSetting);
            }
            catch (Exception ex)
            {
                Logger.DoLog("Session:GetGlobalSetting({0}): Got exception!", Logger.LogLevel.Error, ex, serverSetting);
                throw;
            }
        }

        public override int GetHashCode()
        {
            // Sessions with the same SessionId hash alike. SessionId must not change while the
            // session is kept in a hashed collection.
            return SessionId.GetHashCode();
        }

        #endregion // General offerings
    }

}

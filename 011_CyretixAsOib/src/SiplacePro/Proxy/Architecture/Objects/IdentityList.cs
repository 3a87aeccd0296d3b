/*
 * Wraps a Session given at construction and forwards every folder and identity lookup to it,
 * returning the session's result unchanged. The ObjectServerType root-folder overload converts the
 * type with Globals.ToFolderType and then reuses the FolderType overload. The class is marked
 * serializable, but the session field is excluded, so a deserialized instance holds a null
 * session.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
   #region IdentityList

   [Serializable]
    public sealed class IdentityList
    {
        /// <summary>
        /// Excluded from serialization, so after deserialization this stays null and any forwarding
        /// call reaches a null session.
        /// </summary>
        [NonSerialized]
        private readonly Session _session = null;

        private IdentityList()
        {
            //Private default constructor to prevent creating empty IdentityList objects.
        }

        /// <summary>
        /// The given session is kept for the object's lifetime and backs every lookup method below.
        /// </summary>
        public IdentityList(Session session)
        {
            _session = session;
        }

        #region members

        public Folder GetRootFolder(FolderType folderType)
        {
            return _session.GetRootFolder(folderType);
        }

        public Folder GetRootFolder(ObjectServerType nOST)
        {
            // Converts to a FolderType first so that both overloads resolve root folders along the
            // same path.
            return GetRootFolder(Globals.ToFolderType(nOST));
        }

        public Identity GetIdentity(string strPath, ObjectServerType objectType)
        {
            return _session.GetIdentity(strPath, objectType);
        }

        public Identity GetIdentity(String strName, Folder folder)
        {
            return _session.GetIdentity(strName, folder);
        }

        public List<Folder> GetChildFolders(Folder folder)
        {
            return _session.GetChildFolders(folder);
        }

        public List<Folder> GetFolders(string strParams)
        {
            return _session.GetFolders(strParams);
        }

        public List<Identity> GetIdentities(string strParams)
        {
            return _session.GetIdentities(strParams);
        }

        public List<Identity> GetChildIdentities(Folder folder)
        {
            return _session.GetChildIdentities(folder);
        }

        public Folder GetFolder(string strName, Folder parentFolder)
        {
            return _session.GetFolder(strName, parentFolder);
        }

        #endregion
    }

    #endregion
}

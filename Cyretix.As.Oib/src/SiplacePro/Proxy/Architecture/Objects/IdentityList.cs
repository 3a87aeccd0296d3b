/*
 * Exposes folder and identity lookups by delegating each call to the Session passed to the public
 * constructor, adding no caching or state of its own. The type is marked serializable, but the
 * session reference is excluded from serialization.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    [Serializable]
    public sealed class IdentityList
    {
        /// <summary>
        /// Not serialized, so a deserialized copy holds null here and only an instance built
        /// through the session constructor can serve lookups.
        /// </summary>
        [NonSerialized]
        private readonly Session _session;

        private IdentityList()
        {
        }

        public IdentityList(Session session)
        {
            _session = session;
        }

        public Folder GetRootFolder(FolderType folderType)
        {
            return _session.GetRootFolder(folderType);
        }

        public Folder GetRootFolder(ObjectServerType nOST)
        {
            // Maps the object server type to a folder type with Globals.ToFolderType, then reuses
            // the FolderType overload so both paths query the session the same way.
            return GetRootFolder(Globals.ToFolderType(nOST));
        }

        public Identity GetIdentity(string strPath, ObjectServerType objectType)
        {
            return _session.GetIdentity(strPath, objectType);
        }

        public Identity GetIdentity(string strName, Folder folder)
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
    }
}

/*
 * Event-argument classes for change notices about folders, aliases, identities and objects. Those
 * deriving from UpdateEventArgs hand their base a session id, a fixed true and the transaction
 * number. The Remote ones derive from RemoteUpdateEventArgs and hand it the acting user instead of
 * the flag, mostly as user.OID_Long. Every constructor is internal, so only this assembly can
 * build them. Apart from one cast, each constructor just stores its arguments in public readonly
 * fields for handlers to read.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// Carries the deleted Folder together with its separately supplied Identity; the session id is
    /// the second parameter here, unlike FolderUpdatedArgs where it comes first.
    /// </summary>
    public class FolderDeletedArgs : UpdateEventArgs
    {
        public readonly Folder Folder;
        public readonly Identity Identity;

        internal FolderDeletedArgs(Folder folder, string sessionId, Identity identity, int transactionNumber)
            : base(sessionId, true, transactionNumber)
        {
            Folder = folder;
            Identity = identity;
        }
    }

    public class FolderSecurityUpdatedArgs : UpdateEventArgs
    {
        public readonly Folder Folder;

        /// <summary>
        /// The session id is read from the folder's SessionInstance rather than passed in, so
        /// folder and its SessionInstance must be non-null or the base call throws before any field
        /// is set.
        /// </summary>
        internal FolderSecurityUpdatedArgs(Folder folder, int transactionNumber)
            : base(folder.SessionInstance.SessionId, true, transactionNumber)
        {
            Folder = folder;
        }
    }

    public class FolderUpdatedArgs : UpdateEventArgs
    {
        public readonly Folder Folder;
        public readonly Identity Identity;

        internal FolderUpdatedArgs(string sessionId, Folder folder, Identity identity, int transactionNumber)
            : base(sessionId, true, transactionNumber)
        {
            Folder = folder;
            Identity = identity;
        }
    }

    public class IdentityUpdatedArgs : UpdateEventArgs
    {
        public readonly Identity Identity;

        internal IdentityUpdatedArgs(string strSessionId, Identity identity, int transactionNumber)
            : base(strSessionId, true, transactionNumber)
        {
            Identity = identity;
        }
    }

    public class InvalidSecurityArgs : UpdateEventArgs
    {
        public readonly Identity Identity;

        internal InvalidSecurityArgs(string strSessionId, Identity identity, int transactionNumber)
            : base(strSessionId, true, transactionNumber)
        {
            Identity = identity;
        }
    }

    public class NameChangedArgs : UpdateEventArgs
    {

        public readonly String OldName;
        public readonly String OldPath;
        public readonly Identity User;
        public readonly Identity Identity;

        /// <summary>
        /// Keeps the name and path from before the change beside the changed object's Identity and
        /// a separate user Identity; identity comes before the old values in the parameter list and
        /// user comes last.
        /// </summary>
        internal NameChangedArgs(string sessionId, Identity identity, string oldName, string oldPath, Identity user, int transactionNumber)
            : base(sessionId, true, transactionNumber)
        {
            OldName = oldName;
            OldPath = oldPath;
            User = user;
            Identity = identity;
        }
    }

    public class ObjectBatchUpdatedArgs : UpdateEventArgs
    {
        /// <summary>
        /// Carries nothing beyond what the base stores: the session id, the flag and the
        /// transaction number.
        /// </summary>
        internal ObjectBatchUpdatedArgs(string sessionId, int transactionNumber)
            : base(sessionId, true, transactionNumber)
        {
        }
    }

    public class ObjectCreatedArgs : UpdateEventArgs
    {
        public readonly Identity Identity;

        internal ObjectCreatedArgs(string strSessionId, Identity identity, int transactionNumber)
            : base(strSessionId, true, transactionNumber)
        {
            Identity = identity;
        }
    }

    public class ObjectDeletedArgs : UpdateEventArgs
    {
        public readonly Identity Identity;

        /// <summary>
        /// Identity comes before the session id in this constructor, as in ObjectUpdatedArgs, while
        /// ObjectCreatedArgs takes the session id first.
        /// </summary>
        internal ObjectDeletedArgs(Identity identity, string sessionId, int transactionNumber)
            : base(sessionId, true, transactionNumber)
        {
            Identity = identity;
        }
    }

    public class ObjectRequiresReloadArgs : UpdateEventArgs
    {
        public readonly Identity User;
        public readonly Identity Identity;

        /// <summary>
        /// Identity is the object to reload and User is a second Identity; the two share a type, so
        /// argument order matters.
        /// </summary>
        internal ObjectRequiresReloadArgs(string strSessionId, Identity identity, Identity user, int transactionNumber)
            : base(strSessionId, true, transactionNumber)
        {
            Identity = identity;
            User = user;
        }
    }

    public class ObjectsReloadedArgs : UpdateEventArgs
    {
        public readonly List<Identity> ServerObjects;
        public readonly Identity User;

        /// <summary>
        /// The caller's list is stored by reference, so later changes to that list show through
        /// ServerObjects even though the field itself is readonly.
        /// </summary>
        internal ObjectsReloadedArgs(string sessionId, Identity user, List<Identity> serverObjects, int transactionNumber)
            : base(sessionId, true, transactionNumber)
        {
            ServerObjects = serverObjects;
            User = user;
        }
    }

    public class ObjectsRequireReloadArgs : UpdateEventArgs
    {
        public readonly List<Identity> Identities;
        public readonly Identity User;

        /// <summary>
        /// Like ObjectsReloadedArgs, the caller's list is stored by reference in Identities, not
        /// copied.
        /// </summary>
        internal ObjectsRequireReloadArgs(string strSessionId, Identity user, List<Identity> list, int transactionNumber)
            : base(strSessionId, true, transactionNumber)
        {
            Identities = list;
            User = user;
        }
    }

    public class ObjectUpdatedArgs : UpdateEventArgs
    {
        public readonly Identity Identity;

        internal ObjectUpdatedArgs(Identity identity, string sessionId, int transactionNumber)
            : base(sessionId, true, transactionNumber)
        {
            Identity = identity;
        }
    }

    public class ObjectUpdatedFastArgs : UpdateEventArgs
    {
        public readonly Identity Identity;

        /// <summary>
        /// Same payload as ObjectUpdatedArgs, but the session id is taken first.
        /// </summary>
        internal ObjectUpdatedFastArgs(string strSessionId, Identity identity, int transactionNumber)
            : base(strSessionId, true, transactionNumber)
        {
            Identity = identity;
        }
    }

    public class RemoteAliasDeletedArgs : RemoteUpdateEventArgs
    {
        /// <summary>
        /// Kept in step with AliasID_Long by the constructor, which fills it by narrowing the long
        /// value.
        /// </summary>
        [Obsolete("Please use the new AliasID_Long property instead.")]
        public readonly int AliasID;
        public readonly long AliasID_Long;
        public readonly FolderType FolderType;
        public readonly Identity Identity;

        /// <summary>
        /// user.OID_Long is read before the constructor body runs, so a null user throws here; the
        /// other Remote constructors that take an Identity user, except RemoteObjectDeletedArgs, do
        /// the same.
        /// </summary>
        internal RemoteAliasDeletedArgs(string sessionId, Identity user, long aliasID, FolderType folderType, Identity identity, int transactionNumber)
            : base(user.OID_Long, sessionId, transactionNumber)
        {
            AliasID_Long = aliasID;
            // The explicit cast keeps only the low 32 bits in the default unchecked context, so an
            // id of 4294967297 gives AliasID 1 while AliasID_Long keeps 4294967297.
            AliasID = (int)aliasID;
            FolderType = folderType;
            Identity = identity;
        }
    }

    public class RemoteAliasMovedArgs : RemoteUpdateEventArgs
    {
        public readonly Alias Alias;
        public readonly FolderType FolderType;
        public readonly Identity Identity;

        /// <summary>
        /// Carries the Alias object itself rather than an id, along with its folder type and the
        /// related Identity.
        /// </summary>
        internal RemoteAliasMovedArgs(string sessionId, Identity user, Alias alias, FolderType folderType, Identity identity, int transactionNumber)
            : base(user.OID_Long, sessionId, transactionNumber)
        {
            Alias = alias;
            FolderType = folderType;
            Identity = identity;
        }
    }

    public class RemoteAliasRenamedArgs : RemoteUpdateEventArgs
    {
        public readonly Alias Alias;
        public readonly FolderType FolderType;
        public readonly Identity Identity;

        internal RemoteAliasRenamedArgs(string sessionId, Identity user, Alias alias, FolderType folderType, Identity identity, int transactionNumber)
            : base(user.OID_Long, sessionId, transactionNumber)
        {
            Alias = alias;
            FolderType = folderType;
            Identity = identity;
        }
    }

    public class RemoteFolderCreatedArgs : RemoteUpdateEventArgs
    {
        public readonly Folder Folder;
        public readonly Identity Identity;

        internal RemoteFolderCreatedArgs(string sessionId, Identity user, Folder createObject, Identity identity, int transactionNumber)
            : base(user.OID_Long, sessionId, transactionNumber)
        {
            Folder = createObject;
            Identity = identity;
        }
    }

    public class RemoteFolderDeletedArgs : RemoteUpdateEventArgs
    {
        public readonly Folder Folder;
        public readonly Identity Identity;

        internal RemoteFolderDeletedArgs(string sessionId, Identity user, Folder deleteObject, Identity identity, int transactionNumber)
            : base(user.OID_Long, sessionId, transactionNumber)
        {
            Folder = deleteObject;
            Identity = identity;
        }
    }

    public class RemoteFolderUpdatedArgs : RemoteUpdateEventArgs
    {
        public readonly Folder Folder;
        public readonly Identity Identity;

        internal RemoteFolderUpdatedArgs(string sessionId, Identity user, Folder folder, Identity identity, int transactionNumber)
            : base(user.OID_Long, sessionId, transactionNumber)
        {
            Folder = folder;
            Identity = identity;
        }
    }

    public class RemoteInvalidSecurityArgs : RemoteUpdateEventArgs
    {
        public readonly Identity Identity;

        internal RemoteInvalidSecurityArgs(string strSessionId, Identity user, Identity identity, int transactionNumber)
            : base(user.OID_Long, strSessionId, transactionNumber)
        {
            Identity = identity;
        }

    }

    public class RemoteNameChangedArgs : RemoteUpdateEventArgs
    {

        public readonly String OldName;
        public readonly String OldPath;
        public readonly Identity Identity;

        internal RemoteNameChangedArgs(string sessionId, Identity user, Identity identity, string oldName, string oldPath, int transactionNumber)
            : base(user.OID_Long, sessionId, transactionNumber)
        {
            OldName = oldName;
            OldPath = oldPath;
            Identity = identity;
        }
    }

    public class RemoteObjectBatchUpdatedArgs : RemoteUpdateEventArgs
    {
        /// <summary>
        /// Takes the user's OID directly as a long instead of an Identity, so no user object is
        /// needed and nothing is dereferenced before the base call.
        /// </summary>
        internal RemoteObjectBatchUpdatedArgs(long userOid, string sessionId, int transactionNumber)
            : base(userOid, sessionId, transactionNumber)
        {
        }
    }

    /// <summary>
    /// Despite the missing Args suffix, it is built the same way as the other Remote classes and
    /// carries only the created object's Identity.
    /// </summary>
    public class RemoteObjectCreated : RemoteUpdateEventArgs
    {
        public readonly Identity Identity;

        internal RemoteObjectCreated(string sessionId, Identity user, Identity identity, int transactionNumber)
            : base(user.OID_Long, sessionId, transactionNumber)
        {
            Identity = identity;
        }
    }

    public class RemoteObjectDeletedArgs : RemoteUpdateEventArgs
    {
        public readonly Identity Identity;

        /// <summary>
        /// Passes the user Identity itself rather than user.OID_Long, so a different
        /// RemoteUpdateEventArgs constructor overload receives it and user is not dereferenced
        /// here.
        /// </summary>
        internal RemoteObjectDeletedArgs(string sessionId, Identity user, Identity deleteObject, int transactionNumber)
            : base(user, sessionId, transactionNumber)
        {
            Identity = deleteObject;
        }
    }

    public class RemoteObjectUpdatedArgs : RemoteUpdateEventArgs
    {
        public readonly Boolean IsIdentitytUpdate;
        public readonly Identity Identity;

        /// <summary>
        /// IsIdentitytUpdate is copied straight from bIdentityUpdate and is the only field that
        /// sets this class apart from RemoteObjectCreated's payload.
        /// </summary>
        internal RemoteObjectUpdatedArgs(string sessionId, Identity user, Identity identity, bool bIdentityUpdate, int transactionNumber)
            : base(user.OID_Long, sessionId, transactionNumber)
        {
            IsIdentitytUpdate = bIdentityUpdate;
            Identity = identity;

        }
    }

    public class RemoteUserTextChangedArgs : RemoteUpdateEventArgs
    {
        public readonly Identity Identity;

        internal RemoteUserTextChangedArgs(string strSessionId, Identity user, Identity identity, int transactionNumber)
            : base(user.OID_Long, strSessionId, transactionNumber)
        {
            Identity = identity;
        }

    }

    public class UserTextChangedArgs : UpdateEventArgs
    {
        public readonly Identity Identity;

        /// <summary>
        /// Same payload as RemoteUserTextChangedArgs but derived from UpdateEventArgs, so no user
        /// is recorded.
        /// </summary>
        internal UserTextChangedArgs(string strSessionId, Identity identity, int transactionNumber)
            : base(strSessionId, true, transactionNumber)
        {
            Identity = identity;
        }
    }

}

using System;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// Represents a notification about the deletion of a folder.
    /// </summary>
    [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/ClientUpdateService")]
    public class FolderDeletedArgs : UpdateEventArgs
    {
        /// <summary>
        /// The folder that was deleted.
        /// </summary>
        [DataMember]
        public Folder Folder;

        /// <summary>
        /// Constructor for the folder deleted args.
        /// </summary>
        /// <param name="folder">The notified folder.</param>
        public FolderDeletedArgs(Folder folder)
        {
            // The whole Folder object is carried, unlike AliasDeletedArgs, which sends only an
            // integer id.
            Folder = folder;
        }
    }
}

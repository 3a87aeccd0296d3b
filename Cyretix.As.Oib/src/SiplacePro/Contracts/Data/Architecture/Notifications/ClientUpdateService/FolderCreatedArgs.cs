using System;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// Represents a notification about the creation of a folder.
    /// </summary>
    [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/ClientUpdateService")]
    public class FolderCreatedArgs : UpdateEventArgs
    {
        /// <summary>
        /// The notified folder.
        /// </summary>
        [DataMember]
        public Folder Folder;

        /// <summary>
        /// Constructor for the folder created args.
        /// </summary>
        /// <param name="folder">The notified folder.</param>
        public FolderCreatedArgs(Folder folder)
        {
            // The folder is stored as passed, with no copy. A null folder is accepted and
            // serializes as a nil element.
            Folder = folder;
        }
    }
}

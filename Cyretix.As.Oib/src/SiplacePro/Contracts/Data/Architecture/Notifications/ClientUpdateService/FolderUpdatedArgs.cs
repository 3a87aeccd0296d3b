using System;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// Represents a notification about the update of a folder.
    /// </summary>
    [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/ClientUpdateService")]
    public class FolderUpdatedArgs : UpdateEventArgs
    {
        /// <summary>
        /// The notified folder.
        /// </summary>
        [DataMember]
        public Folder Folder;

        /// <summary>
        /// Constructor for the FolderUpdatedArgs.
        /// </summary>
        /// <param name="folder">The notified folder.</param>
        public FolderUpdatedArgs(Folder folder)
        {
            // Folder has no Order value, so it serializes after the base class members, as in the
            // other folder notifications.
            Folder = folder;
        }
    }
}

using System;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// Represents a notification about the update of a folder security setting.
    /// </summary>
    [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/ClientUpdateService")]
    public class FolderSecurityUpdatedArgs : UpdateEventArgs
    {
        /// <summary>
        /// The folder that has been updated.
        /// </summary>
        [DataMember]
        public Folder Folder;

        /// <summary>
        /// Constructor for the folder security updated args.
        /// </summary>
        /// <param name="folder">The notified folder.</param>
        public FolderSecurityUpdatedArgs(Folder folder)
        {
            // No separate field describes what changed, so everything the receiver learns must
            // come from the Folder object itself.
            Folder = folder;
        }
    }
}

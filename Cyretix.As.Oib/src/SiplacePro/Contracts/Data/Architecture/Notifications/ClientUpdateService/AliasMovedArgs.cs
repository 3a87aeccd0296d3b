using System;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// Represents a notification about the movement of an alias to a new parent folder (via drag and drop in the GUI.)
    /// </summary>
    [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/ClientUpdateService")]
    public class AliasMovedArgs : UpdateEventArgs
    {
        /// <summary>
        /// The moved alias data.
        /// </summary>
        [DataMember]
        public Alias Alias;

        /// <summary>
        /// Constructor of the AliasMovedArgs.
        /// </summary>
        /// <param name="alias">The moved alias data.</param>
        /// <param name="folderType">The FolderType enumeration value.</param>
        [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
        public AliasMovedArgs(Alias alias, FolderType folderType)
        {
            // Both values are stored as passed. A null alias is accepted and serializes as a nil
            // element.
            Alias = alias;
            // Neither Alias nor FolderType sets Order, so on the wire they are written
            // alphabetically by name, and moving their declarations changes nothing.
            FolderType = folderType;
        }

        /// <summary>
        /// The FolderType enumeration value.
        /// </summary>
        [DataMember]
        [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
        public FolderType FolderType { get; set; }
    }
}

using System;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// Represents a notification about the deletion of an alias.
    /// </summary>
    [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/ClientUpdateService")]
    public class AliasDeletedArgs : UpdateEventArgs
    {
        /// <summary>
        /// The AliasID of the deleted alias.
        /// </summary>
        [DataMember]
        public int AliasID;

        /// <summary>
        /// Constructor for the AliasDeletedArgs.
        /// </summary>
        /// <param name="aliasID">The AliasID of the deleted alias.</param>
        /// <param name="folderType">The FolderType enumeration value.</param>
        [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
        public AliasDeletedArgs(int aliasID, FolderType folderType)
        {
            // Only the integer id travels with this notification, not the alias data, so the
            // receiver has no name or parent folder to go by.
            AliasID = aliasID;
            // AliasID and FolderType have no Order value, so they serialize alphabetically by name
            // after the base class members.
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

using System;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// Represents a notification about the renaming of an alias.
    /// </summary>
    [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/ClientUpdateService")]
    public class AliasRenamedArgs : UpdateEventArgs
    {
        /// <summary>
        /// The renamed alias data.
        /// </summary>
        [DataMember]
        public Alias Alias;

        /// <summary>
        /// Constructor for the alias renamed args.
        /// </summary>
        /// <param name="alias">The renamed alias data.</param>
        /// <param name="folderType">The FolderType enumeration value.</param>
        [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
        public AliasRenamedArgs(Alias alias, FolderType folderType)
        {
            // Both values are stored as passed, with no check that the FolderType matches the
            // folder holding the alias.
            Alias = alias;
            // FolderType is an auto-property and Alias is a field. Neither sets Order, so both
            // serialize alphabetically after the base class members, whatever their declaration
            // order.
            FolderType = folderType;
        }

        /// <summary>
        /// The FolderType enumeration value.
        /// </summary>
        [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
        [DataMember]
        public FolderType FolderType { get; set; }
    }
}

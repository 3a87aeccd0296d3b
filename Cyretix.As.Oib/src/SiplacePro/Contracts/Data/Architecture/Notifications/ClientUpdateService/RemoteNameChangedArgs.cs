/*
 * An obsolete remote update-event contract carrying an object Identity plus the old name and old
 * path strings given to its constructor. Unlike NameChangedArgs, it has no user Identity.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.ClientUpdateService
{
    [DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/ClientUpdateService")]
    [Obsolete]
	public class RemoteNameChangedArgs : RemoteUpdateEventArgs

    {
        [DataMemberAttribute()]
        public Identity Identity;

        [DataMemberAttribute()]
        public string OldName;

        [DataMemberAttribute()]
        public string OldPath;

        /// <summary>
        /// The strings and the identity are stored unchecked, so null or empty old names pass
        /// through.
        /// </summary>
        public RemoteNameChangedArgs(Identity identity, string strOldName, string strOldPath)
        {
            Identity = identity;
            OldName = strOldName;
            OldPath = strOldPath;
        }
    }
}

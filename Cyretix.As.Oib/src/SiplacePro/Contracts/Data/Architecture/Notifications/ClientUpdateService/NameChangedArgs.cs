/*
 * Carries an object Identity together with an old name, an old path and a user Identity, as
 * serialized public fields of an obsolete update-event contract.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.ClientUpdateService
{
    [DataContract (Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/ClientUpdateService")]
    [Obsolete]
	public class NameChangedArgs : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.UpdateEventArgs

    {
        [DataMemberAttribute()]
        public Identity Identity;

        [DataMemberAttribute()]
        public string OldName;

        [DataMemberAttribute()]
        public string OldPath;

        [DataMemberAttribute()]
        public Identity User;

        /// <summary>
        /// Stores the four arguments as given, without null checks. With no member Order set, the
        /// fields serialize alphabetically: Identity, OldName, OldPath, User.
        /// </summary>
        public NameChangedArgs(Identity identity, string strOldName, string strOldPath, Identity user)
        {
            Identity = identity;
            OldName = strOldName;
            OldPath = strOldPath;
            User = user;
        }
    }
}

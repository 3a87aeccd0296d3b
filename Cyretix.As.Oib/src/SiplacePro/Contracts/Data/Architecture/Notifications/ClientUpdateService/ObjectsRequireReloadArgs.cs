/*
 * An obsolete update-event contract that carries an array of identities and one user Identity,
 * both given to the constructor.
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
	public class ObjectsRequireReloadArgs : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.UpdateEventArgs

    {

        [DataMemberAttribute()]
        public Identity[] Identities;

        [DataMemberAttribute()]
        public Identity User;

        /// <summary>
        /// Keeps the caller's array itself rather than a copy, so edits to that array before
        /// serialization change what is sent. Null is stored unchanged.
        /// </summary>
        public ObjectsRequireReloadArgs(Identity[] identities, Identity user)
        {
            Identities = identities;
            User = user;
        }
    }
}

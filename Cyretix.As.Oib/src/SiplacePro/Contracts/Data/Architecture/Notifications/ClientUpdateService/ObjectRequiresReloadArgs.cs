/*
 * Declares an obsolete wire notice that one object must be reloaded, naming that object and a user
 * identity; the constructor sets both fields and checks neither for null.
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
	public class ObjectRequiresReloadArgs : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.UpdateEventArgs

    {

        /// <summary>
        /// Identity and User share one type, so swapping the two constructor arguments compiles
        /// without error.
        /// </summary>
        [DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity Identity;

        /// <summary>
        /// With no explicit Order, DataContractSerializer writes members alphabetically, so
        /// Identity comes before User on the wire whatever order they are declared in.
        /// </summary>
        [DataMemberAttribute()]
        public Identity User;

        public ObjectRequiresReloadArgs(Identity identity, Identity user)
          
        {
            Identity = identity;
            User = user;
        }
    }
}

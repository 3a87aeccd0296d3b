/*
 * An obsolete update-event contract pairing an array of server object identities with one user
 * Identity.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.ClientUpdateService
{   
    [DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/ClientUpdateService")]
    [Obsolete]
	public class ObjectsReloadedArgs : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.UpdateEventArgs

    {
        [DataMemberAttribute()]
        public Identity[] ServerObjects;

        [DataMemberAttribute()]
        public Identity User;

        /// <summary>
        /// The array reference is stored, not copied, so changes to the caller's array before
        /// serialization show up here. A null array is kept as null.
        /// </summary>
        public ObjectsReloadedArgs(Identity[] serverObjects, Identity user)
        {
            ServerObjects = serverObjects;
            User = user;
        }
    }
}

/*
 * An obsolete update-event contract that carries a single serialized Identity supplied at
 * construction.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interfaces;


namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.ClientUpdateService
{
    [DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/ClientUpdateService")]
    [Obsolete]
	public class ObjectUpdatedArgs : UpdateEventArgs

    {
        [DataMemberAttribute()]
        public Identity Identity;

        /// <summary>
        /// Stores the reference as given. The public field is not read-only, so callers may still
        /// reassign it after construction.
        /// </summary>
        public ObjectUpdatedArgs(Identity identity)
          
        {
            Identity = identity;
           
        }

    }
}

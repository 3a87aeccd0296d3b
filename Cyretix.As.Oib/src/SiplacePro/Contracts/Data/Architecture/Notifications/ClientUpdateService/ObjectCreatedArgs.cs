/*
 * An obsolete update-event contract carrying one serialized Identity, set from the constructor
 * argument.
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
	public class ObjectCreatedArgs : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.UpdateEventArgs

    {
        [DataMemberAttribute()]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity Identity;

        /// <summary>
        /// A null identity is accepted and stored. No parameterless constructor exists, and
        /// DataContractSerializer does not need one to deserialize.
        /// </summary>
        public ObjectCreatedArgs(Identity identity)
           
        {
            Identity = identity;
           
        }

    }
}

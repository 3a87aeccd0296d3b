/*
 * An obsolete update-event contract holding one Identity set by its constructor. It derives from
 * UpdateEventArgs, while RemoteUserTextChangedArgs derives from RemoteUpdateEventArgs.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.ClientUpdateService
{
    [DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/ClientUpdateService")]
    [Obsolete]
	public class UserTextChangedArgs : UpdateEventArgs
    {
        [DataMemberAttribute()]
        public Identity Identity;

        /// <summary>
        /// A null identity is stored as is.
        /// </summary>
        public UserTextChangedArgs(Identity identity)
         
        {
            Identity = identity;
        }

    }
}

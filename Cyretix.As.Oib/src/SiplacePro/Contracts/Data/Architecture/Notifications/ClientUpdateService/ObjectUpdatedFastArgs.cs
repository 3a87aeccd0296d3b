/*
 * An obsolete update-event contract with no data of its own. Its empty constructor adds nothing,
 * so its serialized form holds only the members UpdateEventArgs defines.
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
	public class ObjectUpdatedFastArgs : UpdateEventArgs

    {
       
        public ObjectUpdatedFastArgs()
           
        {
          
        }

    }
}

/*
 * An obsolete remote update-event contract with no members of its own. Its serialized form is
 * whatever RemoteUpdateEventArgs defines, under this type's contract name.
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
	public class RemoteInvalidSecurityArgs : RemoteUpdateEventArgs

    {
        public RemoteInvalidSecurityArgs()
            : base()
        { }
    }
}

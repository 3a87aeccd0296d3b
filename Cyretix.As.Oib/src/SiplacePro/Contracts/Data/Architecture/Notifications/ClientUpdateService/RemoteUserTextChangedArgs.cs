/*
 * An obsolete remote update-event contract holding one Identity, set by its constructor.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.ClientUpdateService
{
    /// <summary>
    /// This namespace ends with a slash, unlike the sibling args contracts. XML namespaces compare
    /// as exact strings, so on the wire this is a different namespace.
    /// </summary>
    [DataContract(Namespace = "http://www.oib-contracts.example/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/ClientUpdateService/")]
    [Obsolete]
	public class RemoteUserTextChangedArgs : RemoteUpdateEventArgs
    {
        [DataMemberAttribute()]
        public Identity Identity;

        public RemoteUserTextChangedArgs(Identity identity)
        {
            Identity = identity;
        }
    }
}

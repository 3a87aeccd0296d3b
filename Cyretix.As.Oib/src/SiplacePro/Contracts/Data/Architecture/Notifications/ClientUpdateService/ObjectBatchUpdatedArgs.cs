/*
 * An obsolete update-event contract that adds no data. Its serialized form holds only the members
 * UpdateEventArgs defines, under this type's contract name.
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
	public class ObjectBatchUpdatedArgs : Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.UpdateEventArgs

    {
        /// <summary>
        /// Only calls the base constructor, so the instance holds exactly what UpdateEventArgs
        /// initializes.
        /// </summary>
        public ObjectBatchUpdatedArgs()
            : base()
        { }

    }
}

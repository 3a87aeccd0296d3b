using System;
using System.Collections.Generic;
using System.ServiceModel;

using Cyretix.As.Oib.SiplacePro.Contracts.Common;
using Cyretix.As.Oib.SiplacePro.Contracts.Port;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Notifications.SystemMonitor
{
    /// <summary>
    /// When subscribing for SystemMonitorUpdates from the Notifications-Object, this event gives
    /// information about changes made to the data of the server.
    /// </summary>
    public class SystemMonitorUpdateArgs : UpdateEventArgs
    {
        #region constructor 1
        // ======================================================================================================
        internal SystemMonitorUpdateArgs(Session session, List<PropertyId> remappedPiDs, List<AssociationId> remappedAiDs, bool local, Identity identity, int transactionNumber)
            : base(session, remappedPiDs, remappedAiDs, local, false, transactionNumber)
        {
            // Identity is readonly and set only here. SystemMonitor passes identities without
            // checking them, so Identity can be null; in that case it leaves ServerObjectPathName
            // empty or null. SystemMonitor fills the public fields after construction, and any it
            // leaves unset stay null or zero, for example OldValue on create and delete events.
            // Only property updates pass remappedPiDs and only sub-object operations pass
            // remappedAiDs; the other list is null.
            this.Identity = identity;
        }
        #endregion

        #region public fields ---------------------------------------------------------
        /// <summary>
        /// The type of operation that has been performed.
        /// </summary>
        public OperationType OperationType;

        /// <summary>
        /// The time stamp of the event.
        /// </summary>
        public DateTime DateTimeStamp;

        /// <summary>
        /// The client name of the client that triggered the change.
        /// </summary>
        public String User;

        /// <summary>
        /// The server identifier of the top-level object affected by this operation.
        /// </summary>
        public int ServerObjectId;

        /// <summary>
        /// The name of the top-level object affected by this operation.
        /// </summary>
        public String ServerObjectPathName;

        /// <summary>
        /// The OID or the alias of the object that was affected by this operation.
        /// </summary>
        public int OidOrAlias;

        /// <summary>
        /// The path name of the object supporting the topic (within the top-level object).
        /// </summary>
        public String OidPathName;

        /// <summary>
        /// The type of subobject, if the operation affects a subobject.
        /// </summary>
        public ObjectType Subobject;

        /// <summary>
        /// The identifier of the property that has changed.
        /// </summary>
        public PropertyId PropertyId;

        /// <summary>
        /// The identifier of the association of the supporting object within the top-level object.
        /// </summary>
        public AssociationId AssociationId;

        /// <summary>
        /// The new value after the operation that triggered the event.
        /// </summary>
        public String NewValue;

        /// <summary>
        /// The value before the operation that triggered the event.
        /// </summary>
        public String OldValue;

        /// <summary>
        /// The computer name of the client that triggered the change.
        /// </summary>
        public String ComputerName;

        /// <summary>
        /// The Windows login name of the client that triggered the change.
        /// </summary>
        public String WindowsUserName;
        
        /// <summary>
        /// The object that was affected by this operation.
        /// </summary>
        public readonly Identity Identity;
        #endregion
    }
}

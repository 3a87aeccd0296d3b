using System;
using System.Collections.Generic;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.SubscriptionService
{
    /// <summary>
    /// Notification about an association update. This includes adds, removes, and updates to a collection's subobject or a table's association.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/SubscriptionService")]
    [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
    public class AssociationUpdateArgs : UpdateEventArgs
    {
        #region Data Members
        /// <summary>
        /// The identity from the server originating the notification.
        /// </summary>
        [DataMember]
        public Identity Identity;

        /// <summary>
        /// The id of the added association.
        /// </summary>
        [DataMember]
        public AssociationId AssociationId;

        /// <summary>
        /// The subobject (ObjectType) of the added association.
        /// </summary>
        [DataMember]
        public int OID;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor for the AssociationUpdateArgs.
        /// </summary>
        /// <param name="identity">The identity from the server originating the notification.</param>
        /// <param name="associationId">The id of the added association.</param>
        /// <param name="nOid">The subobject (ObjectType) of the added association.</param>
        [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
        public AssociationUpdateArgs(Identity identity, AssociationId associationId, Int32 nOid)
        {
            // OID is a plain int copied from nOid, with no range or existence check, and Identity
            // may be null.
            Identity = identity;
            AssociationId = associationId;
            OID = nOid;
        }

        /// <summary>
        /// Constructor for the AssociationUpdateArgs.
        /// </summary>
        /// <param name="identity">The identity from the server originating the notification.</param>
        /// <param name="associationId">The id of the added association.</param>
        /// <param name="nOid">The subobject (ObjectType) of the added association.</param>
        /// <param name="associationIds">This list of ids allow the receiver to remap association type ids. The Custom comversion table must be set on Identity
        /// and contain a set of remappings. This allows the remote side to accept the value without checking it's generated enums. Use the "OldNumber" property
        /// of the remappings instead of actual values from the enums. The server will already have converted the OldNumber to the number in use on the server.</param>
        [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
        public AssociationUpdateArgs(Identity identity, AssociationId associationId, Int32 nOid, List<AssociationId> associationIds)
        {
            // Like the first constructor, plus the inherited RemappedAssociationIds. Per the
            // parameter note, the sender has already converted each OldNumber to the server's
            // number.
            Identity = identity;
            AssociationId = associationId;
            OID = nOid;
            RemappedAssociationIds = associationIds;
        }

        /// <summary>
        /// Constructor for the AssociationUpdateArgs.
        /// </summary>
        /// <param name="identity">The identity from the server originating the notification.</param>
        /// <param name="associationId">The id of the added association.</param>
        /// <param name="nOid">The subobject (ObjectType) of the added association.</param>
        /// <param name="associationIds">This list of ids allow the receiver to remap association type ids. The Custom comversion table must be set on Identity
        /// and contain a set of remappings. This allows the remote side to accept the value without checking it's generated enums. Use the "OldNumber" property
        /// of the remappings instead of actual values from the enums. The server will already have converted the OldNumber to the number in use on the server.</param>
        /// <param name="remappedObjectTypes">This list of object type ids allow the receiver to remap object type ids. The Custom comversion table must be set on Identity
        /// and contain a set of remappings. This allows the remote side to accept the value without checking it's generated enums. Use the "OldNumber" property
        /// of the remappings instead of actual values from the enums. The server will already have converted the OldNumber to the number in use on the server.</param>
        public AssociationUpdateArgs(Identity identity, AssociationId associationId, Int32 nOid, List<AssociationId> associationIds, List<ObjectType> remappedObjectTypes)
        {
            // Sets both inherited remap lists. Unlike the other two overloads, this constructor
            // has no Obsolete attribute of its own, but the class-level attribute still applies to
            // any use of the type.
            Identity = identity;
            AssociationId = associationId;
            OID = nOid;
            RemappedAssociationIds = associationIds;
            RemappedObjectTypes = remappedObjectTypes;
        }
        #endregion

        /// <summary>
        /// Override for debugging ToString.
        /// </summary>
        /// <returns>
        /// A System.String that represents the current System.Object.
        /// </returns>
        public override string ToString()
        {
            // This uses AppendFormatSafe, while AssociationDeleteArgs uses plain AppendFormat. The
            // try block still returns partial text if an argument's ToString throws.
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                // An AssociationId value that is not a defined enum member prints as its plain
                // number, and a defined one prints as its name.
                stringBuilder.AppendFormatSafe("AssociationId: {0}", AssociationId);
                stringBuilder.AppendFormatSafe(" Identity: {0}", Identity);
                stringBuilder.AppendFormatSafe(" OID: {0}", OID);
            }
            catch
            {

            }

            return stringBuilder.ToString();
        }
    }
}

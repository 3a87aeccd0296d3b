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
    /// Represents a notification about the deletion of an association from a table or collection.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/SubscriptionService")]
    [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
    public class AssociationDeleteArgs : UpdateEventArgs
    {
        #region Data Members
        /// <summary>
        /// The identity from the server originating the notification.
        /// </summary>
        [DataMember]
        public Identity Identity;

        /// <summary>
        /// The id of the removed association.
        /// </summary>
        [DataMember]
        public AssociationId AssociationId;

        /// <summary>
        /// The subobject (ObjectType) of the removed association.
        /// </summary>
        [DataMember]
        public int SubObjectID;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor for the AssociationDeleteArgs.
        /// </summary>
        /// <param name="identity">The identity from the server originating the notification.</param>
        /// <param name="associationId">The id of the removed association.</param>
        /// <param name="subObjectId">The subobject (ObjectType) of the removed association.</param>
        [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
        public AssociationDeleteArgs(Identity identity, AssociationId associationId, Int32 subObjectId)
        {
            // SubObjectID is an int holding an object type number, not the ObjectType enum, so any
            // number passes through unchecked.
            Identity = identity;
            AssociationId = associationId;
            SubObjectID = subObjectId;
        }

        /// <summary>
        /// Constructor for the AssociationDeleteArgs.
        /// </summary>
        /// <param name="identity">The identity from the server originating the notification.</param>
        /// <param name="associationId">The id of the removed association.</param>
        /// <param name="subObjectId">The subobject (ObjectType) of the removed association.</param>
        /// <param name="associationIds">This list of ids allow the receiver to remap association type ids. The Custom comversion table must be set on Identity
        /// and contain a set of remappings. This allows the remote side to accept the value without checking it's generated enums. Use the "OldNumber" property
        /// of the remappings instead of actual values from the enums. The server will already have converted the OldNumber to the number in use on the server.</param>
        [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
        public AssociationDeleteArgs(Identity identity, AssociationId associationId, Int32 subObjectId, List<AssociationId> associationIds)
        {
            // Like the first constructor, plus the inherited RemappedAssociationIds. Per the
            // parameter note, the receiver uses the remapping OldNumber values rather than the
            // values of its own enums.
            Identity = identity;
            AssociationId = associationId;
            SubObjectID = subObjectId;
            RemappedAssociationIds = associationIds;
        }

        /// <summary>
        /// Constructor for the AssociationDeleteArgs.
        /// </summary>
        /// <param name="identity">The identity from the server originating the notification.</param>
        /// <param name="associationId">The id of the removed association.</param>
        /// <param name="subObjectId">The subobject (ObjectType) of the removed association.</param>
        /// <param name="associationIds">This list of ids allow the receiver to remap association type ids. The Custom comversion table must be set on Identity
        /// and contain a set of remappings. This allows the remote side to accept the value without checking it's generated enums. Use the "OldNumber" property
        /// of the remappings instead of actual values from the enums. The server will already have converted the OldNumber to the number in use on the server.</param>
        /// <param name="remappedObjectTypes">This list of object type ids allow the receiver to remap object type ids. The Custom comversion table must be set on Identity
        /// and contain a set of remappings. This allows the remote side to accept the value without checking it's generated enums. Use the "OldNumber" property
        /// of the remappings instead of actual values from the enums. The server will already have converted the OldNumber to the number in use on the server.</param>
        [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
        public AssociationDeleteArgs(Identity identity, AssociationId associationId, Int32 subObjectId, List<AssociationId> associationIds, List<ObjectType> remappedObjectTypes)
        {
            // Sets both inherited remap lists, one for association ids and one for object types,
            // so both the AssociationId and the SubObjectID number can be remapped by the
            // receiver.
            Identity = identity;
            AssociationId = associationId;
            SubObjectID = subObjectId;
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
            // This uses plain AppendFormat, while AssociationUpdateArgs uses AppendFormatSafe. The
            // format strings are fixed, so an exception can come only from an argument's own
            // ToString, and it is swallowed below.
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                stringBuilder.AppendFormat("AssociationId: {0}", AssociationId);
                // A null Identity is formatted as an empty string, giving "Identity: " with
                // nothing after it.
                stringBuilder.AppendFormat(" Identity: {0}", Identity);
                // Items have no separators other than spaces, e.g. "AssociationId: X Identity: Y
                // SubObjectID: 7".
                stringBuilder.AppendFormat(" SubObjectID: {0}", SubObjectID);
            }
            catch
            {

            }

            return stringBuilder.ToString();
        }
    }
}

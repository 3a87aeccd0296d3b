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
    /// Represents a notification about the modification of a property in a SiplacePro data object or collection.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/SubscriptionService")]
    [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
    public class PropertyUpdateArgs : UpdateEventArgs
    {
        #region Data Members
        /// <summary>
        /// The identity from the server originating the notification.
        /// </summary>
        [DataMember]
        public Identity Identity;

        /// <summary>
        /// The property id that was changed.
        /// </summary>
        [DataMember]
        public Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId PropertyId;

        /// <summary>
        /// The value of the property that was changed.
        /// </summary>
        [DataMember]
        public object Value;

        /// <summary>
        /// The unique id of the modified property. This is the key in SQL Server and must be unique to the type of property and the
        /// table it lives in. This is not unique between objects.
        /// </summary>
        [DataMember]
        public int OID;
        #endregion
        #region Constructors
        /// <summary>
        /// Constructor for the propertyupdateargs.
        /// </summary>
        /// <param name="identity"> The identity from the server originating the notification.</param>
        /// <param name="propertyId">The property id that was changed.</param>
        /// <param name="value">The value of the property that was changed.</param>
        /// <param name="nOid">The unique id of the modified property.</param>
        public PropertyUpdateArgs(Identity identity, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId, object value, int nOid)
        {
            // Value is typed object. Any type other than a primitive the serializer already knows
            // must be registered as a known type, or sending the notification fails.
            Identity = identity;
            PropertyId = propertyId;
            Value = value;
            OID = nOid;
        }

        /// <summary>
        /// Constructor for the propertyupdateargs.
        /// </summary>
        /// <param name="identity">The identity from the server originating the notification.</param>
        /// <param name="propertyId">The property id that was changed.</param>
        /// <param name="value">The value of the property that was changed.</param>
        /// <param name="nOid">The unique id of the modified property.</param>
        /// <param name="listMappedIds">This list allows the receiver to remap the object id of the object that has been modified.</param>
        public PropertyUpdateArgs(Identity identity, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId, object value, int nOid, List<Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId> listMappedIds)
        {
            // Like the first constructor, plus the inherited RemappedPropertyIds. The list is
            // assigned as passed, and null is accepted.
            Identity = identity;
            PropertyId = propertyId;
            Value = value;
            OID = nOid;
            RemappedPropertyIds = listMappedIds;
        }

        /// <summary>
        /// Constructor for the propertyupdateargs.
        /// </summary>
        /// <param name="identity">The identity from the server originating the notification.</param>
        /// <param name="propertyId">The property id that was changed.</param>
        /// <param name="value">The value of the property that was changed.</param>
        /// <param name="nOid">The unique id of the modified property.</param>
        /// <param name="listMappedIds">This list allows the receiver to remap the object id of the object that has been modified.</param>
        /// <param name="listRemappedObjectTypes">This list allows the receiver to remap the type of object for the modified object. This is especially useful in
        /// cases where a new subobject is being inserted.</param>
        public PropertyUpdateArgs(Identity identity, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId, object value, int nOid, List<Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId> listMappedIds, List<ObjectType> listRemappedObjectTypes)
        {
            // Sets both inherited remap lists, for property ids and object types. The other fields
            // match the shorter overloads.
            Identity = identity;
            PropertyId = propertyId;
            Value = value;
            OID = nOid;
            RemappedPropertyIds = listMappedIds;
            RemappedObjectTypes = listRemappedObjectTypes;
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
            // An exception from Identity.ToString or Value.ToString is swallowed, and the text
            // built before it is returned.
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                // PropertyId prints its enum name when the value is defined, or the plain number
                // when it is not.
                stringBuilder.AppendFormat("PropertyId: {0}", PropertyId);
                stringBuilder.AppendFormat(" Identity: {0}", Identity);
                stringBuilder.AppendFormat(" OID: {0}", OID);
                // Value is printed through its own ToString, and a null Value prints as an empty
                // string.
                stringBuilder.AppendFormat(" Value: {0}", Value);
            }
            catch
            {

            }

            return stringBuilder.ToString();
        }
    }
}

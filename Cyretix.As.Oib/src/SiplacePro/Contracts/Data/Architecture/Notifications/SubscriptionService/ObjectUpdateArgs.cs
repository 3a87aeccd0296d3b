using System;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.SubscriptionService
{
    /// <summary>
    /// Represents a notification about the insertion of a new item into a table or collection.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/SubscriptionService")]
    [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
    public class ObjectUpdateArgs : UpdateEventArgs
    {
        #region Data Members
        /// <summary>
        /// The identity from the server originating the notification.
        /// </summary>
        [DataMember]
        public Identity Identity;

        /// <summary>
        /// The subobject (ObjectType) of the added association.
        /// </summary>
        [DataMember]
        public ObjectType ObjectType;
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor for the ObjectUpdateArgs.
        /// </summary>
        /// <param name="identity">The identity from the server originating the notification.</param>
        /// <param name="objectType">The subobject (ObjectType) of the added association.</param>
        public ObjectUpdateArgs(Identity identity, ObjectType objectType)
        {
            // No remap lists are taken, so the inherited remap members are not set by this
            // constructor.
            Identity = identity;
            ObjectType = objectType;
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
            // An exception from Identity.ToString is swallowed, and the partial text is returned.
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                // The ObjectType value prints as its enum name, or as a plain number when it is
                // undefined.
                stringBuilder.AppendFormat("AssociationId: {0}", ObjectType);
                stringBuilder.AppendFormat(" Identity: {0}", Identity);
            }
            catch
            {

            }

            return stringBuilder.ToString();
        }
    }
}

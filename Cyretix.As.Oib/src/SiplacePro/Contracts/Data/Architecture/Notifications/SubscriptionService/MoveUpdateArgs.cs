using System;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.SubscriptionService
{
    /// <summary>
    /// Represents a notification about the movement of an item in the positional order of a collection. This includes
    /// updates that are applied to the order column of the item as well as changes to positions between position and collection.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/SubscriptionService")]
    [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
    public class MoveUpdateArgs : UpdateEventArgs
    {
        #region Data Members
        /// <summary>
        /// The identity from the server originating the notification.
        /// </summary>
        [DataMember]
        public Identity Identity;

        /// <summary>
        /// The object subtype of the item that has been changed.
        /// </summary>
        [DataMember]
        public ObjectType ObjectType;

        /// <summary>
        /// The id of the object being relocated.
        /// </summary>
        [DataMember]
        public int OID;

        /// <summary>
        /// The new location in the collection (0 based).
        /// </summary>
        [DataMember]
        public int KeyTo;
        #endregion


        /// <summary>
        /// Constructor for the MoveUpdateArgs.
        /// </summary>
        /// <param name="identity">The identity from the server originating the notification.</param>
        /// <param name="objectType">The object subtype of the item that has been changed.</param>
        /// <param name="nOID">The id of the object being relocated.</param>
        /// <param name="nKeyTo">The new location in the collection (0 based).</param>
        public MoveUpdateArgs(Identity identity, ObjectType objectType, int nOID, int nKeyTo)
        {
            // nKeyTo is stored without a range check, so a negative or past-the-end position
            // reaches the receiver as given. Moving to the front is 0, and the third slot is 2.
            Identity = identity;
            ObjectType = objectType;
            OID = nOID;
            KeyTo = nKeyTo;
        }

        /// <summary>
        /// Override for debugging ToString.
        /// </summary>
        /// <returns>
        /// A System.String that represents the current System.Object.
        /// </returns>
        public override string ToString()
        {
            // An exception from Identity.ToString is swallowed, and the text built before it is
            // returned.
            StringBuilder stringBuilder = new StringBuilder();
            try
            {
                stringBuilder.AppendFormat("ObjectType: {0}", ObjectType);
                stringBuilder.AppendFormat(" Identity: {0}", Identity);
                stringBuilder.AppendFormat(" OID: {0}", OID);
                // KeyTo is printed as the raw 0-based index, not as a 1-based position.
                stringBuilder.AppendFormat(" KeyTo: {0}", KeyTo);
            }
            catch
            {

            }

            return stringBuilder.ToString();
        }
    }
}

using System;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.SubscriptionService
{
    /// <summary>
    /// Represents a notifiation about the swapping in the positional order of a collection or table. These include replacements
    /// and explicit updates to a collection's order.
    /// </summary>
    [DataContract(Namespace = "http://www.siplace.com/OIB/2008/05/SiplacePro/Contracts/Data/Architecture/Notifications/SubscriptionService")]
    [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
    public class SwapUpdateArgs : UpdateEventArgs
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
        /// The id of the first object being swapped.
        /// </summary>
        [DataMember]
        public int OID1;

        /// <summary>
        /// The id of the second object being swapped.
        /// </summary>
        [DataMember]
        public int OID2;
        #endregion

        /// <summary>
        /// Constructor for the SwapUpdateArgs.
        /// </summary>
        /// <param name="identity">The identity from the server originating the notification.</param>
        /// <param name="objectType">The object subtype of the item that has been changed.</param>
        /// <param name="nOID1">The id of the first object being swapped.</param>
        /// <param name="nOID2">The id of the second object being swapped.</param>
        public SwapUpdateArgs(Identity identity, ObjectType objectType, int nOID1, int nOID2)
        {
            // OID1 and OID2 are kept in the order given, and equal ids are not rejected, so a swap
            // of an item with itself reaches the receiver as sent.
            Identity = identity;
            ObjectType = objectType;
            OID1 = nOID1;
            OID2 = nOID2;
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
                // ObjectType prints its enum name, or the plain number when the value is not a
                // defined member.
                stringBuilder.AppendFormat("ObjectType: {0}", ObjectType);
                stringBuilder.AppendFormat(" Identity: {0}", Identity);
                stringBuilder.AppendFormat(" OID1: {0}", OID1);
                // A result looks like "ObjectType: X Identity: Y OID1: 4 OID2: 9", separated by
                // spaces only.
                stringBuilder.AppendFormat(" OID2: {0}", OID2);
            }
            catch
            {

            }

            return stringBuilder.ToString();
        }
    }
}

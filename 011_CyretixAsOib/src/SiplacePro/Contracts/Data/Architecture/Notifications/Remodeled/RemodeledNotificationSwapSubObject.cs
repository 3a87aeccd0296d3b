using System;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.DataLayer;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled
{
    /// <summary>
    /// Represents a notification about a swapping in a collection or a table.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Siemens.Siplace.Oib.SiplacePro.Contracts.Data.Architecture.Notifications")]
    public class RemodeledNotificationSwapSubObject
    {
        #region Data Members
        #region Obsolete Data Members
        /// <summary>
        /// The object type of the modified object.
        /// </summary>
        [DataMember(Order = 15)]
        [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
        public ObjectType ObjectType { get; set; }

        /// <summary>
        /// The modified association type.
        /// </summary>
        [DataMember(Order = 15)]
        [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
        public AssociationId AID { get; set; }
        #endregion

        #region Current Data Members
        /// <summary>
        /// The "new" OID for sharing and access of common data models. This represents the ObjectKey in the Siplace Pro Software.
        /// </summary>
        [DataMember(Order = 15)]
        public int OID;

        /// <summary>
        /// The original OID.
        /// </summary>
        [DataMember(Order = 15)]
        public int OID2;

        /// <summary>
        /// The object type identifier of the object being modified. This value is an integer so that you have a place to set it if you are using remappings from database
        /// to runtime. If your database has conflicting object types then you cannot remap without moving an identifier that is still referenced in the database.
        /// This field was added to hold the ID of an object after a move so that conflicting object types can be handled using remapping in the long term.
        /// </summary>
        [DataMember(Order = 16)]
        public int ObjectType_Int { get; set; }

        /// <summary>
        /// The association type identifier of the object being modified. This value is an integer so that you have a place to set it if you are using remappings from database
        /// to runtime. If your database has conflicting association types then you cannot remap without moving an identifier that is still referenced in the database.
        /// This field was added to hold the ID of an association after a move so that conflicting object types can be handled using remapping in the long term.
        /// </summary>
        [DataMember(Order = 16)]
        public int AID_Int { get; set; }

        /// <summary>
        /// The server version.
        /// </summary>
        [DataMember(Order = 19)]
        public double ServerVersion { get; set; }

        /// <summary>
        /// The last updated date/time.
        /// </summary>
        [DataMember(Order = 19)]
        public DateTime LastUpdated { get; set; }

        /// <summary>
        /// The object created date/time.
        /// </summary>
        [DataMember(Order = 19)]
        public DateTime ObjectCreated { get; set; }
        #endregion
        #endregion

        #region Methods
        /// <summary>
        /// Override for debugging ToString.
        /// </summary>
        /// <returns>
        /// A System.String that represents the current System.Object.
        /// </returns>
        public override string ToString()
        {
            // Builds a one-line log summary from the integer identifiers only, so the obsolete
            // ObjectType and AID enum properties never appear in it.
            StringBuilder stringBuilder = new StringBuilder();
            // Any exception while formatting is swallowed and the text appended so far is
            // returned, so logging a notification cannot fail here.
            try
            {
                // ObjectType_Int is printed under the label ObjectType and AID_Int under AID, so
                // the log shows the integer ids under the older names.
                stringBuilder.AppendFormatSafe("ObjectType: '{0}',", ObjectType_Int);
                stringBuilder.AppendFormatSafe(" OID: '{0}',", OID);
                stringBuilder.AppendFormatSafe(" OID2: '{0}',", OID2);
                stringBuilder.AppendFormatSafe(" AID: '{0}',", AID_Int);
                stringBuilder.AppendFormatSafe(" ServerVersion: '{0}',", ServerVersion);
                // A LastUpdated or ObjectCreated that was never set holds default(DateTime), which
                // is January 1 of year 1, and prints as that date.
                stringBuilder.AppendFormatSafe(" LastUpdated: '{0}',", LastUpdated);
                // Every item ends with a comma, the last one included, so the result always ends
                // in "',".
                stringBuilder.AppendFormatSafe(" ObjectCreated: '{0}',", ObjectCreated);
            }
            catch
            {
            }

            // On failure this may hold only the first few items, or be empty if the first append
            // threw.
            return stringBuilder.ToString();
        }
        #endregion
    }
}

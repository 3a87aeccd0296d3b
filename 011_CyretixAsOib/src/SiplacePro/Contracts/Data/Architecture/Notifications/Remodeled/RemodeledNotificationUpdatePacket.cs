using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.DataLayer;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using System.Text;
using System.Drawing;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled
{
    /// <summary>
    /// Represents a notification about a modification of a property in a SiplacePro data object.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Siemens.Siplace.Oib.SiplacePro.Contracts.Data.Architecture.Notifications")]
    public class RemodeledNotificationUpdatePacket
    {
        #region Data Members
        #region Obsolete Data Members
        /// <summary>
        /// The type of property that was modified.
        /// </summary>
        [DataMember(Order = 15)]
        [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
        public PropertyId PropertyId { get; set; }

        /// <summary>
        /// NewValue and OldValue are typed object, so any runtime type other than the primitives
        /// the serializer already knows must be registered as a known type, or serialization fails.
        /// </summary>
        [DataMember(Order = 15)]
        public Object NewValue { get; set; }

        [DataMember(Order = 15)]
        public Object OldValue { get; set; }

        [DataMember(Order = 15)]
        public int RecordId { get; set; }

        /// <summary>
        /// OID and RecordId carry no Obsolete attribute, so using them raises no compiler warning;
        /// within this group only PropertyId and ObjectType do.
        /// </summary>
        [DataMember(Order = 15)]
        public int OID { get; set; }

        [DataMember(Order = 15)]
        [Obsolete(ObsoleteMessages.SuperseededByRemappedProperty)]
        public ObjectType ObjectType { get; set; }
        #endregion

        #region Current Data Members
        /// <summary>
        /// The object type identifier of the object being modified. This value is an integer so that you have a place to set it if you are using remappings from database
        /// to runtime. If your database has conflicting object types then you cannot remap without moving an identifier that is still referenced in the database.
        /// This field was added to hold the ID of an object after a move so that conflicting object types can be handled using remapping in the long term.
        /// </summary>
        [DataMember(Order = 16)]
        public int ObjectType_Int { get; set; }

        /// <summary>
        /// The property identifier of the object being modified. This value is an integer so that you have a place to set it if you are using remappings from database
        /// to runtime. If your database has conflicting property types then you cannot remap without moving an identifier that is still referenced in the database.
        /// This field was added to hold the ID of a property after a move so that conflicting object types can be handled using remapping in the long term.
        /// </summary>
        [DataMember(Order = 16)]
        public int PropertyId_Int { get; set; }
        #endregion
        #endregion

        #region Method
        /// <summary>
        /// Converts the new value to a datetime.
        /// </summary>
        public DateTime DateTimeValue
        {
            // Only a boxed double or a boxed DateTime is converted; null, int, float, decimal or
            // string all return the minimum date.
            get
            {
                if (NewValue is double)
                {
                    // Subtracting zero and comparing with Double.Epsilon, the smallest positive
                    // double, matches only an exact 0.0 or -0.0.
                    const double OADate = 0;

                    // 0 value creates 12:00:00 AM, December 30, 1899, so a zero value is returned as the minimum date instead.
                    if (Math.Abs((double)NewValue - OADate) < Double.Epsilon)
                    {
                        // new DateTime(0) is zero ticks, the same value as DateTime.MinValue.
                        return new DateTime(0);
                    }

                    // An OLE Automation date counts days from midnight, December 30, 1899: 1.5
                    // gives noon on December 31, 1899. Values outside the range FromOADate accepts
                    // make it throw, and this getter does not catch that.
                    return DateTime.FromOADate((double)NewValue);                    
                }
                else if (NewValue is DateTime)
                {
                    return (DateTime)NewValue;
                }

                // A null NewValue also ends up here.
                return new DateTime(0);
            }
        }

        /// <summary>
        /// Converts the new value to a Color.
        /// </summary>
        public Color ColorValue
        {
            get
            {
                // NewValue must hold a boxed int. Null throws NullReferenceException and any other
                // boxed type throws InvalidCastException. An OLE color keeps red in the low byte,
                // so 255 gives red.
                return ColorTranslator.FromOle((int)NewValue);
            }
        }

        /// <summary>
        /// Override for debugging ToString.
        /// </summary>
        /// <returns>
        /// A System.String that represents the current System.Object.
        /// </returns>
        public override string ToString()
        {
            // Logs the integer PropertyId_Int and ObjectType_Int rather than the obsolete enum
            // properties.
            StringBuilder stringBuilder = new StringBuilder();
            // An exception from formatting NewValue or OldValue is swallowed, and the summary
            // stops at the item that failed.
            try
            {
                stringBuilder.AppendFormatSafe("PropertyId: '{0}',", PropertyId_Int);
                stringBuilder.AppendFormatSafe(" OID: '{0}',", OID);                
                stringBuilder.AppendFormatSafe(" ObjectType: '{0}',", ObjectType_Int);
                // For property id 843 both values are replaced by fixed placeholder text instead
                // of being formatted.
                if (PropertyId_Int != 843)
                {
                    stringBuilder.AppendFormatSafe(" NewValue: '{0}',", NewValue);
                    stringBuilder.AppendFormatSafe(" OldValue: '{0}',", OldValue);
                }
                else
                {
                    stringBuilder.AppendFormatSafe(" NewValue: '{0}',", "***Compressed Stream Content***");
                    stringBuilder.AppendFormatSafe(" OldValue: '{0}',", "***Compressed Stream Content***");
                }
                stringBuilder.AppendFormatSafe(" RecordId: '{0}',", RecordId);
            }
            catch
            {

            }

            return stringBuilder.ToString();
        }
        #endregion
    }
}

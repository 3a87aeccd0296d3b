/*
 * Serializable header for one property change. It carries the new and old values as untyped
 * objects, together with object, server object and record ids, a version, an object type and a
 * property id. The full constructor fills both the int ids and the obsolete enum properties from
 * the same numbers. DateTimeValue and ColorValue reinterpret NewValue as a date or an OLE colour,
 * and ToString hides both values for stream properties.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interfaces;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled
{
    /// <summary>
    /// The <see cref="RemodeledNotificationUpdatePacket"/> is the header for all update messages.
    /// It stores the meta data of the message and is set in front of any other kind of data
    /// (e.g. a parameter data type, which is the payload of the message).
    /// </summary>
    [DataContract(Namespace =
        "http://schemas.datacontract.org/2004/07/Siemens.Siplace.Oib.SiplacePro.Contracts.Data.Architecture.Notifications")
    ]
    public class RemodeledNotificationUpdatePacket
    {
        #region Constructor

        public RemodeledNotificationUpdatePacket()
        {
        }

        /// <summary>
        /// Keeps ObjectType_Int and PropertyId_Int in step with the obsolete enum properties by
        /// casting the same numbers; the parameterless constructor leaves all of them at their
        /// defaults.
        /// </summary>
        public RemodeledNotificationUpdatePacket(object newValue, object oldValue,
            int version, int objectType, int propertyId, long oid, long serverOID, long recordId)
        {
            NewValue      = newValue;
            OldValue      = oldValue;
            Version       = version;
            ObjectType_Int = objectType;
            PropertyId_Int = propertyId;
            OID_Long      = oid;
         RecordId_Long = recordId;
            ServerOID     = serverOID;

            ObjectType = (ObjectType) objectType;
            PropertyId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId) propertyId;
        }
        #endregion // Constructor

        #region Properties
        [DataMember(Order = 15)]
        [Obsolete]
        public Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId PropertyId { get; set; }

        /// <summary>
        /// Typed as object, so the concrete type of each value travels with it in the serialized
        /// form.
        /// </summary>
        [DataMember(Order = 15)]
        public object NewValue { get; set; }

        [DataMember(Order = 15)]
        public object OldValue { get; set; }

        [DataMember(Order = 15)]
        [Obsolete("Please use the new RecordId_Long property instead.")]
        public int RecordId
        {
            // Narrowing cast of RecordId_Long; for example, 4294967297 reads as 1 in the default
            // unchecked context, and writes are discarded.
            get => (int)RecordId_Long;
            set { }
        }

        [DataMember(Order = 15)]
        [Obsolete("Please use the new OID_Long property instead.")]
        public int OID
        {
            get => (int)OID_Long;
            set { }
        }

        [DataMember(Order = 15)]
        [Obsolete]
        public ObjectType ObjectType { get; set; }

        /// <summary>
        /// Actual type is <see cref="ObjectType"/>.
        /// </summary>
        [DataMember(Order = 16)]
        public int ObjectType_Int { set; get; }

        /// <summary>
        /// Actual type is <see cref="PropertyId"/>.
        /// </summary>
        [DataMember(Order = 16)]
        public int PropertyId_Int { set; get; }

        [DataMember(Order = 26)]
        public long RecordId_Long { get; set; }

        [DataMember(Order = 26)]
        public long OID_Long { get; set; }

        /// <summary>
        /// ServerOID exists only in this long form; there is no legacy int property for it.
        /// </summary>
        [DataMember(Order = 26)]
        public long ServerOID { get; set; }

        [DataMember(Order = 26)]
        public int Version { get; set; }

        public DateTime DateTimeValue
        {
            get
            {
                // New value is stored as a double ( as requested by .NET for dates )
                if( NewValue is double )
                {
                    // A double is read as an OLE Automation date: the integer part counts days and
                    // the fraction is the time of day, so x.5 is noon.
                    double tmpValue = (double)NewValue;
                    // Only an exact zero or negative zero passes this test, because no double lies
                    // closer to 0 than double.Epsilon; such a value maps to tick 0 instead of the
                    // OLE base date.
                    if( Math.Abs( tmpValue - 0 ) < double.Epsilon )
                        return new DateTime( 0 );
                    // DateTime.FromOADate throws ArgumentException for values outside its
                    // supported range, and nothing in this getter catches it.
                    return DateTime.FromOADate( tmpValue );
                }

                if( NewValue is DateTime )
                    return (DateTime)NewValue;

                // A null value or any other boxed type also gives tick 0.
                return new DateTime( 0 );
            }
        }

        public Color ColorValue
        {
            get
            {
                // Unboxes NewValue as int, so a null value throws NullReferenceException and any
                // other boxed type throws InvalidCastException. FromOle reads the low byte as red,
                // so 255 gives red 255, green 0 and blue 0.
                return ColorTranslator.FromOle( (int)NewValue );
            }
        }

        #endregion  //Properties

        #region ToString

        /// <summary>
        /// Returns a string that represents the current object.
        /// </summary>
        /// <returns>A string that represents the current object.</returns>
        /// <filterpriority>2</filterpriority>
        public override string ToString()
        {
            var builder = new System.Text.StringBuilder();
            try
            {
                // The enum names shown come from PropertyId_Int and ObjectType_Int cast back, not
                // from the obsolete enum properties.
                builder.AppendFormatSafe("PropertyId: '{0}',", (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)PropertyId_Int);
                builder.AppendFormatSafe(" OID_Long: '{0}',", OID_Long);
                builder.AppendFormatSafe(" ServerOID: '{0}',", ServerOID);
                builder.AppendFormatSafe(" ObjectType: '{0}',", (ObjectType)ObjectType_Int);
                // Stream properties print a fixed placeholder instead of their values, which keeps
                // stream content out of the text.
                if (PropertyId_Int != (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StreamWrapper_Stream)
                {
                    builder.AppendFormatSafe(" NewValue: '{0}',", NewValue);
                    builder.AppendFormatSafe(" OldValue: '{0}',", OldValue);
                }
                else
                {
                    builder.AppendFormatSafe(" NewValue: '{0}',", "***Compressed Stream Content***");
                    builder.AppendFormatSafe(" OldValue: '{0}',", "***Compressed Stream Content***");
                }
                builder.AppendFormatSafe(" RecordId_Long: '{0}',", RecordId_Long);
                builder.AppendFormatSafe(" Version: '{0}',", Version);
            }
            catch
            {
            }
            return builder.ToString();
        }
        #endregion ToString
    }
}

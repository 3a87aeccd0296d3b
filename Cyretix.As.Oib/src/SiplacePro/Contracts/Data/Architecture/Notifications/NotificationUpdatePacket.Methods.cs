/*
 * Carries one property change of an object record: new and old values, a version, the property id
 * and the object and record ids, plus a list of remodeled packets. Every constructor starts that
 * list empty, and the copy constructor keeps its source's values and ids while switching the
 * property id. Read-only helpers read NewValue as a date or an OLE color, and ToString builds a
 * one-line log text that hides stream contents.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications
{
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Siemens.Siplace.Oib.SiplacePro.Contracts.Data.Architecture.Notifications")]
    public class NotificationUpdatePacket
    {
        /// <summary>
        /// This public field has no DataMember attribute, so the data contract neither writes nor
        /// reads it; it is only seen locally, for example in ToString.
        /// </summary>
        public bool IsReferenceToServer;

        public NotificationUpdatePacket()
        {
            // A DataContractSerializer does not run constructors when reading, so after
            // deserialization this list is set only if the payload carries it.
            RemodeledNotificationUpdatePackets = new System.Collections.Generic.List<RemodeledNotificationUpdatePacket>();
        }

        public NotificationUpdatePacket(object newValue, object oldValue, int version, int propertyId, long oid, long recordId)
        {
            RemodeledNotificationUpdatePackets = new System.Collections.Generic.List<RemodeledNotificationUpdatePacket>();
            NewValue = newValue;
            OldValue = oldValue;
            Version = version;
            PropertyId_Int = propertyId;
            OID_Long = oid;
            RecordId_Long = recordId;
        }

        /// <summary>
        /// Copy-Constructor with PropertyId modification.
        /// </summary>
        public NotificationUpdatePacket(NotificationUpdatePacket original, int propertyId)
        {
            RemodeledNotificationUpdatePackets = new System.Collections.Generic.List<RemodeledNotificationUpdatePacket>();
            NewValue = original.NewValue;
            OldValue = original.OldValue;
            Version = original.Version;
            PropertyId_Int = propertyId;
            PropertyId = (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)propertyId; // PropertyId is Obsolete, that's why we have to use propertyId instead to set it.
            OID_Long = original.OID_Long;
            RecordId_Long = original.RecordId_Long;
        }

        /// <summary>
        /// PropertyId is obsolete! Use PropertyId_Int instead.
        /// </summary>
        [DataMember]
        [Obsolete]
        public Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId PropertyId { get; set; }

        [DataMember]
        public object NewValue { get; set; }

        [DataMember]
        public object OldValue { get; set; }

        [DataMember]
        public int Version { get; set; }

        /// <summary>
        /// OID is obsolete! Use OID_Long instead.
        /// </summary>
        [DataMember]
        [Obsolete("Please use the new OID_Long property instead.")]
        public int OID
        {
            // The getter narrows OID_Long with an unchecked cast, so an id of 4294967297 reads as
            // 1; the empty setter drops incoming values, so only OID_Long carries the id in.
            get { return (int)OID_Long; }
            set { }
        }

        [DataMember(Order = 8)]
        [Obsolete("Please use the new RecordId_Long property instead.")]
        public int RecordId
        {
            // Same narrowing as OID: the low 32 bits of RecordId_Long, with writes ignored.
            get { return (int)RecordId_Long; }
            set { }
        }

        public DateTime DateTimeValue
        {
            get
            {
                // A double is read as an OLE Automation date, so 1.5 means noon on the day after
                // the OLE base date; a DateTime is returned unchanged, and any other type, null
                // included, gives new DateTime(0).
                if (NewValue is double)
                {
                    var time = (double)NewValue;
                    // double.Epsilon is the smallest positive double, so this holds only for zero
                    // or negative zero, which map to zero ticks rather than the OLE base date
                    // FromOADate(0) would give.
                    if (Math.Abs(time - 0) < double.Epsilon) // time == 0
                        return new DateTime(0);
                    else
                        return DateTime.FromOADate(time);
                }
                else if (NewValue is DateTime)
                    return (DateTime)NewValue;
                else
                    return new DateTime(0);
            }
        }

        public Color ColorValue
        {
            // NewValue must be a boxed int; reading this with any other type throws
            // InvalidCastException, and with null throws NullReferenceException.
            get { return ColorTranslator.FromOle((int)NewValue); }
        }

        [DataMember(Order = 15)]
        public System.Collections.Generic.List<RemodeledNotificationUpdatePacket> RemodeledNotificationUpdatePackets { get; set; }

        [DataMember(Order = 16)]
        public int PropertyId_Int { get; set; }

        /// <summary>
        /// Members sharing Order 26 are written alphabetically among themselves, after all members
        /// with a lower Order or none.
        /// </summary>
        [DataMember(Order = 26)]
        public long OID_Long { get; set; }

        [DataMember(Order = 26)]
        public long RecordId_Long { get; set; }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("PropertyId: '{0}',", (Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)PropertyId_Int);
                sb.AppendFormatSafe(" OID_Long: '{0}',", OID_Long);
                // For the stream property a fixed placeholder is logged in place of both values,
                // so the stream bytes stay out of the text.
                if (PropertyId_Int != (int)Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StreamWrapper_Stream)
                {
                    sb.AppendFormatSafe(" NewValue: '{0}',", NewValue);
                    sb.AppendFormatSafe(" OldValue: '{0}',", OldValue);
                }
                else
                {
                    sb.AppendFormatSafe(" NewValue: '{0}',", "***Compressed Stream Content***");
                    sb.AppendFormatSafe(" OldValue: '{0}',", "***Compressed Stream Content***");
                }
                sb.AppendFormatSafe(" Version: '{0}',", Version);
                sb.AppendFormatSafe(" RecordId_Long: '{0}',", RecordId_Long);
                sb.AppendFormatSafe(" IsReferenceToServer: '{0}',", IsReferenceToServer);
                sb.AppendFormatSafe(" RemodeledNotificationUpdatePackets: '{0}',", RemodeledNotificationUpdatePackets.Log());
            }
            catch
            {
            }
            // Any exception while formatting is swallowed, so the caller gets the text built so
            // far, possibly empty.
            return sb.ToString();
        }

    }
}

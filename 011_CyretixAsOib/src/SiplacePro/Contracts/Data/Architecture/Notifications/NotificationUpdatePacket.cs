/*
 * Holds one property change of a notification: the target object, property id, new and old values,
 * version, record id and nested remodeled packets. NewValue arrives as an untyped object, and
 * DateTimeValue and ColorValue reinterpret it as a date or an OLE color for callers that know the
 * property's type. IsReferenceToServer is a local flag outside the contract, and
 * NotificationUpdate reads it when scanning its packets.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;
using System.Drawing;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.Remodeled;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;

namespace Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications
{
    /// <summary>
    /// This class bundles the transfer data of a notification object.
    /// </summary>
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/Siemens.Siplace.Oib.SiplacePro.Contracts.Data.Architecture.Notifications")]
    public class NotificationUpdatePacket
    {
        /// <summary>
        /// Starts the remodeled list empty for locally built packets; deserialization does not call
        /// this constructor.
        /// </summary>
        public NotificationUpdatePacket()
        {
            RemodeledNotificationUpdatePackets = new List<RemodeledNotificationUpdatePacket>();
        }

        /// <summary>
        /// The target update property within the notification object
        /// </summary>
        [DataMember]
        [Obsolete]
        public PropertyId PropertyId { get; set; }

        /// <summary>
        /// Specifies the update value within the notification object
        /// </summary>
        [DataMember]
        public object NewValue { get; set; }

        /// <summary>
        /// Specifies the base value within the notification object for the update (to detect conflicts)
        /// </summary>
        [DataMember]
        public object OldValue { get; set; }

        /// <summary>
        /// Specifies the update version within the notification object 
        /// </summary>
        [DataMember]
        public int Version { get; set; }

        /// <summary>
        /// Specifies the target object within the notification object
        /// </summary>
        [DataMember]
        public int OID { get; set; }

        [DataMember(Order = 8)]
        public int RecordId { get; set; }

        /// <summary>
        /// This field is not a DataMember, so it is never sent and is false after deserialization.
        /// </summary>
        public bool IsReferenceToServer;

        /// <summary>
        /// A double is read as an OLE Automation date, whose fractional part is the time of day
        /// (.25 is 06:00). The Epsilon test matches only exact zero, which yields the zero-tick
        /// DateTime, as does any value that is neither a double nor a DateTime, null included.
        /// FromOADate throws for doubles outside its supported range.
        /// </summary>
        public DateTime DateTimeValue
        {
            get
            {
                if(NewValue is double)
                {
                    double s = (double) NewValue;
                    if (Math.Abs(s - 0) < Double.Epsilon)
                    {
                        return new DateTime(0);
                    }
                    return DateTime.FromOADate(s);
                }
                if(NewValue is DateTime)
                {
                    return (DateTime) NewValue;
                }
                return new DateTime(0);
            }
        }

        public Color ColorValue
        {
            get
            {
                // Unboxes NewValue as an int, so it throws when the value is null or of any other
                // type. FromOle reads the low byte as red, so 0x0000FF gives red.
                return ColorTranslator.FromOle((int) NewValue);
            }
        }

        [DataMember(Order = 15)]
        public List<RemodeledNotificationUpdatePacket> RemodeledNotificationUpdatePackets { get; set; }

        [DataMember(Order = 16)]
        public int PropertyId_Int { get; set; }

        public override string ToString()
        {
            var log = new StringBuilder();
            try
            {
                log.AppendFormatSafe("PropertyId: '{0}',", PropertyId_Int);
                log.AppendFormatSafe(" OID: '{0}',", OID);
                // For property id 843, both values are replaced by a fixed placeholder string
                // instead of being printed.
                if (PropertyId_Int != 843)
                {
                    log.AppendFormatSafe(" NewValue: '{0}',", NewValue);
                    log.AppendFormatSafe(" OldValue: '{0}',", OldValue);
                }
                else
                {
                    log.AppendFormatSafe(" NewValue: '{0}',", "***Compressed Stream Content***");
                    log.AppendFormatSafe(" OldValue: '{0}',", "***Compressed Stream Content***");
                }
                log.AppendFormatSafe(" Version: '{0}',", Version);
                log.AppendFormatSafe(" RecordId: '{0}',", RecordId);
                log.AppendFormatSafe(" IsReferenceToServer: '{0}',", IsReferenceToServer);
                log.AppendFormatSafe(" RemodeledNotificationUpdatePackets: '{0}',", RemodeledNotificationUpdatePackets.Log());
            }
            catch { }
            return log.ToString();
        }

    }
}

/*
 * Event payload with an identifier, a case-insensitive property bag and the UTC time the object
 * was created, plus text and JSON-shaped views of it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver
{
    public class EventOccurrence : IEventOccurrence
    {
        /// <summary>
        /// Defaults to a new GUID in 'N' format, which is 32 hex digits without hyphens. The
        /// three-argument constructor overwrites it after the chained constructor has run.
        /// </summary>
        public string MessageId { get; internal set; } = Guid.NewGuid().ToString("N");
        public string EventId { get; private set; }
        public Dictionary<string, object> Properties { get; } = new Dictionary<string, object>(StringComparer.InvariantCultureIgnoreCase);
        public DateTime EventQueueTimestamp { get; private set; } = DateTime.UtcNow;
        public EventOccurrence(string eventId, Dictionary<string, object> properties)
        {
            this.EventId = eventId;
            if (properties != null && properties.Count > 0) 
            {
                foreach(var property in properties)
                {
                    // Copying into the case-insensitive dictionary means keys such as 'Temp' and
                    // 'TEMP' collapse into one entry that holds the later value.
                    this.Properties[property.Key] = property.Value;
                }
            }
        }

        public EventOccurrence(string messageId, string eventId, Dictionary<string, object> properties) : this(eventId, properties) 
        {
            this.MessageId = messageId;
        }

        public override string ToString()
        {
            var strBuilder = new StringBuilder();
            strBuilder.AppendFormat("[EventOccurrence] MessageId={0}, EventId={1}", MessageId, EventId).AppendLine();
            foreach(var property in Properties)
            {
                // Null values print as '<NULL>'. The final Trim drops the trailing line break.
                strBuilder.AppendFormat("   {0}={1}", property.Key, property.Value?.ToString() ?? "<NULL>").AppendLine();
            }
            return strBuilder.ToString().Trim();
        }

        public object ToJson()
        {
            // EventQueueTimestamp is left out of this shape.
            return new
            {
                MessageId,
                EventId,
                Properties
            };
        }
    }
}

using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.DriverMock
{
    /// <summary>
    /// Driver mocks EventOccurrence object.
    /// </summary>
    public class EventOccurrence
    {
        /// <summary>
        /// Gets the event identifier.
        /// </summary>
        /// <value>
        /// The event identifier.
        /// </value>
        public string EventId { get; internal set; }

        /// <summary>
        /// Gets the message identifier.
        /// </summary>
        /// <value>
        /// The message identifier.
        /// </value>
        public string MessageId { get; internal set; }

        /// <summary>
        /// Gets the event properties.
        /// </summary>
        /// <value>
        /// The event properties.
        /// </value>
        public Dictionary<string, object> EventProperties { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="EventOccurrence"/> class.
        /// </summary>
        /// <param name="inputValues">The input values.</param>
        public EventOccurrence(dynamic inputValues)
        {
            // The dynamic input is round-tripped through JSON so that anonymous objects,
            // ExpandoObjects and JObjects all end up in the same plain dictionary shape.
            var jsonValues = JObject.FromObject(inputValues).ToString();
            Dictionary<string, object> eventData = JsonConvert.DeserializeObject<Dictionary<string, object>>(jsonValues);

            EventId = eventData.Get<string>("eventId", "");
            MessageId = eventData.Get<string>("messageId", "");
            // The "Properties" key (as the driver's EventOccurrence.ToJson names it) is required: a
            // missing key throws KeyNotFoundException, unlike the two identifiers, which default to
            // an empty string.
            EventProperties = JsonConvert.DeserializeObject<Dictionary<string,object>>(eventData["Properties"].ToString());
        }
    }
}

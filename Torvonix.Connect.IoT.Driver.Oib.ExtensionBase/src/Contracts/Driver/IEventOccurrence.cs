using System;
using System.Collections.Generic;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver
{
    /// <summary>
    /// Interface to define an Event Occurrence
    /// </summary>
    public interface IEventOccurrence
    {
        /// <summary>
        /// Message unique identifier
        /// </summary>
        string MessageId { get; }

        /// <summary>
        /// The name of the Event
        /// </summary>
        string EventId { get; }

        /// <summary>
        /// A dictionary of key-value associated to the event
        /// </summary>
        Dictionary<string, object> Properties { get; }

        /// <summary>
        /// When this message was added to the message queue, ie, received by the driver
        /// </summary>
        DateTime EventQueueTimestamp { get; }

        /// <summary>
        /// Returns a JSON object of this Event Occurrence instance
        /// </summary>
        /// <returns>A JSON object</returns>
        object ToJson();
    }
}

using System.Collections.Generic;
using System.Threading.Tasks;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver
{
    /// <summary>
    /// Interface to define an event dispatcher
    /// </summary>
    public interface IEventDispatcher
    {
        /// <summary>
        /// Register an event handler for an event id
        /// </summary>
        /// <param name="eventId">The event id to subscribe</param>
        /// <param name="callback">The callback code to execute</param>
        void RegisterEventHandler(string eventId, System.Func<object, Task<object>> callback);

        /// <summary>
        /// Unregister a handler for an event id
        /// </summary>
        /// <param name="eventId"></param>
        void UnregisterEventHandler(string eventId);

        /// <summary>
        /// Unregister all handlers for the events
        /// </summary>
        void UnregisterEventsHandler();

        /// <summary>
        /// Triggers an event
        /// </summary>
        /// <param name="eventData"></param>
        void TriggerEvent(IEventOccurrence eventData);

        /// <summary>
        /// Triggers an event
        /// </summary>
        /// <param name="eventId"></param>
        /// <param name="properties"></param>
        void TriggerEvent(string eventId, Dictionary<string, object> properties = null);

        /// <summary>
        /// Check if a specific event id is registered
        /// </summary>
        /// <param name="eventId">The event id</param>
        /// <returns></returns>
        bool IsEventIdRegistered(string eventId);
    }
}

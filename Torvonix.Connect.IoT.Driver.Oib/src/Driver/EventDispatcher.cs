/*
 * Routes event occurrences to at most one async handler per event id, with ids compared ignoring
 * case, and logs events with no handler when the settings ask for it. While queueing is on, and
 * while earlier events are still stored, each triggered event that has a handler is added to a
 * concurrent queue instead of running at once. StopQueueingEvents drains that queue on a
 * background task and passes each event's JSON to the handler registered at drain time. One lock
 * covers TriggerEvent's check-then-enqueue and every dequeue in the drain, so events arriving
 * during a drain go to the back of the queue.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;

using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;

namespace Torvonix.Connect.IoT.Driver.Oib.Driver
{
    /// <summary>
    /// Handle events/listeners
    /// </summary>
    public class EventDispatcher : IEventDispatcher
    {
        #region Fields

        private IDriverLogger m_Log;
        /// <summary>
        /// Holds only events that had a handler when they were triggered; items leave it only
        /// through TryDequeueLocked during a drain.
        /// </summary>
        private ConcurrentQueue<IEventOccurrence> _eventQueue = new ConcurrentQueue<IEventOccurrence>();
        private ICommunicationSettings m_CommunicationSettings;
        /// <summary>
        /// Keys ignore case, so "Alarm" and "alarm" share one handler slot.
        /// </summary>
        private ConcurrentDictionary<string, Func<dynamic, Task<dynamic>>> m_EventListeners = new ConcurrentDictionary<string, Func<dynamic, Task<dynamic>>>(StringComparer.InvariantCultureIgnoreCase);
        /// <summary>
        /// Set by StartQueueingEvents and cleared by StopQueueingEvents; the drain loop also reads
        /// it and stops early once it is set again.
        /// </summary>
        private bool _queueEvents = false;
        /// <summary>
        /// Makes the count check plus enqueue in TriggerEvent one step with respect to each dequeue
        /// in the drain.
        /// </summary>
        private readonly object _queueLock = new object();

        #endregion Fields


        #region Constructors

        /// <summary>
        /// Create a new instance of <see cref="EventDispatcher"/>
        /// </summary>
        /// <param name="logger">A <see cref="IDriverLogger"/> object</param>
        /// <param name="communicationSettings">A <see cref="ICommunicationSettings"/> object</param>
        public EventDispatcher(IDriverLogger logger, ICommunicationSettings communicationSettings)
        {
            this.m_Log = logger;
            this.m_CommunicationSettings = communicationSettings;
        }

        #endregion Constructors

        // ##########|   PUBLIC METHODS   |##########

        #region Public Methods

        /// <summary>
        /// Add/Replace an handler for a given event Id
        /// </summary>
        /// <param name="eventId">Event identifier to handle</param>
        /// <param name="callback">Handler to be invoked, must be an asynchronous function.</param>
        public void RegisterEventHandler(string eventId, Func<dynamic, Task<dynamic>> callback)
        {
            // The indexer replaces any earlier handler for the same id instead of throwing on a
            // duplicate.
            m_EventListeners[eventId] = callback;
        }

        /// <summary>
        /// Unregister the handler for a given event id
        /// </summary>
        /// <param name="eventId">Event identifier to unregister the handler</param>
        public void UnregisterEventHandler(string eventId)
        {
            m_EventListeners.TryRemove(eventId);
        }

        /// <summary>
        /// Unregister all events handlers that are currently registered.
        /// </summary>
        public void UnregisterEventsHandler()
        {
            // Swaps in a new empty dictionary rather than clearing the old one; a handler already
            // fetched from the old dictionary can still be called.
            m_EventListeners = new ConcurrentDictionary<string, Func<dynamic, Task<dynamic>>>(StringComparer.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Trigger an event
        /// </summary>
        /// <param name="eventData">Event occurrence details</param>
        public void TriggerEvent(IEventOccurrence eventData)
        {
            // A null result means no handler is registered for this id, compared ignoring case.
            var handler = m_EventListeners.GetValue(eventData.EventId);
            if (handler != null)
            {
                bool queued;
                lock (this._queueLock)
                {
                    // Events also queue while stored events remain, even with queueing off; for
                    // example, with 3 events stored and a drain running, a new event becomes the
                    // fourth instead of overtaking them.
                    queued = this._queueEvents || this._eventQueue.Count > 0;
                    if (queued) this._eventQueue.Enqueue(eventData);
                }
                // The handler is called outside the lock and its task is not awaited, so
                // TriggerEvent does not wait for the handler to finish.
                if (!queued) handler(eventData.ToJson());
            }
            else if (m_CommunicationSettings.LogUnhandledEvents)
            {
                // Unhandled events are only logged, never queued.
                m_Log.Debug("<< [OIB, *NonRegisteredEventOccurrence*] {0}", eventData.ToString());
            }
        }

        /// <summary>
        /// Wraps the id and properties in an EventOccurrence and follows the same path as the
        /// overload above.
        /// </summary>
        public void TriggerEvent(string eventId, Dictionary<string, object> properties)
        {
            this.TriggerEvent(new EventOccurrence(eventId, properties));
        }

        /// <summary>
        /// Verify if for a given eventId an handler is registered.
        /// </summary>
        /// <param name="eventId">Event identifier</param>
        /// <returns>True if an handler is found, false otherwise.</returns>
        public bool IsEventIdRegistered(string eventId)
        {
            // The lookup ignores case, like registration.
            return m_EventListeners.ContainsKey(eventId);
        }

        #endregion Public Methods

        // ##########|   INTERNAL METHODS   |##########

        #region Internal Methods

        internal void StartQueueingEvents()
        {
            // Repeated calls while queueing is already on log nothing.
            if (!this._queueEvents)
            {
                this._queueEvents = true;
                m_Log.Warning("All events that occur from this point until a stable connection is established will be queued.");
                m_Log.Warning($"There are currently '{this._eventQueue.Count} events queued");
            }
        }

        internal void StopQueueingEvents()
        {
            // The flag is cleared before the drain starts; a later StartQueueingEvents sets it
            // again and ends the drain, leaving the remaining events for the next stop.
            this._queueEvents = false;
            // The drain runs on a thread-pool task, so this method returns at once.
            Task.Run(() =>
            {
                m_Log.Info($"Starting to trigger events (currently '{this._eventQueue.Count}') that were stored during boot procedure");
                int count = 0;
                // The loop ends when the queue is empty or when queueing has been switched on
                // again.
                while (!this._queueEvents && this.TryDequeueLocked(out IEventOccurrence ev))
                {
                    try
                    {
                        if (ev != null)
                        {
                            // The handler is looked up again here, so a queued event whose handler
                            // was unregistered in the meantime is dropped without a log entry.
                            var handler = m_EventListeners.GetValue(ev.EventId);
                            // Returned tasks are discarded, so handlers started by the drain can
                            // still be running when the next event is dispatched.
                            if (handler != null) _ = handler(ev.ToJson());
                        }

                        count++;
                        // Every 100th processed event, null entries included, logs the remaining
                        // count, and the counter starts over.
                        if (count % 100 == 0)
                        {
                            count = 0;
                            m_Log.Debug($"Still remaining '{this._eventQueue.Count}') events to be dequeued");
                        }
                    }
                    catch (Exception)
                    {
                        // Only exceptions thrown synchronously by the lookup or the handler call
                        // land here; the bad event is skipped and the drain continues.
                        m_Log.Error($"Failed to process item in event queue. Bypassing problematic event: " + ev);
                    }
                }

                // The leftover warning applies only when a restart of queueing ended the loop with
                // events still stored.
                if (this._queueEvents && this._eventQueue.Count > 0) m_Log.Warning($"Event dequeue process was aborted and a total of '{this._eventQueue.Count}' events were left in the queue");
                else if (this._eventQueue.Count == 0) m_Log.Info("All events dequeued");
            });
        }

        /// <summary>
        /// Takes the same lock as TriggerEvent, so a dequeue cannot fall between TriggerEvent's
        /// count check and its enqueue.
        /// </summary>
        private bool TryDequeueLocked(out IEventOccurrence ev)
        {
            lock (this._queueLock)
            {
                return this._eventQueue.TryDequeue(out ev);
            }
        }

        #endregion Internal Methods
    }
}

using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Classes.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;
using Torvonix.Connect.IoT.Driver.Oib.Maintenance.Common;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Threading;

namespace Torvonix.Connect.IoT.Driver.Oib.Maintenance.EventUtilities
{
    /// <summary>
    /// Collects maintenance occurrences into one event. It emits when the count reaches
    /// BulkEventCountSize or when 5 seconds have passed since the first occurrence of a batch,
    /// whichever comes first.
    /// </summary>
    public class BulkEvent
    {
        private IServiceProvider m_Provider;
        private IDriverLogger m_Log;
        private ExtensionSettings m_ExtensionSettings;
        private SharedServices m_SharedServices;
        private const double numberSecondsToEmit = 5; //5 seconds after the first occurrence the bulk event will be emitted
        private ConcurrentDictionary<string, Dictionary<string, object>> occurrences = new ConcurrentDictionary<string, Dictionary<string, object>>();
        private object m_Mutex = new object();

        public BulkEvent(IServiceProvider provider)
        {
            m_Provider = provider;
            m_Log = provider.GetRequiredService<IDriverLogger>();
            m_ExtensionSettings = provider.GetRequiredService<ExtensionSettings>();
            m_SharedServices = provider.GetRequiredService<SharedServices>();
        }

        /// <summary>
        /// Adds the occurrence and evaluates to send or not in the bulkevent
        /// </summary>
        /// <param name="occurrence"></param>
        public void AddOccurrence(EventOccurrence occurrence)
        {
            if (occurrence == null)
                return;

            // Checking for repeated messages from the same device and for 
            // the same event and ignoring the duplicates.
            var uniqueId = occurrence.Properties.Get<string>("UniqueId", "Unknown");
            var eventName = occurrence.Properties.Get<string>("EventName", "Unknown");
            // The key is the unique id joined to the event name, e.g. "F12-Counter". A missing
            // property falls back to "Unknown", so such occurrences can clash with one another.
            var key = uniqueId + "-" + eventName;
            // Holding the same lock as EmitOccurrencesNow keeps the check, the insert and the emit
            // together. The lock can be re-entered on the same thread, so an emit from inside it
            // does not deadlock.
            lock (m_Mutex)
            {
                if (!occurrences.ContainsKey(key))
                {
                    // Only the properties dictionary is stored, and the occurrence itself is
                    // discarded.
                    occurrences.AddOrUpdate(key, occurrence.Properties);
                    EvaluateCountOrTimeAndSend();
                }
                else
                {
                    m_SharedServices.Log.Warning("Got Duplicate Occurrence! '{0}'.", key);
                }
            }
        }

        /// <summary>
        /// evaluates if it should emit new bulk event based on count or time
        /// </summary>
        private void EvaluateCountOrTimeAndSend()
        {
            // Only the occurrence that starts an empty batch arms the timer, so each batch has one
            // timer.
            if (occurrences.Count == 1)
            {
                m_SharedServices.Log.Info($"First occurrence just added to bulk event. Will trigger the event in {numberSecondsToEmit} seconds or {m_ExtensionSettings.BulkEventCountSize} occurrences");
                //if this is the first occurance, start a timer to send the bulk event after x seconds
                var cancellationTokenSource = new CancellationTokenSource();
                // The timer fires once after 5 seconds and then cancels itself. If the count limit
                // has already emitted and cleared the batch, it can instead flush a newer batch
                // early.
                BackgroundWorker.PeriodicRun(cancellationTokenSource, numberSecondsToEmit, () =>
                {
                    EmitOccurrencesNow();
                    cancellationTokenSource.Cancel();
                },(ex) => {
                    m_SharedServices.Log.Error("Error on PeriodicRun. Messages lost!: {0}", ex.Message);
                }, runNow: false);
            }
            // Checked after the timer setup, so a count size of 1 emits at once and the armed
            // timer later finds the batch empty.
            if (occurrences.Count >= m_ExtensionSettings.BulkEventCountSize)
            {
                EmitOccurrencesNow();
            }
        }

        /// <summary>
        /// emits the event with the occurrences
        /// </summary>
        private void EmitOccurrencesNow()
        {
            lock (m_Mutex)
            {
                // An empty batch is skipped, so a late timer emits nothing.
                if (occurrences.Count() > 0)
                {
                    m_SharedServices.Log.Info("Emmitting Event with {0} occurrences.", occurrences.Count());
                    var bulkOccurrence = new EventOccurrence("Maintenance.Event.ServiceAndMaintenanceData",new Dictionary<string, object>()
                    {
                        ["Maintenance.Property.ServiceAndMaintenanceData"] = occurrences.Values.ToArray()
                    });
                    // The batch is cleared before dispatch, so the next occurrence starts a new
                    // batch and timer. Dispatch still happens inside the lock.
                    occurrences.Clear();
                    m_SharedServices.EventDispatcher.TriggerEvent(bulkOccurrence);
                }
            }
        }
    }
}

/*
 * Keeps a concurrent registry of property handlers keyed by property id, supporting register,
 * remove, existence check, lookup and clear.
 */
using System.Collections.Concurrent;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Contracts.Driver;
using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;

namespace Torvonix.Connect.IoT.Driver.Oib.Driver
{
    public class PropertiesHandler : IPropertiesHandler
    {
        private IDriverLogger m_Log;

        private ConcurrentDictionary<string, IProperty> m_RegisteredProperties = new ConcurrentDictionary<string, IProperty>();

        public PropertiesHandler(IDriverLogger logger)
        {
            m_Log = logger;
        }

        /// <summary>
        /// An id that is already registered is replaced, and Unregister logs the removal as a
        /// warning before the new handler is added.
        /// </summary>
        public void Register(IProperty property)
        {
            if (m_RegisteredProperties.ContainsKey(property.Id))
            {
                Unregister(property.Id);
            }

            m_Log.Info($"Registering handler for property '{property.Id}'");
            m_RegisteredProperties.AddOrUpdate(property.Id, property);
        }

        /// <summary>
        /// The warning is logged even when no handler with that id is registered.
        /// </summary>
        public void Unregister(string propertyId)
        {
            m_Log.Warning($"Unregistering a previously handler for property '{propertyId}'");
            m_RegisteredProperties.TryRemove(propertyId);
        }

        public bool Exists(string propertyId)
        {
            return m_RegisteredProperties.ContainsKey(propertyId);
        }

        public IProperty Get(string propertyId)
        {

            return m_RegisteredProperties.GetValue(propertyId);
        }

        public void Clear()
        {
            m_RegisteredProperties.Clear();
        }
    }
}

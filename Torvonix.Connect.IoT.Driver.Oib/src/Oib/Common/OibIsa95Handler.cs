namespace Torvonix.Connect.IoT.Driver.Oib.Oib.Common
{
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Linq;
    using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
    using Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions;

    /// <summary>
    /// Defines the <see cref="OibIsa95Handler" />.
    /// </summary>
    public class OibIsa95Handler
    {
        /// <summary>
        /// Defines the _isa95Nodes.
        /// </summary>
        private ConcurrentDictionary<string, Isa95Base> _isa95Nodes = new ConcurrentDictionary<string, Isa95Base>();

        /// <summary>
        /// Initializes a new instance of the <see cref="OibIsa95Handler"/> class.
        /// </summary>
        public OibIsa95Handler()
        {
        }

        /// <summary>
        /// The Clear.
        /// </summary>
        public void Clear()
        {
            // This empties the map for every caller at once. Get then returns its default for
            // every path.
            _isa95Nodes.Clear();
        }

        /// <summary>
        /// The Add.
        /// </summary>
        /// <param name="fullPath">The fullPath<see cref="string"/>.</param>
        /// <param name="element">The element<see cref="Isa95Base"/>.</param>
        public void Add(string fullPath, Isa95Base element)
        {
            // The dictionary is keyed by full path with the default string comparer, which is
            // ordinal and case-sensitive.
            _isa95Nodes.AddOrUpdate(fullPath, element);
        }

        /// <summary>
        /// The Get.
        /// </summary>
        /// <param name="fullPath">The fullPath<see cref="string"/>.</param>
        /// <param name="defaultValue">The defaultValue<see cref="Isa95Base"/>.</param>
        /// <returns>The <see cref="Isa95Base"/>.</returns>
        public Isa95Base Get(string fullPath, Isa95Base defaultValue = null)
        {
            // A null key would make ConcurrentDictionary lookups throw, so null returns the
            // default without touching the map.
            if (fullPath == null)
            {
                return defaultValue;
            }

            // An unknown path yields defaultValue, which is null unless the caller supplies one.
            return _isa95Nodes.GetValue(fullPath, defaultValue);
        }

        /// <summary>
        /// The GetAll.
        /// </summary>
        /// <returns>The <see cref="List{Isa95Base}"/>.</returns>
        public List<Isa95Base> GetAll()
        {
            // Values is a snapshot, and ToList copies it, so later Add or Clear calls do not
            // change the returned list. The order is not defined.
            return _isa95Nodes.Values.ToList();
        }
    }
}

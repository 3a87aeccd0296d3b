using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;


namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions
{
    /// <summary>
    /// Provides extension to Concurrent Dictionary
    /// </summary>
    public static class ConcurrentDictionaryExtension
    {
        /// <summary>
        /// Adds a key and value to given dictionary
        /// </summary>
        /// <param name="dictionary">dictionary to add the key and value</param>
        /// <param name="key">key to be added</param>
        /// <param name="value">value to be added</param>
        public static void AddOrUpdate<K, V>(this ConcurrentDictionary<K, V> dictionary, K key, V value)
        {
            // The value wins whether the key is new or already there, giving last-write-wins
            // semantics.
            dictionary.AddOrUpdate(key, value, (oldkey, oldvalue) => value);
        }

        /// <summary>
        /// Removes the value associated with the specified key
        /// </summary>
        /// <param name="dictionary">dictionary to Remove</param>
        /// <param name="key">key used to Remove</param>
        /// <returns>true if the value is removed successfully, false othewise</returns>
        public static bool TryRemove<K, V>(this ConcurrentDictionary<K, V> dictionary, K key)
        {
            V value;
            return dictionary.TryRemove(key, out value);
        }

        /// <summary>
        /// Gets value associated with the specified key
        /// </summary>
        /// <param name="dictionary">dictionary to get the value</param>
        /// <param name="key">key used to retrieve value</param>
        /// <param name="defaultValue">default value if the key is missing</param>
        /// <returns>value associated with the specified key if it exists, else default</returns>
        public static V GetValue<K, V>(this ConcurrentDictionary<K, V> dictionary, K key, V defaultValue = default(V))
        {
            V value;
            return dictionary.TryGetValue(key, out value) ? value : defaultValue;
        }

        /// <summary>
        /// Determines whether the dictionary contains an element that has the specified value
        /// </summary>
        /// <typeparam name="K">K is the key data type</typeparam>
        /// <typeparam name="V">V is the data type stored in the dictionary</typeparam>
        /// <param name="dictionary">incoming dictionary</param>
        /// <param name="predicate">V that determines weather the incoming dictionary contains the element or not</param>
        /// <returns>true if the incoming dictionary contains element that has the specified key else returns false</returns>
        public static bool Contains<K, V>(this ConcurrentDictionary<K, V> dictionary, System.Func<KeyValuePair<K, V>, bool> predicate)
        {
            return dictionary.Any(predicate);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions
{
    /// <summary>
    /// This class provides extensions used in dictionaries.
    /// </summary>
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Checks to see if a key exists in the dictionary.
        /// </summary>
        /// <typeparam name="TKey">Type of the key.</typeparam>
        /// <typeparam name="TValue">Type of the value.</typeparam>
        /// <param name="dic">The dictionary.</param>
        /// <param name="key">The key.</param>
        /// <returns>true if the key exists, false otherwise</returns>
        public static bool HasKey<TKey, TValue>(
            this IDictionary<TKey, TValue> dic, TKey key)
        {
            // String keys are searched with a case-insensitive linear scan, so lookup costs O(n).
            // A key present with a null value still counts as found, since only the key is tested.
            return typeof(TKey) == typeof(string)
                ? dic.FirstOrDefault(d => d.Key.ToString().IsEqualTo(key.ToString())).Key != null
                : dic.ContainsKey(key);
        }

        /// <summary>
        /// Gets a value from a dictionary by for the specified key
        /// </summary>
        /// <typeparam name="T">type of the value to return</typeparam>
        /// <param name="dic">dictionary to get the value</param>
        /// <param name="key">key used to retrieve value</param>
        /// <param name="defaultValue">default value in case the key is missing</param>
        /// <returns>value for the specified key, else default</returns>
        public static T Get<T>(this IDictionary<string, object> dic, string key, T defaultValue = default(T))
        {   
            // A missing key returns the caller's default untouched, before any conversion.
            if (!dic.HasKey(key)) return defaultValue;

            // The first case-insensitive match wins when keys differ only by case.
            var entry = dic.FirstOrDefault(d => d.Key.IsEqualTo(key));

            // IsGenericParameter is false for a closed T, so this stays false in practice and null
            // values for Nullable<T> fall through to the default.
            bool isNullable = typeof(T).IsGenericParameter && typeof(T).GetGenericTypeDefinition() == typeof(Nullable<>);

            // A null stored value returns null only for string. Other types get the caller's
            // default.
            if (entry.Value == null && entry.Key != null && (typeof(T) == typeof(string) || isNullable))
            {
                return default(T);
            }
            else if (entry.Value != null)
            {
                var tType = typeof(T);
                var nullUnderlyingType = Nullable.GetUnderlyingType(tType);
                try
                {
                    // Nullable targets convert to their underlying type, because ChangeType cannot
                    // target Nullable<> directly.
                    return (T)Convert.ChangeType(entry.Value, nullUnderlyingType != null ? nullUnderlyingType : tType);
                }
                catch
                {
                    if (entry.Value is string)
                    {
                        // A failing conversion of a string falls back to JSON parsing, which can
                        // still throw on bad JSON. Failing conversions of other types return the
                        // default.
                        return JsonConvert.DeserializeObject<T>(entry.Value.ToString());
                    }
                }
            }
            
            return defaultValue;
        }

        /// <summary>
        /// Gets a value from a dictionary by for the specified key
        /// </summary>
        /// <param name="dic">dictionary to get the value</param>
        /// <param name="key">key used to retrieve value</param>
        /// <param name="defaultValue">default value in case the key is missing</param>
        /// <returns>value for the specified key, else default</returns>
        public static bool GetValue(this IDictionary<string, object> dic, string key, bool defaultValue)
        {   
            // The result goes through text so that stored values such as "yes", "1" or "t" are
            // accepted.
            return dic.Get<object>(key, defaultValue).ToString().ToBoolean(defaultValue);
        }

        /// <summary>
        /// Gets a value from a dictionary for the specified key
        /// </summary>
        /// <param name="dic">dictionary to get the value</param>
        /// <param name="key">key used to retrieve value</param>
        /// <param name="defaultValue">default value in case the key is missing</param>
        /// <returns>value for the specified key, else default</returns>
        public static int GetValue(this IDictionary<string, object> dic, string key, int defaultValue)
        {
            return dic.Get<object>(key, defaultValue).ToString().ToInt(defaultValue);
        }

        /// <summary>
        /// Gets a value of type T from a dictionary for the specified key
        /// </summary>
        /// <param name="dic">dictionary to get the value</param>
        /// <param name="key">key used to retrieve value</param>
        /// <param name="defaultValue">default value in case the key is missing</param>
        /// <returns>value for the specified key, else default</returns>
        public static T GetValue<T>(this IDictionary<string, object> dic, string key, T defaultValue)
        {
            return dic.Get(key, defaultValue);
        }

        /// <summary>
        /// Gets a value from a dictionary for the specified key
        /// </summary>
        /// <param name="dic">dictionary to get the value</param>
        /// <param name="key">key used to retrieve value</param>
        /// <param name="defaultValue">default value in case the key is missing</param>
        /// <returns>value for the specified key, else default</returns>
        public static T GetEnum<T>(this IDictionary<string, object> dic, string key, T defaultValue) where T : struct
        {
            // The enum is read as text. An unparsable name or a missing key gives the default.
            var value = dic.Get(key, defaultValue.ToString());
            T parsedValue;

            // Enum.TryParse is case-sensitive here, and a numeric string such as "3" parses even
            // if it is not a defined member.
            var converted = Enum.TryParse(value, out parsedValue);
            return converted ? parsedValue : defaultValue;
        }

        /// <summary>
        /// Gets a value from a dictionary by for the specified key
        /// </summary>
        /// <typeparam name="K">Key type</typeparam>
        /// <typeparam name="V">Value type</typeparam>
        /// <param name="dictionary">dictionary to get the value</param>
        /// <param name="key">key used to retrieve value</param>
        /// <param name="defaultValue">default value in case the key is missing</param>
        /// <returns>value set for the specified key on the dictionary if it exist, else default</returns>
        public static V GetValue<K, V>(this IDictionary<K, V> dictionary, K key, V defaultValue = default(V))
        {
            V value;
            return dictionary.TryGetValue(key, out value) ? value : defaultValue;
        }
    }
}

using System.Collections.Generic;
using System.Reflection;

namespace Torvonix.Connect.IoT.Driver.Oib.ExtensionBase.Extensions
{
    /// <summary>
    /// Reflection utility that caches retrieved <see cref="FieldInfo"/> instances inside a <see cref="Dictionary{TKey,TValue}"/>
    /// </summary>
    public static class Reflection
    {
        /// <summary>
        /// Cache dictionary to hold the retrieved fields.
        /// </summary>
        private static Dictionary<string, System.Reflection.FieldInfo> m_Resolved = new Dictionary<string, System.Reflection.FieldInfo>();

        /// <summary>
        /// Sets the static field value of a given type.
        /// </summary>
        /// <typeparam name="T">Type used for the setting the object field.</typeparam>
        /// <param name="classType">The class type currently being used.</param>
        /// <param name="field">Name of the field.</param>
        /// <param name="value">Value of type T</param>
        /// <param name="flags">BindingFlags</param>
        public static void SetStaticValue<T>(
            this System.Type classType, string field, T value,
            BindingFlags flags = BindingFlags.Static | BindingFlags.NonPublic) {
            // The cache key is the type name, the field name and the binding flags, so a later
            // call with different binding flags gets its own lookup.
            string fieldKey = classType.FullName + "." + field + "|" + flags;
            // The shared Dictionary is used without locking, so concurrent first lookups of the
            // same key can collide on Add.
            if (!m_Resolved.ContainsKey(fieldKey)) {
                m_Resolved.Add(
                    fieldKey,
                    classType.GetField(field, flags)); // can specify binding flags for fields if required
            }

            // A null target is passed, so this works only for static fields.
            m_Resolved[fieldKey].SetValue(null, value);
        }

        /// <summary>
        /// Gets the static value of type T of the defined field.
        /// </summary>
        /// <typeparam name="T">Type used for casting.</typeparam>
        /// <param name="classType">The class type currently being used.</param>
        /// <param name="field">Name of the field.</param>
        /// <param name="flags">BindingFlags</param>
        /// <returns>Value of type T</returns>
        public static T GetStaticValue<T>(this System.Type classType, string field,
            BindingFlags flags = BindingFlags.Static | BindingFlags.NonPublic)
        {
            string fieldKey = classType.FullName + "." + field + "|" + flags;
            if (!m_Resolved.ContainsKey(fieldKey))
            {
                m_Resolved.Add(
                    fieldKey,
                    classType.GetField(field, flags)); // can specify binding flags for fields if required
            }

            // The cast fails for a null field value when T is a value type, and for any type
            // mismatch.
            return (T)m_Resolved[fieldKey].GetValue(null);
        }

        /// <summary>
        /// Sets the value of type T if the passed object contains this field.
        /// </summary>
        /// <typeparam name="T">Type of the value to be set.</typeparam>
        /// <param name="classType">The class type currently being used.</param>
        /// <param name="obj">Class object containing the field.</param>
        /// <param name="field">Name of the field.</param>
        /// <param name="value">Value of type T to be set.</param>
        /// <param name="flags">BindingFlags</param>
        public static void SetValue<T>(
            this System.Type classType, object obj, string field, T value,
            BindingFlags flags = BindingFlags.Static | BindingFlags.NonPublic)
        {
            // The default flags are Static|NonPublic, so instance fields need the flags passed
            // explicitly. Otherwise the field is not found.
            string fieldKey = classType.FullName + "." + field + "|" + flags;
            if (!m_Resolved.ContainsKey(fieldKey))
            {
                m_Resolved.Add(
                    fieldKey,
                    classType.GetField(field, flags)); // can specify binding flags for fields if required
            }

            m_Resolved[fieldKey].SetValue(obj, value);
        }

        /// <summary>
        /// Gets the value of type T of a defined field.
        /// </summary>
        /// <typeparam name="T">Type of the value to be retreived.</typeparam>
        /// <param name="classType">The class type currently being used.</param>
        /// <param name="obj">Class object containing the field.</param>
        /// <param name="field">Name of the field.</param>
        /// <param name="defaultValue">Default value in case the object does not hold this value.</param>
        /// <param name="flags">Binding flags.</param>
        /// <returns>Value of type T.</returns>
        public static T GetValue<T>(this System.Type classType, object obj, string field, T defaultValue,
            BindingFlags flags = BindingFlags.Static | BindingFlags.NonPublic)
        {
            string fieldKey = classType.FullName + "." + field + "|" + flags;
            if (!m_Resolved.ContainsKey(fieldKey))
            {
                m_Resolved.Add(
                    fieldKey,
                    classType.GetField(field, flags)); // can specify binding flags for fields if required
            }

            // The default applies only when the field value is null, so a value-type field never
            // falls back to it.
            return (T)(m_Resolved[fieldKey].GetValue(obj) ?? defaultValue);
        }
    }
}

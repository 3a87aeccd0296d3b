namespace Cyretix.As.Oib.Common.Utilities
{
    using System;
    using System.Collections;
    using System.Reflection;

    /// <summary>
    /// The reflector.
    /// </summary>
    public class Reflector
    {
        /// <summary>
        /// Gets the reflected property names and values from the given target. 
        /// </summary>
        /// <param name="target">The target object to be reflected.</param>
        /// <returns>Hashtable containing the property names and their values (key = property name, value = property value).</returns>
        /// <exception cref="Exception">System exception.</exception>
        /// <exception cref="ArgumentException">ArgumentException exception.</exception>
        public static Hashtable GetProperties(object target)
        {
            var propertyList = new Hashtable();
            const BindingFlags PublicBindingFlags =
                BindingFlags.Instance | BindingFlags.GetProperty | BindingFlags.Public | BindingFlags.DeclaredOnly;

            // DeclaredOnly leaves out inherited properties. A null target throws at GetType, and
            // an indexer or a throwing getter makes GetValue throw; nothing here catches it.
            foreach (PropertyInfo info in target.GetType().GetProperties(PublicBindingFlags))
            {
                propertyList.Add(info.Name, info.GetValue(target, null));
            }

            return propertyList;
        }
    }
}

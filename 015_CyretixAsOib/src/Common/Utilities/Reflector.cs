/*
 * Builds a name-to-value Hashtable from the public instance properties declared directly on the
 * target's runtime type. Inherited properties are skipped.
 */
using System.Collections;
using System.Reflection;

namespace Cyretix.As.Oib.Common.Utilities
{
  public class Reflector
  {
    public static Hashtable GetProperties(object target)
    {
      Hashtable properties = new Hashtable();
      foreach (PropertyInfo property in target.GetType().GetProperties(BindingFlags.GetProperty | BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance))
      {
        properties.Add(property.Name, property.GetValue(target, null));
      }
      return properties;
    }
  }
}

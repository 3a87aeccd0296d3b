namespace Cyretix.As.Oib.Common.Utilities
{
	using System;
	using System.Collections;
	using System.Reflection;

	public class Reflector
	{
		/// <summary>
		/// Gets the properties of an object.
		/// </summary>
		/// <param name="target">Target object.</param>
		/// <returns>Returns a Hashtable with the list of properties and the value.</returns>
		public static Hashtable GetProperties(Object target)
		{
			Hashtable props = new Hashtable();

			Type type = target.GetType();

			// Only public instance properties declared directly on the runtime type are read, and
			// inherited ones are skipped. A throwing getter propagates.
			foreach (PropertyInfo pi in type.GetProperties(BindingFlags.DeclaredOnly|BindingFlags.Public|BindingFlags.Instance|BindingFlags.GetProperty))
			{
				props.Add(pi.Name, pi.GetValue(target,null));
			}

			return props;
		}
	}
}

using System.Collections.Generic;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Helper
{
    /// <summary>
    /// Named like System.Convert; code in this namespace that also imports System needs care to
    /// pick the intended one.
    /// </summary>
    internal static class Convert
    {
        /// <summary>
        /// Converts the list of an arbitrary type to a list of another type.
        /// </summary>
        /// <typeparam name="T">Type to convert to.</typeparam>
        /// <typeparam name="TU">Type to convert from.</typeparam>
        /// <param name="listFrom">List of <typeparamref name="TU"/></param>
        /// <returns>List of <typeparamref name="T"/></returns>
        internal static List<T> ToList<T, TU>(List<TU> listFrom, Architecture.Objects.Monitoring owningInstance) where T : MonitoringBase, new() where TU : class
        {
            // A new list is always returned, empty when the source list is null, so callers never
            // receive null.
            List<T> listTo = new List<T>();
            if (listFrom != null)
            {
                foreach (TU element in listFrom)
                {
                    T instance = new T();
                    // Each element is passed as object to Initialize with no type check here; a
                    // null element still yields a wrapper and is given to Initialize as null.
                    instance.Initialize(element, owningInstance);
                    listTo.Add(instance);
                }
            }

            return listTo;
        }
    }
}

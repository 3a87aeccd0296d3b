/*
 * Turns a list of data contract items into a list of business wrappers, one per item in the same
 * order, handing each wrapper its item and the owning monitoring instance.
 */
using System.Collections.Generic;
using Cyretix.As.Oib.Monitoring.Proxy.Architecture.Objects;
using Cyretix.As.Oib.Monitoring.Proxy.Business.BaseClasses;
using C = Siemens.Valvirio.Oib.Monitoring.Contracts.Data;
using Co = Siemens.Valvirio.Oib.Monitoring.Contracts.Data.Ois;

namespace Cyretix.As.Oib.Monitoring.Proxy.Business.Helper
{
    /// <summary>
    /// Class containing extension methods to support the conversions:
    /// From:    Monitority data contract entities
    /// To:      Proxy business objects
    /// </summary>
    internal static class Convert
    {
        #region internal methods
        internal static List<T> ToList<T, TU>(this List<TU> listFrom, Architecture.Objects.Monitoring owningInstance) 
            where T : MonitoringBase, new()
            where TU : class
        {
            List<T> list = new List<T>();

            // A null source gives an empty list, never null, so callers such as lazily built list
            // properties can use the result directly.
            if (listFrom != null)
            {
                foreach (var data in listFrom)
                {
                    // The new() constraint lets a blank wrapper be created here and then filled
                    // through Initialize.
                    T val = new T();
                    val.Initialize(data, owningInstance);
                    list.Add(val); 
                }
            }

            return list;
        }
        #endregion internal methods
    }
}

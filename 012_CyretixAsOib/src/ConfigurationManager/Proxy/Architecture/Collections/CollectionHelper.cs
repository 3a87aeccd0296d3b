using Cyretix.As.Oib.ConfigurationManager.Contracts.Data.Notifications;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using System.Collections.Generic;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections
{
    using SLWCF = ServiceLocator.Contracts.Data;
    using SSF = Contracts.Data.ServiceDescription;
	
    internal static class CollectionHelper
    {
        /// <summary>
        /// Maps each OID to its first position and object in the list, e.g. OIDs [7, 3, 7] give {7:
        /// (0, p0), 3: (1, p1)}.
        /// </summary>
        internal static Dictionary<int, KeyValuePair<int, P>> GetOidDictionaryProxy<P>(IList<P> list) where P : PersistBase
        {
            Dictionary<int, KeyValuePair<int, P>> oids = new Dictionary<int, KeyValuePair<int, P>>(list.Count);
            int i = 0;
            foreach (P p in list)
            {
                //When duplication occurs just add it once and let it create if something is added
                if (!oids.ContainsKey(p.OID))
                {
                    oids.Add(p.OID, new KeyValuePair<int, P>(i, p));
                }

                // The counter advances for duplicates too, so stored positions stay equal to list
                // indexes.
                ++i;
            }

            return oids;
        }

        /// <summary>
        /// Retrieves the indexes of action items in relation to new indexes and order
        /// </summary>
        /// <param name="oldList">List were ids are coming from</param>
        /// <param name="newList">List were the ids are in the order that we need to match from old to new</param>
        internal static Dictionary<int, P> GetNewIndexesAndObjects<T, P>(IList<P> oldList, IList<T> newList)
            where T : Contracts.Data.PersistBase
            where P : PersistBase
        {
            Dictionary<int, P> retVal = new Dictionary<int, P>();

            //Get the old dictionary and loop through the new objects matching the ids
            Dictionary<int, KeyValuePair<int, P>> oldOids = GetOidDictionaryProxy(oldList);
            int index = 0;
            foreach (T n in newList)
            {
                //Get the original index of this object
                if (n.ID != null)
                {
                    int nOID = n.ID.Value;
                    if (oldOids.ContainsKey(nOID))
                    {
                        KeyValuePair<int, P> g = oldOids[nOID];
                        P pOld = g.Value;
                        retVal.Add(index, pOld);
                    }
                }

                index++;
            }

            return retVal;
        }

        /// <summary>
        /// Keys absent from the new dictionary are returned for removal; keys present with a
        /// different value go to reassignDict with the new value. Keys only in the new dictionary
        /// appear in neither.
        /// </summary>
        public static Dictionary<PK, PV> GetItemsToBeRemoved<PK, PV>(DictionaryProxy<PK, PV> oldDict,
            Dictionary<PK, PV> newDict, out Dictionary<PK, PV> reassignDict)
        {
            reassignDict = new Dictionary<PK, PV>();
            Dictionary<PK, PV> retVal = new Dictionary<PK, PV>();
            //First get the old ids
            foreach (KeyValuePair<PK, PV> p in oldDict)
            {
                if (!newDict.ContainsKey(p.Key))
                {
                    retVal.Add(p.Key, p.Value);
                }
                else if (!object.Equals(newDict[p.Key], p.Value))
                {
                    reassignDict.Add(p.Key, newDict[p.Key]);
                }
            }

            return retVal;
        }

        public static SLWCF.ServiceDescription ToSLWCF(this SSF sd)
        {
            return new SLWCF.ServiceDescription
            {
                ID = sd.ID,
                Version = sd.Version,
                ServiceName = sd.ServiceName,
                ServiceVersion = sd.ServiceVersion,
                Product = sd.Product,
                Description = sd.Description,
                Grouped = sd.Grouped,
                EquipmentConnectorEndpoint = sd.EquipmentConnectorEndpoint,
                Configuration = sd.Configuration,
                FactoryElementId = sd.FactoryElementId,
                OIBInternalService = sd.OIBInternalService,
                GlobalService = sd.GlobalService,
                HealthCheckEndpoint = sd.HealthCheckEndpoint,
                OrderIndex = sd.OrderIndex,
                DeactivateHealthCheck = sd.DeactivateHealthCheck,
                MetadataEndpoints = new List<System.Uri>(sd.MetadataEndpoints)
            };
        }
    }
}

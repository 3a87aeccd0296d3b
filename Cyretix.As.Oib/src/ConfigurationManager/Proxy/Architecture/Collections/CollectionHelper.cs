/*
 * Matches objects between an old list of business objects and a new list of contract data objects
 * by object ID, and compares an old proxied dictionary against a new one. GetNewIndexesAndObjects
 * first builds an OID lookup of the old list with GetOidDictionaryProxy, then walks the new list
 * and pairs each new position with the old object that has the same ID. GetItemsToBeRemoved sorts
 * the old entries into those whose key is gone and those whose value changed. ToSLWCF copies a
 * service description into the service locator contract type.
 */
namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections
{
    using System.Collections.Generic;
    using System.Linq;
    using Business.Objects;

    /// <summary>
    /// Helper class for collections.
    /// </summary>
    internal static class CollectionHelper
    {
        /// <summary>
        /// Maps each OID to its position in the list and to the object. With duplicate OIDs only
        /// the first occurrence is kept, but the index still advances, so positions stay those of
        /// the input list: OIDs [5,7,5] give {5:(0,a), 7:(1,b)}.
        /// </summary>
        internal static Dictionary<int, KeyValuePair<int, P>> GetOidDictionaryProxy<P>(IList<P> list)
            where P : PersistBase
        {
            Dictionary<int, KeyValuePair<int, P>> dict =
                new Dictionary<int, KeyValuePair<int, P>>(list.Count);
            int nIndex = 0;
            foreach (P pb in list)
            {
                if (!dict.ContainsKey(pb.OID))
                    dict.Add(pb.OID, new KeyValuePair<int, P>(nIndex, pb));
                nIndex++;
            }

            return dict;
        }

        /// <summary>
        /// The keys are positions in newList and the values are the old objects with a matching
        /// OID. Items without an ID or without a match are skipped, so keys can have gaps: old OIDs
        /// [3,9] and new IDs [9,null,3] give {0: old 9, 2: old 3}.
        /// </summary>
        internal static Dictionary<int, P> GetNewIndexesAndObjects<T, P>(IList<P> oldList, IList<T> newList)
            where T : Cyretix.As.Oib.ConfigurationManager.Contracts.Data.PersistBase
            where P : PersistBase
        {
            Dictionary<int, P> reassign = new Dictionary<int, P>();

            Dictionary<int, KeyValuePair<int, P>> oid = GetOidDictionaryProxy<P>(oldList);

            int nNewIndex = 0;
            foreach (T pb in newList)
            {
                if (pb.ID.HasValue)
                {
                    int nOID = pb.ID.Value;
                    if (oid.ContainsKey(nOID))
                    {
                        KeyValuePair<int, P> oldEntry = oid[nOID];
                        reassign.Add(nNewIndex, oldEntry.Value);
                    }
                }
                // This advances for every new item, including skipped ones, so the keys keep
                // matching the positions in newList.
                nNewIndex++;
            }

            return reassign;
        }

        /// <summary>
        /// Keys whose values are equal under object.Equals end up in neither result, and keys found
        /// only in newDict are ignored. For old {a:1,b:2,c:3} and new {a:1,b:5}, the method returns
        /// {c:3} and reassignDict is {b:5}.
        /// </summary>
        public static Dictionary<PK, PV> GetItemsToBeRemoved<PK, PV>(DictionaryProxy<PK, PV> oldDict, Dictionary<PK, PV> newDict, out Dictionary<PK, PV> reassignDict)
        {
            reassignDict = new Dictionary<PK, PV>();

            Dictionary<PK, PV> result = new Dictionary<PK, PV>();
            // Enumerating oldDict goes over a cloned snapshot, so concurrent changes to the proxy
            // do not disturb this loop.
            foreach (KeyValuePair<PK, PV> kvp in oldDict)
                if (!newDict.ContainsKey(kvp.Key))
                    result.Add(kvp.Key, kvp.Value);
                else if (!Equals(newDict[kvp.Key], kvp.Value))
                    reassignDict.Add(kvp.Key, newDict[kvp.Key]);

            return result;
        }

        /// <summary>
        /// Converts <see cref="Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ServiceDescription"/>
        /// object to <see cref="Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription"/>.
        /// </summary>
        /// <param name="sd">Service Description to convert.</param>
        /// <returns>Converted object.</returns>
        public static Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription ToSLWCF(
            this Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ServiceDescription sd)
        {
            // MetadataEndpoints is copied into a new list, so the result does not share that
            // collection with sd. If it is null, ToList throws ArgumentNullException.
            return new Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription()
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
                MetadataEndpoints = sd.MetadataEndpoints.ToList(),
            };
        }
    }
}

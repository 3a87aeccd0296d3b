/*
 * Matches proxy business objects to incoming contract data and compares dictionaries, so callers
 * can bring a proxy collection in line with new state. GetOidDictionaryProxy indexes an existing
 * proxy list by OID and records each object's position. GetNewIndexesAndObjects uses that index to
 * find, for each position in the new contract list, the existing proxy object with the same ID.
 * GetItemsToBeRemoved splits a DictionaryProxy's entries into those missing from the new
 * dictionary and those whose value changed. ToSLWCF copies a configuration-manager service
 * description into the service locator contract type.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Service.Exception;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects;
using Cyretix.As.Oib.Common.Utilities;

#endregion

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Collections
{
  internal static class CollectionHelper
  {
    internal static Dictionary<int, KeyValuePair<int, P>> GetOidDictionaryProxy<P>(IList<P> list) where P : Business.Objects.PersistBase
    {
      var dict = new Dictionary<int, KeyValuePair<int, P>>(list.Count);

      int nIndex = 0;

      foreach (P obj in list)
      {
        // When two objects share an OID, only the first is kept, but nIndex still advances, so
        // each stored index is the object's real position in the list; OIDs [5, 7, 5] give {5: (0,
        // first), 7: (1, second)}.
        if (!dict.ContainsKey(obj.OID))
        {
          dict.Add(obj.OID, new KeyValuePair<int, P>(nIndex, obj));
        }

        nIndex++;
      }

      return dict;
    }

    internal static Dictionary<int, P> GetNewIndexesAndObjects<T, P>(IList<P> oldList, IList<T> newList)
      where T : Contracts.Data.PersistBase
      where P : Business.Objects.PersistBase
    {
      var newThingsToBeAdded = new Dictionary<int, P>();
      Dictionary<int, KeyValuePair<int, P>> oldDict =
        CollectionHelper.GetOidDictionaryProxy<P>(oldList);


      int nNewIndex = 0;
      foreach (T nc in newList)
      {
        // Items with no ID, or with an ID that matches no old OID, get no entry, but nNewIndex
        // still counts them, so keys are positions in newList; IDs [7, null, 5] against old OIDs
        // {5, 7} give {0: old 7, 2: old 5}.
        if (nc.ID.HasValue)
        {
          int nKey = nc.ID.Value;
          if (oldDict.ContainsKey(nKey))
          {
            KeyValuePair<int, P> entry = oldDict[nKey];
            P nco = entry.Value;
            newThingsToBeAdded.Add(nNewIndex, nco);
          }
        }

        nNewIndex++;
      }

      return newThingsToBeAdded;
    }

    public static Dictionary<PK, PV> GetItemsToBeRemoved<PK, PV>(DictionaryProxy<PK, PV> oldDict, Dictionary<PK, PV> newDict, out Dictionary<PK, PV> reassignDict)
    {
      reassignDict = new Dictionary<PK, PV>();
      var thingsToBeDeleted = new Dictionary<PK, PV>();

      foreach (KeyValuePair<PK, PV> entry in oldDict)
      {
        // Keys that exist only in newDict are not reported. A key in both dictionaries whose value
        // differs by Equals goes into reassignDict with the new value instead of being deleted.
        if (!newDict.ContainsKey(entry.Key))
        {
          thingsToBeDeleted.Add(entry.Key, entry.Value);
        }
        else if (!Equals(newDict[entry.Key], entry.Value))
        {
          reassignDict.Add(entry.Key, newDict[entry.Key]);
        }
      }

      return thingsToBeDeleted;
    }

    public static Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription ToSLWCF(
      this Cyretix.As.Oib.ConfigurationManager.Contracts.Data.ServiceDescription sd)
    {
      // MetadataEndpoints is copied into a new list, so later changes to the source list do not
      // appear in the result; a null MetadataEndpoints makes the List constructor throw.
      return new ServiceLocator.Contracts.Data.ServiceDescription()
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
        MetadataEndpoints = new List<Uri>(sd.MetadataEndpoints)
      };
    }
  }
}

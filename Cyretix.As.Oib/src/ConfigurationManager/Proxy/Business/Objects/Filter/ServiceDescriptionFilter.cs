/*
 * Narrows a list of service descriptions to those a service-match criteria asks for, then puts
 * them in a preferred order. GetServiceDescriptionByCriteria takes one of two paths. When the
 * criteria name production or custom properties, it folds them into one property dictionary, asks
 * the current Configuration Manager session for objects holding those values, and walks up their
 * parents until some level has assigned services. Otherwise it applies only the basic field
 * filters in FindServicesBasedOnCriteria, optionally limited to a start object and its ancestors.
 * Results are ordered by configuration depth, by factory element group or by OrderIndex, depending
 * on the path taken. Session state comes from the static Session.CurrentSession, and a lost
 * connection reaches the caller as a CommunicationException naming the session endpoint.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.ConfigurationManager.Contracts.Data;
using Cyretix.As.Oib.ConfigurationManager.Proxy.Architecture.Objects;
using Cyretix.As.Oib.ServiceLocator.Contracts.Data;
using Cyretix.As.Oib.ServiceLocator.Contracts.Service;
using Isa95Base = Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base;

namespace Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Filter
{
    using ServiceDescription = Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceDescription;
    using ServiceMatchCriteria = Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceMatchCriteria;

    /// <summary>
    /// Helper class to perform filtering and ordering operations for Service queries provided in the form of:
    /// <see cref="Cyretix.As.Oib.ServiceLocator.Contracts.Data.ServiceMatchCriteria"/>.
    /// </summary>
    internal class ServiceDescriptionFilter
    {
        // !!! change this if CM._GUIDPropLabelPONPath/Production/OID == "SIPLACEProPath" changes!
        private const string SiplacePath = "SIPLACEProPath";
        // ,, ,, ,, ,, ,, CM._GUIDPropLabelPONPath/Production/OID == "SIPLACEProOID" ,,
        private const string SiplaceOID = "SIPLACEProOID";
        // !!! change this if CM._GUIDPropLabelPONPath/Production/ObjectType == "SIPLACEProObjectType" changes!
        private const string SiplaceObjectType = "SIPLACEProObjectType"; 
        // ,, ,, ,, ,, ,, CM._GUIDPropLabelPONPath/Production/DatabaseID == "SiplaceProDBId" ,, 
        private const string SiplaceProDBId = "SiplaceProDBId"; 

        /// <summary>
        /// Does the filtering based on <see cref="ServiceDescription"/>s.
        /// </summary>
        /// <param name="criteria">The criteria.</param>
        /// <param name="sourceServiceDescriptions">The service descriptions.</param>
        /// <returns>Finds all service descriptions that matches the provided criteria.</returns>
        internal static List<ServiceDescription> GetServiceDescriptionByCriteria(ServiceMatchCriteria criteria,
                                                                                 IList<ServiceDescription>
                                                                                     sourceServiceDescriptions)
        {
            // The flag starts true and only MatchServicesForBasicProperties can change it. The
            // custom-property path leaves it true, so that result is regrouped by
            // ReorderServiceDescriptions.
            bool shouldBeSorted = true;
            List<ServiceDescription> foundServices;
            // Any production or custom property check sends the query through Configuration
            // Manager objects instead of plain field matching.
            if (criteria.CheckSIPLACEProOID || criteria.CheckSIPLACEProPath || criteria.CheckCustomProperties)
            {
                //Make a copy to don't touch the values...
                var customProps = criteria.CheckCustomProperties
                                      ? new Dictionary<string, string>(criteria.CustomProperties)
                                      : new Dictionary<string, string >();
                // Dictionary.Add throws on a duplicate key, so the caller's custom properties must
                // not already hold the production keys added here.
                if (criteria.CheckSIPLACEProPath)
                {
                    customProps.Add(SiplaceObjectType, criteria.SIPLACEProObjectType);
                    customProps.Add(SiplacePath, criteria.SIPLACEProPath);

                    if (!string.IsNullOrEmpty(criteria.SIPLACEProDBId))
                    { 
                        customProps.Add(SiplaceProDBId, criteria.SIPLACEProDBId);
                    }
                }
                if (criteria.CheckSIPLACEProOID)
                {
                    // The OID is stored as invariant-culture text, e.g. 1234567 becomes "1234567"
                    // without group separators whatever the thread culture is.
                    customProps.Add(SiplaceOID, criteria.SIPLACEProOID_Long.ToString(CultureInfo.InvariantCulture));

                    // When the path check already added the database id, this guard stops a second
                    // Add of the same key, which would throw.
                    if (!string.IsNullOrEmpty(criteria.SIPLACEProDBId) &&
                        !customProps.ContainsKey(SiplaceProDBId))
                    {
                        customProps.Add(SiplaceProDBId, criteria.SIPLACEProDBId);
                    }
                }
                foundServices = GetServicesForCustomProperties(criteria, customProps, sourceServiceDescriptions);
            }
            else
            {
                // The flag comes back false when the unrestricted search already sorted by
                // configuration depth, so that order is kept. It stays true when the search
                // started from a configured object that yielded services.
                foundServices = MatchServicesForBasicProperties(criteria, sourceServiceDescriptions, ref shouldBeSorted);
            }

            if (shouldBeSorted)
            {
                return ReorderServiceDescriptions(foundServices);
            }
            
            return foundServices;
        }

        /// <summary>
        /// Keeps the input order but pulls all services sharing a FactoryElementId together at the
        /// position of the group's first member, sorted there by OrderIndex. Example: [A(factory 1,
        /// index 2), B(factory 2), C(factory 1, index 1)] yields [C, A, B].
        /// </summary>
        private static List<ServiceDescription> ReorderServiceDescriptions(List<ServiceDescription> serviceDescriptions)
        {
            var factoryGroup = new Dictionary<int, List<ServiceDescription>>();
            // Pairs each input position with its group's list. The same list instance is shared,
            // so by the second loop every entry sees its full group.
            var serviceFactoryGroup = new List<Tuple<ServiceDescription, List<ServiceDescription>>>();
            foreach (var serviceDescription in serviceDescriptions)
            {
                if (!factoryGroup.ContainsKey(serviceDescription.FactoryElementId))
                {
                    factoryGroup[serviceDescription.FactoryElementId] = new List<ServiceDescription>();
                }
                
                factoryGroup[serviceDescription.FactoryElementId].Add(serviceDescription);
                // Index i of this list matches index i of serviceDescriptions, which the second
                // loop relies on.
                serviceFactoryGroup.Add(new Tuple<ServiceDescription, List<ServiceDescription>>(serviceDescription, factoryGroup[serviceDescription.FactoryElementId]));
            }

            var finalDescriptions = new List<ServiceDescription>();
            for (var i = 0; i < serviceDescriptions.Count; i++)
            {
                var sd = serviceDescriptions[i];
                // Holds the whole group list of the service at position i.
                var count = serviceFactoryGroup[i].Item2;

                // A group is added whole at its first member; its later members are passed over.
                if (count.Count > 1)
                {
                    // Remove returns true only the first time a factory id is met here, which
                    // makes each group appear once.
                    if (factoryGroup.Remove(sd.FactoryElementId))
                    {
                        // OrderBy is stable, so members with equal OrderIndex keep their input
                        // order.
                        finalDescriptions.AddRange(count.OrderBy(s => s.OrderIndex));
                    }
                }
                else
                {
                    // Services alone in their group stay exactly where they were.
                    finalDescriptions.Add(sd);
                }
            }

            return finalDescriptions;
        }

        /// <summary>
        /// Does the filtering of the <see cref="ServiceDescription"/>s.
        /// </summary>
        /// <param name="configuredObject">The object ID.</param>
        /// <param name="bIncludeParents">if set to <c>true</c> [b include parents].</param>
        /// <param name="sourceServiceDescriptions">Source service descriptions.</param>
        /// <returns>
        /// A list of <see cref="ServiceDescription"/> s.
        /// </returns>
        internal static List<ServiceDescription> GetServiceDescriptionByIsa95Base(int? configuredObject, bool bIncludeParents,
            IList<ServiceDescription> sourceServiceDescriptions)
        {
            // Each service is tagged with the id it matched, so the result can be grouped per id
            // in the order of ids.
            var tmpList = new List<Tuple<ServiceDescription, int>>();
            
            var listFoundServices = new List<ServiceDescription>();
            

            // Without a session no lookup is made and the empty list is returned.
            Session session = Session.CurrentSession;
            if (session != null)
            {
                try
                {
                    // Holds the configured object's OID first, then each ancestor's OID from
                    // nearest to farthest. This order decides the group order of the result.
                    var ids = new List<int>();
                    if (configuredObject != null)
                    {
                        Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base objIsa95Base = session.GetObject((int)configuredObject, checkUpdates: false);
                        if (objIsa95Base != null)
                        {
                            ids.Add(objIsa95Base.OID);
                        
                            if (bIncludeParents)
                            {
                                //Get the assigned Objects
                                Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base isaBase = 
                                    objIsa95Base.Parent as Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base;
                                // The walk stops at the first parent that is not an Isa95Base, not
                                // only at a null parent.
                                while(isaBase != null)
                                {
                                    ids.Add(isaBase.OID);
                                    isaBase = isaBase.Parent as Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base;
                                }
                            }
                        }
                        else
                        {
                            //Object was not found in CM
                            if (session.IsServiceAlive)
                            {
                                Logger.DoLog(Logger.LogLevel.Info, "ServiceLocator.GetRequestedServices() could not get CM object {0}, maybe it is a newly created object that was assigned now!", configuredObject);
                            }
                            else
                            {
                                Logger.DoLog(Logger.LogLevel.Warn, "ServiceDescriptionFilter.GetRequestedServices() CM Service not alive, could not get CM object {0}!", configuredObject);
                            }
                        }
                    }

                    // If the object was not found, ids is empty, no service is taken and the
                    // result is empty. With no object requested, every service is taken with 0 as
                    // its tag.
                    foreach (var sd in sourceServiceDescriptions)
                    {
                        if (configuredObject != null)
                        {
                            foreach (var id in ids)
                            {
                                // Matching is by FactoryElementId, not by the service's
                                // Configuration as in the custom-property search.
                                if (sd.FactoryElementId == id)
                                {
                                    tmpList.Add(new Tuple<ServiceDescription, int>(sd, id));
                                }
                            }
                        }
                        else
                        {
                            tmpList.Add(new Tuple<ServiceDescription, int>(sd, 0));
                        }
                    }

                    if (configuredObject != null)
                    {
                        //Order each group
                        foreach (var id in ids)
                        {
                            // Example: ids [7, 3] (object 7 with parent 3) give all services of
                            // factory 7 by OrderIndex, then those of factory 3.
                            var tmpSd = tmpList.Where(tuple => tuple.Item2 == id).Select(tuple => tuple.Item1).ToList();

                            listFoundServices.AddRange(tmpSd.OrderBy(x => x.OrderIndex).ToList());
                        }
                    }
                    else
                    {
                        // With no object requested, the source order is kept unchanged.
                        listFoundServices.AddRange(tmpList.Select(tuple => tuple.Item1));
                    }

                }
                catch (CommunicationException)
                {
                    // Communication failures reach the caller as a new CommunicationException
                    // naming the current session endpoint.
                    throw new CommunicationException(
                        "The OIB Configuration Manager service is required but not available. Please check the state of the Configuration Manager service at the address: "
                        + Session.CurrentSessionEndpoint);
                }
            }
            return listFoundServices;
        }

        /// <summary>
        /// Gets the requested services.
        /// </summary>
        /// <param name="criteria">The service match criteria.</param>
        /// <param name="values">The custom property values</param>
        /// <param name="sourceServiceDescriptions">The source service descriptions.</param>
        /// <returns>List of loaded matching services.</returns>
        private static List<ServiceDescription> GetServicesForCustomProperties(ServiceMatchCriteria criteria, Dictionary<string, string> values,
            IList<ServiceDescription> sourceServiceDescriptions)
        {
            // This is also the list returned on every exit, filled by the upward object walk, the
            // unconfigured fallback, or both.
            var foundServices = new List<ServiceDescription>();

            Logger.DoLog("ServiceDescriptionFilter.FindServices finding via the GetServicesForCustomProperties: {0}", criteria);
            
            // get match candidates
            var shouldBeSorted = false;
            // Candidates pass the basic filters. When no start object applies, they come back in
            // source order because the flag passed in is false.
            var matchedServices = MatchServicesForBasicProperties(criteria, sourceServiceDescriptions, ref shouldBeSorted);
            if (matchedServices == null || matchedServices.Count == 0)
            {
                Logger.DoLog(Logger.LogLevel.Info, "ServiceDescriptionFilter.GetServicesForCustomProperties() could not find any matching service descriptions! ServiceMatchCriteria: {0}, values: {1} ", criteria, values.Log());
                // Without candidates nothing can be assigned, so the Configuration Manager is not
                // queried.
                return foundServices;
            }
            
            // then filter further via values
            Session session = Session.CurrentSession;
            try
            {
                // Without a session the object search is skipped and only the fallback below
                // applies.
                if (session !=null)
                {
                    // Fetches the configuration objects whose properties carry the given values.
                    // They form the first level of the upward search.
                    var cmObjects = session.GetAllObjects(values);
                    if (cmObjects != null && cmObjects.Count > 0)
                    {
                        var nextObjectList = new List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base>();
                        // Each pass collects candidates assigned to the current level and gathers
                        // that level's distinct parents into nextObjectList. The loop goes on only
                        // while some object had a parent.
                        while (TraverseObjectsForServiceDescription(matchedServices, ref foundServices, ref cmObjects, ref nextObjectList))
                        {
                            // The nearest level with any assigned service wins, so a service on an
                            // object beats one on its ancestor.
                            if (foundServices.Count > 0)
                            {
                                Logger.DoLog(Logger.LogLevel.Info, "ServiceDescriptionFilter.GetServicesForCustomProperties() returning assigned service descriptions: {0}",
                                    foundServices.Log());
                                return foundServices;
                            }

                            // Moves up one level and starts a fresh list for the next level's
                            // parents.
                            cmObjects = nextObjectList;
                            nextObjectList = new List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base>();
                        }
                    }
                    else
                    {
                        Logger.DoLog(Logger.LogLevel.Warn, session.IsServiceAlive
                            ? "ServiceDescriptionFilter.GetServicesForCustomProperties() could not get object for custom property list !"
                            : "ServiceDescriptionFilter.GetServicesForCustomProperties() CM Service not alive, could not get object for custom property list !");
                    }
                }

                // fallback match here -> none of the matched services are assigned
                if (!criteria.DoNotReturnDefaultServices)
                {
                    // Candidates without a Configuration are appended. Services found on a level
                    // whose objects have no parent are already in the list, because the loop exits
                    // without returning for them.
                    foundServices.AddRange(matchedServices.Where(service => service.Configuration == null));
                    Logger.DoLog(Logger.LogLevel.Info, "ServiceDescriptionFilter.GetServicesForCustomProperties() returning un-configured service descriptions: {0}", foundServices.Log());
                }
                else
                {
                    Logger.DoLog(Logger.LogLevel.Info, "ServiceDescriptionFilter.GetServicesForCustomProperties() returning empty list of service descriptions: {0}", foundServices.Log());
                }
            }
            catch (CommunicationException)
            {
                throw new CommunicationException(
                    "The OIB Configuration Manager service is required but not available. Please check the state of the Configuration Manager service at address: " +
                    Session.CurrentSessionEndpoint);
            }

            return foundServices;
        }

        /// <summary>
        /// Filters by the basic criteria fields. When ConfigurationToStartWithSearching is
        /// non-zero, it first searches only the start object and its ancestors. shouldBeSorted is
        /// both input and output: it tells the unrestricted search whether to sort, then is
        /// inverted.
        /// </summary>
        private static List<ServiceDescription> MatchServicesForBasicProperties(ServiceMatchCriteria criteria,
            IList<ServiceDescription> sourceServiceDescriptions, ref bool shouldBeSorted)
        {
            var serviceDescriptions = new List<ServiceDescription>();
            if (criteria.ConfigurationToStartWithSearching != 0)
            {
                // If the start object is unknown, only a warning is logged and the unrestricted
                // search below runs.
                if (Session.CurrentSession.GetObject(criteria.ConfigurationToStartWithSearching, checkUpdates: true) != null)
                {
                    var filteredByRequestedServices = GetServiceDescriptionByIsa95Base(criteria.ConfigurationToStartWithSearching, true, sourceServiceDescriptions);
                    // Sorting is off here because GetServiceDescriptionByIsa95Base already ordered
                    // the services by object level and OrderIndex.
                    serviceDescriptions.AddRange(FindServicesBasedOnCriteria(criteria, filteredByRequestedServices, false));
                    // Reports true so GetServiceDescriptionByCriteria regroups this result by
                    // factory element.
                    shouldBeSorted = true;
                }
                else
                {
                    Logger.DoLog(Logger.LogLevel.Warn,
                        string.Format("MatchServicesForBasicProperties did not get Isa95Base object with id {0} from Session.",
                        criteria.ConfigurationToStartWithSearching));
                }
            }
            // An empty restricted result also falls back to the search over all sources.
            if (serviceDescriptions.Count == 0)
            {
                serviceDescriptions = FindServicesBasedOnCriteria(criteria, sourceServiceDescriptions, shouldBeSorted);
                // From GetServiceDescriptionByCriteria the flag enters true, the search sorts, and
                // false comes back, so no regrouping follows. From GetServicesForCustomProperties
                // it enters false and the candidates stay unsorted.
                shouldBeSorted = !shouldBeSorted;
            }
            return serviceDescriptions;
        }

        /// <summary>
        /// Keeps services that pass every enabled check. A check whose flag is off lets every
        /// service through, so with all flags off the whole source is returned.
        /// </summary>
        private static List<ServiceDescription> FindServicesBasedOnCriteria(ServiceMatchCriteria criteria,
            IList<ServiceDescription> sourceServiceDescriptions, bool sortServices)
        {
            var foundServices = new List<ServiceDescription>();
            foreach (var service in sourceServiceDescriptions)
            {
                // name check
                if (criteria.CheckServiceName)
                {
                    // match the serive name
                    if (service.ServiceName != criteria.ServiceName)
                    {
                        // Name, version and product compare with the == operator, which is exact
                        // and case-sensitive for strings.
                        continue;
                    }
                }

                // version check
                if (criteria.CheckServiceVersion)
                {
                    // match the service version 
                    if (service.ServiceVersion != criteria.ServiceVersion)
                    {
                        continue;
                    }
                }

                // product check
                if (criteria.CheckProduct)
                {
                    if (service.Product != criteria.Product)
                    {
                        continue;
                    }
                }

                // grouped check
                if (criteria.CheckGrouped)
                {
                    if (service.Grouped != criteria.Grouped)
                    {
                        continue;
                    }
                }

                // endpoint check
                if (criteria.CheckEndpoint)
                {
                    // endpoint matched, scan each metadata endpoint
                    var endpointMatched = false;
                    // A service passes if any one metadata endpoint matches. A service with no
                    // metadata endpoints fails.
                    foreach (var address in service.MetadataEndpoints)
                    {
                        if (criteria.SearchForEndpointSubstring) // < decide if we are checking for substring or entire endpoint
                        {
                            // Both sides are lowered with the invariant culture, so criteria "Svc"
                            // matches any address containing "svc".
                            endpointMatched = address.ToString().ToLowerInvariant().Contains(criteria.Endpoint.ToLowerInvariant());
                        }
                        else
                        {
                            // case insensitive
                            endpointMatched = string.Equals(address.ToString(), criteria.Endpoint, StringComparison.InvariantCultureIgnoreCase);
                        }

                        if (endpointMatched)
                        {
                            // The first matching endpoint is enough, so the scan stops.
                            break;
                        }
                    }

                    if (!endpointMatched)
                    {
                        continue;
                    }
                }


                // health check endpoint check
                if (criteria.CheckHealthCheckEndpoint)
                {
                    // case insensitive
                    bool endpointmatched;
                    // The substring form tests containment. The other form needs the whole string
                    // to be equal, ignoring case.
                    if (criteria.SearchForHealthCheckEndpointSubstring)
                    {
                        // A service without a health-check endpoint does not match.
                        endpointmatched = service.HealthCheckEndpoint?.ToLowerInvariant()
                            .Contains(criteria.HealthCheckEndpoint.ToLowerInvariant()) == true;
                    }
                    else
                    {
                        // string.Equals treats two nulls as equal, so a service with no
                        // health-check endpoint matches a null criterion.
                        endpointmatched = string.Equals(service.HealthCheckEndpoint, criteria.HealthCheckEndpoint, StringComparison.InvariantCultureIgnoreCase);
                    }

                    if (!endpointmatched)
                    {
                        continue;
                    }
                }

                foundServices.Add(service);
            }

            // Configured services come first, deepest configuration path first, then by
            // OrderIndex. Unconfigured services follow in source order.
            if (sortServices)
            {
                var matchedServices = new List<ServiceDescription>();
                var defaultServices = new List<ServiceDescription>();
                foreach (var matchedService in foundServices)
                {

                    if (matchedService.Configuration != null)
                    {
                        matchedServices.Add(matchedService);
                    }
                    else
                    {
                        defaultServices.Add(matchedService);
                    }
                }

                var orderedResult = new List<ServiceDescription>();
                // Depth is the number of ':' in Configuration.Path, e.g. "A:B:C" (two) sorts
                // before "A:B" (one). Equal depths fall back to OrderIndex.
                orderedResult.AddRange(matchedServices.OrderByDescending(s => s.Configuration?.Path.Count(c => c == ':')).ThenBy(s => s.OrderIndex).ToList());
                // Unconfigured services act as defaults and always end the list.
                orderedResult.AddRange(defaultServices);
                return orderedResult;
            }
            
            return foundServices;
        }

        /// <summary>
        /// Match the services with the objects in the Configuration Manager.
        /// </summary>
        /// <param name="matchedServices">The found services.</param>
        /// <param name="listFoundServices">The list of services that were found.</param>
        /// <param name="objectList">List of Objects, that will be checked.</param>
        /// <param name="parentList">The list of parent objects.</param>
        /// <returns>True, if a parent object was found.</returns>
        private static bool TraverseObjectsForServiceDescription(IEnumerable<ServiceDescription> 
            matchedServices, ref List<ServiceDescription> listFoundServices, 
            ref List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> objectList, 
            ref List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> parentList)
        {
            // Becomes true if at least one object of this level has an Isa95Base parent, which
            // tells the caller another level exists.
            var parentFound = false;
            // Materialised once so the per-object Where calls do not re-enumerate a lazy sequence.
            IList<ServiceDescription> snapShotOfServiceList = matchedServices as IList<ServiceDescription> ?? matchedServices.ToList();
            // listFoundServices is replaced by a newly sorted list after each object, which is why
            // it is passed by ref. The caller gets one list sorted by OrderIndex across all
            // objects of the level.
            foreach (var isaBase in objectList)
            {
                // take care of the parent services first
                var parent = isaBase.Parent as Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base;
                if (parent != null)
                {
                    parentFound = true;
                    // Siblings sharing a parent add it only once, so the next level holds no
                    // duplicate objects.
                    AddOnlyOnce(parent, ref parentList);
                }

                // add services that refer to this config object
                listFoundServices.AddRange(snapShotOfServiceList.Where(service => service.Configuration?.ID == isaBase.OID));
                // order base on found OrderIndex value
                listFoundServices = listFoundServices.OrderBy(x => x.OrderIndex).ToList();
            }

            return parentFound;
        }

        /// <summary>
        /// Appends an object unless one with the same OID is already in the list. A null object is
        /// ignored. The Any scan is linear, so each call costs time in proportion to the list
        /// length.
        /// </summary>
        private static void AddOnlyOnce(Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base isaBase, ref List<Cyretix.As.Oib.ConfigurationManager.Proxy.Business.Objects.Isa95Base> list)
        {
            if (isaBase == null)
            {
                return;
            }
            // check if this object exists in the list 
            if (list.Any(work => work.OID == isaBase.OID))
            {
                return;
            }
            list.Add(isaBase);
        }

    }
}

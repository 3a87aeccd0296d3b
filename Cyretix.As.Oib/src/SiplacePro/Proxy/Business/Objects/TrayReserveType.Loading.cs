/*
 * Creates TrayReserveType proxies from server data, either in bulk by OID or for one instance by
 * OID or by path, and retries each remote call. LoadObjects first takes objects already in the
 * session's object cache and removes their ids from the caller's list. It then asks the service
 * for the remaining ids in one LoadMultiple call and wraps each returned data object in a new
 * proxy. Every retry loop stops at the session's MaxNumberOfRetryAttempts. When the service is
 * flagged as not alive and the session is not initializing, the loop calls ForceCheckAlive instead
 * of the service; communication and socket errors go to HandleCommunicationError, and any other
 * exception is logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Runtime.Versioning;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ITrayReserveType = Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ITrayReserveType;
using Session = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Business object representation of TrayReserveType object.
    /// </summary>
    public sealed partial class TrayReserveType : ServerObjectBase, ITrayReserveType
    {

        /// <summary>
        /// Loads business object representation of TrayReserveType objects (proxy).
        /// </summary>
        /// <param name="idsOfObjects">List of internal IDs (OIDs) of TrayReserveType objects which should be proxied.</param>
        /// <param name="session">The session the object belongs to.</param>
        /// <returns>The result always contains all requested objects. If object is not loaded it is (null).</returns>
        [ResourceConsumption(ResourceScope.Process, ResourceScope.AppDomain)]
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            // Capacity is the full requested count, because cached hits and remotely loaded
            // objects both land in this one dictionary.
            var results = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);
            // Stays null when no remote call succeeds, for example when every id was cached or
            // every attempt failed.
            Dictionary<long, Contracts.Data.Business.Objects.TrayReserveType> resultsData = null;
            var nAttemptCount = 0;
            foreach (var id in idsOfObjects)
            {
                // The cast with as turns an entry of another type into null, so that id is treated
                // as a miss and fetched from the service.
                var objectFroCache = session.ObjectCache.GetServerObject(id) as TrayReserveType;
                if (objectFroCache != null)
                {
                    // Add throws if the same cached id appears twice in idsOfObjects.
                    results.Add(id, objectFroCache);
                }
            }

            // Removal runs in a separate pass over results, so idsOfObjects is not changed while
            // it is being enumerated; the caller's list is modified and afterwards holds only the
            // ids that were not cached.
            foreach (var result in results)
            {
                idsOfObjects.Remove(result.Key);

            }

            // If every id was a cache hit, the list is empty and no service call is made;
            // nAttemptCount changes only through the by-ref helper calls.
            while (idsOfObjects.Count > 0 && nAttemptCount < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Calling the service while it is flagged dead would only fail again, so the
                    // loop checks liveness first; during initialization the call is attempted
                    // anyway.
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref nAttemptCount);
                    }
                    else
                    {
                        // One round trip loads all remaining ids; break leaves the loop after the
                        // first success.
                        resultsData = SessionManager.GetChannel<Contracts.Service.Business.Objects.ITrayReserveType>("ITrayReserveType", session).LoadMultiple(idsOfObjects);
                        session.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, e, session);
                }
                catch (SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, e, session);
                }
                catch (Exception e)
                {
                    Logger.DoLog("TrayReserveType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, e);
                    // A bare throw keeps the original stack trace, and any failure other than a
                    // communication or socket error ends the load at once.
                    throw;
                }
            }

            if (resultsData != null)
            {
                foreach (var dataSet in resultsData)
                {
                    // A null value adds no entry, so that id has no key in the returned
                    // dictionary.
                    if (dataSet.Value != null)
                    {
                        // The proxy is built from the data and bound to the same session as the
                        // cached objects.
                        var loadResultObject = new TrayReserveType(dataSet.Value, session);
                        results.Add(dataSet.Key, loadResultObject);
                    }
                }
            }

            return results;
        }

        /// <summary>
        /// Loads business object representation of TrayReserveType by id (proxy).
        /// </summary>
        /// <param name="nOid">Internal ID (OID) of TrayReserveType object which should be proxied.</param>
        [ResourceConsumption(ResourceScope.Process, ResourceScope.AppDomain)]
        private void Load(long nOid)
        {
            var nAttemptCount = 0;
            // The lock stops concurrent loads from overwriting this instance's state halfway
            // through LoadData.
            lock (LockObject)
            {
                while (nAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCount);
                        }
                        else
                        {
                            // The data is passed to LoadData before IsServiceAlive is set, so an
                            // exception inside LoadData also goes through the catch blocks below.
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("TrayReserveType.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Loads business object representation of TrayReserveType by path (proxy).
        /// </summary>
        /// <param name="strPath">Absolute path of TrayReserveType object which should be proxied.</param>
        [ResourceConsumption(ResourceScope.Process, ResourceScope.AppDomain)]
        private void Load(string strPath)
        {
            // Same retry scheme as the OID overload; only the server lookup key differs.
            var nAttemptCount = 0;
            lock (LockObject)
            {
                while (nAttemptCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttemptCount);
                        }
                        else
                        {
                            // The path is sent to the service unchanged, and the returned data
                            // fills this instance.
                            LoadData(GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, e, SessionInstance);
                    }
                    catch (SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nAttemptCount, e, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("TrayReserveType.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Takes data typed as the common contract base and passes it on only when it is a
        /// TrayReserveType contract; any other type, or null, leaves the object unchanged.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var dataObject = data as Contracts.Data.Business.Objects.TrayReserveType;
            if (dataObject != null)
            {
                LoadData(dataObject);
            }
        }

    }
}

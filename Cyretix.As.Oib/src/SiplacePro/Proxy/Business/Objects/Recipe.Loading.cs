/*
 * Loads Recipe proxy objects either from the session's object cache or from the server's IRecipe
 * service. LoadObjects resolves a batch of ids: cached Recipe objects are reused, and the
 * remaining ids are fetched in one LoadMultiple call and wrapped in new Recipe instances. The two
 * private Load overloads fetch one object's data, by id or by path, while holding LockObject, and
 * hand it to LoadData. Every server call uses the same retry loop: it calls the service only while
 * the session is alive or initializing, otherwise it calls ForceCheckAlive, passes communication
 * and socket errors to HandleCommunicationError, and logs and rethrows any other exception.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Net.Sockets;
using System.Windows;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using Siplace_Contracts_Data_Business = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class Recipe
    {
        #region Public Members

        /// <summary>
        ///     Load from the object cache, or create a new object if it is not there.
        /// </summary>
        internal static Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            // Maps each requested id to its proxy object, and is sized for the case where every id
            // resolves.
            var result = new Dictionary<long, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);

            // Stays null when every id was cached or when the retry loop ends without a successful
            // call, so only cached objects are returned.
            Dictionary<long, Siplace_Contracts_Data_Business.Objects.Recipe> resultDataNotInCache = null;
            var retryCounter = 0;

            // identify all data which are already loaded from server in the cache
            foreach (var id in idsOfObjects)
            {
                // A cache entry that is not a Recipe becomes null through the `as` cast and is
                // treated as missing, so it is loaded from the server.
                var foundObjects = session.ObjectCache.GetServerObject(id) as Recipe;
                if (foundObjects != null)
                {
                    // Adding throws if a cached id appears twice in idsOfObjects, because
                    // dictionary keys must be unique.
                    result.Add(id, foundObjects);
                }
            }

            // remove data from list of ids of data which need to be loaded from server
            foreach (var pair in result)
            {
                // This changes the caller's list. For example, if ids [1, 2, 3] come in and 2 is
                // cached, the list becomes [1, 3], and only those ids go to the server.
                idsOfObjects.Remove(pair.Key);
            }

            // load data which are not already in the cache from the server 
            if (idsOfObjects.Count > 0)
            {
                // The loop ends on a successful call through break, or once retryCounter reaches
                // MaxNumberOfRetryAttempts. The counter changes only through the by-ref
                // ReliableChannelHelper calls.
                while (retryCounter < session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // IsInitializing lets calls go through during session start-up, before
                        // liveness has been confirmed.
                        if (session.IsServiceAlive || session.IsInitializing)
                        {
                            resultDataNotInCache = SessionManager.GetChannel<IRecipe>("IRecipe", session).LoadMultiple(idsOfObjects);
                            // Records that the service is reachable after a call succeeds, so
                            // later calls skip the liveness check.
                            session.IsServiceAlive = true;
                            break;
                        }

                        // Runs when the service is not known to be alive: the helper checks
                        // reachability and updates retryCounter instead of calling the service.
                        ReliableChannelHelper.ForceCheckAlive(session, ref retryCounter);
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, session);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, session);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Recipe.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!",
                                     Logger.LogLevel.Error, ex);
                        // Exceptions other than communication or socket errors are not retried and
                        // reach the caller after being logged.
                        throw;
                    }
                } // while (retryCounter < session.MaxNumberOfRetryAttempts)
            } // if (idsOfObjects.Count > 0)

            // parse the data not loaded from cache and add the objects to result
            if (resultDataNotInCache != null)
            {
                foreach (var pair in resultDataNotInCache)
                {
                    var objData = pair.Value;
                    // Ids for which the server returned null data are left out, so the result can
                    // hold fewer entries than were requested.
                    if (objData != null)
                    {
                        var obj = new Recipe(objData, session);
                        result.Add(pair.Key, obj);
                    }
                }
            }

            return result;
        }

        #endregion

        #region Proxy Members

        /// <summary>
        /// Fills this instance from the server by object id. The lock keeps it from overlapping
        /// with other loads that use LockObject.
        /// </summary>
        private void Load(long nOid)
        {
            var retryCounter = 0;
            lock (LockObject)
            {
                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            // LoadData runs only after the remote call returns, so a failed call
                            // leaves this object's data unchanged for the next attempt.
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Recipe.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same retry pattern as the id overload, but looks the object up by path
        /// through LoadNi.
        /// </summary>
        private void Load(string strPath)
        {
            var retryCounter = 0;
            lock (LockObject)
            {
                while (retryCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                        {
                            LoadData(GetChannel().LoadNi(strPath));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCounter);
                    }
                    catch (CommunicationException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("Recipe.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Base-class entry point for applying fetched data to this object.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other type fails the cast and is ignored without an error.
            var objData = data as Siplace_Contracts_Data_Business.Objects.Recipe;
            if (objData != null)
            {
                LoadData(objData);
            }
        }

        #endregion
    }
}

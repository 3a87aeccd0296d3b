/*
 * Runs a set of remote queries and one copy operation over an IPrivateHelpers service channel,
 * wrapping each call in the same session-bound retry loop. Each method turns its Identity
 * arguments into long OIDs, takes the session's LockObject, and loops until a call succeeds or
 * attemptNumber reaches the session's MaxNumberOfRetryAttempts. When the service is not alive,
 * ReliableChannelHelper.ForceCheckAlive runs instead of the call. CommunicationException and
 * SocketException go to ReliableChannelHelper.HandleCommunicationError; both helpers take the
 * counter by ref. The query methods map returned OIDs back through the session's IdentityCache,
 * and any other exception is logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
    /// <summary>
    /// All state lives in the Session passed to the constructor, so one instance serves exactly one
    /// session and shares that session's lock, caches and retry settings.
    /// </summary>
    class PrivateHelpers
    {
        #region Fields
        /// <summary>
        /// Marked NonSerialized so formatter-based serialization skips the session reference.
        /// </summary>
        [NonSerialized]
        private readonly Session _session;
        #endregion

        #region Constructors
        /// <summary>
        /// The session is stored without a null check; every method dereferences it, so a null
        /// session fails on first use rather than here.
        /// </summary>
        internal PrivateHelpers(Session instance)
        {
            _session = instance;
        }
        #endregion

        #region Internal Member Functions

        /// <summary>
        /// Returns a map from each placement-list Identity the server reports to its rule set; OIDs
        /// the IdentityCache cannot resolve are dropped, so the map can hold fewer entries than the
        /// server sent.
        /// </summary>
        internal Dictionary<Identity, AlternativeComponentRuleSet> QueryAlternativeComponentRuleSets(List<Identity> placementListIdentities, SetType setFilter)
        {
            // The runtime-context scope is disposed when the using block ends, including when an
            // exception is rethrown, so the error log below is still written inside it.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("QueryAlternativeComponentRuleSets"))
            {
                try
                {
                    var result = new Dictionary<Identity, AlternativeComponentRuleSet>();
                    // Conversion happens before the lock is taken. A null list fails at Count and
                    // a null element fails here, both before any remote call. Example: identities
                    // with OIDs 5, 9, 12 give ids [5, 9, 12].
                    var ids = new List<long>(placementListIdentities.Count);
                    foreach (Identity placementListIdentity in placementListIdentities)
                    {
                        ids.Add(placementListIdentity.OID_Long);
                    }
                    // Counts attempts for the whole call; it is shared by ref with both
                    // ReliableChannelHelper methods, which decide how far each failure advances
                    // it.
                    var attemptNumber = 0;
                    // The lock is held across every attempt and the identity mapping, so calls
                    // from other code locking the same object wait until this one finishes or
                    // gives up.
                    lock (_session.LockObject)
                    {
                        // If the counter reaches the limit without a successful call, the loop
                        // ends and the still-empty dictionary is returned; a limit of zero means
                        // no remote call at all.
                        while (attemptNumber < _session.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!_session.IsServiceAlive)
                                {
                                    // Skipping the remote call with continue re-tests the
                                    // condition, so the liveness check can itself consume attempts
                                    // and end the loop.
                                    ReliableChannelHelper.ForceCheckAlive(_session, ref attemptNumber);
                                    continue;
                                }

                                // The channel is fetched inside each attempt, so whatever
                                // SessionManager hands out at that moment is used rather than one
                                // captured before a failure.
                                var dict = GetChannel().QueryAlternativeComponentRuleSets_Long(ids, setFilter);

                                foreach (var kvp in dict)
                                {
                                    // Example: server keys 40 and 41, where only 40 resolves,
                                    // yield a single entry for the Identity of 40.
                                    var id = _session.IdentityCache.GetIdentity(kvp.Key, false);
                                    if (id != null)
                                    {
                                        // Dictionary.Add throws ArgumentException if two keys
                                        // resolve to an equal Identity; that is not a
                                        // communication error, so it skips the retry handlers and
                                        // reaches the outer catch.
                                        result.Add(id, kvp.Value);

                                        //we also fill in identities
                                        foreach (var ruleSummaries in kvp.Value.AlternativeRuleSummaries)
                                        {
                                            foreach (var componentAndFeederData in ruleSummaries.ComponentAndFeederDataVector)
                                            {
                                                // Each component and feeder entry resolves its own
                                                // identities against the session before the result
                                                // is returned, so callers get filled-in data.
                                                componentAndFeederData.FillIdentities(_session);
                                            }
                                        }
                                    }
                                }



                                // Leaving the loop here is the only success path; without it a
                                // successful call would be repeated until the attempt limit.
                                break;
                            }
                            catch (CommunicationException ex1)
                            {
                                // Only these two exception types are retried; anything else
                                // escapes the loop to the outer catch.
                                ReliableChannelHelper.HandleCommunicationError(ref attemptNumber, ex1, _session);
                            }
                            catch (System.Net.Sockets.SocketException ex2)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attemptNumber, ex2, _session);
                            }
                        }
                    }

                    return result;
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                        "PrivateHelpers.QueryUsedPlacementListOfBoards(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    // A bare throw rethrows the same exception with its original stack trace after
                    // logging.
                    throw;
                }
            }
        }

        /// <summary>
        /// The GUID string is passed to the server unchanged, and recipe OIDs come back; unresolved
        /// OIDs are dropped from the list.
        /// </summary>
        internal List<Identity> QueryRecipesContainingBoardGroupGuid(string strBoardGroupGuid)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("QueryRecipesContainingBoardGroupGuid"))
            {
                try
                {
                    // Stays empty if every attempt fails without an exception escaping.
                    var result = new List<Identity>();

                    var attemptNumber = 0;
                    lock (_session.LockObject)
                    {
                        while (attemptNumber < _session.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!_session.IsServiceAlive)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(_session, ref attemptNumber);
                                    continue;
                                }

                                // A failed attempt leaves result untouched, because entries are
                                // added only after this call returns.
                                var recipesIds = GetChannel().QueryRecipesContainingBoardGroupGuid_Long(strBoardGroupGuid);

                                foreach (var id in recipesIds)
                                {
                                    var oibId = _session.IdentityCache.GetIdentity(id, false);
                                    if (oibId != null)
                                        result.Add(oibId);
                                }
                                // Ends retries after the first complete mapping pass.
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attemptNumber, ex, _session);
                            }
                            catch (System.Net.Sockets.SocketException ex2)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attemptNumber, ex2, _session);
                            }
                        }
                    }

                    return result;
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error,
                        "PrivateHelpers.QueryRecipesContainingBoardGroupGuid({0}): Got exception: {1}",
                        strBoardGroupGuid, ex);
                    // The formatted log includes the GUID that was queried before the exception
                    // propagates.
                    throw;
                }
            }
        }

        /// <summary>
        /// Sends a single setup OID and returns the placement lists used by recipes tied to it. A
        /// null setupIdentity throws before the lock is taken.
        /// </summary>
        internal List<Identity> QueryUsedPlacementListOfAllRecipesUsingSetup(Identity setupIdentity)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("QueryUsedPlacementListOfAllRecipesUsingSetup"))
            {
                try
                {
                    var result = new List<Identity>();

                    // Read once before the lock so every retry sends the same value.
                    var setupOid = setupIdentity.OID_Long;

                    var attemptNumber = 0;
                    lock (_session.LockObject)
                    {
                        while (attemptNumber < _session.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!_session.IsServiceAlive)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(_session, ref attemptNumber);
                                    continue;
                                }

                                // Each returned OID is resolved separately below; order follows
                                // the server list, minus unresolved ones.
                                var list = GetChannel().QueryUsedPlacementListOfAllRecipesUsingSetup_Long(setupOid);

                                foreach (var id in list)
                                {
                                    var oibId = _session.IdentityCache.GetIdentity(id, false);
                                    if (oibId != null)
                                        result.Add(oibId);
                                }

                                // Success exit; the counter is not reset because it lives only for
                                // this call.
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attemptNumber, ex, _session);
                            }
                            catch (System.Net.Sockets.SocketException ex2)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attemptNumber, ex2, _session);
                            }
                        }
                    }

                    return result;
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                        "PrivateHelpers.QueryUsedPlacementListOfAllRecipesUsingSetup(): Got exception!",
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same pattern as the recipe variant, but keyed by board identities; an empty input list
        /// still makes one remote call with an empty id list.
        /// </summary>
        internal List<Identity> QueryUsedPlacementListOfBoards(List<Identity> boardIdentities)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("QueryUsedPlacementListOfBoards"))
            {
                try
                {
                    var result = new List<Identity>();

                    // The capacity is preset to the input count, since each board contributes
                    // exactly one OID.
                    var ids = new List<long>(boardIdentities.Count);
                    foreach (var boardIdentity in boardIdentities)
                    {
                        ids.Add(boardIdentity.OID_Long);
                    }

                    var attemptNumber = 0;
                    lock (_session.LockObject)
                    {
                        while (attemptNumber < _session.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!_session.IsServiceAlive)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(_session, ref attemptNumber);
                                    continue;
                                }

                                // Example: boards with OIDs [3, 4] might return [70, 70] if both
                                // use one list; both resolve and are added, since this list does
                                // not remove duplicates.
                                var list = GetChannel().QueryUsedPlacementListOfBoards_Long(ids);

                                foreach (var id in list)
                                {
                                    var oibId = _session.IdentityCache.GetIdentity(id, false);
                                    if (oibId != null)
                                        result.Add(oibId);
                                }
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attemptNumber, ex, _session);
                            }
                            catch (System.Net.Sockets.SocketException ex2)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attemptNumber, ex2, _session);
                            }
                        }
                    }

                    return result;
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                        "PrivateHelpers.QueryUsedPlacementListOfBoards(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Converts recipe identities to OIDs and returns the placement lists the server reports
        /// for them, resolved to Identity objects.
        /// </summary>
        internal List<Identity> QueryUsedPlacementListOfRecipes(List<Identity> recipeIdentities)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("QueryUsedPlacementListOfRecipes"))
            {
                try
                {
                    var result = new List<Identity>();

                    var ids = new List<long>(recipeIdentities.Count);
                    foreach (var recipeIdentity in recipeIdentities)
                    {
                        ids.Add(recipeIdentity.OID_Long);
                    }

                    var attemptNumber = 0;
                    lock (_session.LockObject)
                    {
                        while (attemptNumber < _session.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!_session.IsServiceAlive)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(_session, ref attemptNumber);
                                    continue;
                                }

                                // The whole id list goes in one call, so a retry resends every
                                // recipe rather than only unfinished ones.
                                var list = GetChannel().QueryUsedPlacementListOfRecipes_Long(ids);

                                foreach (var id in list)
                                {
                                    var oibId = _session.IdentityCache.GetIdentity(id, false);
                                    if (oibId != null)
                                        result.Add(oibId);
                                }
                                // Reached only after every returned OID has been looked up.
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attemptNumber, ex, _session);
                            }
                            catch (System.Net.Sockets.SocketException ex2)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attemptNumber, ex2, _session);
                            }
                        }
                    }

                    return result;
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                        "PrivateHelpers.QueryUsedPlacementListOfBoards(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Copies content from one setup to another on the server and returns the server's
        /// CopySetupContentInfo unchanged, or null if no attempt succeeded.
        /// </summary>
        internal CopySetupContentInfo CopySetupContent(Identity sourceSetup, Identity targetSetup, bool includeFeeders, bool includeNozzles, bool matchPlacingAreas)
        {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("CopySetupContent"))
            {
                try
                {
                    // Null is the result when the retry loop ends without a successful call.
                    CopySetupContentInfo result = null;

                    var attemptNumber = 0;
                    lock (_session.LockObject)
                    {
                        while (attemptNumber < _session.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!_session.IsServiceAlive)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(_session, ref attemptNumber);
                                    continue;
                                }

                                // Both identities are dereferenced on each attempt, so a null
                                // argument raises NullReferenceException, which is not retried and
                                // goes straight to the outer catch.
                                result = GetChannel().CopySetupContent(
                                    sourceSetup.OID_Long, targetSetup.OID_Long, includeFeeders, includeNozzles, matchPlacingAreas);
                                break;
                            }
                            catch (CommunicationException ex)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attemptNumber, ex, _session);
                            }
                            catch (System.Net.Sockets.SocketException ex2)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attemptNumber, ex2, _session);
                            }
                        }

                        // Runs after the loop whether or not the copy succeeded, still under the
                        // lock, so a cached target setup is reloaded before any other locked call
                        // can read it.
                        var setupObj = _session.ObjectCache.GetServerObject(targetSetup.OID_Long);
                        // A null lookup means the target is not in the object cache, so there is
                        // nothing stale to refresh.
                        if (setupObj != null)
                        {
                            // Reloading keeps the cached object in line with the server state
                            // after the copy.
                            _session.ReloadObject(setupObj);
                        }
                    }

                    return result;
                }
                catch (Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(
                        "PrivateHelpers.CopySetupContent(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion


        #region Internal Functions

        /// <summary>
        /// Every remote call in this class goes through this method, keyed by the "IPrivateHelpers"
        /// name together with this instance's session.
        /// </summary>
        private IPrivateHelpers GetChannel()
        {
            return SessionManager.GetChannel<IPrivateHelpers>(
                    "IPrivateHelpers", _session);
        }

        #endregion
    }
}

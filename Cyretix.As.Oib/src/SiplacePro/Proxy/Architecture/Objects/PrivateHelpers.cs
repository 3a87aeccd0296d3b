/*
 * Wraps a remote helper service for queries and one copy operation that the session's normal
 * object API does not cover. Each method turns the caller's Identity objects into Int64 OIDs. It
 * then takes the session lock and retries the channel call until it succeeds or the shared error
 * counter reaches the session's retry limit. Returned OIDs are mapped back to Identity objects
 * through the session's identity cache. Communication and socket failures go to
 * ReliableChannelHelper, which advances the counter by reference. Any other exception is logged
 * and rethrown unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Net.Sockets;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.Common.Proxy.Logging;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects
{
   /// <summary>
   /// Holds no state of its own beyond the session, so every call goes through that session's lock,
   /// caches, retry settings and channel.
   /// </summary>
   internal class PrivateHelpers
   {

      #region constructors and destructors
      /// <summary>
      /// The session must be usable for the lifetime of this object, since every method
      /// dereferences it on each call.
      /// </summary>
      internal PrivateHelpers(Session instance)
      {
         _session = instance;
      }
      #endregion constructors and destructors

      #region API methods
      /// <summary>
      /// Returns one rule set per placement list that the identity cache can resolve. After a rule
      /// set is added, the identities inside its component and feeder data are filled in.
      /// </summary>
      internal Dictionary<Identity, AlternativeComponentRuleSet> QueryAlternativeComponentRuleSets(List<Identity> placementListIdentities, SetType setFilter)
      {
         try
         {
            Dictionary<Identity, AlternativeComponentRuleSet> tmpResult = new Dictionary<Identity, AlternativeComponentRuleSet>();
            // Only OIDs cross the channel, so the identities are flattened first; a null list or
            // element throws here and reaches the outer catch.
            List<Int64> placementListOIDs = new List<Int64>(placementListIdentities.Count);
            foreach (Identity idPlacementList in placementListIdentities)
            {
               placementListOIDs.Add(idPlacementList.OID_Long);
            }
            // Counts failed attempts. This method never increments it directly; only the
            // ReliableChannelHelper calls change it through the ref argument. With a retry limit
            // of zero or less, no call is made and the empty result is returned.
            int cErrors = 0;
            // Serialises this call with every other user of the same session lock, including the
            // alive check and the error handling below.
            lock (_session.LockObject)
            {
               while (cErrors < _session.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     // When the service is marked dead, this pass only runs the alive check. The
                     // query itself runs on a later pass, provided the counter is still below the
                     // limit.
                     if (_session.IsServiceAlive == false)
                        ReliableChannelHelper.ForceCheckAlive(_session, ref cErrors);
                     else
                     {
                        // The channel is requested again on every attempt, so a channel rebuilt by
                        // the error handling is picked up on the next pass.
                        foreach (KeyValuePair<Int64, AlternativeComponentRuleSet> kvp in this.GetChannel().QueryAlternativeComponentRuleSets_Long(placementListOIDs, setFilter))
                        {
                           // An OID the cache cannot resolve yields null and is dropped. The
                           // result can therefore hold fewer entries than the server returned.
                           Identity tmpIdCurrent = _session.IdentityCache.GetIdentity(kvp.Key, false);
                           if (tmpIdCurrent != null)
                           {
                              tmpResult.Add(tmpIdCurrent, kvp.Value);
                              //   Restore component and feeder information to the loaded identities
                              foreach (AlternativeRuleSummary altRuleSummary in kvp.Value.AlternativeRuleSummaries)
                              {
                                 foreach (ComponentAndFeederData caf in altRuleSummary.ComponentAndFeederDataVector)
                                 {
                                    caf.FillIdentities(_session);
                                 }
                              }
                           }
                        }
                        // Reached only after the whole server response has been enumerated. A
                        // failure during enumeration skips this break and leads to another
                        // attempt.
                        break;
                     }
                  }
                  catch (CommunicationException comEx)
                  {
                     // Also catches failures raised while the response is being iterated, not only
                     // those from the initial call.
                     ReliableChannelHelper.HandleCommunicationError(ref cErrors, comEx, _session);
                  }
                  catch (SocketException sockEx)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref cErrors, sockEx, _session);
                  }
               }
            }
            // If every attempt failed, the loop ends by the counter and the method returns what it
            // has collected, possibly nothing, without throwing.
            return tmpResult;
         }
         catch (Exception ex)
         {
            // Logs with the exception object attached, then rethrows with throw; so the caller
            // keeps the original stack trace.
            Logger.DoLog("PrivateHelpers.QueryUsedPlacementListOfBoards(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      /// <summary>
      /// Looks up recipes by a board group GUID string, which is passed to the server as given. The
      /// result holds only those recipes the identity cache can resolve.
      /// </summary>
      internal List<Identity> QueryRecipesContainingBoardGroupGuid(string strBoardGroupGuid)
      {
         try
         {
            List<Identity> results = new List<Identity>();

            int cErrors = 0;
            lock (_session.LockObject)
            {
               while (cErrors < _session.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (_session.IsServiceAlive == false)
                        ReliableChannelHelper.ForceCheckAlive(_session, ref cErrors);
                     else
                     {
                        // Each element is a recipe OID. It is resolved in the same way as the
                        // placement list OIDs in the methods around it.
                        foreach (var recipeId in this.GetChannel().QueryRecipesContainingBoardGroupGuid_Long(strBoardGroupGuid))
                        {
                           // Unresolvable recipe OIDs are skipped rather than added as null.
                           Identity tmpIdCurrent = _session.IdentityCache.GetIdentity(recipeId, false);
                           if (tmpIdCurrent != null)
                              results.Add(tmpIdCurrent);
                        }
                        break;
                     }
                  }
                  catch (CommunicationException comEx)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref cErrors, comEx, _session);
                  }
                  catch (SocketException sockEx)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref cErrors, sockEx, _session);
                  }
               }
            }
            return results;
         }
         catch (Exception ex)
         {
            // Uses the formatted logger overload, so the GUID and the exception text both appear
            // in the message.
            Logger.DoLog(Logger.LogLevel.Error, "PrivateHelpers.QueryRecipesContainingBoardGroupGuid({0}): Got exception: {1}", strBoardGroupGuid, ex);
            throw;
         }
      }

      /// <summary>
      /// Finds the placement lists used by every recipe that uses the given setup, and returns them
      /// as cached identities.
      /// </summary>
      internal List<Identity> QueryUsedPlacementListOfAllRecipesUsingSetup(Identity setupIdentity)
      {
         try
         {
            List<Identity> result = new List<Identity>();
            // Read before the lock is taken. A null setup throws here, is logged by the outer
            // catch and is rethrown.
            Int64 setupOID = setupIdentity.OID_Long;


            int cErrors = 0;
            lock (_session.LockObject)
            {
               while (cErrors < _session.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (_session.IsServiceAlive == false)
                        ReliableChannelHelper.ForceCheckAlive(_session, ref cErrors);
                     else
                     {
                        // A single OID goes out and a list of placement list OIDs comes back.
                        foreach (Int64 placementListOID in this.GetChannel().QueryUsedPlacementListOfAllRecipesUsingSetup_Long(setupOID))
                        {
                           Identity tmpIdCurrent = _session.IdentityCache.GetIdentity(placementListOID, false);
                           if (tmpIdCurrent != null)
                              result.Add(tmpIdCurrent);
                        }
                        break;
                     }
                  }
                  catch (CommunicationException comEx)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref cErrors, comEx, _session);
                  }
                  catch (SocketException sockEx)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref cErrors, sockEx, _session);
                  }
               }
            }
            return result;
         }
         catch (Exception ex)
         {
            Logger.DoLog("PrivateHelpers.QueryUsedPlacementListOfAllRecipesUsingSetup(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      /// <summary>
      /// Returns the placement lists used by the given boards. The boards are sent in one batch as
      /// OIDs.
      /// </summary>
      internal List<Identity> QueryUsedPlacementListOfBoards(List<Identity> boardIdentities)
      {
         try
         {
            List<Identity> tmpResult = new List<Identity>();
            List<Int64> boardOIDs = new List<Int64>(boardIdentities.Count);
            foreach (Identity idBoard in boardIdentities)
            {
               boardOIDs.Add(idBoard.OID_Long);
            }
            int cErrors = 0;
            lock (_session.LockObject)
            {
               while (cErrors < _session.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (_session.IsServiceAlive == false)
                        ReliableChannelHelper.ForceCheckAlive(_session, ref cErrors);
                     else
                     {
                        // The server answers for the whole batch, so the returned list does not
                        // line up position by position with the input boards.
                        foreach (Int64 placementListOID in this.GetChannel().QueryUsedPlacementListOfBoards_Long(boardOIDs))
                        {
                           Identity tmpIdCurrent = _session.IdentityCache.GetIdentity(placementListOID, false);
                           if (tmpIdCurrent != null)
                              tmpResult.Add(tmpIdCurrent);
                        }
                        break;
                     }
                  }
                  catch (CommunicationException comEx)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref cErrors, comEx, _session);
                  }
                  catch (SocketException sockEx)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref cErrors, sockEx, _session);
                  }
               }
            }
            return tmpResult;
         }
         catch (Exception ex)
         {
            Logger.DoLog("PrivateHelpers.QueryUsedPlacementListOfBoards(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      /// <summary>
      /// Same pattern as the board query above, but keyed by recipe OIDs.
      /// </summary>
      internal List<Identity> QueryUsedPlacementListOfRecipes(List<Identity> recipeIdentities)
      {
         try
         {
            List<Identity> tmpResult = new List<Identity>();
            List<Int64> recipeOIDs = new List<Int64>(recipeIdentities.Count);
            foreach (Identity idBoard in recipeIdentities)
            {
               recipeOIDs.Add(idBoard.OID_Long);
            }
            int cErrors = 0;
            lock (_session.LockObject)
            {
               while (cErrors < _session.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (_session.IsServiceAlive == false)
                        ReliableChannelHelper.ForceCheckAlive(_session, ref cErrors);
                     else
                     {
                        // An empty recipe list still makes one server call. The result is then
                        // whatever the server returns for an empty input.
                        foreach (Int64 placementListOID in this.GetChannel().QueryUsedPlacementListOfRecipes_Long(recipeOIDs))
                        {
                           Identity tmpIdCurrent = _session.IdentityCache.GetIdentity(placementListOID, false);
                           if (tmpIdCurrent != null)
                              tmpResult.Add(tmpIdCurrent);
                        }
                        break;
                     }
                  }
                  catch (CommunicationException comEx)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref cErrors, comEx, _session);
                  }
                  catch (SocketException sockEx)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref cErrors, sockEx, _session);
                  }
               }
            }
            return tmpResult;
         }
         catch (Exception ex)
         {
            Logger.DoLog("PrivateHelpers.QueryUsedPlacementListOfBoards(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      /// <summary>
      /// Asks the server to copy the content of one setup into another. The flags select feeders,
      /// nozzles and placing-area matching. The locally cached target is then refreshed.
      /// </summary>
      internal CopySetupContentInfo CopySetupContent(Identity sourceSetup, Identity targetSetup, bool includeFeeders, bool includeNozzles, bool matchPlacingAreas)
      {
         try
         {
            // Stays null if no attempt succeeds, so callers must be ready for a null return.
            CopySetupContentInfo tmpResult = null;
            int cErrors = 0;
            lock (_session.LockObject)
            {
               while (cErrors < _session.MaxNumberOfRetryAttempts)
               {
                  try
                  {
                     if (_session.IsServiceAlive == false)
                        ReliableChannelHelper.ForceCheckAlive(_session, ref cErrors);
                     else
                     {
                        // The call and its result stay on the server side. Nothing in the local
                        // cache changes until the reload below.
                        tmpResult = GetChannel().CopySetupContent(sourceSetup.OID_Long, targetSetup.OID_Long, includeFeeders, includeNozzles, matchPlacingAreas);
                        break;
                     }
                  }
                  catch (CommunicationException comEx)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref cErrors, comEx, _session);
                  }
                  catch (SocketException sockEx)
                  {
                     ReliableChannelHelper.HandleCommunicationError(ref cErrors, sockEx, _session);
                  }
               }
               // Runs after the retry loop and still under the lock, so the cached target is
               // reloaded even when every copy attempt failed.
               NamedObjectBase tmpTarget = _session.ObjectCache.GetServerObject(targetSetup.OID_Long);
               // Only a target already held in the object cache is reloaded. One that was never
               // loaded is left for a later fetch.
               if (tmpTarget != null)
                  _session.ReloadObject(tmpTarget);
            }
            return tmpResult;
         }
         catch (Exception ex)
         {
            Logger.DoLog("PrivateHelpers.CopySetupContent(): Got exception!", Logger.LogLevel.Error, ex);
            throw;
         }
      }

      #endregion Public methods

      #region private methods

      /// <summary>
      /// Obtains the typed channel for this session from SessionManager. All the methods above call
      /// it once per attempt, not once per method.
      /// </summary>
      private IPrivateHelpers GetChannel()
      {
         return SessionManager.GetChannel<IPrivateHelpers>("IPrivateHelpers", _session);
      }
      #endregion private methods

      #region private attributes
      /// <summary>
      /// Marks the session reference to be left out if the class is serialised.
      /// </summary>
      [NonSerialized]
      private readonly Session _session;

      #endregion private attributes
   }// class PrivateHelpers
}

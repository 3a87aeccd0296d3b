/*
 * Keeps a client-side ClusterJob object in step with its server counterpart. It reloads the
 * object's data over the service channel and forwards each change to its local lists and
 * dictionaries to the server. It also resolves and sets the object's Setup link. The collection
 * handlers all follow one pattern: open a TransactionScope on the session, validate any server
 * objects being added, call the matching channel method under LockObject with this object's
 * OID_Long, then Commit. Reload and the SetupRef setter add a retry loop bounded by
 * SessionInstance.MaxNumberOfRetryAttempts and use ReliableChannelHelper to restore the
 * connection. They share the session's IsServiceAlive flag with ReloadInitialize, which sets it
 * after a successful call.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Linq;
using System.Messaging;
using System.Runtime.Serialization.Formatters.Binary;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy.SiplacePro;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Communication;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Annotations = Cyretix.As.Oib.SiplacePro.Contracts.Annotations;
using ExecutionContext = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ExecutionContext;

#endregion

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Describes a single cluster setup, i.e. one complete rack configuration
    /// </summary>
    public sealed partial class ClusterJob : ServerObjectBase, IReferableNamedObject
    {
        /// <summary>Reloads the data of the server object.</summary>
        internal override void ReloadInitialize()
        {
            // Unlike Reload, this path neither checks IsServiceAlive nor retries. Any failure,
            // communication and socket errors included, is logged and rethrown, so a single failed
            // channel call ends the reload.
            try
            {
                // The fetch and LoadData run together under LockObject, so no other channel call
                // made through this object can slip in between fetching the data and applying it.
                lock (LockObject)
                {
                    // Load the object
                    Contracts.Data.Business.Objects.ClusterJob objectData = GetChannel().LoadNi_Long(OID_Long);
                    // Restore the object data
                    LoadData(objectData);
                    // Setting the shared session flag after a successful round trip matters
                    // because Reload and the SetupRef setter test it before each channel call and
                    // only force a connection check when it is false.
                    SessionInstance.IsServiceAlive = true;
                }
            }
            catch (Exception ex)
            {
                // Log the exception
                Logger.DoLog("ClusterJob.ReloadInitialize(): Got exception!", Logger.LogLevel.Error, ex);
                // A bare throw keeps the original exception and stack trace, so the caller sees
                // the real failure after it has been logged here.
                throw;
            }
        }
        /// <summary>Reloads the data of the server object.</summary>
        public override void Reload()
        {
            using (new Log4NetRuntimeContextScope("Reload"))
            {
                // Counts the attempts made by this one call. The method never increments it
                // itself; it is passed by reference to the ReliableChannelHelper methods, so those
                // calls are the only place it can be advanced.
                int numberOfRetryAttempts = 0;
                // The lock is held across every attempt, including reconnect checks, so other
                // calls through this object that take LockObject wait until this reload succeeds,
                // throws or runs out of attempts.
                lock (LockObject)
                {
                    // The limit is read from the session on each pass. If the counter reaches it,
                    // the loop ends and the method returns normally unless a helper has thrown,
                    // and the previously loaded data stays in place.
                    while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // Check if we have a valid connection - recreate it if required
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // The forced check is skipped while the session is initializing,
                                // so during initialization the load is tried directly even if the
                                // flag says the service is down.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                // continue goes back to the loop test instead of loading, so the
                                // counter limit and the liveness flag are both checked again after
                                // the reconnect attempt.
                                continue;
                            }

                            // Load the object
                            Contracts.Data.Business.Objects.ClusterJob objectData = GetChannel().LoadNi_Long(OID_Long);
                            // Restore the object data
                            LoadData(objectData);
                            // Only a completed load and LoadData reach this point. return leaves
                            // the loop and releases the lock, so no further attempts run.
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                        catch (System.ServiceModel.CommunicationException exception)
                        {
                            // Communication failures count as retryable: the helper receives the
                            // counter by reference and the session, and if no exception escapes,
                            // the loop tries the load again.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException exception)
                        {
                            // Socket failures take exactly the same retry path as communication
                            // failures.
                            ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Any other exception is not retried. It is logged and rethrown, which
                            // ends the loop at once and releases the lock.
                            Logger.DoLog("ClusterJob.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
            }
        }
        /// <summary>Adds an object to the internal list. It's also added on the server.</summary>
        private long OnJobsAdding(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnJobsAdding"))
            {
                // -1 is what every handler here returns when the server call gives no value. In
                // this handler it is overwritten with the result of JobsAdd2_Long, so a caller can
                // read what the server returned for an add; the other Jobs handlers always return
                // -1.
                long val_ref = -1;

                // The scope covers validation and the server call. An exception in either skips
                // Commit, and the scope is disposed without being committed.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    // Validation runs before the lock and before any channel call, so an item that
                    // fails it never reaches the server.
                    ValidateObjectSessionInstances(args.Item);

                    lock (LockObject)
                    {
                        // Only the Job's OID_Long is sent. The cast throws if the list item is not
                        // a Job, and that also skips Commit.
                        val_ref = GetChannel().JobsAdd2_Long(OID_Long, ((Job)args.Item).OID_Long);
                    }

                    // Commit is reached only after the server call has returned.
                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Removes an object from the internal list. It's also removed on the server.</summary>
        private long OnJobsRemoving(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnJobsRemoving"))
            {
                // Stays -1 because JobsRemove_Long returns nothing that the handler keeps.
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The server removes by position. The index is read from the local Jobs
                        // collection when the handler runs, so the item must still be in Jobs at
                        // that moment, and local and server order must agree for the right element
                        // to go. No validation runs on removal.
                        GetChannel().JobsRemove_Long(OID_Long, Jobs.IndexOf((Job)args.Item));
                    }
                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Clears the internal list, it's also cleared on the server.</summary>
        private long OnJobsClearing(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnJobsClearing"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // A clear sends only this object's OID_Long, so there is no item to
                        // validate or cast.
                        GetChannel().JobsClear_Long(OID_Long);
                    }
                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Swaps two objects within the internal list. It's also swapped on the server.</summary>
        private long OnJobsSwapping(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnJobsSwapping"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Value1 and Value2 are passed through unchanged as the two positions to
                        // swap. No range check is done here, so the server receives them exactly
                        // as the change arguments carry them.
                        GetChannel().JobsSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Moves an object within the internal list. It's also moved on the server.</summary>
        private long OnJobsMoving(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnJobsMoving"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The two positions go to JobsMove_Long in the order the change arguments
                        // hold them. This handler does not interpret which one is the source and
                        // which is the target.
                        GetChannel().JobsMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Adds an object to the internal dictionary. It's also added on the server.</summary>
        private long OnCompMaxSetupCountsAdding(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCompMaxSetupCountsAdding"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    // Both key and value are validated because both are server objects whose OIDs
                    // are sent. The string-keyed dictionaries below validate only their value.
                    ValidateObjectSessionInstances(args.Key);
                    ValidateObjectSessionInstances(args.Value);

                    lock (LockObject)
                    {
                        // Key and value travel as OIDs, the key cast to Component and the value to
                        // ComponentMaxSetupCount. Either cast throws before the call if the entry
                        // holds another type.
                        GetChannel().CompMaxSetupCountsAdd_Long(OID_Long, ((Component)args.Key).OID_Long, ((ComponentMaxSetupCount)args.Value).OID_Long);
                    }

                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Removes an object from the internal dictionary. It's also removed from the server.</summary>
        private long OnCompMaxSetupCountsRemoving(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCompMaxSetupCountsRemoving"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Removal sends only the key's Component OID; the value in the change
                        // arguments is not used.
                        GetChannel().CompMaxSetupCountsRemove_Long(OID_Long, ((Component)args.Key).OID_Long);
                    }
                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Clears the internal dictionary. It's also cleared from the server.</summary>
        private long OnCompMaxSetupCountsClearing(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCompMaxSetupCountsClearing"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance)) {
                    lock (LockObject)
                    {
                        // Clearing the dictionary on the server needs only this object's OID_Long.
                        GetChannel().CompMaxSetupCountsClear_Long(OID_Long);
                    }
                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Adds an object to the internal dictionary. It's also added on the server.</summary>
        private long OnXMLClusterParamsAdding(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnXMLClusterParamsAdding"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance)) {
                    // The key is a plain string rather than a server object, so only the
                    // StreamWrapper value goes through session validation.
                    ValidateObjectSessionInstances(args.Value);

                    lock (LockObject)
                    {
                        // The string key is sent as text together with the StreamWrapper's OID.
                        GetChannel().XMLClusterParamsAdd_Long(OID_Long, (string)args.Key, ((StreamWrapper)args.Value).OID_Long);
                    }

                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Removes an object from the internal dictionary. It's also removed from the server.</summary>
        private long OnXMLClusterParamsRemoving(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnXMLClusterParamsRemoving"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // String-keyed removal sends the key text itself, not an OID, so the
                        // server matches the entry by name.
                        GetChannel().XMLClusterParamsRemove_Long(OID_Long, (string)args.Key);
                    }
                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Clears the internal dictionary. It's also cleared from the server.</summary>
        private long OnXMLClusterParamsClearing(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnXMLClusterParamsClearing"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().XMLClusterParamsClear_Long(OID_Long);
                    }
                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Adds an object to the internal dictionary. It's also added on the server.</summary>
        private long OnClusterRecipesAdding(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnClusterRecipesAdding"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    // Same shape as XMLClusterParams: string key sent as text, value validated and
                    // sent by its ClusterRecipe OID.
                    ValidateObjectSessionInstances(args.Value);

                    lock (LockObject)
                    {
                        GetChannel().ClusterRecipesAdd_Long(OID_Long, (string)args.Key, ((ClusterRecipe)args.Value).OID_Long);
                    }

                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Removes an object from the internal dictionary. It's also removed from the server.</summary>
        private long OnClusterRecipesRemoving(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnClusterRecipesRemoving"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // As with the other string-keyed dictionaries, only the key text
                        // identifies the entry to remove.
                        GetChannel().ClusterRecipesRemove_Long(OID_Long, (string)args.Key);
                    }
                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Clears the internal dictionary. It's also cleared from the server.</summary>
        private long OnClusterRecipesClearing(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnClusterRecipesClearing"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance)) {
                    lock (LockObject)
                    {
                        GetChannel().ClusterRecipesClear_Long(OID_Long);
                    }
                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Adds an object to the internal list. It's also added on the server.</summary>
        private long OnRecipesInAllClustersAdding(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnRecipesInAllClustersAdding"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance)) {
                    ValidateObjectSessionInstances(args.Item);

                    // The cast happens before the lock, so an item of the wrong type fails before
                    // any server call and the scope is not committed.
                    ClusterRecipe item = (ClusterRecipe)args.Item;
                    lock (LockObject)
                    {
                        // The list add sends only the recipe's OID_Long. Unlike JobsAdd2_Long,
                        // nothing from the server is kept, so this handler returns -1.
                        GetChannel().RecipesInAllClustersAdd_Long(OID_Long, item.OID_Long);
                    }

                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Removes an object from the internal list. It's also removed on the server.</summary>
        private long OnRecipesInAllClustersRemoving(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnRecipesInAllClustersRemoving"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance)) {
                    // Unlike Jobs and ExternalLinks, removal here identifies the item by its OID
                    // rather than its index, so it does not depend on where the item sits in the
                    // local list.
                    ClusterRecipe item = (ClusterRecipe)args.Item;
                    lock (LockObject)
                    {
                        GetChannel().RecipesInAllClustersRemove_Long(OID_Long, item.OID_Long);
                    }
                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Clears the internal list, it's also cleared on the server.</summary>
        private long OnRecipesInAllClustersClearing(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnRecipesInAllClustersClearing"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance)) {
                    lock (LockObject)
                    {
                        GetChannel().RecipesInAllClustersClear_Long(OID_Long);
                    }
                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Adds an object to the internal dictionary. It's also added on the server.</summary>
        private long OnRecipesInclusiveAdding(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnRecipesInclusiveAdding"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance)) {
                    // RecipesInclusive and RecipesExclusive follow the same pattern: a string key
                    // sent as text and a ClusterRecipeList value that is validated and sent by
                    // OID.
                    ValidateObjectSessionInstances(args.Value);

                    lock (LockObject)
                    {
                        GetChannel().RecipesInclusiveAdd_Long(OID_Long, (string)args.Key, ((ClusterRecipeList)args.Value).OID_Long);
                    }

                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Removes an object from the internal dictionary. It's also removed from the server.</summary>
        private long OnRecipesInclusiveRemoving(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnRecipesInclusiveRemoving"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Removal by key only; the ClusterRecipeList value is not consulted.
                        GetChannel().RecipesInclusiveRemove_Long(OID_Long, (string)args.Key);
                    }
                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Clears the internal dictionary. It's also cleared from the server.</summary>
        private long OnRecipesInclusiveClearing(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnRecipesInclusiveClearing"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().RecipesInclusiveClear_Long(OID_Long);
                    }
                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Adds an object to the internal dictionary. It's also added on the server.</summary>
        private long OnRecipesExclusiveAdding(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnRecipesExclusiveAdding"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    // The value is validated before the lock, so a list that fails the check never
                    // reaches RecipesExclusiveAdd_Long.
                    ValidateObjectSessionInstances(args.Value);

                    lock (LockObject)
                    {
                        GetChannel().RecipesExclusiveAdd_Long(OID_Long, (string)args.Key, ((ClusterRecipeList)args.Value).OID_Long);
                    }

                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Removes an object from the internal dictionary. It's also removed from the server.</summary>
        private long OnRecipesExclusiveRemoving(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnRecipesExclusiveRemoving"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // The string key alone identifies the entry removed on the server.
                        GetChannel().RecipesExclusiveRemove_Long(OID_Long, (string)args.Key);
                    }
                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Clears the internal dictionary. It's also cleared from the server.</summary>
        private long OnRecipesExclusiveClearing(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnRecipesExclusiveClearing"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().RecipesExclusiveClear_Long(OID_Long);
                    }
                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Adds an object to the internal dictionary. It's also added on the server.</summary>
        private long OnCommentsAdding(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsAdding"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    // Comments are keyed by int and hold plain strings, so no server object is
                    // involved and nothing is validated before the call.
                    lock (LockObject)
                    {
                        // As with JobsAdd2_Long, the server's return value becomes the handler's
                        // result instead of -1.
                        val_ref = GetChannel().CommentsAdd2_Long(OID_Long, (int)args.Key, (string)args.Value);
                    }
                    scope.Commit();
                }
                return val_ref;
            }
        }
        /// <summary>Removes an object from the internal dictionary. It's also removed from the server.</summary>
        private long OnCommentsRemoving(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsRemoving"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Removal sends only the int key; the comment text is not needed.
                        GetChannel().CommentsRemove_Long(OID_Long, (int)args.Key);
                    }
                    scope.Commit();
                }
                return val_ref;
            }
        }
        /// <summary>Clears the internal dictionary. It's also cleared from the server.</summary>
        private long OnCommentsClearing(object sender, Architecture.Collections.DictionaryChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnCommentsClearing"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance)) {
                    lock (LockObject)
                    {
                        // Clears every comment of this object on the server with a single call.
                        GetChannel().CommentsClear_Long(OID_Long);
                    }
                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Adds an object to the internal list. It's also added on the server.</summary>
        private long OnExternalLinksAdding(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksAdding"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    // ExternalLinks items are server objects, so they are validated before their
                    // OID is sent, just as in the Jobs add.
                    ValidateObjectSessionInstances(args.Item);

                    lock (LockObject)
                    {
                        // Unlike the Jobs add, the server's return value is not kept, so this
                        // handler returns -1.
                        GetChannel().ExternalLinksAdd_Long(OID_Long, ((ExternalLink)args.Item).OID_Long);
                    }

                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Removes an object from the internal list. It's also removed on the server.</summary>
        private long OnExternalLinksRemoving(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksRemoving"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Like Jobs, removal is by the item's current index in the local
                        // ExternalLinks list, so the item must still be present and the local
                        // order must match the server's when this runs.
                        GetChannel().ExternalLinksRemove_Long(OID_Long, ExternalLinks.IndexOf((ExternalLink)args.Item));
                    }
                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Clears the internal list, it's also cleared on the server.</summary>
        private long OnExternalLinksClearing(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksClearing"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        GetChannel().ExternalLinksClear_Long(OID_Long);
                    }
                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Swaps two objects within the internal list. It's also swapped on the server.</summary>
        private long OnExternalLinksSwapping(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksSwapping"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Positions are forwarded unchanged, exactly as in the Jobs swap.
                        GetChannel().ExternalLinksSwap_Long(OID_Long, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>Moves an object within the internal list. It's also moved on the server.</summary>
        private long OnExternalLinksMoving(object sender, Architecture.Collections.ListChangeArgs args)
        {
            using (new Log4NetRuntimeContextScope("OnExternalLinksMoving"))
            {
                long val_ref = -1;

                using (var scope = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)
                    {
                        // Positions are forwarded in the order the change arguments hold them,
                        // exactly as in the Jobs move.
                        GetChannel().ExternalLinksMove_Long(OID_Long, args.Value1, args.Value2);
                    }
                    scope.Commit();
                }
                return val_ref;
            }
        }

        /// <summary>
        /// This object property links to a Setup object.
        /// </summary>
        /// <value>
        /// 	<para>
        ///  The property links to an object with the type
        /// <see cref="Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup" />.
        /// </para>
        /// </value>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [Documentation("This object property links to a Setup object.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [System.ComponentModel.DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public Setup SetupRef
        {
            get
            {
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.Setup SetupRef")) {
                    try
                    {
                        // Resolved lazily and then cached. The Setup is fetched or created from
                        // the stored coupler id only on a read where nothing is cached yet and the
                        // id is loaded. If the id is not loaded, the getter returns null without
                        // calling ObjectInstanceHelper.
                        if (_fieldSetupRef == null && _fieldSetupRefId.IsLoaded)
                        {
                            _fieldSetupRef = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Setup>(SessionInstance, _fieldSetupRefId);
                        }

                        // Later reads return the cached instance and make no further helper calls
                        // until the setter replaces it.
                        return _fieldSetupRef;
                    }
                    catch (Exception ex)
                    {
                        // Log the exception
                        Logger.DoLog("ClusterJob:ProxyBiz.Setup SetupRef: Got exception!", Logger.LogLevel.Error, ex);
                        // Failures while resolving the link are logged and rethrown unchanged.
                        throw;
                    }
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.Setup SetupRef"))
                {
                    // Exits early when the value equals the cached instance, or when null is
                    // assigned and no id is loaded, since neither changes anything. Example: if an
                    // id is loaded but the getter was never read, the cache is null, so assigning
                    // null does not match either test and still clears the link on the server.
                    if ((_fieldSetupRef != null && _fieldSetupRef.Equals(value)) || (!_fieldSetupRefId.IsLoaded && (value == null)))
                    {
                        return;
                    }

                    // Runs before the transaction scope opens and before the lock, so a failing
                    // check leaves no scope and sends nothing to the server.
                    ValidateObjectSessionInstances(value);

                    using (var scope = new TransactionScope(SessionInstance))
                    {
                        // Same bounded retry scheme as Reload: the counter is advanced only
                        // through the ReliableChannelHelper calls that receive it by reference.
                        int numberOfRetryAttempts = 0;
                        lock (LockObject)
                        {
                            while (numberOfRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // Check if we have a valid connection - recreate it if required
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref numberOfRetryAttempts);
                                        continue;
                                    }

                                    if (value != null)
                                    {
                                        // The server link is changed first; the local id, rollback
                                        // entry and cache change only after the call returns. A
                                        // communication failure therefore leaves local state
                                        // untouched for the next attempt.
                                        GetChannel().set_SetupRefRef_Long(OID_Long, value?.OID_Long);
                                        _fieldSetupRefId.SetOID(value.OID_Long, SessionInstance);
                                        // RollbackManager.Set receives the previous cached
                                        // instance before it is overwritten. If the getter never
                                        // resolved the link, that previous value is null.
                                        RollbackManager.Set(_fieldSetupRef, PropertyId.ClusterJob_SetupRefRef, this);
                                        _fieldSetupRef = value;
                                    }
                                    else
                                    {
                                        // Clearing uses set_SetupRef_Long with a null OID, while a
                                        // non-null assignment goes through set_SetupRefRef_Long.
                                        GetChannel().set_SetupRef_Long(OID_Long, null);
                                        // 0 is the id stored locally when the link is cleared,
                                        // paired with the null just sent to the server.
                                        _fieldSetupRefId.SetOID(0, SessionInstance);
                                        RollbackManager.Set(_fieldSetupRef, PropertyId.ClusterJob_SetupRefRef, this);
                                        _fieldSetupRef = null;
                                    }
                                    // A successful set counts as proof that the service is
                                    // reachable, as in Reload.
                                    SessionInstance.IsServiceAlive = true;
                                    // break rather than return, so control falls through to the
                                    // scope's Commit after the lock is released.
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException exception)
                                {
                                    // Communication and socket errors are retried through the
                                    // helper; any other exception is logged and rethrown, which
                                    // skips Commit.
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref numberOfRetryAttempts, exception, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Log the exception
                                    Logger.DoLog("ClusterJob:ProxyBiz.Setup SetupRef: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // The lock is released before Commit, so committing does not hold
                        // LockObject.
                        scope.Commit();
                    }
                }
            }
        }
    }
}

/*
 * Mirrors one server-side cluster job on the client: state is read from the server channel by this
 * object's OID, and every property write or collection change is sent to that channel before, or
 * instead of, any change to local state. Reload and the property setters share one retry pattern.
 * It is driven by the session's IsServiceAlive, IsInitializing and MaxNumberOfRetryAttempts, with
 * communication and socket failures handed to ReliableChannelHelper and all other exceptions
 * logged and rethrown. The change handlers each wrap a single channel call in a TransactionScope
 * on the same session and commit only if that call returns. Setters record the previous value with
 * RollbackManager only after the server call has succeeded.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    // Inhaltsverzeichnis.
    #region Contents

    // ReSharper disable InconsistentNaming
    using System.ComponentModel;

    /// <remarks/>
    public sealed partial class ClusterJob : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReferableNamedObject, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, global::System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        #region ReloadInitialize / Reload Implementations
        /// <summary>
        /// Loads the full server state for this OID in a single attempt, with no retry loop, unlike
        /// Reload. Success marks the shared session as alive, and any failure is logged and
        /// rethrown to the caller.
        /// </summary>
        internal override void ReloadInitialize()
        {
            try {
                // The session is marked alive only after both the fetch and LoadData return
                // without throwing.
                global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob data = this.GetChannel().LoadNi(this.OID);
                this.LoadData(data);
                this.SessionInstance.IsServiceAlive = true;
            }
            catch (global::System.Exception exception) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("ClusterJob.ReloadInitialize(): Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                // A bare throw rethrows the same exception with its original stack trace, so the
                // caller sees the channel or load error itself after it has been logged.
                throw;
            }
        }
    
        /// <remarks>
        /// Reload all properties.
        /// </remarks>
    
        public override void Reload()
        {
            // This is the retry counter. It is changed only through the ref parameter of the
            // ReliableChannelHelper calls, so those calls decide how many attempts remain.
            int count = 0;
            // The loop ends on a successful load (return), on a rethrown non-communication
            // exception, or when count reaches MaxNumberOfRetryAttempts. In that last case Reload
            // returns normally without having loaded anything, and if the limit is 0 or less no
            // attempt is made at all.
            while ((count < this.SessionInstance.MaxNumberOfRetryAttempts))                {
                try {
                    // When the service is flagged down and the session is not initializing, this
                    // pass is spent on an alive check instead of a load. During initialization the
                    // load is tried even if the service is flagged down.
                    if (((this.SessionInstance.IsServiceAlive == false) 
                                && (this.SessionInstance.IsInitializing == false))) {
                        global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref count);
                    }
                    else {
                        global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob data = this.GetChannel().LoadNi(this.OID);
                        this.LoadData(data);
                        // A load that returned proves the channel works, so the flag is set back
                        // to true and later calls on this session skip the alive check.
                        this.SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (global::System.ServiceModel.CommunicationException ex) {
                    // Communication errors are treated as retryable. The helper gets count by
                    // reference along with the session, and the loop condition is checked again
                    // afterwards.
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, ex, this.SessionInstance);
                }
                catch (global::System.Net.Sockets.SocketException ex) {
                    // SocketException does not derive from CommunicationException, so it needs its
                    // own clause to be retried instead of falling into the general catch below.
                    global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, ex, this.SessionInstance);
                }
                catch (global::System.Exception exception) {
                    // Any other exception ends the retry loop at once and is logged, then rethrown
                    // unchanged.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("ClusterJob.Reload(): Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                    throw;
                }
            }
        }
        #endregion
    
        #endregion
    
        #region Local Events
    
        // OnJobsAdding.
        #region OnJobsAdding.
        private int OnJobsAdding(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            // This handler and OnCommentsAdding are the only ones here that return a server value.
            // The -1 is replaced by the result of JobsAdd2 whenever the method returns normally,
            // because any throw inside the scope leaves the method.
            int oid = -1;
    
            // Each handler opens its own scope on the session around exactly one channel call.
            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // The added job is checked against this proxy's session before the server call, so
                // if the check throws, nothing is sent.
                this.ValidateObjectSessionInstances(args.Item);
                // The cast requires Item to be a Job, or it throws InvalidCastException before the
                // channel call. A null Item casts to null and then throws when its OID is read.
                oid = this.GetChannel().JobsAdd2(this.OID, ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Job)(args.Item)).OID);
                // Commit is reached only when the channel call returned. An exception skips it and
                // the scope is disposed uncommitted.
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnJobsRemoving.
        #region OnJobsRemoving.
        private int OnJobsRemoving(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            // Returns -1 in every case. Only the Jobs and Comments add handlers pass a server
            // result back.
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // The server removes by position, not by OID. The index is read from the local
                // Jobs list at the moment this runs, so the job must still be in that list, in the
                // same order as on the server, for the right entry to go.
                this.GetChannel().JobsRemove(this.OID, this.Jobs.IndexOf(((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Job)(args.Item))));
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnJobsClearing.
        #region OnJobsClearing.
        private int OnJobsClearing(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Clearing is one call keyed only by this job's OID; args is not read.
                this.GetChannel().JobsClear(this.OID);
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnJobsSwapping.
        #region OnJobsSwapping.
        private int OnJobsSwapping(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Value1 and Value2 go to the server unchanged. The handler does not check them
                // against the size of Jobs, so range handling is left to the server.
                this.GetChannel().JobsSwap(this.OID, args.Value1, args.Value2);
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnJobsMoving.
        #region OnJobsMoving.
        private int OnJobsMoving(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // The same pass-through as swapping, with the two values given to JobsMove in the
                // order args holds them.
                this.GetChannel().JobsMove(this.OID, args.Value1, args.Value2);
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnCompMaxSetupCountsAdding.
        #region OnCompMaxSetupCountsAdding.
        private int OnCompMaxSetupCountsAdding(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int oid = -1;
    
            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Here both key and value are server objects, so both are checked against this
                // session before either OID is read.
                this.ValidateObjectSessionInstances(args.Key);
                this.ValidateObjectSessionInstances(args.Value);
                // Only OIDs cross the channel: the Component key and the ComponentMaxSetupCount
                // value are sent by OID. The casts throw InvalidCastException if either object has
                // another type.
                this.GetChannel().CompMaxSetupCountsAdd(this.OID, ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component)(args.Key)).OID, ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentMaxSetupCount)(args.Value)).OID);
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnCompMaxSetupCountsRemoving.
        #region OnCompMaxSetupCountsRemoving.
        private int OnCompMaxSetupCountsRemoving(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Removal needs only the key's OID. The value in args is not read, and the key is
                // not session-checked as it is when adding.
                this.GetChannel().CompMaxSetupCountsRemove(this.OID, ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component)(args.Key)).OID);
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnCompMaxSetupCountsClearing.
        #region OnCompMaxSetupCountsClearing.
        private int OnCompMaxSetupCountsClearing(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // One call clears the whole map on the server for this job.
                this.GetChannel().CompMaxSetupCountsClear(this.OID);
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnXMLClusterParamsAdding.
        #region OnXMLClusterParamsAdding.
        private int OnXMLClusterParamsAdding(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Only the value is checked, because the key is a plain string with no session to
                // validate.
                this.ValidateObjectSessionInstances(args.Value);
                // The string key goes to the server as given, together with the StreamWrapper's
                // OID.
                this.GetChannel().XMLClusterParamsAdd(this.OID, ((string)(args.Key)), ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StreamWrapper)(args.Value)).OID);
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnXMLClusterParamsRemoving.
        #region OnXMLClusterParamsRemoving.
        private int OnXMLClusterParamsRemoving(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Removal sends only the key text. A null key reaches the channel as null, since
                // casting null to string does not throw.
                this.GetChannel().XMLClusterParamsRemove(this.OID, ((string)(args.Key)));
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnXMLClusterParamsClearing.
        #region OnXMLClusterParamsClearing.
        private int OnXMLClusterParamsClearing(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // One call clears every XML cluster parameter for this job.
                this.GetChannel().XMLClusterParamsClear(this.OID);
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnClusterRecipesAdding.
        #region OnClusterRecipesAdding.
        private int OnClusterRecipesAdding(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // The ClusterRecipe value is session-checked before its OID is read. The string
                // key needs no check.
                this.ValidateObjectSessionInstances(args.Value);
                this.GetChannel().ClusterRecipesAdd(this.OID, ((string)(args.Key)), ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ClusterRecipe)(args.Value)).OID);
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnClusterRecipesRemoving.
        #region OnClusterRecipesRemoving.
        private int OnClusterRecipesRemoving(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Removal is by the string key alone.
                this.GetChannel().ClusterRecipesRemove(this.OID, ((string)(args.Key)));
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnClusterRecipesClearing.
        #region OnClusterRecipesClearing.
        private int OnClusterRecipesClearing(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Clears every cluster recipe entry for this job in one call.
                this.GetChannel().ClusterRecipesClear(this.OID);
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnRecipesInAllClustersAdding.
        #region OnRecipesInAllClustersAdding.
        private int OnRecipesInAllClustersAdding(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            int oid = -1;
    
            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                this.ValidateObjectSessionInstances(args.Item);
                // Item is cast once into temp so its OID can be read after validation; a
                // non-ClusterRecipe item throws here.
                global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ClusterRecipe temp = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ClusterRecipe)(args.Item));
                // Unlike Jobs and ExternalLinks, this list is changed on the server by recipe OID,
                // both when adding and when removing.
                this.GetChannel().RecipesInAllClustersAdd(this.OID, temp.OID);
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnRecipesInAllClustersRemoving.
        #region OnRecipesInAllClustersRemoving.
        private int OnRecipesInAllClustersRemoving(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ClusterRecipe temp = ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ClusterRecipe)(args.Item));
                // Removal is by OID, so the result does not depend on where the recipe sits in the
                // local list, and no session check is made.
                this.GetChannel().RecipesInAllClustersRemove(this.OID, temp.OID);
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnRecipesInAllClustersClearing.
        #region OnRecipesInAllClustersClearing.
        private int OnRecipesInAllClustersClearing(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Clears the whole list on the server in one call.
                this.GetChannel().RecipesInAllClustersClear(this.OID);
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnRecipesInclusiveAdding.
        #region OnRecipesInclusiveAdding.
        private int OnRecipesInclusiveAdding(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int oid = -1;
    
            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // The ClusterRecipeList value is session-checked before its OID is read.
                this.ValidateObjectSessionInstances(args.Value);
                // This has the same string-key, ClusterRecipeList-value shape as the exclusive
                // map, but it goes through its own channel calls.
                this.GetChannel().RecipesInclusiveAdd(this.OID, ((string)(args.Key)), ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ClusterRecipeList)(args.Value)).OID);
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnRecipesInclusiveRemoving.
        #region OnRecipesInclusiveRemoving.
        private int OnRecipesInclusiveRemoving(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Removal sends only the string key.
                this.GetChannel().RecipesInclusiveRemove(this.OID, ((string)(args.Key)));
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnRecipesInclusiveClearing.
        #region OnRecipesInclusiveClearing.
        private int OnRecipesInclusiveClearing(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Clears all inclusive entries for this job in one call.
                this.GetChannel().RecipesInclusiveClear(this.OID);
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnRecipesExclusiveAdding.
        #region OnRecipesExclusiveAdding.
        private int OnRecipesExclusiveAdding(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int oid = -1;
    
            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // The same check as the inclusive map: only the ClusterRecipeList value belongs to
                // a session.
                this.ValidateObjectSessionInstances(args.Value);
                // The key text and the list's OID are sent through the exclusive channel call.
                this.GetChannel().RecipesExclusiveAdd(this.OID, ((string)(args.Key)), ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ClusterRecipeList)(args.Value)).OID);
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnRecipesExclusiveRemoving.
        #region OnRecipesExclusiveRemoving.
        private int OnRecipesExclusiveRemoving(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Removal sends only the string key.
                this.GetChannel().RecipesExclusiveRemove(this.OID, ((string)(args.Key)));
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnRecipesExclusiveClearing.
        #region OnRecipesExclusiveClearing.
        private int OnRecipesExclusiveClearing(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Clears all exclusive entries for this job in one call.
                this.GetChannel().RecipesExclusiveClear(this.OID);
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnCommentsAdding.
        #region OnCommentsAdding.
        private int OnCommentsAdding(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Comments map an int key to a string value, and neither is a server object, so
                // nothing is session-checked. The result of CommentsAdd2 is returned to the
                // caller.
                oid = this.GetChannel().CommentsAdd2(this.OID, ((int)(args.Key)), ((string)(args.Value)));
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnCommentsRemoving.
        #region OnCommentsRemoving.
        private int OnCommentsRemoving(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Removal uses only the int key.
                this.GetChannel().CommentsRemove(this.OID, ((int)(args.Key)));
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnCommentsClearing.
        #region OnCommentsClearing.
        private int OnCommentsClearing(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Clears every comment for this job in one call.
                this.GetChannel().CommentsClear(this.OID);
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnExternalLinksAdding.
        #region OnExternalLinksAdding.
        private int OnExternalLinksAdding(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            int oid = -1;
    
            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                this.ValidateObjectSessionInstances(args.Item);
                // Any result of ExternalLinksAdd is not kept, so unlike OnJobsAdding this handler
                // returns -1 even on success.
                this.GetChannel().ExternalLinksAdd(this.OID, ((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink)(args.Item)).OID);
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnExternalLinksRemoving.
        #region OnExternalLinksRemoving.
        private int OnExternalLinksRemoving(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // As with Jobs, removal is by the link's local position from
                // ExternalLinks.IndexOf. The link must still be in the local list when this runs.
                this.GetChannel().ExternalLinksRemove(this.OID, this.ExternalLinks.IndexOf(((global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ExternalLink)(args.Item))));
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnExternalLinksClearing.
        #region OnExternalLinksClearing.
        private int OnExternalLinksClearing(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // Clears every external link for this job in one call.
                this.GetChannel().ExternalLinksClear(this.OID);
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnExternalLinksSwapping.
        #region OnExternalLinksSwapping.
        private int OnExternalLinksSwapping(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // The two positions are passed through unchecked, as for Jobs.
                this.GetChannel().ExternalLinksSwap(this.OID, args.Value1, args.Value2);
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        // OnExternalLinksMoving.
        #region OnExternalLinksMoving.
        private int OnExternalLinksMoving(global::System.Object sender, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListChangeArgs args)
        {
            int oid = -1;

            using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
            {
                // The two values go to ExternalLinksMove in the order args holds them.
                this.GetChannel().ExternalLinksMove(this.OID, args.Value1, args.Value2);
                scope.Commit();
            }

            return oid;
        }
        #endregion
    
        #endregion
    
        // Property implementations.
        #region Property implementations.
    
        #region SetupRef : Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup

        // SetupRef getter and setter.
        /// <remarks/>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("This object property links to a Setup object.")]
        [global::System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor",
        "Siemens.SiplacePro.Framework")]
        [global::System.ComponentModel.DefaultValue(((string)(null)))]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup SetupRef
        {
            // Resolves the linked Setup lazily. The first read while the stored id is loaded fills
            // the cache, and later reads return it without calling the helper again. If the id is
            // not loaded, whatever is cached is returned, which may be null.
            get
            {
                try
                {
                    if (((this._fieldSetupRef == null) 
                                && this._fieldSetupRefId.IsLoaded))
                    {
                        // The helper is given the session and the stored id, and its Setup result
                        // is kept. It is called only while the cache is empty, so repeated reads
                        // reuse the same instance.
                        this._fieldSetupRef = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup>(this.SessionInstance, this._fieldSetupRefId);
                    }

                    return this._fieldSetupRef;
                }
                catch (global::System.Exception exception)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("ClusterJob:ProxyBiz.Setup SetupRef: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                    // The failure is logged with the property name, then rethrown unchanged.
                    throw;
                }
            }

            // Writes go to the server first and change local state only after the channel call
            // returns. This runs inside a transaction scope and the same retry loop as Reload.
            set
            {

                // Check for an unnecessary change.
                if (((this._fieldSetupRef != null) 
                            && this._fieldSetupRef.Equals(value)) 
                            || ((this._fieldSetupRefId.IsLoaded == false) 
                            && (value == null)))                {
                    // Two cases skip the write: the cached Setup already equals value, or no id is
                    // loaded and value is null, so there is nothing to clear. With a loaded id but
                    // an empty cache, assigning the same Setup still goes to the server, because
                    // the cache is compared, not the id.
                    return;
                }

                // Runs before the scope opens, so if the check throws, no transaction or channel
                // call is started.
                this.ValidateObjectSessionInstances(value);

                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int count = 0;
                    // The same retry pattern as Reload, except that success breaks out of the loop
                    // so the Commit below still runs.
                    while ((count < this.SessionInstance.MaxNumberOfRetryAttempts))                    {
                        try {
                            if (((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false))) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref count);
                            }
                            else {
                                // A non-null value is sent through set_SetupRefRef with its OID.
                                // Clearing uses the separate set_SetupRef call with a null int?
                                // instead.
                                if ((value != null))
                                    {
                                        this.GetChannel().set_SetupRefRef(this.OID, value.OID);
                                        // The stored id changes only after the server accepted the
                                        // new link, so a failed call leaves both the id and the
                                        // cache untouched.
                                        this._fieldSetupRefId.SetOID(value.OID, this.SessionInstance);
                                        // The rollback entry captures the previous cached Setup
                                        // before the next line overwrites it. Swapping these two
                                        // lines would record the new value instead.
                                        RollbackManager.Set(_fieldSetupRef, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterJob_SetupRefRef, this);
                                        this._fieldSetupRef = value;
                                    }
                                else
                                    {
                                        this.GetChannel().set_SetupRef(this.OID, default(int?));
                                        // The id is reset to 0, matching the null sent to the
                                        // server.
                                        this._fieldSetupRefId.SetOID(0, this.SessionInstance);
                                        RollbackManager.Set(_fieldSetupRef, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterJob_SetupRefRef, this);
                                        this._fieldSetupRef = default(global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Setup);
                                    }
                                // Reaching here means the channel call returned, so the session is
                                // marked alive before leaving the loop.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException ex) {
                            // Retryable. The helper receives count by reference, and the loop
                            // condition decides whether another attempt follows.
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, ex, this.SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException ex) {
                            // Socket errors get the same retry handling as communication errors.
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, ex, this.SessionInstance);
                        }
                        catch (global::System.Exception exception) {
                            // Non-communication errors leave both the loop and the setter at once,
                            // so Commit below is skipped.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("ClusterJob:ProxyBiz.Setup SetupRef: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            throw;
                        }
                    }

                    // Reached after a successful write or after the retry counter runs out. In the
                    // second case nothing was written, yet Commit still runs.
                    scope.Commit();

                }
            }
        }

        #endregion
    
    
        #region JobList : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CollectionBase

        /// <remarks/>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("These are the Jobs created by the ClusterOptimizer.")]
        [global::System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("Job", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.ServerObject)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Job> Jobs
        {
            // Returns the held list proxy itself, with no server call or retry loop.
            // OnJobsRemoving and OnJobsAdding's siblings read positions from this same instance.
            get { return this._fieldJobs; }
        }

        #endregion
    
        #region CompMaxSetupCounts : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CollectionBase

        /// <remarks/>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Link to associated Component Max Setup Counts")]
        [global::System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("Component", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.ServerObject)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("ComponentMaxSetupCount", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentMaxSetupCount> CompMaxSetupCounts
        {
            // Returns the held dictionary directly. Its Component keys and ComponentMaxSetupCount
            // values match the casts in the CompMaxSetupCounts handlers.
            get { return this._fieldCompMaxSetupCounts; }
        }

        #endregion
    
        #region XMLClusterParams : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CollectionBase

        /// <remarks/>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("XMLClusterParams")]
        [global::System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("string", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.String)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("StreamWrapper", global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<string, global::Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StreamWrapper> XMLClusterParams
        {
            // Returns the held dictionary directly. Its string keys and StreamWrapper values match
            // the casts in the XMLClusterParams handlers.
            get { return this._fieldXMLClusterParams; }
        }

        #endregion
    
        #region OptimizerId : Primitive

        // OptimizerId getter and setter.
        /// <remarks/>
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(50)]
        [global::System.ComponentModel.DefaultValue("")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains the Optimizer Id")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public string OptimizerId
        {
            get
            {
                // Returns the cached string without contacting the server.
                return this._fieldOptimizerId;
            }

            set
            {
                // Static string.Equals is null-safe and ordinal. Null against null skips the
                // write, while null against an empty string, or "a" against "A", counts as a
                // change and is sent.
                if ((string.Equals(this._fieldOptimizerId, value) == true))
                {
                    return;
                }

                // The setter does not check the value's length against the RangeValue attribute,
                // so the value goes to the server as given.
                using (global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope scope = new global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(this.SessionInstance))
                {
                    int count = 0;
                    while ((count < this.SessionInstance.MaxNumberOfRetryAttempts))                    {
                        try {
                            if (((this.SessionInstance.IsServiceAlive == false) 
                                        && (this.SessionInstance.IsInitializing == false))) {
                                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref count);
                            }
                            else {
                                // The order is server first, then the rollback entry holding the
                                // old string, then the cache. A throw from set_OptimizerId
                                // therefore leaves the local value as it was.
                                this.GetChannel().set_OptimizerId(this.OID, value);
                                RollbackManager.Set(_fieldOptimizerId, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ClusterJob_OptimizerId, this);
                                this._fieldOptimizerId = value;
                                // A successful write marks the session alive before the loop is
                                // left.
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException ex) {
                            // Retryable. The helper receives count by reference, and the loop
                            // condition is checked again.
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, ex, this.SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException ex) {
                            // Socket errors get the same retry handling as communication errors.
                            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref count, ex, this.SessionInstance);
                        }
                        catch (global::System.Exception exception) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog(("ClusterJob:string OptimizerId: Got exception!"), Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exception);
                            // Any other error is logged and rethrown, which skips Commit.
                            throw;
                        }
                    }

                    // As in SetupRef, Commit runs whether the loop ended by break or because the
                    // retries ran out.
                    scope.Commit();
                }
            }
        }



        #endregion
    
        #endregion
    }
}

/*
 * Refreshes a ClusterJob proxy from its contract data object while holding the object's lock. It
 * maps temporary negative OIDs, registers the proxy in the session's object cache, copies the
 * scalar fields and keeps single references only as OIDs. Each collection is built and filled on
 * the first load. On later loads the existing collection proxy is synchronized rather than built
 * again, and no change handlers are attached in that path. Positional lists (Jobs, ExternalLinks)
 * reload the proxies the CollectionHelper matches by position, while keyed dictionaries add
 * missing entries, replace changed ones and drop stale ones. IsLoaded is false while this runs and
 * becomes true only after OnLoadDataComplete has been called.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    
    
    /// <summary>
    /// Proxy object for a cluster job.
    /// </summary>
    public sealed partial class ClusterJob : ServerObjectBase, IReferableNamedObject, IDeserializationCallback
    {
        
        /// <summary>
        /// Copies every field and collection of the contract object into this proxy. The same
        /// method serves the first load and every later refresh: each collection region checks
        /// whether its proxy field is still null and either builds it or reconciles its current
        /// contents with the incoming data. Nested proxies that already exist are refreshed through
        /// their own LoadData, as with Jobs, ExternalLinks and XMLClusterKeyData. A null collection
        /// in the data leaves the collection empty on first load and clears it on a reload.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob data)
        {
            // The whole load runs under LockObject, so other code that locks the same object never
            // sees a half-synchronized proxy. Nested LoadData calls on jobs and links are made
            // while this lock is held.
            lock (LockObject)
            {
                // The OID is logged before the negative-OID mapping below, so a temporary negative
                // id appears in the log as it arrived, not as the mapped value.
                Logger.DoLog("Loading ClusterJob with OID: {0}", data.OID_Long);
                // A resource object that has already been loaded is never refreshed. The method
                // returns with IsLoaded still true and no field changed.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    return;
                }
                // IsLoaded stays false until the last statement. If any step below throws, the
                // proxy is left marked as not loaded rather than partly loaded.
                this.IsLoaded = false;
                // Negative OIDs are translated through the session's MapOids table when an entry
                // exists. For example, an incoming -5 with MapOids holding -5 → 1234 is loaded as
                // 1234. A negative OID with no map entry is kept unchanged.
                if ((data.OID_Long < 0))
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    {
                        // The mapped value is written back into the data object itself, so code
                        // that reads data.OID_Long later, including base.LoadData and
                        // OnLoadDataComplete, sees the mapped id.
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                }
                // The OID is set before base.LoadData and before the cache registration, so both
                // work with the final, mapped id.
                this.SetOid(data.OID_Long);
                base.LoadData(data);
                // The proxy is registered under its OID once the base data is loaded. Nested
                // objects created further down in this load can therefore look up this owner in
                // the same session cache.
                SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);
                this._fieldOptimizerId = data.OptimizerId;
                // The integer is cast straight to SplitTableMode. C# performs no range check here,
                // so a value that is not a defined member is stored as it is.
                this._fieldSplitTableModeSetting = (SplitTableMode)(data.SplitTableModeSetting_Int);
                // Only the OID of the referenced setup is kept. The object field is set to null so
                // that no object resolved for an earlier reference remains after a reload.
                this._fieldSetupRefId.SetOID(data.SetupRef_Long, this.SessionInstance);
                this._fieldSetupRef = null;
                #region 'Jobs'
                // The null check separates the first load, which creates the list proxy and
                // attaches the five change handlers exactly once, from later loads, which
                // synchronize the proxy already in place.
                if ((this._fieldJobs == null))
                {
                    // Unlike the dictionary collections, the Jobs list is always created with its
                    // association id and handlers, whether or not this is a resource object.
                    this._fieldJobs = new ListProxy<Job>(this.SessionInstance, this, AssociationId.ClusterJob_m_spJobs, false, false);
                    this._fieldJobs.ListAdding += this.OnJobsAdding;
                    this._fieldJobs.ListRemoving += this.OnJobsRemoving;
                    this._fieldJobs.ListClearing += this.OnJobsClearing;
                    this._fieldJobs.ListSwapping += this.OnJobsSwapping;
                    this._fieldJobs.ListMoving += this.OnJobsMoving;
                    // The keys of Jobs_CR_Long are Int64 index values that are handed to
                    // AddInternal together with each job. They are not positions in the list.
                    if ((data.Jobs_CR_Long != null))
                    {
                        foreach (KeyValuePair<System.Int64, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job> entry in data.Jobs_CR_Long)
                        {
                            System.Int64 index = entry.Key;
                            // A server proxy for each job is obtained from ObjectInstanceHelper
                            // using the session and the data entry. The job is then added with its
                            // index from the data.
                            Job job = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job, Job>(this.SessionInstance, entry.Value);
                            this._fieldJobs.AddInternal(job, index);
                        }
                    }
                }
                else
                {
                    if ((data.Jobs_CR_Long != null))
                    {
                        // The helper returns, keyed by position in the incoming data, the job
                        // proxies from the current list that can be reused for those positions.
                        // Positions missing from this map receive a proxy from
                        // ObjectInstanceHelper instead.
                        Dictionary<System.Int64, Job> existingJobs = CollectionHelper.GetNewIndexesAndObjectsSimple(this._fieldJobs, data.Jobs_CR_Long);
                        // Maps each incoming position to the chosen job and its Int64 index. It is
                        // sized to the incoming count because every incoming entry produces
                        // exactly one mapping.
                        Dictionary<System.Int32, KeyValuePair<Job, System.Int64>> syncedJobs = new Dictionary<System.Int32, KeyValuePair<Job, System.Int64>>(data.Jobs_CR_Long.Count);
                        System.Int32 position = 0;
                        foreach (KeyValuePair<System.Int64, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job> entry in data.Jobs_CR_Long)
                        {
                            System.Int64 index = entry.Key;
                            Job job = null;
                            // The Int32 position is widened to Int64 for the lookup. Example: with
                            // three incoming jobs and reusable entries at 0 and 2, positions 0 and
                            // 2 reload their existing proxies, and position 1 gets its proxy from
                            // the helper.
                            if (existingJobs.ContainsKey(position))
                            {
                                job = existingJobs[position];
                                // A reused job is refreshed in place through its own LoadData, so
                                // it keeps its instance while taking on the incoming values.
                                job.LoadData(entry.Value);
                            }
                            else
                            {
                                job = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job, Job>(this.SessionInstance, entry.Value);
                            }
                            syncedJobs.Add(position, new KeyValuePair<Job, System.Int64>(job, index));
                            position = (position + 1);
                        }
                        // The full position map is applied in a single call, so the list ends up
                        // with exactly the incoming jobs in the incoming order together with their
                        // indexes.
                        this._fieldJobs.SyncInternalSimple(syncedJobs);
                    }
                    else
                    {
                        // On a reload, a missing Jobs_CR_Long is treated as an empty collection
                        // and the list is cleared.
                        this._fieldJobs.ClearInternal();
                    }
                }
                #endregion
                #region 'CompMaxSetupCounts'
                if ((this._fieldCompMaxSetupCounts == null))
                {
                    // A flag list with a single false entry is passed to every dictionary proxy
                    // built in this method.
                    List<System.Boolean> flags = new List<System.Boolean>();
                    flags.Add(false);
                    // A resource object gets a dictionary without an association id and with no
                    // handlers attached, so changes made to it do not reach the
                    // OnCompMaxSetupCounts handlers.
                    if (this.IsResourceObject)
                    {
                        this._fieldCompMaxSetupCounts = new DictionaryProxy<Component, ComponentMaxSetupCount>(this.SessionInstance, this, false, flags);
                    }
                    else
                    {
                        this._fieldCompMaxSetupCounts = new DictionaryProxy<Component, ComponentMaxSetupCount>(this.SessionInstance, this, AssociationId.ClusterJob_m_spCompMaxSetupCounts, false, flags);
                        this._fieldCompMaxSetupCounts.DictionaryAdding += this.OnCompMaxSetupCountsAdding;
                        this._fieldCompMaxSetupCounts.DictionaryRemoving += this.OnCompMaxSetupCountsRemoving;
                        this._fieldCompMaxSetupCounts.DictionaryClearing += this.OnCompMaxSetupCountsClearing;
                    }
                    // Each key is turned into a server Component proxy and each value into a
                    // non-server proxy whose parent is this dictionary under the
                    // CompMaxSetupCounts association.
                    if ((data.CompMaxSetupCounts != null))
                    {
                        foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount> entry in data.CompMaxSetupCounts)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component dataComponent = entry.Key;
                            Component component = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component, Component>(this.SessionInstance, dataComponent);
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount dataMaxSetupCount = entry.Value;
                            ComponentMaxSetupCount maxSetupCount = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount, ComponentMaxSetupCount>(this.SessionInstance, dataMaxSetupCount, this._fieldCompMaxSetupCounts, AssociationId.ClusterJob_m_spCompMaxSetupCounts, false);
                            // An entry is skipped when no Component proxy is returned for its key,
                            // so the dictionary can end up with fewer entries than the data.
                            if ((component != null))
                            {
                                // Every dictionary in this method passes -1 as the third
                                // AddInternal argument except Comments, which passes the value
                                // taken from its data record.
                                this._fieldCompMaxSetupCounts.AddInternal(component, maxSetupCount, -1);
                            }
                        }
                    }
                }
                else
                {
                    if ((data.CompMaxSetupCounts != null))
                    {
                        // The stale keys are computed from the current contents before anything is
                        // added, so entries added by the loop below can never be in toRemove. The
                        // field is passed by ref to the helper.
                        List<Component> toRemove = CollectionHelper.GetItemsToBeRemoved(ref this._fieldCompMaxSetupCounts, data.CompMaxSetupCounts);
                        foreach (KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount> entry in data.CompMaxSetupCounts)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component dataComponent = entry.Key;
                            Component component = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component, Component>(this.SessionInstance, dataComponent);
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount dataMaxSetupCount = entry.Value;
                            ComponentMaxSetupCount maxSetupCount = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount, ComponentMaxSetupCount>(this.SessionInstance, dataMaxSetupCount, this._fieldCompMaxSetupCounts, AssociationId.ClusterJob_m_spCompMaxSetupCounts, false);
                            if ((component != null))
                            {
                                System.Boolean contained = this._fieldCompMaxSetupCounts.ContainsKey(component);
                                // An existing key is replaced only when the helper returns a
                                // different value instance. When it returns the same instance, the
                                // entry is left as it is and no remove/add pair occurs.
                                if (contained && !object.ReferenceEquals(maxSetupCount, this._fieldCompMaxSetupCounts[component]))
                                {
                                    this._fieldCompMaxSetupCounts.RemoveInternal(component);
                                    this._fieldCompMaxSetupCounts.AddInternal(component, maxSetupCount, -1);
                                }
                                else if ((contained == false))
                                {
                                    this._fieldCompMaxSetupCounts.AddInternal(component, maxSetupCount, -1);
                                }
                            }
                        }
                        // Stale keys are removed after every incoming entry has been applied.
                        foreach (Component removed in toRemove)
                        {
                            this._fieldCompMaxSetupCounts.RemoveInternal(removed);
                        }
                    }
                    else
                    {
                        // On a reload, a null map clears all entries.
                        this._fieldCompMaxSetupCounts.ClearInternal();
                    }
                }
                #endregion
                #region 'XMLClusterParams'
                // XMLClusterParams follows the same build-or-synchronize pattern with string keys.
                // Its values are non-server StreamWrapper proxies whose parent is this dictionary.
                if ((this._fieldXMLClusterParams == null))
                {
                    List<System.Boolean> flags = new List<System.Boolean>();
                    flags.Add(false);
                    if (this.IsResourceObject)
                    {
                        this._fieldXMLClusterParams = new DictionaryProxy<String, StreamWrapper>(this.SessionInstance, this, false, flags);
                    }
                    else
                    {
                        this._fieldXMLClusterParams = new DictionaryProxy<String, StreamWrapper>(this.SessionInstance, this, AssociationId.ClusterJob_m_spXMLClusterParams, false, flags);
                        this._fieldXMLClusterParams.DictionaryAdding += this.OnXMLClusterParamsAdding;
                        this._fieldXMLClusterParams.DictionaryRemoving += this.OnXMLClusterParamsRemoving;
                        this._fieldXMLClusterParams.DictionaryClearing += this.OnXMLClusterParamsClearing;
                    }
                    if ((data.XMLClusterParams != null))
                    {
                        foreach (KeyValuePair<String, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper> entry in data.XMLClusterParams)
                        {
                            String key = entry.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper dataValue = entry.Value;
                            StreamWrapper value = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper, StreamWrapper>(this.SessionInstance, dataValue, this._fieldXMLClusterParams, AssociationId.ClusterJob_m_spXMLClusterParams, false);
                            this._fieldXMLClusterParams.AddInternal(key, value, -1);
                        }
                    }
                }
                else
                {
                    if ((data.XMLClusterParams != null))
                    {
                        // The helper returns the entries to remove. Through the changed output it
                        // also returns the incoming entries whose keys already exist but whose
                        // values differ.
                        System.Collections.Generic.Dictionary<String, StreamWrapper> toRemove = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(this._fieldXMLClusterParams, data.XMLClusterParams, out System.Collections.Generic.Dictionary<String, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper> changed);
                        foreach (KeyValuePair<String, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper> entry in data.XMLClusterParams)
                        {
                            String key = entry.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper dataValue = entry.Value;
                            StreamWrapper value = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper, StreamWrapper>(this.SessionInstance, dataValue, this._fieldXMLClusterParams, AssociationId.ClusterJob_m_spXMLClusterParams, false);
                            // A missing key is added. A key listed in changed is removed and added
                            // again with the new value. Any other existing key keeps its current
                            // value.
                            if ((this._fieldXMLClusterParams.ContainsKey(key) == false))
                            {
                                this._fieldXMLClusterParams.AddInternal(key, value, -1);
                            }
                            else if (changed.ContainsKey(key))
                            {
                                this._fieldXMLClusterParams.RemoveInternal(key);
                                this._fieldXMLClusterParams.AddInternal(key, value, -1);
                            }
                            else
                            {
                                this._fieldXMLClusterParams.ContainsKey(key);
                            }
                        }
                        // All stale keys are removed from the dictionary first.
                        foreach (KeyValuePair<String, StreamWrapper> removed in toRemove)
                        {
                            this._fieldXMLClusterParams.RemoveInternal(removed.Key);
                        }
                        // Only after every removal has finished is each removed, non-null value
                        // given this dictionary as its parent again and added to its sub-object
                        // cache through the dictionary.
                        foreach (KeyValuePair<String, StreamWrapper> removed in toRemove)
                        {
                            if ((removed.Value != null))
                            {
                                removed.Value.SetParent(this._fieldXMLClusterParams, false, true);
                                removed.Value.AddToServerObjectSubObjectCache(this._fieldXMLClusterParams);
                            }
                        }
                    }
                    else
                    {
                        this._fieldXMLClusterParams.ClearInternal();
                    }
                }
                #endregion
                // XMLClusterKeyData is a single nested object, not a collection. A null in the
                // data clears the field.
                if ((data.XMLClusterKeyData != null))
                {
                    // The existing proxy is refreshed in place only when both its OID and its
                    // object type match the incoming data. Any mismatch replaces it with the proxy
                    // returned by ObjectInstanceHelper.
                    if ((this._fieldXMLClusterKeyData != null) && (this._fieldXMLClusterKeyData.OID_Long == data.XMLClusterKeyData.OID_Long) && (((System.Int32)(this._fieldXMLClusterKeyData.ObjectType)) == data.XMLClusterKeyData.ObjectType_Int))
                    {
                        this._fieldXMLClusterKeyData.LoadData(data.XMLClusterKeyData);
                    }
                    else
                    {
                        // The replacement takes this ClusterJob, not a collection proxy, as its
                        // parent under the XMLClusterKeyData association.
                        this._fieldXMLClusterKeyData = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper, StreamWrapper>(this.SessionInstance, data.XMLClusterKeyData, this, AssociationId.ClusterJob_m_spXMLClusterKeyData, false);
                    }
                }
                else
                {
                    this._fieldXMLClusterKeyData = null;
                }
                #region 'ClusterRecipes'
                // ClusterRecipes is keyed by name and reconciled exactly like XMLClusterParams:
                // add missing keys, replace changed ones, remove stale ones and then reattach the
                // removed values.
                if ((this._fieldClusterRecipes == null))
                {
                    List<System.Boolean> flags = new List<System.Boolean>();
                    flags.Add(false);
                    if (this.IsResourceObject)
                    {
                        this._fieldClusterRecipes = new DictionaryProxy<String, ClusterRecipe>(this.SessionInstance, this, false, flags);
                    }
                    else
                    {
                        this._fieldClusterRecipes = new DictionaryProxy<String, ClusterRecipe>(this.SessionInstance, this, AssociationId.ClusterJob_m_spClusterRecipes, false, flags);
                        this._fieldClusterRecipes.DictionaryAdding += this.OnClusterRecipesAdding;
                        this._fieldClusterRecipes.DictionaryRemoving += this.OnClusterRecipesRemoving;
                        this._fieldClusterRecipes.DictionaryClearing += this.OnClusterRecipesClearing;
                    }
                    if ((data.ClusterRecipes != null))
                    {
                        foreach (KeyValuePair<System.String, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe> entry in data.ClusterRecipes)
                        {
                            String key = entry.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe dataRecipe = entry.Value;
                            ClusterRecipe recipe = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe, ClusterRecipe>(this.SessionInstance, dataRecipe, this._fieldClusterRecipes, AssociationId.ClusterJob_m_spClusterRecipes, false);
                            this._fieldClusterRecipes.AddInternal(key, recipe, -1);
                        }
                    }
                }
                else
                {
                    if ((data.ClusterRecipes != null))
                    {
                        System.Collections.Generic.Dictionary<String, ClusterRecipe> toRemove = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(this._fieldClusterRecipes, data.ClusterRecipes, out System.Collections.Generic.Dictionary<String, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe> changed);
                        foreach (KeyValuePair<String, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe> entry in data.ClusterRecipes)
                        {
                            String key = entry.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe dataRecipe = entry.Value;
                            ClusterRecipe recipe = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe, ClusterRecipe>(this.SessionInstance, dataRecipe, this._fieldClusterRecipes, AssociationId.ClusterJob_m_spClusterRecipes, false);
                            if ((this._fieldClusterRecipes.ContainsKey(key) == false))
                            {
                                this._fieldClusterRecipes.AddInternal(key, recipe, -1);
                            }
                            else if (changed.ContainsKey(key))
                            {
                                this._fieldClusterRecipes.RemoveInternal(key);
                                this._fieldClusterRecipes.AddInternal(key, recipe, -1);
                            }
                            else
                            {
                                this._fieldClusterRecipes.ContainsKey(key);
                            }
                        }
                        foreach (KeyValuePair<String, ClusterRecipe> removed in toRemove)
                        {
                            this._fieldClusterRecipes.RemoveInternal(removed.Key);
                        }
                        // Removed recipes are reattached to this dictionary and its sub-object
                        // cache only after every stale key is gone.
                        foreach (KeyValuePair<String, ClusterRecipe> removed in toRemove)
                        {
                            if ((removed.Value != null))
                            {
                                removed.Value.SetParent(this._fieldClusterRecipes, false, true);
                                removed.Value.AddToServerObjectSubObjectCache(this._fieldClusterRecipes);
                            }
                        }
                    }
                    else
                    {
                        this._fieldClusterRecipes.ClearInternal();
                    }
                }
                #endregion
                #region 'RecipesInAllClusters'
                // This list is always created with its association and three handlers, even for
                // resource objects, and with both flags set to true, unlike Jobs and
                // ExternalLinks. It has no swap or move handlers.
                if ((this._fieldRecipesInAllClusters == null))
                {
                    this._fieldRecipesInAllClusters = new ListProxy<ClusterRecipe>(this.SessionInstance, this, AssociationId.ClusterJob_m_spRecipesInAllClusters, true, true);
                    this._fieldRecipesInAllClusters.ListAdding += this.OnRecipesInAllClustersAdding;
                    this._fieldRecipesInAllClusters.ListRemoving += this.OnRecipesInAllClustersRemoving;
                    this._fieldRecipesInAllClusters.ListClearing += this.OnRecipesInAllClustersClearing;
                    if ((data.RecipesInAllClusters != null))
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe dataRecipe in data.RecipesInAllClusters)
                        {
                            // Entries are obtained through GetOrCreateNonserverReference, which is
                            // given both this list and this ClusterJob as the owner.
                            ClusterRecipe recipe = ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe, ClusterRecipe>(this.SessionInstance, dataRecipe, this._fieldRecipesInAllClusters, this);
                            this._fieldRecipesInAllClusters.AddInternal(recipe, -1);
                        }
                    }
                }
                else
                {
                    if ((data.RecipesInAllClusters != null))
                    {
                        // The stale entries are computed before the add loop, with the field
                        // passed by ref.
                        List<ClusterRecipe> toRemove = CollectionHelper.GetListItemsToBeRemoved(ref this._fieldRecipesInAllClusters, data.RecipesInAllClusters);
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe dataRecipe in data.RecipesInAllClusters)
                        {
                            ClusterRecipe recipe = ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe, ClusterRecipe>(this.SessionInstance, dataRecipe, this._fieldRecipesInAllClusters, this);
                            // On a reload, only recipes that are not yet in the list are added.
                            // Existing entries stay where they are, so unlike Jobs the order of
                            // the incoming data is not applied.
                            if ((this._fieldRecipesInAllClusters.Contains(recipe) == false))
                            {
                                this._fieldRecipesInAllClusters.AddInternal(recipe, -1);
                            }
                        }
                        // Stale recipes are removed after all additions.
                        foreach (ClusterRecipe removed in toRemove)
                        {
                            this._fieldRecipesInAllClusters.RemoveInternal(removed);
                        }
                    }
                    else
                    {
                        this._fieldRecipesInAllClusters.ClearInternal();
                    }
                }
                #endregion
                #region 'RecipesInclusive'
                // RecipesInclusive maps names to ClusterRecipeList proxies and uses the same keyed
                // reconcile-and-reattach steps as ClusterRecipes.
                if ((this._fieldRecipesInclusive == null))
                {
                    List<System.Boolean> flags = new List<System.Boolean>();
                    flags.Add(false);
                    if (this.IsResourceObject)
                    {
                        this._fieldRecipesInclusive = new DictionaryProxy<String, ClusterRecipeList>(this.SessionInstance, this, false, flags);
                    }
                    else
                    {
                        this._fieldRecipesInclusive = new DictionaryProxy<String, ClusterRecipeList>(this.SessionInstance, this, AssociationId.ClusterJob_m_spRecipesInclusive, false, flags);
                        this._fieldRecipesInclusive.DictionaryAdding += this.OnRecipesInclusiveAdding;
                        this._fieldRecipesInclusive.DictionaryRemoving += this.OnRecipesInclusiveRemoving;
                        this._fieldRecipesInclusive.DictionaryClearing += this.OnRecipesInclusiveClearing;
                    }
                    if ((data.RecipesInclusive != null))
                    {
                        foreach (KeyValuePair<System.String, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList> entry in data.RecipesInclusive)
                        {
                            String key = entry.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList dataList = entry.Value;
                            ClusterRecipeList recipeList = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList, ClusterRecipeList>(this.SessionInstance, dataList, this._fieldRecipesInclusive, AssociationId.ClusterJob_m_spRecipesInclusive, false);
                            this._fieldRecipesInclusive.AddInternal(key, recipeList, -1);
                        }
                    }
                }
                else
                {
                    if ((data.RecipesInclusive != null))
                    {
                        System.Collections.Generic.Dictionary<String, ClusterRecipeList> toRemove = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(this._fieldRecipesInclusive, data.RecipesInclusive, out System.Collections.Generic.Dictionary<String, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList> changed);
                        foreach (KeyValuePair<System.String, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList> entry in data.RecipesInclusive)
                        {
                            String key = entry.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList dataList = entry.Value;
                            ClusterRecipeList recipeList = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList, ClusterRecipeList>(this.SessionInstance, dataList, this._fieldRecipesInclusive, AssociationId.ClusterJob_m_spRecipesInclusive, false);
                            if ((this._fieldRecipesInclusive.ContainsKey(key) == false))
                            {
                                this._fieldRecipesInclusive.AddInternal(key, recipeList, -1);
                            }
                            else if (changed.ContainsKey(key))
                            {
                                this._fieldRecipesInclusive.RemoveInternal(key);
                                this._fieldRecipesInclusive.AddInternal(key, recipeList, -1);
                            }
                            else
                            {
                                this._fieldRecipesInclusive.ContainsKey(key);
                            }
                        }
                        foreach (KeyValuePair<System.String, ClusterRecipeList> removed in toRemove)
                        {
                            this._fieldRecipesInclusive.RemoveInternal(removed.Key);
                        }
                        foreach (KeyValuePair<System.String, ClusterRecipeList> removed in toRemove)
                        {
                            if ((removed.Value != null))
                            {
                                removed.Value.SetParent(this._fieldRecipesInclusive, false, true);
                                removed.Value.AddToServerObjectSubObjectCache(this._fieldRecipesInclusive);
                            }
                        }
                    }
                    else
                    {
                        this._fieldRecipesInclusive.ClearInternal();
                    }
                }
                #endregion
                #region 'RecipesExclusive'
                // RecipesExclusive is identical to RecipesInclusive except for its association id
                // and the handlers it attaches.
                if ((this._fieldRecipesExclusive == null))
                {
                    List<System.Boolean> flags = new List<System.Boolean>();
                    flags.Add(false);
                    if (this.IsResourceObject)
                    {
                        this._fieldRecipesExclusive = new DictionaryProxy<String, ClusterRecipeList>(this.SessionInstance, this, false, flags);
                    }
                    else
                    {
                        this._fieldRecipesExclusive = new DictionaryProxy<String, ClusterRecipeList>(this.SessionInstance, this, AssociationId.ClusterJob_m_spRecipesExclusive, false, flags);
                        this._fieldRecipesExclusive.DictionaryAdding += this.OnRecipesExclusiveAdding;
                        this._fieldRecipesExclusive.DictionaryRemoving += this.OnRecipesExclusiveRemoving;
                        this._fieldRecipesExclusive.DictionaryClearing += this.OnRecipesExclusiveClearing;
                    }
                    if ((data.RecipesExclusive != null))
                    {
                        foreach (KeyValuePair<System.String, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList> entry in data.RecipesExclusive)
                        {
                            String key = entry.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList dataList = entry.Value;
                            ClusterRecipeList recipeList = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList, ClusterRecipeList>(this.SessionInstance, dataList, this._fieldRecipesExclusive, AssociationId.ClusterJob_m_spRecipesExclusive, false);
                            this._fieldRecipesExclusive.AddInternal(key, recipeList, -1);
                        }
                    }
                }
                else
                {
                    if ((data.RecipesExclusive != null))
                    {
                        System.Collections.Generic.Dictionary<String, ClusterRecipeList> toRemove = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType(this._fieldRecipesExclusive, data.RecipesExclusive, out System.Collections.Generic.Dictionary<String, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList> changed);
                        foreach (KeyValuePair<System.String, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList> entry in data.RecipesExclusive)
                        {
                            String key = entry.Key;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList dataList = entry.Value;
                            ClusterRecipeList recipeList = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList, ClusterRecipeList>(this.SessionInstance, dataList, this._fieldRecipesExclusive, AssociationId.ClusterJob_m_spRecipesExclusive, false);
                            if ((this._fieldRecipesExclusive.ContainsKey(key) == false))
                            {
                                this._fieldRecipesExclusive.AddInternal(key, recipeList, -1);
                            }
                            else if (changed.ContainsKey(key))
                            {
                                this._fieldRecipesExclusive.RemoveInternal(key);
                                this._fieldRecipesExclusive.AddInternal(key, recipeList, -1);
                            }
                            else
                            {
                                this._fieldRecipesExclusive.ContainsKey(key);
                            }
                        }
                        foreach (KeyValuePair<System.String, ClusterRecipeList> removed in toRemove)
                        {
                            this._fieldRecipesExclusive.RemoveInternal(removed.Key);
                        }
                        foreach (KeyValuePair<System.String, ClusterRecipeList> removed in toRemove)
                        {
                            if ((removed.Value != null))
                            {
                                removed.Value.SetParent(this._fieldRecipesExclusive, false, true);
                                removed.Value.AddToServerObjectSubObjectCache(this._fieldRecipesExclusive);
                            }
                        }
                    }
                    else
                    {
                        this._fieldRecipesExclusive.ClearInternal();
                    }
                }
                #endregion
                // The folder, inventory and restriction references are stored the same way as
                // SetupRef: the OID is set and the cached object is nulled, so a reload never
                // leaves an object from an earlier reference behind.
                this._fieldJobFolderId.SetOID(data.JobFolder_Long, this.SessionInstance);
                this._fieldJobFolder = null;
                this._fieldRecipeFolderId.SetOID(data.RecipeFolder_Long, this.SessionInstance);
                this._fieldRecipeFolder = null;
                this._fieldSetupFolderId.SetOID(data.SetupFolder_Long, this.SessionInstance);
                this._fieldSetupFolder = null;
                this._fieldTableFolderId.SetOID(data.TableFolder_Long, this.SessionInstance);
                this._fieldTableFolder = null;
                this._fieldInventoryId.SetOID(data.Inventory_Long, this.SessionInstance);
                this._fieldInventory = null;
                this._fieldRestrictionId.SetOID(data.Restriction_Long, this.SessionInstance);
                this._fieldRestriction = null;
                #region 'Comments'
                // Comments maps an Int32 key to a record pair. The Int64 part of the pair is
                // passed to AddInternal together with the string text.
                if ((this._fieldComments == null))
                {
                    List<System.Boolean> flags = new List<System.Boolean>();
                    flags.Add(false);
                    if (this.IsResourceObject)
                    {
                        this._fieldComments = new DictionaryProxy<Int32, String>(this.SessionInstance, this, false, flags);
                    }
                    else
                    {
                        this._fieldComments = new DictionaryProxy<Int32, String>(this.SessionInstance, this, AssociationId.ClusterJob_m_spComments, false, flags);
                        this._fieldComments.DictionaryAdding += this.OnCommentsAdding;
                        this._fieldComments.DictionaryRemoving += this.OnCommentsRemoving;
                        this._fieldComments.DictionaryClearing += this.OnCommentsClearing;
                    }
                    if ((data.Comments_CR_Long != null))
                    {
                        foreach (KeyValuePair<Int32, KeyValuePair<System.Int64, System.String>> entry in data.Comments_CR_Long)
                        {
                            Int32 key = entry.Key;
                            KeyValuePair<System.Int64, System.String> record = entry.Value;
                            // The Int64 record key from the data is passed as the third argument
                            // here, where the other dictionaries pass -1.
                            this._fieldComments.AddInternal(key, record.Value, record.Key);
                        }
                    }
                }
                else
                {
                    if ((data.Comments_CR_Long != null))
                    {
                        // The helper returns keys to remove. This list is changed inside the loop
                        // below, so it must be computed before that loop.
                        List<Int32> toRemove = CollectionHelper.GetItemsToBeRemovedSimple<String, Int32, String, Int32>(ref this._fieldComments, data.Comments_CR_Long);
                        foreach (KeyValuePair<Int32, KeyValuePair<System.Int64, System.String>> entry in data.Comments_CR_Long)
                        {
                            Int32 key = entry.Key;
                            KeyValuePair<System.Int64, System.String> record = entry.Value;
                            // Nothing is done when the proxy already holds this key with the same
                            // record key. Otherwise any existing entry under the key is replaced.
                            if ((this._fieldComments.ContainsCollectionRecord(key, record.Key) == false))
                            {
                                if (this._fieldComments.ContainsKey(key))
                                {
                                    this._fieldComments.RemoveInternal(key);
                                    // The key is taken out of toRemove because it is added again
                                    // just below. Without this, the final loop would delete the
                                    // comment that was just re-added.
                                    toRemove.Remove(key);
                                }
                                this._fieldComments.AddInternal(key, record.Value, record.Key);
                            }
                        }
                        // The remaining stale keys are removed after every incoming record has
                        // been applied.
                        foreach (Int32 removed in toRemove)
                        {
                            this._fieldComments.RemoveInternal(removed);
                        }
                    }
                    else
                    {
                        this._fieldComments.ClearInternal();
                    }
                }
                #endregion
                #region 'ExternalLinks'
                // Like the dictionaries, ExternalLinks gets an association and handlers only when
                // this is not a resource object.
                if ((this._fieldExternalLinks == null))
                {
                    if (this.IsResourceObject)
                    {
                        // The resource variant has no association id and no handlers, so list
                        // changes on a resource object do not reach the OnExternalLinks handlers.
                        this._fieldExternalLinks = new ListProxy<ExternalLink>(this.SessionInstance, this, false, false);
                    }
                    else
                    {
                        this._fieldExternalLinks = new ListProxy<ExternalLink>(this.SessionInstance, this, AssociationId.ClusterJob_m_spExternalLinks, false, false);
                        this._fieldExternalLinks.ListAdding += this.OnExternalLinksAdding;
                        this._fieldExternalLinks.ListRemoving += this.OnExternalLinksRemoving;
                        this._fieldExternalLinks.ListClearing += this.OnExternalLinksClearing;
                        this._fieldExternalLinks.ListSwapping += this.OnExternalLinksSwapping;
                        this._fieldExternalLinks.ListMoving += this.OnExternalLinksMoving;
                    }
                    if ((data.ExternalLinks != null))
                    {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink dataLink in data.ExternalLinks)
                        {
                            ExternalLink link = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(this.SessionInstance, dataLink, this._fieldExternalLinks, AssociationId.ClusterJob_m_spExternalLinks, false);
                            this._fieldExternalLinks.AddInternal(link, -1);
                        }
                    }
                }
                else
                {
                    if ((data.ExternalLinks != null))
                    {
                        // As with Jobs, the helper returns reusable link proxies keyed by incoming
                        // position, and positions without an entry get their proxy from
                        // ObjectInstanceHelper.
                        System.Collections.Generic.Dictionary<System.Int64, ExternalLink> existingLinks = CollectionHelper.GetNewIndexesAndObjects(this._fieldExternalLinks, data.ExternalLinks);
                        List<ExternalLink> syncedLinks = new List<ExternalLink>(data.ExternalLinks.Count);
                        System.Int32 position = 0;
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink dataLink in data.ExternalLinks)
                        {
                            ExternalLink link = null;
                            if (existingLinks.ContainsKey(position))
                            {
                                link = existingLinks[position];
                                link.LoadData(dataLink);
                            }
                            else
                            {
                                link = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(this.SessionInstance, dataLink, this._fieldExternalLinks, AssociationId.ClusterJob_m_spExternalLinks, false);
                            }
                            syncedLinks.Add(link);
                            position = (position + 1);
                        }
                        // The ordered list of links replaces the contents in one call, so the
                        // proxy ends up in the incoming order. Unlike Jobs, no index values are
                        // carried.
                        this._fieldExternalLinks.SyncInternal(syncedLinks);
                    }
                    else
                    {
                        this._fieldExternalLinks.ClearInternal();
                    }
                }
                #endregion
                // The object type is set after every field and collection has been filled.
                this.UpdateObjectType(ObjectType.ClusterJob);
                // The completion hook receives the data object, with its OID already mapped, only
                // after all fields above have been assigned.
                this.OnLoadDataComplete(data);
                // Only when every step has succeeded is the proxy marked as loaded, which is also
                // the state that lets later calls on a resource object return early.
                this.IsLoaded = true;
            }
        }
    }
}

/*
 * Copies a ClusterJob data contract into this server-side proxy while holding the object's lock. A
 * negative OID found in the session's OID map is first replaced by its mapped value, and the
 * object is then registered in the session cache. After that, each scalar, reference and
 * collection field is refreshed in turn. On the first load each collection is built from the data;
 * most collections get change handlers only when the object is not a resource object. On later
 * loads each collection is synchronised in place rather than rebuilt, so proxy instances already
 * held are kept where the code allows. IsLoaded is false for the whole run, and a resource object
 * that has finished loading is never reloaded.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using System;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
  /// <summary>
  /// Summary description for ClusterJob.
  /// </summary>
  [Serializable]
  [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
  public sealed partial class ClusterJob: ServerObjectBase,
    IReferableNamedObject
  {

    /// <summary>
    /// loads the object from a client object (xml)
    /// </summary>
    /// <param name="data">the object containing the new data</param>
    internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob data)
    {
            // All loading runs under the instance's LockObject, so two loads of the same
            // ClusterJob cannot interleave and leave its collections half synchronised. The lock
            // stays held across every nested LoadData and GetOrCreate call made below.
            lock (LockObject)
            {
                Logger.DoLog("Loading ClusterJob with OID: {0}", data.OID);

                // A resource object that has already finished loading keeps its state, and the
                // incoming data is ignored. Any other object, loaded or not, is refreshed in full.
                // IsLoaded is tested before it is reset on the next line, so this check reads the
                // outcome of the previous load.
                if (IsLoaded && IsResourceObject)
                return;

                // IsLoaded stays false for the whole refresh and becomes true only on the last
                // line of the method. If any step throws, the object is left marked as not loaded.
                IsLoaded = false;

                // A negative OID is looked up in the session's OID map and replaced by the mapped
                // value. The replacement is written back into data itself, so later readers of
                // data.OID, including OnLoadDataComplete, see the mapped number. A negative OID
                // that is not in the map is kept unchanged. Example: with MapOids holding -3 →
                // 120, data.OID -3 becomes 120 before SetOid runs.
                if (data.OID < 0)
                {
                    //must be in the map at that phase otherwise we have a big problem
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID is set before base.LoadData, so OID already holds the possibly remapped
                // value when the base load runs and when the object is registered in the cache.
                SetOid(data.OID);
                base.LoadData(data);

                //this must stay here, otherwise code that is executed bellow would not get the new object back
                SessionInstance.ObjectCache.AddNamedObject(OID, this);
                	
                _fieldOptimizerId = data.OptimizerId;

	
                // The integer from the contract is cast straight to SplitTableMode. C# does no
                // range check on enum casts, so a number that matches no defined member is stored
                // as it is rather than rejected.
                _fieldSplitTableModeSetting = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SplitTableMode)data.SplitTableModeSetting_Int;

	
                // A referenced server object is held as an OID wrapper plus a cached object.
                // SetOID stores the OID from data with the session. The cached SetupRef is then
                // set to null, so it cannot keep pointing at an object that no longer matches the
                // stored OID. The folder, inventory and restriction references further down repeat
                // these two steps.
                _fieldSetupRefId.SetOID(data.SetupRef, SessionInstance);
                _fieldSetupRef = null; //clear reference

	
                // Jobs is an ordered list whose entries carry an int key. On the first load the
                // list is created with the ClusterJob_m_spJobs association id and five change
                // handlers. Unlike most of the collections below, these handlers are attached
                // whether or not this is a resource object.
                if (_fieldJobs == null)
                {
                    // The handlers are wired before any job goes in through AddInternal.
                    _fieldJobs = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Job>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ClusterJob_m_spJobs, false, false);
                    _fieldJobs.ListAdding += new ListChangeEvent(OnJobsAdding);
                    _fieldJobs.ListRemoving += new ListChangeEvent(OnJobsRemoving);
                    _fieldJobs.ListClearing += new ListChangeEvent(OnJobsClearing);
                    _fieldJobs.ListSwapping += new ListChangeEvent(OnJobsSwapping);
                    _fieldJobs.ListMoving += new ListChangeEvent(OnJobsMoving);
                    // A null Jobs_CR leaves the new list empty. Otherwise each entry's key is
                    // passed as the job's index, and each contract job is resolved to a proxy job
                    // through GetOrCreateServer.
                    if (data.Jobs_CR != null)
                    {
                        foreach(KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job> kvp in data.Jobs_CR)
                        {
                            int index = kvp.Key;
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Job val = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job, Cyretix.As.Oib.SiplacePro.Proxy.Business.Job>(SessionInstance, kvp.Value);
                            _fieldJobs.AddInternal(val, index);
                        }
                    }
                }
                else
                {
                    // On a reload, a null Jobs_CR empties the list through ClearInternal.
                    // Otherwise the list is synchronised as a whole from the result built below.
                    if (data.Jobs_CR != null)
                    {
                        // itemsToAddDict is keyed by the zero-based position of an entry within
                        // Jobs_CR, not by the entry's own key, and the loop below reads it through
                        // counter using the same positions. When the helper returns a job for a
                        // position, that job is reloaded with the entry's data and used as it is.
                        // Every other position is resolved through GetOrCreateServer.
                        Dictionary<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Job> itemsToAddDict = CollectionHelper.GetNewIndexesAndObjectsSimple<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job, Cyretix.As.Oib.SiplacePro.Proxy.Business.Job>(_fieldJobs, data.Jobs_CR);

                        // result maps each position to its job and that job's Jobs_CR key.
                        // Example: Jobs_CR holding {3: A, 7: B} yields result {0: (A, 3), 1: (B,
                        // 7)}.
                        var result = new Dictionary<int, KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Job, int>>(data.Jobs_CR.Count);
                        int counter = 0;
                        foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job> kvp in data.Jobs_CR)
                        {
                            int index = kvp.Key;
                            Job f = null;
                            if (itemsToAddDict.ContainsKey(counter))
                            {
                                f = itemsToAddDict[counter];
                                f.LoadData(kvp.Value);
                            }
                            else
                            {
                                f = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job, Cyretix.As.Oib.SiplacePro.Proxy.Business.Job>(SessionInstance, kvp.Value);
                            }

                            result.Add(counter, new KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Job, int>(f, index));
                            ++counter;
                        }

                        // The list is synchronised once, after every job in result has been
                        // resolved or reloaded.
                        _fieldJobs.SyncInternalSimple(result);
                    }
                    else
                    {
                        _fieldJobs.ClearInternal();
                    }
                }

	
                // CompMaxSetupCounts maps component proxies to their max setup count objects. For
                // a resource object the dictionary is created without an association id and
                // without change handlers. Any other object gets ClusterJob_m_spCompMaxSetupCounts
                // plus handlers for adding, removing and clearing. The same split is used for
                // every dictionary below and for ExternalLinks. The one-element list holding false
                // is passed to the constructor as given.
                if (_fieldCompMaxSetupCounts == null)
                {
                    List<bool> tmpList = new List<bool>();
                    tmpList.Add(false);


                    // IsResourceObject is consulted only when the dictionary is first created. A
                    // later load reuses the dictionary exactly as it was built, with or without
                    // handlers.
                    if (IsResourceObject)
                    {
                        _fieldCompMaxSetupCounts = new DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Component, Cyretix.As.Oib.SiplacePro.Proxy.Business.ComponentMaxSetupCount>(SessionInstance, this, false, tmpList);
                    }
                    else
                    {
                        _fieldCompMaxSetupCounts = new DictionaryProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Component, Cyretix.As.Oib.SiplacePro.Proxy.Business.ComponentMaxSetupCount>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ClusterJob_m_spCompMaxSetupCounts, false, tmpList);
                        _fieldCompMaxSetupCounts.DictionaryAdding += new DictionaryChangeEvent(OnCompMaxSetupCountsAdding);
                        _fieldCompMaxSetupCounts.DictionaryRemoving += new DictionaryChangeEvent(OnCompMaxSetupCountsRemoving);
                        _fieldCompMaxSetupCounts.DictionaryClearing += new DictionaryChangeEvent(OnCompMaxSetupCountsClearing);
                    }
                    // Each key is resolved to a component proxy with GetOrCreateServer, and each
                    // value to a non-server object tied to this dictionary with
                    // GetOrCreateNonserver. Each pair is added with -1 as the last argument, which
                    // the reload path does not pass.
                    if (data.CompMaxSetupCounts != null)
                    {
                        foreach(KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount> kvp in data.CompMaxSetupCounts)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Component val = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component, Cyretix.As.Oib.SiplacePro.Proxy.Business.Component>(SessionInstance, kvp.Key);
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.ComponentMaxSetupCount nonServerObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount, Cyretix.As.Oib.SiplacePro.Proxy.Business.ComponentMaxSetupCount>(SessionInstance, kvp.Value, _fieldCompMaxSetupCounts, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ClusterJob_m_spCompMaxSetupCounts, false);
                            _fieldCompMaxSetupCounts.AddInternal(val, nonServerObject, -1);
                        }
                    }
                }
                else
                {
                    if (data.CompMaxSetupCounts != null)
                    {
                        // removedR is computed from the current dictionary and the incoming data
                        // before anything changes. The loop below only adds components that are
                        // not yet keys. A component that is already present keeps its existing
                        // value object even when the incoming count differs, because this
                        // dictionary has no update branch.
                        List<Component> removedR = CollectionHelper.GetItemsToBeRemoved<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount, Cyretix.As.Oib.SiplacePro.Proxy.Business.Component, Cyretix.As.Oib.SiplacePro.Proxy.Business.ComponentMaxSetupCount>(ref _fieldCompMaxSetupCounts, data.CompMaxSetupCounts);
                        foreach(KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount> kvp in data.CompMaxSetupCounts)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Component val = ObjectInstanceHelper.GetOrCreateServer<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component, Cyretix.As.Oib.SiplacePro.Proxy.Business.Component>(SessionInstance, kvp.Key);
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.ComponentMaxSetupCount nonServerObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount, Cyretix.As.Oib.SiplacePro.Proxy.Business.ComponentMaxSetupCount>(SessionInstance, kvp.Value, _fieldCompMaxSetupCounts, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ClusterJob_m_spCompMaxSetupCounts, false);
                        
                            // Only add objects for new indexes because _fieldCompMaxSetupCounts.SyncInternal would remove all the old objects and we would loose the selection
                            if (!_fieldCompMaxSetupCounts.ContainsKey(val))
                            {
                                _fieldCompMaxSetupCounts.AddInternal(val, nonServerObject);
                            }
                        }

                        // Removals run only after all additions are done.
                        foreach(Cyretix.As.Oib.SiplacePro.Proxy.Business.Component removed in removedR)
                        {
                            _fieldCompMaxSetupCounts.RemoveInternal(removed);
                        }
                    }
                    else
                    {
                        // On a reload, a null collection in data empties the matching dictionary
                        // or list, as here. On a first load, a null collection leaves the new one
                        // empty. Every collection in this method follows this rule.
                        _fieldCompMaxSetupCounts.ClearInternal();
                    }
                }

	
                // XMLClusterParams is keyed by string. Its first-load branch mirrors the component
                // dictionary: each value is resolved to a StreamWrapper tied to this dictionary
                // and added with -1 as the last argument.
                if (_fieldXMLClusterParams == null)
                {
                    List<bool> tmpList = new List<bool>();
                    tmpList.Add(false);


                    if (IsResourceObject)
                    {
                        _fieldXMLClusterParams = new DictionaryProxy<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.StreamWrapper>(SessionInstance, this, false, tmpList);
                    }
                    else
                    {
                        _fieldXMLClusterParams = new DictionaryProxy<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.StreamWrapper>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ClusterJob_m_spXMLClusterParams, false, tmpList);
                        _fieldXMLClusterParams.DictionaryAdding += new DictionaryChangeEvent(OnXMLClusterParamsAdding);
                        _fieldXMLClusterParams.DictionaryRemoving += new DictionaryChangeEvent(OnXMLClusterParamsRemoving);
                        _fieldXMLClusterParams.DictionaryClearing += new DictionaryChangeEvent(OnXMLClusterParamsClearing);
                    }
                    if (data.XMLClusterParams != null)
                    {
                        foreach(KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper> kvp in data.XMLClusterParams)
                        {
                            string val = kvp.Key;
                            string index = val;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper value = kvp.Value;
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.StreamWrapper nonServerObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper, Cyretix.As.Oib.SiplacePro.Proxy.Business.StreamWrapper>(SessionInstance, value, _fieldXMLClusterParams, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ClusterJob_m_spXMLClusterParams, false);
                            _fieldXMLClusterParams.AddInternal(index, nonServerObject, -1);
                        }
                    }
                }
                else
                {
                    if (data.XMLClusterParams != null)
                    {
                        // Besides removedR, the helper returns updatedR through the out parameter.
                        // Each incoming key then takes one of three paths. A key missing from the
                        // dictionary is added. A key already present and listed in updatedR has
                        // its old entry replaced. A key present but not listed keeps its current
                        // value. Example: with current keys {a, b}, incoming keys {b, c} and b in
                        // updatedR, c is added, b is replaced, and a is untouched here.
                        Dictionary<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.StreamWrapper> removedR = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.StreamWrapper, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper>(_fieldXMLClusterParams, data.XMLClusterParams, out Dictionary<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper> updatedR);
                        foreach(KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper> kvp in data.XMLClusterParams)
                        {
                            string val = kvp.Key;
                            string index = val;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper value = kvp.Value;
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.StreamWrapper nonServerObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper, Cyretix.As.Oib.SiplacePro.Proxy.Business.StreamWrapper>(SessionInstance, value, _fieldXMLClusterParams, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ClusterJob_m_spXMLClusterParams, false);
                        
                            // Only add objects for new indexes because _fieldXMLClusterParams.SyncInternal would remove all the old objects and we would loose the selection
                            if (!_fieldXMLClusterParams.ContainsKey(index))
                            {
                                _fieldXMLClusterParams.AddInternal(index, nonServerObject);
                            }
                            else if (updatedR.ContainsKey(index))
                            {
                                // The old entry is removed before the new value is added under the
                                // same key, so the dictionary ends with a single entry for that
                                // key.
                                _fieldXMLClusterParams.RemoveInternal(index);
                                _fieldXMLClusterParams.AddInternal(index, nonServerObject);
                            }
                        }

                        // removedR was filled before the loop above, so the keys it names are
                        // removed only now, after all additions and replacements.
                        foreach(KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.StreamWrapper> removedKvp in removedR)
                        {
                            _fieldXMLClusterParams.RemoveInternal(removedKvp.Key);
                        }

                        // This second pass runs after the removals. For each removed value that is
                        // not null, it passes the dictionary first to SetParent and then to
                        // AddToServerObjectSubObjectCache. Null values in removedR are skipped.
                        foreach(KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.StreamWrapper> item in removedR)
                        {
                            if (item.Value != null)
                            {
                                item.Value.SetParent(_fieldXMLClusterParams, false, true);
                                item.Value.AddToServerObjectSubObjectCache(_fieldXMLClusterParams);
                            }
                        }
                    }
                    else
                    {
                        _fieldXMLClusterParams.ClearInternal();
                    }
                }

	
                // XMLClusterKeyData is a single sub-object, not a collection. If the current
                // object has the same OID and the same object type as the incoming data, it is
                // refreshed in place with LoadData. Otherwise a StreamWrapper tied directly to
                // this ClusterJob, not to a dictionary, is resolved in its place. Null in data
                // drops the sub-object. Example: current OID 40 with incoming OID 40 and an equal
                // type reloads; incoming OID 41 replaces it.
                if (data.XMLClusterKeyData != null)
                {
                    // The proxy's ObjectType is cast to int because the contract carries the type
                    // as a plain integer in ObjectType_Int.
                    if (_fieldXMLClusterKeyData != null && _fieldXMLClusterKeyData.OID == data.XMLClusterKeyData.OID && (int)_fieldXMLClusterKeyData.ObjectType == data.XMLClusterKeyData.ObjectType_Int)
                    {
                    //sub object changed -> update it
                    _fieldXMLClusterKeyData.LoadData(data.XMLClusterKeyData);
                    }
                    else
                    {
                    _fieldXMLClusterKeyData = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper, Cyretix.As.Oib.SiplacePro.Proxy.Business.StreamWrapper>(SessionInstance, data.XMLClusterKeyData, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ClusterJob_m_spXMLClusterKeyData, false);
                    }
                }
                else
                {
                    _fieldXMLClusterKeyData = null;
                }

	
                // ClusterRecipes follows the same string-keyed pattern as XMLClusterParams on both
                // first load and reload, with ClusterRecipe values and its own association id.
                if (_fieldClusterRecipes == null)
                {
                    List<bool> tmpList = new List<bool>();
                    tmpList.Add(false);


                    if (IsResourceObject)
                    {
                        _fieldClusterRecipes = new DictionaryProxy<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipe>(SessionInstance, this, false, tmpList);
                    }
                    else
                    {
                        _fieldClusterRecipes = new DictionaryProxy<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipe>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ClusterJob_m_spClusterRecipes, false, tmpList);
                        _fieldClusterRecipes.DictionaryAdding += new DictionaryChangeEvent(OnClusterRecipesAdding);
                        _fieldClusterRecipes.DictionaryRemoving += new DictionaryChangeEvent(OnClusterRecipesRemoving);
                        _fieldClusterRecipes.DictionaryClearing += new DictionaryChangeEvent(OnClusterRecipesClearing);
                    }
                    if (data.ClusterRecipes != null)
                    {
                        foreach(KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe> kvp in data.ClusterRecipes)
                        {
                            string val = kvp.Key;
                            string index = val;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe value = kvp.Value;
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipe nonServerObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipe>(SessionInstance, value, _fieldClusterRecipes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ClusterJob_m_spClusterRecipes, false);
                            _fieldClusterRecipes.AddInternal(index, nonServerObject, -1);
                        }
                    }
                }
                else
                {
                    if (data.ClusterRecipes != null)
                    {
                        // The three-way handling matches XMLClusterParams: new keys are added,
                        // keys listed in updatedR are replaced, and the rest keep their recipe.
                        // After the loop, removedR keys are removed and each non-null removed
                        // recipe is passed to SetParent and AddToServerObjectSubObjectCache.
                        Dictionary<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipe> removedR = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipe, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe>(_fieldClusterRecipes, data.ClusterRecipes, out Dictionary<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe> updatedR);
                        foreach(KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe> kvp in data.ClusterRecipes)
                        {
                            string val = kvp.Key;
                            string index = val;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe value = kvp.Value;
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipe nonServerObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipe>(SessionInstance, value, _fieldClusterRecipes, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ClusterJob_m_spClusterRecipes, false);
                        
                            // Only add objects for new indexes because _fieldClusterRecipes.SyncInternal would remove all the old objects and we would loose the selection
                            if (!_fieldClusterRecipes.ContainsKey(index))
                            {
                                _fieldClusterRecipes.AddInternal(index, nonServerObject);
                            }
                            else if (updatedR.ContainsKey(index))
                            {
                                _fieldClusterRecipes.RemoveInternal(index);
                                _fieldClusterRecipes.AddInternal(index, nonServerObject);
                            }
                        }

                        foreach(KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipe> removedKvp in removedR)
                        {
                            _fieldClusterRecipes.RemoveInternal(removedKvp.Key);
                        }

                        foreach(KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipe> item in removedR)
                        {
                            if (item.Value != null)
                            {
                                item.Value.SetParent(_fieldClusterRecipes, false, true);
                                item.Value.AddToServerObjectSubObjectCache(_fieldClusterRecipes);
                            }
                        }
                    }
                    else
                    {
                        _fieldClusterRecipes.ClearInternal();
                    }
                }

	
                // RecipesInAllClusters holds references resolved with
                // GetOrCreateNonserverReference, which receives both the list and this ClusterJob.
                // The list is built with true for both flags, where the other lists pass false.
                // Its three change handlers are attached whether or not this is a resource object.
                if (_fieldRecipesInAllClusters == null)
                {
                    _fieldRecipesInAllClusters = new ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipe>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ClusterJob_m_spRecipesInAllClusters, true, true);
                    _fieldRecipesInAllClusters.ListAdding += new ListChangeEvent(OnRecipesInAllClustersAdding);
                    _fieldRecipesInAllClusters.ListRemoving += new ListChangeEvent(OnRecipesInAllClustersRemoving);
                    _fieldRecipesInAllClusters.ListClearing += new ListChangeEvent(OnRecipesInAllClustersClearing);
                    if (data.RecipesInAllClusters != null)
                    {
                        foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe val in data.RecipesInAllClusters)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipe NonserverReference = ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipe>(SessionInstance, val, _fieldRecipesInAllClusters, this);
                            _fieldRecipesInAllClusters.AddInternal(NonserverReference, -1);
                        }
                    }
                }
                else
                {
                    if (data.RecipesInAllClusters != null)
                    {
                        // On a reload, removedR is computed first from the current list and the
                        // incoming data. Membership is then tested on the resolved reference with
                        // Contains, so a reference already in the list stays where it is and only
                        // new ones are added. The references in removedR are removed after the
                        // loop.
                        List<Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipe> removedR = CollectionHelper.GetListItemsToBeRemoved<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipe>(ref _fieldRecipesInAllClusters, data.RecipesInAllClusters);
                        foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe val in data.RecipesInAllClusters)
                        {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipe NonserverReference = ObjectInstanceHelper.GetOrCreateNonserverReference<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipe>(SessionInstance, val, _fieldRecipesInAllClusters, this);
                            // Only add new non server references for new indexes because _fieldRecipesInAllClusters.SyncInternal would remove all the old objects and we would loose the selection
                            if (!_fieldRecipesInAllClusters.Contains(NonserverReference))
                            {
                                _fieldRecipesInAllClusters.AddInternal(NonserverReference);
                            }
                        }

                        foreach(Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipe removed in removedR)
                        {
                            _fieldRecipesInAllClusters.RemoveInternal(removed);
                        }
                    }
                    else
                    {
                        _fieldRecipesInAllClusters.ClearInternal();
                    }
                }

	
                // RecipesInclusive maps a string key to a ClusterRecipeList. It uses the same
                // build and three-way sync pattern as ClusterRecipes, under the association id
                // ClusterJob_m_spRecipesInclusive.
                if (_fieldRecipesInclusive == null)
                {
                    List<bool> tmpList = new List<bool>();
                    tmpList.Add(false);


                    if (IsResourceObject)
                    {
                        _fieldRecipesInclusive = new DictionaryProxy<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipeList>(SessionInstance, this, false, tmpList);
                    }
                    else
                    {
                        _fieldRecipesInclusive = new DictionaryProxy<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipeList>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ClusterJob_m_spRecipesInclusive, false, tmpList);
                        _fieldRecipesInclusive.DictionaryAdding += new DictionaryChangeEvent(OnRecipesInclusiveAdding);
                        _fieldRecipesInclusive.DictionaryRemoving += new DictionaryChangeEvent(OnRecipesInclusiveRemoving);
                        _fieldRecipesInclusive.DictionaryClearing += new DictionaryChangeEvent(OnRecipesInclusiveClearing);
                    }
                    if (data.RecipesInclusive != null)
                    {
                        foreach(KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList> kvp in data.RecipesInclusive)
                        {
                            string val = kvp.Key;
                            string index = val;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList value = kvp.Value;
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipeList nonServerObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipeList>(SessionInstance, value, _fieldRecipesInclusive, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ClusterJob_m_spRecipesInclusive, false);
                            _fieldRecipesInclusive.AddInternal(index, nonServerObject, -1);
                        }
                    }
                }
                else
                {
                    if (data.RecipesInclusive != null)
                    {
                        // updatedR decides whether an existing key's list is swapped for the newly
                        // resolved one. A key that is not listed keeps its current
                        // ClusterRecipeList object.
                        Dictionary<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipeList> removedR = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipeList, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList>(_fieldRecipesInclusive, data.RecipesInclusive, out Dictionary<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList> updatedR);
                        foreach(KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList> kvp in data.RecipesInclusive)
                        {
                            string val = kvp.Key;
                            string index = val;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList value = kvp.Value;
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipeList nonServerObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipeList>(SessionInstance, value, _fieldRecipesInclusive, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ClusterJob_m_spRecipesInclusive, false);
                        
                            // Only add objects for new indexes because _fieldRecipesInclusive.SyncInternal would remove all the old objects and we would loose the selection
                            if (!_fieldRecipesInclusive.ContainsKey(index))
                            {
                                _fieldRecipesInclusive.AddInternal(index, nonServerObject);
                            }
                            else if (updatedR.ContainsKey(index))
                            {
                                _fieldRecipesInclusive.RemoveInternal(index);
                                _fieldRecipesInclusive.AddInternal(index, nonServerObject);
                            }
                        }

                        foreach(KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipeList> removedKvp in removedR)
                        {
                            _fieldRecipesInclusive.RemoveInternal(removedKvp.Key);
                        }

                        // Removed lists are handed back to RecipesInclusive through SetParent and
                        // the sub-object cache only after all removals, and null values are
                        // skipped.
                        foreach(KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipeList> item in removedR)
                        {
                            if (item.Value != null)
                            {
                                item.Value.SetParent(_fieldRecipesInclusive, false, true);
                                item.Value.AddToServerObjectSubObjectCache(_fieldRecipesInclusive);
                            }
                        }
                    }
                    else
                    {
                        _fieldRecipesInclusive.ClearInternal();
                    }
                }

	
                // RecipesExclusive is handled exactly like RecipesInclusive; only the field and
                // the association id ClusterJob_m_spRecipesExclusive differ.
                if (_fieldRecipesExclusive == null)
                {
                    List<bool> tmpList = new List<bool>();
                    tmpList.Add(false);


                    if (IsResourceObject)
                    {
                        _fieldRecipesExclusive = new DictionaryProxy<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipeList>(SessionInstance, this, false, tmpList);
                    }
                    else
                    {
                        _fieldRecipesExclusive = new DictionaryProxy<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipeList>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ClusterJob_m_spRecipesExclusive, false, tmpList);
                        _fieldRecipesExclusive.DictionaryAdding += new DictionaryChangeEvent(OnRecipesExclusiveAdding);
                        _fieldRecipesExclusive.DictionaryRemoving += new DictionaryChangeEvent(OnRecipesExclusiveRemoving);
                        _fieldRecipesExclusive.DictionaryClearing += new DictionaryChangeEvent(OnRecipesExclusiveClearing);
                    }
                    if (data.RecipesExclusive != null)
                    {
                        foreach(KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList> kvp in data.RecipesExclusive)
                        {
                            string val = kvp.Key;
                            string index = val;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList value = kvp.Value;
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipeList nonServerObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipeList>(SessionInstance, value, _fieldRecipesExclusive, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ClusterJob_m_spRecipesExclusive, false);
                            _fieldRecipesExclusive.AddInternal(index, nonServerObject, -1);
                        }
                    }
                }
                else
                {
                    if (data.RecipesExclusive != null)
                    {
                        Dictionary<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipeList> removedR = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipeList, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList>(_fieldRecipesExclusive, data.RecipesExclusive, out Dictionary<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList> updatedR);
                        foreach(KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList> kvp in data.RecipesExclusive)
                        {
                            string val = kvp.Key;
                            string index = val;
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList value = kvp.Value;
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipeList nonServerObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipeList>(SessionInstance, value, _fieldRecipesExclusive, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ClusterJob_m_spRecipesExclusive, false);
                        
                            // Only add objects for new indexes because _fieldRecipesExclusive.SyncInternal would remove all the old objects and we would loose the selection
                            if (!_fieldRecipesExclusive.ContainsKey(index))
                            {
                                _fieldRecipesExclusive.AddInternal(index, nonServerObject);
                            }
                            else if (updatedR.ContainsKey(index))
                            {
                                _fieldRecipesExclusive.RemoveInternal(index);
                                _fieldRecipesExclusive.AddInternal(index, nonServerObject);
                            }
                        }

                        // Keys dropped from RecipesExclusive are removed after the additions and
                        // replacements. Their non-null values are then passed to SetParent and
                        // AddToServerObjectSubObjectCache.
                        foreach(KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipeList> removedKvp in removedR)
                        {
                            _fieldRecipesExclusive.RemoveInternal(removedKvp.Key);
                        }

                        foreach(KeyValuePair<string, Cyretix.As.Oib.SiplacePro.Proxy.Business.ClusterRecipeList> item in removedR)
                        {
                            if (item.Value != null)
                            {
                                item.Value.SetParent(_fieldRecipesExclusive, false, true);
                                item.Value.AddToServerObjectSubObjectCache(_fieldRecipesExclusive);
                            }
                        }
                    }
                    else
                    {
                        _fieldRecipesExclusive.ClearInternal();
                    }
                }

	
                // Each folder reference stores its new OID from data and drops its cached folder
                // object, using the same two steps as SetupRef.
                _fieldJobFolderId.SetOID(data.JobFolder, SessionInstance);
                _fieldJobFolder = null; //clear reference

	
                _fieldRecipeFolderId.SetOID(data.RecipeFolder, SessionInstance);
                _fieldRecipeFolder = null; //clear reference

	
                _fieldSetupFolderId.SetOID(data.SetupFolder, SessionInstance);
                _fieldSetupFolder = null; //clear reference

	
                _fieldTableFolderId.SetOID(data.TableFolder, SessionInstance);
                _fieldTableFolder = null; //clear reference

	
                // Inventory and, after the note below, Restriction are refreshed the same way: the
                // OID is stored and the cached object is cleared.
                _fieldInventoryId.SetOID(data.Inventory, SessionInstance);
                _fieldInventory = null; //clear reference

	//do not load private members

	
                _fieldRestrictionId.SetOID(data.Restriction, SessionInstance);
                _fieldRestriction = null; //clear reference

	
                // Comments maps an int key to a string, and each record also carries a second int.
                // In Comments_CR, each entry's key is the dictionary key. The entry's value is a
                // pair whose Key is that second int and whose Value is the text, and all three are
                // passed to AddInternal.
                if (_fieldComments == null)
                {
                    List<bool> tmpList = new List<bool>();
                    tmpList.Add(false);


                    if (IsResourceObject)
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, false, tmpList);
                    }
                    else
                    {
                        _fieldComments = new DictionaryProxy<int, string>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ClusterJob_m_spComments, false, tmpList);
                        _fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
                        _fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
                        _fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
                    }
                    if (data.Comments_CR != null)
                    {
                    // Example: the entry 5 → (2, "Check feeder") becomes AddInternal(5, "Check
                    // feeder", 2), that is index 5, the text as the value, and safeFirstValue 2.
                    // tmpIndexKvp and tmpValueKvp are the same pair read twice.
                    foreach(KeyValuePair<int, KeyValuePair<int, string>> kvp in data.Comments_CR)
                    {
                        int i;
                        i = kvp.Key;
                        int index = i;
                        string ii;
                        KeyValuePair<int, string> tmpIndexKvp = kvp.Value;
                        ii = tmpIndexKvp.Value;
                        KeyValuePair<int, string> tmpValueKvp = kvp.Value;
                        int j = tmpValueKvp.Key;
                        string value = ii;
                        int safeFirstValue = j;
                        _fieldComments.AddInternal(index, value, safeFirstValue);
                    }
                    }
                }
                else
                {
                    if (data.Comments_CR != null)
                    {
                        // On a reload, an entry changes the dictionary only when
                        // ContainsCollectionRecord finds no record with both that key and that
                        // second int. If the key exists with a different record, the old record is
                        // removed and the key is also taken out of removedR, so the final loop
                        // cannot delete the record added next. List.Remove returns false and
                        // changes nothing when the key is not listed. Example: current 5 → (1,
                        // "a") and incoming 5 → (2, "b") give removal of key 5, its removal from
                        // removedR, and AddInternal(5, "b", 2).
                        List<int> removedR = CollectionHelper.GetItemsToBeRemovedSimple<string, int, string, int>(ref _fieldComments, data.Comments_CR);
                        foreach(KeyValuePair<int, KeyValuePair<int, string>> kvp in data.Comments_CR)
                        {
                            int i;
                            i = kvp.Key;
                            int val = i;
                            int index = val;
                            string ii;
                            KeyValuePair<int, string> tmpIndexKvp = kvp.Value;
                            ii = tmpIndexKvp.Value;
                            KeyValuePair<int, string> tmpValueKvp = kvp.Value;
                            int j = tmpValueKvp.Key;
                            string value = ii;
                            int safeFirstValue = j;
                            // Only add objects for new indexes because _fieldComments.SyncInternal would remove all the old objects and we would loose the selection
                            if (!_fieldComments.ContainsCollectionRecord(index, safeFirstValue))
                            {
                                if (_fieldComments.ContainsKey(index))
                                {
                                    _fieldComments.RemoveInternal(index);
                                    removedR.Remove(index);
                                }
                                _fieldComments.AddInternal(index, value, safeFirstValue);
                            }
                        }

                        // Keys still left in removedR after the loop are removed last.
                        foreach(int removed in removedR)
                        {
                            _fieldComments.RemoveInternal(removed);
                        }
                    }
                    else
                    {
                        _fieldComments.ClearInternal();
                    }
                }

	
                // ExternalLinks is an ordered list of link objects tied to this list. A resource
                // object gets no association id and no handlers. Any other object gets all five
                // list handlers, including swapping and moving. On the first load each resolved
                // link is added with -1.
                if (_fieldExternalLinks == null)
                {
                    if (IsResourceObject)
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
                    }
                    else
                    {
                        _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ClusterJob_m_spExternalLinks, false, false);
                        _fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
                        _fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
                        _fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
                        _fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
                        _fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
                    }
                    if (data.ExternalLinks != null)
                    {
                        foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink val in data.ExternalLinks)
                        {
                            ExternalLink nonServerObject = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, val, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ClusterJob_m_spExternalLinks, false);
                            _fieldExternalLinks.AddInternal(nonServerObject, -1);
                        }
                    }
                }
                else
                {
                    if (data.ExternalLinks != null)
                    {
                        // On a reload the list is rebuilt by position, as for Jobs. itemsToAddDict
                        // is keyed by the zero-based position in data.ExternalLinks. A link found
                        // there is reloaded with LoadData, any other link is resolved with
                        // GetOrCreateNonserver, and the complete ordered result is passed to
                        // SyncInternal once. Example: three incoming links with only position 1 in
                        // itemsToAddDict give result [resolved, reloaded, resolved].
                        var itemsToAddDict = CollectionHelper.GetNewIndexesAndObjects<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);

                        var result = new List<ExternalLink>(data.ExternalLinks.Count);
                        int counter = 0;
                        foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink inner in data.ExternalLinks)
                        {
                            ExternalLink f = null;
                            if (itemsToAddDict.ContainsKey(counter))
                            {
                                f = itemsToAddDict[counter];
                                f.LoadData(inner);
                            }
                            else
                            {
                                f = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink, ExternalLink>(SessionInstance, inner, _fieldExternalLinks, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.ClusterJob_m_spExternalLinks, false);
                            }
                            result.Add(f);
                            ++counter;
                        }

                        _fieldExternalLinks.SyncInternal(result);
                    }
                    else
                    {
                        _fieldExternalLinks.ClearInternal();
                    }
                }

	
                // The object type is set only after every field has been loaded.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ClusterJob);

                // OnLoadDataComplete receives the same data, carrying any remapped OID. It runs
                // while the lock is still held and before IsLoaded becomes true, so code it calls
                // sees the object as not yet loaded.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
    }
  }
}

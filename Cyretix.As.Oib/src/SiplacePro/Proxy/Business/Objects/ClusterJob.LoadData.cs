/*
 * Refreshes a ClusterJob proxy from a ClusterJobData object received from the server. LoadData
 * resolves a temporary negative OID through the session's OID map, loads the inherited members,
 * and registers the instance in the session object cache. It then copies scalar fields and
 * reference OIDs and rebuilds each collection. The first load creates each collection, and most
 * are wired to change handlers unless the object is a resource object. Later loads reconcile the
 * existing collections with the incoming data through internal add, remove, clear and sync calls,
 * so proxy instances already held are kept where the data still matches. IsLoaded is cleared near
 * the start and set again only as the final step.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
#pragma warning disable 169

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using ClusterJobData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterJob;
using JobData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Job;
using ComponentData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Component;
using ComponentMaxSetupCountData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ComponentMaxSetupCount;
using StreamWrapperData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper;
using ClusterRecipeData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipe;
using ClusterRecipeListData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ClusterRecipeList;
using ExternalLinkData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ExternalLink;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
	/// <summary>
	/// <p>Cluster Job represents the SiplacePro service object <i>ClusterJob</i>.</p><p>Parent class(es)</p><ul><li>Job</li></ul>
	/// </summary>
	/// <remarks>Browse the menu of the class for a technical overview of the class.</remarks>
	public sealed partial class ClusterJob : ServerObjectBase, IReferableNamedObject {

		/// <summary>
		/// Applies one server snapshot to this proxy. The data argument must not be null, because
		/// data.OID_Long is read for logging before any other check. The whole load runs inside
		/// LockObject, so other code that takes the same lock cannot interleave with a
		/// half-finished load.
		/// </summary>
		internal void LoadData(ClusterJobData data) {
			lock (LockObject) {
				// Logging comes before the early return, so a call that is skipped for an already
				// loaded resource object is still logged.
				Logger.DoLog("Loading ClusterJob with OID: {0}", data.OID_Long);
				// No need to reload the object information if its already loaded and is resourced.
				// Resourceable shared objects are always returned from the server as a complete set of information (a database row is retrieved w/o a join).
				if(IsLoaded && IsResourceObject) return;
				// Flag a reload
				IsLoaded = false;
				// Get the new instance from the server if this is a created object
				if(data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				// Sets the OID, the OID has set in the constructor
				SetOid(data.OID_Long);
				// Load all members of this instance from a produced data object
				base.LoadData(data);
				// Register itself for later access via it's OID
				SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);
				// ClusterJob > Job - further interfaces, direkt assigned
				_fieldOptimizerId = data.OptimizerId;
				// The integer is cast straight to SplitTableMode without validation, so a value
				// with no matching enum member is stored as is.
				_fieldSplitTableModeSetting = (SplitTableMode) data.SplitTableModeSetting_Int;
				// ClusterJob
				_fieldSetupRefId.SetOID(data.SetupRef_Long, SessionInstance);
				// FR remove pointer, pointer has to be changed
				_fieldSetupRef = null;
				// ClusterJob
				if (_fieldJobs == null) {

					// The Jobs list always gets its association id and all five change handlers.
					// Unlike the dictionaries below, it is wired the same way for resource
					// objects.
					_fieldJobs = new ListProxy<Job>(SessionInstance, this, AssociationId.ClusterJob_m_spJobs, false, false);
					_fieldJobs.ListAdding += new ListChangeEvent(OnJobsAdding);
					_fieldJobs.ListRemoving += new ListChangeEvent(OnJobsRemoving);
					_fieldJobs.ListClearing += new ListChangeEvent(OnJobsClearing);
					_fieldJobs.ListSwapping += new ListChangeEvent(OnJobsSwapping);
					_fieldJobs.ListMoving += new ListChangeEvent(OnJobsMoving);
					if (data.Jobs_CR_Long != null) {
						// Jobs are appended in the order in which data.Jobs_CR_Long enumerates
						// them. Each dictionary key is passed to AddInternal as the entry's
						// collection record OID.
						foreach (KeyValuePair<Int64, JobData> pair in data.Jobs_CR_Long) {
							Int64 oid = pair.Key;
							Job instance;
							// Each Job proxy is looked up or created through the session helper
							// from its JobData.
							instance = ObjectInstanceHelper.GetOrCreateServer<JobData, Job>(SessionInstance, pair.Value);
							_fieldJobs.AddInternal(instance, oid);
						}
					}
				} else if (data.Jobs_CR_Long != null) {
					// On a reload, the helper maps positions in the new data to Job proxies
					// already in the list. The loop below looks these up by running index.
					Dictionary<Int64, Job> oldIndexesAndOids = CollectionHelper.GetNewIndexesAndObjectsSimple<JobData, Job>(_fieldJobs, data.Jobs_CR_Long);
					// newData is keyed by position 0 to n-1 and pairs each Job with its collection
					// record OID. Its capacity is preset to the incoming count.
					Dictionary<Int32, KeyValuePair<Job, Int64>> newData = new Dictionary<Int32, KeyValuePair<Job, Int64>>(data.Jobs_CR_Long.Count);
					Int32 index = 0;
					foreach (KeyValuePair<Int64, JobData> pair in data.Jobs_CR_Long) {
						Int64 oid = pair.Key;
						Job instance = null;
						// A Job found for this position is reused and reloaded in place. Example:
						// if positions 0 and 1 are mapped but a third entry arrives, entries 0 and
						// 1 reload their existing Jobs and entry 2 gets an instance from
						// GetOrCreateServer.
						if (oldIndexesAndOids.ContainsKey(index)) {
							instance = oldIndexesAndOids[index];
							instance.LoadData(pair.Value);
							}
						else {
							instance = ObjectInstanceHelper.GetOrCreateServer<JobData, Job>(SessionInstance, pair.Value);
						}
						newData.Add(index, new KeyValuePair<Job, Int64>(instance, oid));
						index++;
					}
					// The complete ordered set is handed over in a single call, so the list ends
					// up matching the incoming data as a whole.
					_fieldJobs.SyncInternalSimple(newData);
				} else {
					// Null Jobs data on a reload empties the list. On a first load, null data
					// simply leaves the new list empty.
					_fieldJobs.ClearInternal();;
				}
				// ClusterJob
				{
				if (_fieldCompMaxSetupCounts == null) {
					// A single false flag is passed to the DictionaryProxy constructor. Its
					// meaning belongs to the proxy class.
					List<Boolean> additionalParameters = new List<Boolean>();
					additionalParameters.Add(false);
					// Resource objects get a dictionary without an association id and without
					// change handlers. All other objects get the wired variant below.
					if(IsResourceObject) _fieldCompMaxSetupCounts = new DictionaryProxy<Component, ComponentMaxSetupCount>(SessionInstance, this, false, additionalParameters);
					else {
						_fieldCompMaxSetupCounts = new DictionaryProxy<Component, ComponentMaxSetupCount>(SessionInstance, this, AssociationId.ClusterJob_m_spCompMaxSetupCounts, false, additionalParameters);
						_fieldCompMaxSetupCounts.DictionaryAdding += new DictionaryChangeEvent(OnCompMaxSetupCountsAdding);
						_fieldCompMaxSetupCounts.DictionaryRemoving += new DictionaryChangeEvent(OnCompMaxSetupCountsRemoving);
						_fieldCompMaxSetupCounts.DictionaryClearing += new DictionaryChangeEvent(OnCompMaxSetupCountsClearing);
					}
					if (data.CompMaxSetupCounts != null) {
						foreach (KeyValuePair<ComponentData, ComponentMaxSetupCountData> pair in data.CompMaxSetupCounts) {
							Component component;
							component = ObjectInstanceHelper.GetOrCreateServer<ComponentData, Component>(SessionInstance, pair.Key);
							ComponentMaxSetupCount maxSetupCount;
							// The value is created as a non-server object whose parent is the
							// dictionary, under the CompMaxSetupCounts association.
							maxSetupCount = ObjectInstanceHelper.GetOrCreateNonserver<ComponentMaxSetupCountData, ComponentMaxSetupCount>(SessionInstance, pair.Value, _fieldCompMaxSetupCounts, AssociationId.ClusterJob_m_spCompMaxSetupCounts, false);
							// Entries whose component resolves to null are skipped. The record OID
							// is -1L, whereas Jobs and Comments carry the server's record ids.
							if (component != null) _fieldCompMaxSetupCounts.AddInternal(component, maxSetupCount, -1L);
						}
				    }
					}
				else {
					if (data.CompMaxSetupCounts != null) {
					// Stale keys are computed against the dictionary as it stood before this loop,
					// and the dictionary is passed by ref.
					List<Component> oldItemRemoved = CollectionHelper.GetItemsToBeRemoved<ComponentData, ComponentMaxSetupCountData, Component, ComponentMaxSetupCount>(ref _fieldCompMaxSetupCounts, data.CompMaxSetupCounts);
						foreach (KeyValuePair<ComponentData, ComponentMaxSetupCountData> pair in data.CompMaxSetupCounts) {
							Component component;
							component = ObjectInstanceHelper.GetOrCreateServer<ComponentData, Component>(SessionInstance, pair.Key);
							ComponentMaxSetupCount maxSetupCount;
							maxSetupCount = ObjectInstanceHelper.GetOrCreateNonserver<ComponentMaxSetupCountData, ComponentMaxSetupCount>(SessionInstance, pair.Value, _fieldCompMaxSetupCounts, AssociationId.ClusterJob_m_spCompMaxSetupCounts, false);
							if (component != null) {
								Boolean alreadyContainsKey = _fieldCompMaxSetupCounts.ContainsKey(component);
								// For a key already present, the entry is replaced by a remove
								// followed by an add only when the helper returned a different
								// instance. If it returned the same instance, nothing changes.
								if (alreadyContainsKey && object.ReferenceEquals(maxSetupCount, _fieldCompMaxSetupCounts[component]) == false) {
									_fieldCompMaxSetupCounts.RemoveInternal(component);
									_fieldCompMaxSetupCounts.AddInternal(component, maxSetupCount, -1L);
								} else if (alreadyContainsKey == false) {
									_fieldCompMaxSetupCounts.AddInternal(component, maxSetupCount, -1L);
								}
							}
						}
					// Stale components are removed only after all incoming entries have been
					// applied.
					foreach (Component itemKey in oldItemRemoved) {
						_fieldCompMaxSetupCounts.RemoveInternal(itemKey);
					}
				} else {
					// Null CompMaxSetupCounts on a reload clears the dictionary.
					_fieldCompMaxSetupCounts.ClearInternal();
				}
				}
				}
				// ClusterJob
				{
				if (_fieldXMLClusterParams == null) {
					List<Boolean> additionalParameters = new List<Boolean>();
					additionalParameters.Add(false);
					// XMLClusterParams follows the same creation pattern, keyed by string, with
					// StreamWrapper values parented to the dictionary.
					if(IsResourceObject) _fieldXMLClusterParams = new DictionaryProxy<String, StreamWrapper>(SessionInstance, this, false, additionalParameters);
					else {
						_fieldXMLClusterParams = new DictionaryProxy<String, StreamWrapper>(SessionInstance, this, AssociationId.ClusterJob_m_spXMLClusterParams, false, additionalParameters);
						_fieldXMLClusterParams.DictionaryAdding += new DictionaryChangeEvent(OnXMLClusterParamsAdding);
						_fieldXMLClusterParams.DictionaryRemoving += new DictionaryChangeEvent(OnXMLClusterParamsRemoving);
						_fieldXMLClusterParams.DictionaryClearing += new DictionaryChangeEvent(OnXMLClusterParamsClearing);
					}
					if (data.XMLClusterParams != null) {
						foreach (KeyValuePair<String, StreamWrapperData> pair in data.XMLClusterParams) {
							String key = pair.Key;
							StreamWrapper instance;
							instance = ObjectInstanceHelper.GetOrCreateNonserver<StreamWrapperData, StreamWrapper>(SessionInstance, pair.Value, _fieldXMLClusterParams, AssociationId.ClusterJob_m_spXMLClusterParams, false);
							_fieldXMLClusterParams.AddInternal(key, instance, -1L);
						}
				    }
					}
				else {
					if (data.XMLClusterParams != null) {
					Dictionary<String, StreamWrapperData> changedItems;
					// The helper returns the entries to drop and fills changedItems with the keys
					// whose data it treats as changed. That decides which keys below are replaced.
					Dictionary<String, StreamWrapper> oldItemRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<String, StreamWrapper, StreamWrapperData>(_fieldXMLClusterParams, data.XMLClusterParams, out changedItems);
						foreach (KeyValuePair<String, StreamWrapperData> pair in data.XMLClusterParams) {
							String key = pair.Key;
							StreamWrapper instance;
							instance = ObjectInstanceHelper.GetOrCreateNonserver<StreamWrapperData, StreamWrapper>(SessionInstance, pair.Value, _fieldXMLClusterParams, AssociationId.ClusterJob_m_spXMLClusterParams, false);
							// A new key is added, and a key listed in changedItems is replaced by
							// remove then add. Any other existing key keeps its current
							// StreamWrapper, even though GetOrCreateNonserver was called for it.
							if (_fieldXMLClusterParams.ContainsKey(key) == false) {
							_fieldXMLClusterParams.AddInternal(key, instance, -1L);
							} else if (changedItems.ContainsKey(key)) {
							_fieldXMLClusterParams.RemoveInternal(key);
							_fieldXMLClusterParams.AddInternal(key, instance, -1L);
							}else {
							_fieldXMLClusterParams.ContainsKey(key);
							}
						}
					// Stale parameters are removed first.
					foreach (KeyValuePair<String, StreamWrapper> pair in oldItemRemoved) {
						_fieldXMLClusterParams.RemoveInternal(pair.Key);
					}
					// Each removed StreamWrapper is then set back to the dictionary as parent and
					// added to its sub-object cache, so it stays attached there after leaving the
					// dictionary.
					foreach (KeyValuePair<String, StreamWrapper> pair in oldItemRemoved) {
						if (pair.Value != null) {
							pair.Value.SetParent(_fieldXMLClusterParams, false, true);
							pair.Value.AddToServerObjectSubObjectCache(_fieldXMLClusterParams);
						}
					}
				} else {
					_fieldXMLClusterParams.ClearInternal();
				}
				}
				}
				// ClusterJob
				if (data.XMLClusterKeyData != null) {
					// The existing key-data wrapper is reloaded in place only when both its OID
					// and its object type match the incoming data. Otherwise a new wrapper is
					// obtained, with this ClusterJob as its parent. Null data drops the reference.
					if (_fieldXMLClusterKeyData != null && _fieldXMLClusterKeyData.OID_Long == data.XMLClusterKeyData.OID_Long && (Int32) _fieldXMLClusterKeyData.ObjectType == data.XMLClusterKeyData.ObjectType_Int) {
						_fieldXMLClusterKeyData.LoadData(data.XMLClusterKeyData);
					} else {
						_fieldXMLClusterKeyData = ObjectInstanceHelper.GetOrCreateNonserver<StreamWrapperData, StreamWrapper>(SessionInstance, data.XMLClusterKeyData, this, AssociationId.ClusterJob_m_spXMLClusterKeyData, false);
					}
				} else {
					_fieldXMLClusterKeyData = null;
				}
				// ClusterJob
				{
				if (_fieldClusterRecipes == null) {
					List<Boolean> additionalParameters = new List<Boolean>();
					additionalParameters.Add(false);
					// ClusterRecipes uses the same string-keyed pattern as XMLClusterParams, with
					// ClusterRecipe values parented to the dictionary.
					if(IsResourceObject) _fieldClusterRecipes = new DictionaryProxy<String, ClusterRecipe>(SessionInstance, this, false, additionalParameters);
					else {
						_fieldClusterRecipes = new DictionaryProxy<String, ClusterRecipe>(SessionInstance, this, AssociationId.ClusterJob_m_spClusterRecipes, false, additionalParameters);
						_fieldClusterRecipes.DictionaryAdding += new DictionaryChangeEvent(OnClusterRecipesAdding);
						_fieldClusterRecipes.DictionaryRemoving += new DictionaryChangeEvent(OnClusterRecipesRemoving);
						_fieldClusterRecipes.DictionaryClearing += new DictionaryChangeEvent(OnClusterRecipesClearing);
					}
					if (data.ClusterRecipes != null) {
						foreach (KeyValuePair<String, ClusterRecipeData> pair in data.ClusterRecipes) {
							String key = pair.Key;
							ClusterRecipe instance;
							instance = ObjectInstanceHelper.GetOrCreateNonserver<ClusterRecipeData, ClusterRecipe>(SessionInstance, pair.Value, _fieldClusterRecipes, AssociationId.ClusterJob_m_spClusterRecipes, false);
							_fieldClusterRecipes.AddInternal(key, instance, -1L);
						}
				    }
					}
				else {
					if (data.ClusterRecipes != null) {
					Dictionary<String, ClusterRecipeData> changedItems;
					// The reconciliation order is the same as for XMLClusterParams: add new keys,
					// replace changed keys, remove stale keys, then re-parent the removed recipes
					// to the dictionary and its sub-object cache.
					Dictionary<String, ClusterRecipe> oldItemRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<String, ClusterRecipe, ClusterRecipeData>(_fieldClusterRecipes, data.ClusterRecipes, out changedItems);
						foreach (KeyValuePair<String, ClusterRecipeData> pair in data.ClusterRecipes) {
							String key = pair.Key;
							ClusterRecipe instance;
							instance = ObjectInstanceHelper.GetOrCreateNonserver<ClusterRecipeData, ClusterRecipe>(SessionInstance, pair.Value, _fieldClusterRecipes, AssociationId.ClusterJob_m_spClusterRecipes, false);
							if (_fieldClusterRecipes.ContainsKey(key) == false) {
							_fieldClusterRecipes.AddInternal(key, instance, -1L);
							} else if (changedItems.ContainsKey(key)) {
							_fieldClusterRecipes.RemoveInternal(key);
							_fieldClusterRecipes.AddInternal(key, instance, -1L);
							}else {
							_fieldClusterRecipes.ContainsKey(key);
							}
						}
					foreach (KeyValuePair<String, ClusterRecipe> pair in oldItemRemoved) {
						_fieldClusterRecipes.RemoveInternal(pair.Key);
					}
					foreach (KeyValuePair<String, ClusterRecipe> pair in oldItemRemoved) {
						if (pair.Value != null) {
							pair.Value.SetParent(_fieldClusterRecipes, false, true);
							pair.Value.AddToServerObjectSubObjectCache(_fieldClusterRecipes);
						}
					}
				} else {
					_fieldClusterRecipes.ClearInternal();
				}
				}
				}
				// ClusterJob
				if (_fieldRecipesInAllClusters == null) {

					// This list is built with both flags true and always gets its handlers. Its
					// entries come from GetOrCreateNonserverReference, which is given this
					// ClusterJob as well as the list.
					_fieldRecipesInAllClusters = new ListProxy<ClusterRecipe>(SessionInstance, this, AssociationId.ClusterJob_m_spRecipesInAllClusters, true, true);
					_fieldRecipesInAllClusters.ListAdding += new ListChangeEvent(OnRecipesInAllClustersAdding);
					_fieldRecipesInAllClusters.ListRemoving += new ListChangeEvent(OnRecipesInAllClustersRemoving);
					_fieldRecipesInAllClusters.ListClearing += new ListChangeEvent(OnRecipesInAllClustersClearing);
					if (data.RecipesInAllClusters != null) {
						foreach (ClusterRecipeData entry in data.RecipesInAllClusters) {
							ClusterRecipe recipe = 
								ObjectInstanceHelper.GetOrCreateNonserverReference<ClusterRecipeData, ClusterRecipe>(SessionInstance, entry, _fieldRecipesInAllClusters, this);
							// An index of -1 appends the recipe at the end.
							_fieldRecipesInAllClusters.AddInternal(recipe, -1);
						}
					}
				} else {
					if (data.RecipesInAllClusters != null) {
						// On a reload, stale recipes are computed first. Missing recipes are then
						// appended and the stale ones removed. Recipes already present keep their
						// position, so the list order is not re-sorted to match the data.
						List<ClusterRecipe> oldItemRemoved = CollectionHelper.GetListItemsToBeRemoved<ClusterRecipeData, ClusterRecipe>(ref _fieldRecipesInAllClusters, data.RecipesInAllClusters);
						foreach (ClusterRecipeData entry in data.RecipesInAllClusters) {
							ClusterRecipe recipe = 
								ObjectInstanceHelper.GetOrCreateNonserverReference<ClusterRecipeData, ClusterRecipe>(SessionInstance, entry, _fieldRecipesInAllClusters, this);
							if((_fieldRecipesInAllClusters.Contains(recipe) == false)) _fieldRecipesInAllClusters.AddInternal(recipe, -1);
						}
						foreach(ClusterRecipe current in oldItemRemoved) _fieldRecipesInAllClusters.RemoveInternal(current);
					} else {
						_fieldRecipesInAllClusters.ClearInternal();;
					}
				}
				// ClusterJob
				{
				if (_fieldRecipesInclusive == null) {
					List<Boolean> additionalParameters = new List<Boolean>();
					additionalParameters.Add(false);
					// RecipesInclusive uses the string-keyed dictionary pattern, with
					// ClusterRecipeList values parented to the dictionary.
					if(IsResourceObject) _fieldRecipesInclusive = new DictionaryProxy<String, ClusterRecipeList>(SessionInstance, this, false, additionalParameters);
					else {
						_fieldRecipesInclusive = new DictionaryProxy<String, ClusterRecipeList>(SessionInstance, this, AssociationId.ClusterJob_m_spRecipesInclusive, false, additionalParameters);
						_fieldRecipesInclusive.DictionaryAdding += new DictionaryChangeEvent(OnRecipesInclusiveAdding);
						_fieldRecipesInclusive.DictionaryRemoving += new DictionaryChangeEvent(OnRecipesInclusiveRemoving);
						_fieldRecipesInclusive.DictionaryClearing += new DictionaryChangeEvent(OnRecipesInclusiveClearing);
					}
					if (data.RecipesInclusive != null) {
						foreach (KeyValuePair<String, ClusterRecipeListData> pair in data.RecipesInclusive) {
							String key = pair.Key;
							ClusterRecipeList instance;
							instance = ObjectInstanceHelper.GetOrCreateNonserver<ClusterRecipeListData, ClusterRecipeList>(SessionInstance, pair.Value, _fieldRecipesInclusive, AssociationId.ClusterJob_m_spRecipesInclusive, false);
							_fieldRecipesInclusive.AddInternal(key, instance, -1L);
						}
				    }
					}
				else {
					if (data.RecipesInclusive != null) {
					Dictionary<String, ClusterRecipeListData> changedItems;
					// The steps are the same as for ClusterRecipes: add new keys, replace keys
					// listed in changedItems, remove stale keys, then re-parent the removed lists.
					Dictionary<String, ClusterRecipeList> oldItemRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<String, ClusterRecipeList, ClusterRecipeListData>(_fieldRecipesInclusive, data.RecipesInclusive, out changedItems);
						foreach (KeyValuePair<String, ClusterRecipeListData> pair in data.RecipesInclusive) {
							String key = pair.Key;
							ClusterRecipeList instance;
							instance = ObjectInstanceHelper.GetOrCreateNonserver<ClusterRecipeListData, ClusterRecipeList>(SessionInstance, pair.Value, _fieldRecipesInclusive, AssociationId.ClusterJob_m_spRecipesInclusive, false);
							if (_fieldRecipesInclusive.ContainsKey(key) == false) {
							_fieldRecipesInclusive.AddInternal(key, instance, -1L);
							} else if (changedItems.ContainsKey(key)) {
							_fieldRecipesInclusive.RemoveInternal(key);
							_fieldRecipesInclusive.AddInternal(key, instance, -1L);
							}else {
							_fieldRecipesInclusive.ContainsKey(key);
							}
						}
					foreach (KeyValuePair<String, ClusterRecipeList> pair in oldItemRemoved) {
						_fieldRecipesInclusive.RemoveInternal(pair.Key);
					}
					foreach (KeyValuePair<String, ClusterRecipeList> pair in oldItemRemoved) {
						if (pair.Value != null) {
							pair.Value.SetParent(_fieldRecipesInclusive, false, true);
							pair.Value.AddToServerObjectSubObjectCache(_fieldRecipesInclusive);
						}
					}
				} else {
					_fieldRecipesInclusive.ClearInternal();
				}
				}
				}
				// ClusterJob
				{
				if (_fieldRecipesExclusive == null) {
					List<Boolean> additionalParameters = new List<Boolean>();
					additionalParameters.Add(false);
					// RecipesExclusive mirrors RecipesInclusive under its own association id and
					// handlers.
					if(IsResourceObject) _fieldRecipesExclusive = new DictionaryProxy<String, ClusterRecipeList>(SessionInstance, this, false, additionalParameters);
					else {
						_fieldRecipesExclusive = new DictionaryProxy<String, ClusterRecipeList>(SessionInstance, this, AssociationId.ClusterJob_m_spRecipesExclusive, false, additionalParameters);
						_fieldRecipesExclusive.DictionaryAdding += new DictionaryChangeEvent(OnRecipesExclusiveAdding);
						_fieldRecipesExclusive.DictionaryRemoving += new DictionaryChangeEvent(OnRecipesExclusiveRemoving);
						_fieldRecipesExclusive.DictionaryClearing += new DictionaryChangeEvent(OnRecipesExclusiveClearing);
					}
					if (data.RecipesExclusive != null) {
						foreach (KeyValuePair<String, ClusterRecipeListData> pair in data.RecipesExclusive) {
							String key = pair.Key;
							ClusterRecipeList instance;
							instance = ObjectInstanceHelper.GetOrCreateNonserver<ClusterRecipeListData, ClusterRecipeList>(SessionInstance, pair.Value, _fieldRecipesExclusive, AssociationId.ClusterJob_m_spRecipesExclusive, false);
							_fieldRecipesExclusive.AddInternal(key, instance, -1L);
						}
				    }
					}
				else {
					if (data.RecipesExclusive != null) {
					Dictionary<String, ClusterRecipeListData> changedItems;
					// The same add, replace, remove and re-parent steps as for RecipesInclusive
					// apply here.
					Dictionary<String, ClusterRecipeList> oldItemRemoved = CollectionHelper.GetItemsToBeRemovedPrimiveKeyValueType<String, ClusterRecipeList, ClusterRecipeListData>(_fieldRecipesExclusive, data.RecipesExclusive, out changedItems);
						foreach (KeyValuePair<String, ClusterRecipeListData> pair in data.RecipesExclusive) {
							String key = pair.Key;
							ClusterRecipeList instance;
							instance = ObjectInstanceHelper.GetOrCreateNonserver<ClusterRecipeListData, ClusterRecipeList>(SessionInstance, pair.Value, _fieldRecipesExclusive, AssociationId.ClusterJob_m_spRecipesExclusive, false);
							if (_fieldRecipesExclusive.ContainsKey(key) == false) {
							_fieldRecipesExclusive.AddInternal(key, instance, -1L);
							} else if (changedItems.ContainsKey(key)) {
							_fieldRecipesExclusive.RemoveInternal(key);
							_fieldRecipesExclusive.AddInternal(key, instance, -1L);
							}else {
							_fieldRecipesExclusive.ContainsKey(key);
							}
						}
					foreach (KeyValuePair<String, ClusterRecipeList> pair in oldItemRemoved) {
						_fieldRecipesExclusive.RemoveInternal(pair.Key);
					}
					foreach (KeyValuePair<String, ClusterRecipeList> pair in oldItemRemoved) {
						if (pair.Value != null) {
							pair.Value.SetParent(_fieldRecipesExclusive, false, true);
							pair.Value.AddToServerObjectSubObjectCache(_fieldRecipesExclusive);
						}
					}
				} else {
					_fieldRecipesExclusive.ClearInternal();
				}
				}
				}
				// ClusterJob
				_fieldJobFolderId.SetOID(data.JobFolder_Long, SessionInstance);
				// FR remove pointer, pointer has to be changed
				_fieldJobFolder = null;
				// ClusterJob
				_fieldRecipeFolderId.SetOID(data.RecipeFolder_Long, SessionInstance);
				// FR remove pointer, pointer has to be changed
				_fieldRecipeFolder = null;
				// ClusterJob
				_fieldSetupFolderId.SetOID(data.SetupFolder_Long, SessionInstance);
				// FR remove pointer, pointer has to be changed
				_fieldSetupFolder = null;
				// ClusterJob
				_fieldTableFolderId.SetOID(data.TableFolder_Long, SessionInstance);
				// FR remove pointer, pointer has to be changed
				_fieldTableFolder = null;
				// ClusterJob
				_fieldInventoryId.SetOID(data.Inventory_Long, SessionInstance);
				// FR remove pointer, pointer has to be changed
				_fieldInventory = null;
				// ClusterJob
				_fieldRestrictionId.SetOID(data.Restriction_Long, SessionInstance);
				// FR remove pointer, pointer has to be changed
				_fieldRestriction = null;
				// ClusterJob
				{
				if (_fieldComments == null) {
					List<Boolean> additionalParameters = new List<Boolean>();
					additionalParameters.Add(false);
					// The Comments dictionary maps Int32 keys to strings and keeps the server's
					// collection record OID for each entry.
					if(IsResourceObject) _fieldComments = new DictionaryProxy<Int32, String>(SessionInstance, this, false, additionalParameters);
					else {
						_fieldComments = new DictionaryProxy<Int32, String>(SessionInstance, this, AssociationId.ClusterJob_m_spComments, false, additionalParameters);
						_fieldComments.DictionaryAdding += new DictionaryChangeEvent(OnCommentsAdding);
						_fieldComments.DictionaryRemoving += new DictionaryChangeEvent(OnCommentsRemoving);
						_fieldComments.DictionaryClearing += new DictionaryChangeEvent(OnCommentsClearing);
					}
					if (data.Comments_CR_Long != null) {
						// Each value in Comments_CR_Long is a pair of a record OID and the comment
						// text.
						foreach (KeyValuePair<Int32, KeyValuePair<Int64, String>> pair in data.Comments_CR_Long) {
							Int32 key = pair.Key;
							String value = pair.Value.Value;
							Int64 oid = pair.Value.Key;
							_fieldComments.AddInternal(key, value, oid);
						}
				    }
					}
				else {
					if (data.Comments_CR_Long != null) {
					// The stale keys are computed before the loop. Keys that are re-added below
					// are taken out of this list again.
					List<Int32> oldItemRemoved = CollectionHelper.GetItemsToBeRemovedSimple<String, Int32, String, Int32>(ref _fieldComments, data.Comments_CR_Long);
						foreach (KeyValuePair<Int32, KeyValuePair<Int64, String>> pair in data.Comments_CR_Long) {
							Int32 key = pair.Key;
							String value = pair.Value.Value;
							Int64 oid = pair.Value.Key;
							// An entry is left untouched when a record with the same key and OID
							// already exists. Example: if key 3 is held with OID 10 and the data
							// has key 3 with OID 11, key 3 is removed, dropped from
							// oldItemRemoved, and re-added with OID 11.
							if (_fieldComments.ContainsCollectionRecord(key, oid) == false) {
							if (_fieldComments.ContainsKey(key)) {
							_fieldComments.RemoveInternal(key);
							oldItemRemoved.Remove(key);
							}
							_fieldComments.AddInternal(key, value, oid);
							}
						}
					// Only the stale keys that remain in the list are removed here.
					foreach (Int32 itemKey in oldItemRemoved) {
						_fieldComments.RemoveInternal(itemKey);
					}
				} else {
					// Null Comments data on a reload clears the dictionary.
					_fieldComments.ClearInternal();
				}
				}
				}
				// ClusterJob
				if (_fieldExternalLinks == null) {

					// Resource objects get an unwired external-link list. Other objects get the
					// association id and all five handlers.
					if(IsResourceObject) _fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, false, false);
					else {
						_fieldExternalLinks = new ListProxy<ExternalLink>(SessionInstance, this, AssociationId.ClusterJob_m_spExternalLinks, false, false);
						_fieldExternalLinks.ListAdding += new ListChangeEvent(OnExternalLinksAdding);
						_fieldExternalLinks.ListRemoving += new ListChangeEvent(OnExternalLinksRemoving);
						_fieldExternalLinks.ListClearing += new ListChangeEvent(OnExternalLinksClearing);
						_fieldExternalLinks.ListSwapping += new ListChangeEvent(OnExternalLinksSwapping);
						_fieldExternalLinks.ListMoving += new ListChangeEvent(OnExternalLinksMoving);
					}
					if (data.ExternalLinks != null) {
						foreach (ExternalLinkData positionalElement in data.ExternalLinks) {
							ExternalLink instance = 
								ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkData, ExternalLink>(SessionInstance, positionalElement, _fieldExternalLinks, AssociationId.ClusterJob_m_spExternalLinks, false);
							// External links are appended in data order, with no record OID.
							_fieldExternalLinks.AddInternal(instance, -1);
						}
					}
				} else if (data.ExternalLinks != null) {
					// The reload works by position, as for Jobs. Positions the helper maps reuse
					// and reload their existing ExternalLink, and the remaining positions get a
					// new instance.
					Dictionary<Int64, ExternalLink> oldIndexesAndObjects = CollectionHelper.GetNewIndexesAndObjects<ExternalLinkData, ExternalLink>(_fieldExternalLinks, data.ExternalLinks);
					List<ExternalLink> newListData = new List<ExternalLink>(data.ExternalLinks.Count);
					Int32 idx = 0;
					foreach (ExternalLinkData positionalElement in data.ExternalLinks) {
						ExternalLink instance = null;
						if (oldIndexesAndObjects.ContainsKey(idx)) {
							instance = oldIndexesAndObjects[idx];
							instance.LoadData(positionalElement);
						} else {
							instance = ObjectInstanceHelper.GetOrCreateNonserver<ExternalLinkData, ExternalLink>(SessionInstance, positionalElement, _fieldExternalLinks, AssociationId.ClusterJob_m_spExternalLinks, false);
						}
						newListData.Add(instance);
						idx = idx + 1;
					}
					// SyncInternal takes a plain ordered list, because external links carry no
					// record OIDs.
					_fieldExternalLinks.SyncInternal(newListData);
				} else {
					// Null ExternalLinks data on a reload clears the list.
					_fieldExternalLinks.ClearInternal();;
				}
				// The object type is set only after every member has been loaded.
				UpdateObjectType(ObjectType.ClusterJob);
				// The completion hook receives the same data object once all fields and
				// collections are in place.
				OnLoadDataComplete(data);
				// This is the last step, so an exception anywhere above propagates with IsLoaded
				// still false. The lock is still released when that happens.
				IsLoaded = true;
			}
		}

	}
}

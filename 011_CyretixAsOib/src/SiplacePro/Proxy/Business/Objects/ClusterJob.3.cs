/*
 * Exposes part of the ClusterJob proxy's model: a stream aggregate, four folder references, an
 * inventory coupler and four recipe collections. Reference getters resolve their object lazily
 * from a stored id through the session and cache it. Setters skip no-op assignments and validate
 * the new value. They then hand a lambda to CommitWithRetries, which runs it inside a
 * TransactionScope and reruns it on communication failures. Inside each lambda the server call
 * comes first, then RollbackManager is given the previous value, and only then is the cached field
 * replaced.
 */
using System;
using System.ComponentModel;
using System.Net.Sockets;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class ClusterJob
    {
        /// <summary>
        /// Aggregate property: the job holds the StreamWrapper itself rather than an id. Assigning
        /// a wrapper makes this job its parent and registers it in the sub-object cache. A replaced
        /// wrapper is detached from both.
        /// </summary>
        [Documentation("XMLClusterKeyData")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Aggregate)]
        public StreamWrapper XMLClusterKeyData
        {
            get
            {
                return _fieldXMLClusterKeyData;
            }
            set
            {
                // Skips the assignment when the current wrapper equals the new one. When the field
                // is null this check is not made, so assigning null over null still reaches the
                // server with a null OID.
                if (_fieldXMLClusterKeyData != null && _fieldXMLClusterKeyData.Equals(value))
                {
                    return;
                }

                // Runs before the transaction opens, so an exception here leaves both server and
                // local state unchanged.
                ValidateObjectSessionInstances(value);
                CommitWithRetries("ClusterJob:ProxyBiz.StreamWrapper XMLClusterKeyData: Got exception!", () =>
                {
                    // Detaches the old wrapper before the new one is linked. The reference check
                    // keeps an identical instance from being detached and then re-parented in the
                    // same call.
                    if (_fieldXMLClusterKeyData != null && !ReferenceEquals(_fieldXMLClusterKeyData, value))
                    {
                        _fieldXMLClusterKeyData.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    if (value != null)
                    {
                        // The server call comes first. If it throws a CommunicationException the
                        // lambda reruns, and because no local field has changed yet, the retry
                        // starts from the same state.
                        GetChannel().set_XMLClusterKeyData(OID, value.OID);
                        // RollbackManager receives the previous wrapper because this runs before
                        // the field is overwritten. Moving it after the assignment would record
                        // the new value instead.
                        RollbackManager.Set(_fieldXMLClusterKeyData, Types.PropertyId.ClusterJob_XMLClusterKeyData, this);
                        _fieldXMLClusterKeyData = value;
                        // The parent link and cache registration are made only after the server
                        // has accepted the new OID.
                        _fieldXMLClusterKeyData.SetParent(this, false, true);
                        _fieldXMLClusterKeyData.AddToServerObjectSubObjectCache(this);
                    }
                    else
                    {
                        // Clears the aggregate on the server. The old wrapper was already detached
                        // at the start of the lambda.
                        GetChannel().set_XMLClusterKeyData(OID, null);
                        RollbackManager.Set(_fieldXMLClusterKeyData, Types.PropertyId.ClusterJob_XMLClusterKeyData, this);
                        _fieldXMLClusterKeyData = null;
                    }
                });
            }
        }

        /// <summary>
        /// String-keyed dictionary of ClusterRecipe values. There is no setter: the backing proxy
        /// is returned as is, so callers change entries through it. This getter makes no lazy load
        /// or server call.
        /// </summary>
        [Documentation("ClusterRecipes")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.String)]
        [CollectionType("ClusterRecipe", CollectionTypeAttribute.PartType.Value, 1, Types.ObjectStereotype.Object)]
        [PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public DictionaryProxy<string, ClusterRecipe> ClusterRecipes
        {
            get { return _fieldClusterRecipes; }
        }

        /// <summary>
        /// List whose items the CollectionType attribute marks as ReferenceNonServerObject. Like
        /// the dictionaries, it is exposed only through its backing proxy and cannot be replaced.
        /// </summary>
        [Documentation("The Recipes in RecipesInAllClusters must be in all Jobs the ClusterOptimizer creates.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ClusterRecipe", CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.ReferenceNonServerObject)]
        [PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public ListProxy<ClusterRecipe> RecipesInAllClusters
        {
            get { return _fieldRecipesInAllClusters; }
        }

        /// <summary>
        /// Maps a string key to a ClusterRecipeList. The getter returns the backing proxy directly,
        /// so edits go through DictionaryProxy.
        /// </summary>
        [Documentation("With the help of RecipesInclusive, it can be controlled, which Recipes must be kept together in the same Jobs, the ClusterOptimier creates.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.String)]
        [CollectionType("ClusterRecipeList", CollectionTypeAttribute.PartType.Value, 1, Types.ObjectStereotype.Object)]
        [PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public DictionaryProxy<string, ClusterRecipeList> RecipesInclusive
        {
            get { return _fieldRecipesInclusive; }
        }

        /// <summary>
        /// Same shape and access pattern as RecipesInclusive, backed by its own field.
        /// </summary>
        [Documentation("With the help of RecipesExclusive, it can be controlled, which Recipes are not allowed to be together in the same Jobs, the ClusterOptimier creates.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.String)]
        [CollectionType("ClusterRecipeList", CollectionTypeAttribute.PartType.Value, 1, Types.ObjectStereotype.Object)]
        [PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public DictionaryProxy<string, ClusterRecipeList> RecipesExclusive
        {
            get { return _fieldRecipesExclusive; }
        }

        /// <summary>
        /// Reference property that keeps two pieces of state: the id _fieldJobFolderId and the
        /// cached Folder. The id drives lazy loading, and the setter updates both together.
        /// </summary>
        [Documentation("This is the folder, where the Jobs created by the ClusterOptimizer are written to.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Reference)]
        public Folder JobFolder
        {
            get
            {
                try
                {
                    // Resolves the folder only when nothing is cached and the id is loaded, then
                    // caches it so later reads skip the session lookup. With no loaded id the
                    // getter returns null.
                    if (_fieldJobFolder == null && _fieldJobFolderId.IsLoaded)
                    {
                        _fieldJobFolder = SessionInstance.GetFolder(_fieldJobFolderId);
                    }
                    return _fieldJobFolder;
                }
                catch (Exception ex)
                {
                    // Logs with the property name, then uses a bare throw so the caller receives
                    // the original exception and stack trace.
                    Logger.DoLog("ClusterJob:ProxyBiz.Folder JobFolder: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set
            {
                // Two no-op cases return here without a server call: the same folder is already
                // cached, or null is assigned while no id is loaded. For example, clearing the
                // folder on a job that never had one exits at this point.
                if ((_fieldJobFolder != null && _fieldJobFolder.Equals(value)) || (!_fieldJobFolderId.IsLoaded && value == null))
                {
                    return;
                }

                ValidateObjectSessionInstances(value);
                CommitWithRetries("ClusterJob:ProxyBiz.Folder JobFolder: Got exception!", () =>
                {
                    if (value != null)
                    {
                        // A non-null folder goes through set_JobFolderRef with the folder's OID,
                        // while clearing uses set_JobFolder with null. Either way the id is
                        // updated together with the cached field, so getter and setter stay
                        // consistent.
                        GetChannel().set_JobFolderRef(OID, value.OID);
                        _fieldJobFolderId.SetOID(value.OID, SessionInstance);
                        RollbackManager.Set(_fieldJobFolder, Types.PropertyId.ClusterJob_JobFolder, this);
                        _fieldJobFolder = value;
                    }
                    else
                    {
                        GetChannel().set_JobFolder(OID, null);
                        // When clearing, the id is reset with OID 0 before the rollback record and
                        // the cache are updated.
                        _fieldJobFolderId.SetOID(0, SessionInstance);
                        RollbackManager.Set(_fieldJobFolder, Types.PropertyId.ClusterJob_JobFolder, this);
                        _fieldJobFolder = null;
                    }
                });
            }
        }

        /// <summary>
        /// Same lazy-get, no-op check and commit pattern as JobFolder. It has its own id, cached
        /// field, channel methods and PropertyId.
        /// </summary>
        [Documentation("This is the folder, where the Recipes created by the ClusterOptimizer are written to.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Reference)]
        public Folder RecipeFolder
        {
            get
            {
                try
                {
                    // The lookup runs through SessionInstance.GetFolder only on the first read
                    // after the id is loaded.
                    if (_fieldRecipeFolder == null && _fieldRecipeFolderId.IsLoaded)
                    {
                        _fieldRecipeFolder = SessionInstance.GetFolder(_fieldRecipeFolderId);
                    }
                    return _fieldRecipeFolder;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ClusterJob:ProxyBiz.Folder RecipeFolder: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set
            {
                if ((_fieldRecipeFolder != null && _fieldRecipeFolder.Equals(value)) || (!_fieldRecipeFolderId.IsLoaded && value == null))
                {
                    return;
                }

                ValidateObjectSessionInstances(value);
                CommitWithRetries("ClusterJob:ProxyBiz.Folder RecipeFolder: Got exception!", () =>
                {
                    if (value != null)
                    {
                        // The server is updated before _fieldRecipeFolderId, so a retried attempt
                        // finds the id unchanged.
                        GetChannel().set_RecipeFolderRef(OID, value.OID);
                        _fieldRecipeFolderId.SetOID(value.OID, SessionInstance);
                        RollbackManager.Set(_fieldRecipeFolder, Types.PropertyId.ClusterJob_RecipeFolder, this);
                        _fieldRecipeFolder = value;
                    }
                    else
                    {
                        GetChannel().set_RecipeFolder(OID, null);
                        _fieldRecipeFolderId.SetOID(0, SessionInstance);
                        RollbackManager.Set(_fieldRecipeFolder, Types.PropertyId.ClusterJob_RecipeFolder, this);
                        _fieldRecipeFolder = null;
                    }
                });
            }
        }

        /// <summary>
        /// Follows the JobFolder pattern for the setup folder: the id plus cached Folder, the
        /// ...Ref call when setting and the plain call with null when clearing.
        /// </summary>
        [Documentation("This is the folder, where the Setups created by the ClusterOptimizer are written to.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Reference)]
        public Folder SetupFolder
        {
            get
            {
                try
                {
                    if (_fieldSetupFolder == null && _fieldSetupFolderId.IsLoaded)
                    {
                        _fieldSetupFolder = SessionInstance.GetFolder(_fieldSetupFolderId);
                    }
                    return _fieldSetupFolder;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ClusterJob:ProxyBiz.Folder SetupFolder: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set
            {
                // Equal folder or a null assignment with no loaded id leaves the server untouched.
                if ((_fieldSetupFolder != null && _fieldSetupFolder.Equals(value)) || (!_fieldSetupFolderId.IsLoaded && value == null))
                {
                    return;
                }

                ValidateObjectSessionInstances(value);
                CommitWithRetries("ClusterJob:ProxyBiz.Folder SetupFolder: Got exception!", () =>
                {
                    if (value != null)
                    {
                        GetChannel().set_SetupFolderRef(OID, value.OID);
                        _fieldSetupFolderId.SetOID(value.OID, SessionInstance);
                        RollbackManager.Set(_fieldSetupFolder, Types.PropertyId.ClusterJob_SetupFolder, this);
                        _fieldSetupFolder = value;
                    }
                    else
                    {
                        GetChannel().set_SetupFolder(OID, null);
                        _fieldSetupFolderId.SetOID(0, SessionInstance);
                        RollbackManager.Set(_fieldSetupFolder, Types.PropertyId.ClusterJob_SetupFolder, this);
                        _fieldSetupFolder = null;
                    }
                });
            }
        }

        /// <summary>
        /// Follows the JobFolder pattern for the table folder, with ClusterJob_TableFolder as the
        /// rollback PropertyId.
        /// </summary>
        [Documentation("This is the folder, where the Tables created by the ClusterOptimizer are written to.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Reference)]
        public Folder TableFolder
        {
            get
            {
                try
                {
                    if (_fieldTableFolder == null && _fieldTableFolderId.IsLoaded)
                    {
                        _fieldTableFolder = SessionInstance.GetFolder(_fieldTableFolderId);
                    }
                    return _fieldTableFolder;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ClusterJob:ProxyBiz.Folder TableFolder: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set
            {
                if ((_fieldTableFolder != null && _fieldTableFolder.Equals(value)) || (!_fieldTableFolderId.IsLoaded && value == null))
                {
                    return;
                }

                ValidateObjectSessionInstances(value);
                CommitWithRetries("ClusterJob:ProxyBiz.Folder TableFolder: Got exception!", () =>
                {
                    if (value != null)
                    {
                        GetChannel().set_TableFolderRef(OID, value.OID);
                        _fieldTableFolderId.SetOID(value.OID, SessionInstance);
                        // The previous folder is recorded here, while _fieldTableFolder still
                        // holds it.
                        RollbackManager.Set(_fieldTableFolder, Types.PropertyId.ClusterJob_TableFolder, this);
                        _fieldTableFolder = value;
                    }
                    else
                    {
                        GetChannel().set_TableFolder(OID, null);
                        _fieldTableFolderId.SetOID(0, SessionInstance);
                        RollbackManager.Set(_fieldTableFolder, Types.PropertyId.ClusterJob_TableFolder, this);
                        _fieldTableFolder = null;
                    }
                });
            }
        }

        /// <summary>
        /// Coupler property that also pairs an id with a cached object. Its getter resolves through
        /// ObjectInstanceHelper.GetOrCreateServerFromCoupler instead of a folder lookup.
        /// </summary>
        [Documentation("The FeederInvetory for the Cluster Job")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue((string)null)]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Coupler)]
        public Inventory Inventory
        {
            get
            {
                try
                {
                    if (_fieldInventory == null && _fieldInventoryId.IsLoaded)
                    {
                        // The coupler helper is given the session and the stored id, and its
                        // result is cached until the setter replaces it.
                        _fieldInventory = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Inventory>(SessionInstance, _fieldInventoryId);
                    }
                    return _fieldInventory;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("ClusterJob:ProxyBiz.Inventory Inventory: Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
            set
            {
                if ((_fieldInventory != null && _fieldInventory.Equals(value)) || (!_fieldInventoryId.IsLoaded && value == null))
                {
                    return;
                }

                ValidateObjectSessionInstances(value);
                CommitWithRetries("ClusterJob:ProxyBiz.Inventory Inventory: Got exception!", () =>
                {
                    if (value != null)
                    {
                        GetChannel().set_InventoryRef(OID, value.OID);
                        _fieldInventoryId.SetOID(value.OID, SessionInstance);
                        // ClusterJob_InventoryRef is the PropertyId for both the set and the clear
                        // branch.
                        RollbackManager.Set(_fieldInventory, Types.PropertyId.ClusterJob_InventoryRef, this);
                        _fieldInventory = value;
                    }
                    else
                    {
                        GetChannel().set_Inventory(OID, null);
                        _fieldInventoryId.SetOID(0, SessionInstance);
                        RollbackManager.Set(_fieldInventory, Types.PropertyId.ClusterJob_InventoryRef, this);
                        _fieldInventory = null;
                    }
                });
            }
        }

        /// <summary>
        /// Runs a server update inside a transaction, retrying on communication failures
        /// until the session's retry limit is reached.
        /// </summary>
        /// <param name="failureMessage">Message logged when an unexpected error occurs.</param>
        /// <param name="update">The update to send to the server.</param>
        private void CommitWithRetries(string failureMessage, Action update)
        {
            // The scope is bound to the session. It reaches Commit only after the loop; an
            // exception thrown out of the loop leaves the using block, which disposes the scope
            // without committing.
            using (TransactionScope scope = new TransactionScope(SessionInstance))
            {
                int attempt = 0;
                // The loop never increments attempt itself: the counter changes only through the
                // ref parameters of the ReliableChannelHelper calls. If MaxNumberOfRetryAttempts
                // is 0, the body never runs, update is not invoked, and Commit below still
                // executes.
                while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // If the service is marked dead and the session is not initializing, the
                        // update is not attempted this pass. ForceCheckAlive gets the counter, and
                        // continue re-tests the loop condition.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            continue;
                        }

                        update();
                        // A completed update marks the service alive, so the next commit goes
                        // straight to update without the alive check.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ex)
                    {
                        // Communication and socket failures go to the helper with the counter, and
                        // the loop then reruns the whole update lambda from its first line. This
                        // is why each lambda calls the server before touching local state.
                        ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                    }
                    catch (SocketException ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempt, ex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Any other exception is logged with the caller's message and rethrown
                        // without retrying, so one bad update aborts the transaction at once.
                        Logger.DoLog(failureMessage, Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                // Runs once after the loop, whether it ended by break after a successful update or
                // because attempt reached the session's limit.
                scope.Commit();
            }
        }
    }
}

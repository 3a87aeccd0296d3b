/*
 * Exposes a ClusterJob's collections and its references to three folders, an optimizer id string
 * and an XML key-data stream, and pushes each scalar change to the server. The collection getters
 * only hand back backing fields. The folder getters resolve a stored object id into a Folder
 * through the session the first time they are read, and cache the result. Every setter follows one
 * sequence: return early if nothing changed, open a TransactionScope, take LockObject, and loop
 * until the write succeeds, a non-communication error is rethrown, or the retry counter reaches
 * the session maximum. A successful write calls the channel first, then updates the local id and
 * the RollbackManager entry with the old value, then the cached field, and finally commits.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using IReferableNamedObject = Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReferableNamedObject;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class ClusterJob : ServerObjectBase, IReferableNamedObject
    {
        #region Collections
        /// <summary>These are the Jobs created by the Cluster Optimizer.</summary>
        [Model(true)][Documentation("These are the Jobs created by the Cluster Optimizer.")]
        [CollectionType("Job", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.ServerObject, PropertyId.JobRefCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ListProxy<Job> Jobs
        {
            // Returns the backing field as it stands, with no server call, lock or lazy load, so
            // callers share the same list instance that the rest of the class fills.
            get { return _fieldJobs; }
        }
        /// <summary>Link to associated Component Max Setup Counts</summary>
        [Model(true)][Documentation("Link to associated Component Max Setup Counts")]
        [CollectionType("Component", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.ServerObject, PropertyId.CompMaxSetupCountCollection_Token1)]
        [CollectionType("ComponentMaxSetupCount", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.CompMaxSetupCountCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DictionaryProxy<Component, ComponentMaxSetupCount> CompMaxSetupCounts
        {
            // Plain field read. The two CollectionType attributes describe the key part
            // (Component, a server object) and the value part (ComponentMaxSetupCount) with
            // separate PropertyId tokens.
            get { return _fieldCompMaxSetupCounts; }
        }
        /// <summary>XMLClusterParams</summary>
        [Model(true)][Documentation("XMLClusterParams")]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.XMLOptParamCollection_Token1)]
        [CollectionType("StreamWrapper", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.XMLOptParamCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DictionaryProxy<string, StreamWrapper> XMLClusterParams
        {
            // Plain field read of a string-keyed dictionary whose values are StreamWrapper
            // objects, described by two CollectionType tokens.
            get { return _fieldXMLClusterParams; }
        }

        /// <summary>The Recipes in RecipesInAllClusters must be in all Jobs the Cluster Optimizer creates.</summary>
        [Model(true)][Documentation("The Recipes in RecipesInAllClusters must be in all Jobs the Cluster Optimizer creates.")]
        [CollectionType("ClusterRecipe", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.ReferenceNonServerObject, PropertyId.ClusterRecipeRefCollection_Token1)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ListProxy<ClusterRecipe> RecipesInAllClusters
        {
            // Plain field read; its elements are tagged ReferenceNonServerObject, unlike Jobs,
            // whose elements are tagged ServerObject.
            get { return _fieldRecipesInAllClusters; }
        }
        /// <summary>With the help of RecipesInclusive, it can be controlled, which Recipes must be kept together in the same Jobs, the Cluster Optimizer creates.</summary>
        [Model(true)][Documentation("With the help of RecipesInclusive, it can be controlled, which Recipes must be kept together in the same Jobs, the Cluster Optimizer creates.")]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.ClusterCollection_Token1)]
        [CollectionType("ClusterRecipeList", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ClusterCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DictionaryProxy<string, ClusterRecipeList> RecipesInclusive
        {
            // Plain field read. RecipesInclusive and RecipesExclusive carry identical
            // ClusterCollection tokens, so only the property itself tells the two apart.
            get { return _fieldRecipesInclusive; }
        }
        /// <summary>With the help of RecipesExclusive, it can be controlled, which Recipes are not allowed to be together in the same Jobs, the Cluster Optimizer 
        ///creates.</summary>
        [Model(true)][Documentation("With the help of RecipesExclusive, it can be controlled, which Recipes are not allowed to be together in the same Jobs, the" +
" Cluster Optimizer creates.")]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.ClusterCollection_Token1)]
        [CollectionType("ClusterRecipeList", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ClusterCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DictionaryProxy<string, ClusterRecipeList> RecipesExclusive
        {
            // Plain field read of the exclusive groups, with the same key and value types as
            // RecipesInclusive.
            get { return _fieldRecipesExclusive; }
        }
        #endregion

        #region Properties
        /// <summary>ClusterRecipes</summary>
        [Model(true)][Documentation("ClusterRecipes")]
        [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.ClusterRecipeCollection_Token1)]
        [CollectionType("ClusterRecipe", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object, PropertyId.ClusterRecipeCollection_Token2)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DictionaryProxy<string, ClusterRecipe> ClusterRecipes
        {
            // Plain field read, even though it sits in the Properties region and not with the
            // other collections.
            get { return _fieldClusterRecipes; }
        }
        /// <summary>This is the folder, where the Jobs created by the Cluster Optimizer are written to.</summary>
        [Model(true)][Documentation("This is the folder, where the Jobs created by the Cluster Optimizer are written to.")]
        [PropertyStereoType(PropertyType.Reference)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Folder JobFolder
        {
            get 
            { 
                // The logging context is named after the accessor and is disposed when the block
                // ends, so log entries written inside, including the error below, carry it.
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.Folder JobFolder")) 
                {
                   try 
                   {
                        // Lazy resolve. The session is asked only while nothing is cached and an
                        // id has been loaded. Once a Folder is stored, later reads return it
                        // without asking again. With no loaded id the getter returns null.
                        if (_fieldJobFolder == null && _fieldJobFolderId.IsLoaded)
                        {
                            _fieldJobFolder = SessionInstance.GetFolder(_fieldJobFolderId);
                        }
                        return _fieldJobFolder; 
                   }
                   catch (Exception exception)
                   {
                       // Logs the failure with this accessor's name, then rethrows with a bare
                       // throw so the original stack trace reaches the caller.
                       Logger.DoLog("ClusterJob:ProxyBiz.Folder JobFolder: Got exception!", Logger.LogLevel.Error,
                                    exception, new object[0]);
                       throw;
                   }
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.Folder JobFolder")) 
                {
                    // && binds tighter than ||, so this reads as (cached folder is non-null and
                    // equals value) or (no id loaded and value is null). For example, with cached
                    // null and a loaded id, even a null value proceeds to the server. A value
                    // equal to the not-yet-fetched folder is also written again.
                    if ((_fieldJobFolder != null) && (_fieldJobFolder.Equals(value)) || 
                        (!_fieldJobFolderId.IsLoaded) && value == null)
                    {
                        return;
                    }
                    // Runs before the transaction and the lock are taken, so anything it throws
                    // leaves no open scope behind.
                    ValidateObjectSessionInstances(value);
                    // Commit below is reached only if the loop ends without an exception. A
                    // rethrown error skips Commit and disposes the scope uncommitted.
                    using (TransactionScope transScope = new TransactionScope(SessionInstance)) 
                    {
                        // The helpers take this counter by ref and advance it. The loop stops once
                        // it reaches SessionInstance.MaxNumberOfRetryAttempts.
                        int retryAttempts = 0;
                        // All waiting and retries happen while holding LockObject, so a second
                        // setter on this object waits until this write has finished or given up.
                        lock (LockObject) 
                        {
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) 
                            {
                                try 
                                {
                                    // While the session is flagged not alive and is not
                                    // initializing, the helper probes liveness and may advance the
                                    // counter. The continue then rechecks the loop bound, so a
                                    // write is attempted only once the service looks alive or the
                                    // attempts have run out.
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    if (value != null) 
                                    {
                                        // The remote write comes first. If it throws, the id, the
                                        // rollback entry and the cached folder are left untouched
                                        // for the next attempt.
                                        GetChannel().set_JobFolderRef_Long(OID_Long, value.OID_Long);
                                        _fieldJobFolderId.SetOID(value.OID_Long, SessionInstance);
                                        // The old folder, which may be null, is handed to
                                        // RollbackManager under ClusterJob_JobFolder before it is
                                        // overwritten, so the previous reference can be restored.
                                        RollbackManager.Set(_fieldJobFolder, PropertyId.ClusterJob_JobFolder, this);
                                        _fieldJobFolder = value;
                                    }
                                    else 
                                    {
                                        // Clearing uses the non-Ref channel method with null and
                                        // resets the stored id to 0. After that, IsLoaded decides
                                        // whether the getter tries to resolve anything.
                                        GetChannel().set_JobFolder_Long(OID_Long, null);
                                        _fieldJobFolderId.SetOID(0, SessionInstance);
                                        RollbackManager.Set(_fieldJobFolder, PropertyId.ClusterJob_JobFolder, this);
                                        _fieldJobFolder = null;
                                    }
                                    // Marking the service alive after a successful call lets later
                                    // setters skip the liveness probe. The break then leaves the
                                    // retry loop.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception) 
                                {
                                    // Communication and socket errors are not rethrown here. The
                                    // helper updates the counter and the loop tries again, while
                                    // any other exception type is logged and rethrown.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("ClusterJob:ProxyBiz.Folder JobFolder: Got exception!", Logger.LogLevel.Error,
                                                 exception, new object[0]);
                                    throw;
                                }
                            }
                        }
                        // Committed once the loop has ended without an exception.
                        transScope.Commit();
                    }
                }
            }
        }
        /// <summary>This is the folder, where the Recipes created by the Cluster Optimizer are written to.</summary>
        [Model(true)][Documentation("This is the folder, where the Recipes created by the Cluster Optimizer are written to.")]
        [PropertyStereoType(PropertyType.Reference)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Folder RecipeFolder
        {
            get 
            { 
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.Folder RecipeFolder")) 
                {
                   try 
                   {
                        // Same lazy lookup as JobFolder, driven by the recipe folder id. It
                        // returns null while no id is loaded.
                        if (_fieldRecipeFolder == null && _fieldRecipeFolderId.IsLoaded)
                        {
                            _fieldRecipeFolder = SessionInstance.GetFolder(_fieldRecipeFolderId);
                        }
                        return _fieldRecipeFolder; 
                   }
                   catch (Exception exception)
                   {
                       Logger.DoLog("ClusterJob:ProxyBiz.Folder RecipeFolder: Got exception!", Logger.LogLevel.Error,
                                    exception, new object[0]);
                       throw;
                   }
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.Folder RecipeFolder")) 
                {
                    // Same early-exit test as JobFolder: equal non-null cache, or no loaded id
                    // together with a null value.
                    if ((_fieldRecipeFolder != null) && (_fieldRecipeFolder.Equals(value)) || 
                        (!_fieldRecipeFolderId.IsLoaded) && value == null)
                    {
                        return;
                    }
                    ValidateObjectSessionInstances(value);
                    using (TransactionScope transScope = new TransactionScope(SessionInstance)) 
                    {
                        int retryAttempts = 0;
                        lock (LockObject) 
                        {
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) 
                            {
                                try 
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    if (value != null) 
                                    {
                                        // Remote write first, then the local id, the rollback
                                        // entry holding the old recipe folder, and the cache, in
                                        // that order.
                                        GetChannel().set_RecipeFolderRef_Long(OID_Long, value.OID_Long);
                                        _fieldRecipeFolderId.SetOID(value.OID_Long, SessionInstance);
                                        RollbackManager.Set(_fieldRecipeFolder, PropertyId.ClusterJob_RecipeFolder, this);
                                        _fieldRecipeFolder = value;
                                    }
                                    else 
                                    {
                                        // Clearing sends null through set_RecipeFolder_Long and
                                        // stores id 0, mirroring the JobFolder branch.
                                        GetChannel().set_RecipeFolder_Long(OID_Long, null);
                                        _fieldRecipeFolderId.SetOID(0, SessionInstance);
                                        RollbackManager.Set(_fieldRecipeFolder, PropertyId.ClusterJob_RecipeFolder, this);
                                        _fieldRecipeFolder = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("ClusterJob:ProxyBiz.Folder RecipeFolder: Got exception!", Logger.LogLevel.Error,
                                                 exception, new object[0]);
                                    throw;
                                }
                            }
                        }
                        transScope.Commit();
                    }
                }
            }
        }
        /// <summary>This is the folder, where the Setups created by the Cluster Optimizer are written to.</summary>
        [Model(true)][Documentation("This is the folder, where the Setups created by the Cluster Optimizer are written to.")]
        [PropertyStereoType(PropertyType.Reference)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Folder SetupFolder
        {
            get 
            { 
                using (new Log4NetRuntimeContextScope("get_ProxyBiz.Folder SetupFolder")) 
                {
                   try 
                   {
                        // Same lazy lookup, keyed by the setup folder id and cached after the
                        // first successful resolve.
                        if (_fieldSetupFolder == null && _fieldSetupFolderId.IsLoaded)
                        {
                            _fieldSetupFolder = SessionInstance.GetFolder(_fieldSetupFolderId);
                        }
                        return _fieldSetupFolder; 
                   }
                   catch (Exception exception)
                   {
                       Logger.DoLog("ClusterJob:ProxyBiz.Folder SetupFolder: Got exception!", Logger.LogLevel.Error,
                                    exception, new object[0]);
                       throw;
                   }
                }
            }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.Folder SetupFolder")) 
                {
                    // Same precedence as the other folder setters: a null value skips the server
                    // only when no setup folder id is loaded.
                    if ((_fieldSetupFolder != null) && (_fieldSetupFolder.Equals(value)) || 
                        (!_fieldSetupFolderId.IsLoaded) && value == null)
                    {
                        return;
                    }
                    ValidateObjectSessionInstances(value);
                    using (TransactionScope transScope = new TransactionScope(SessionInstance)) 
                    {
                        int retryAttempts = 0;
                        lock (LockObject) 
                        {
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) 
                            {
                                try 
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    if (value != null) 
                                    {
                                        // Only the folder's OID is sent. The local id is then set
                                        // from the same OID, so the getter and the server agree on
                                        // the reference.
                                        GetChannel().set_SetupFolderRef_Long(OID_Long, value.OID_Long);
                                        _fieldSetupFolderId.SetOID(value.OID_Long, SessionInstance);
                                        RollbackManager.Set(_fieldSetupFolder, PropertyId.ClusterJob_SetupFolder, this);
                                        _fieldSetupFolder = value;
                                    }
                                    else 
                                    {
                                        // Clearing path: null goes to the server, the id becomes
                                        // 0, and the old setup folder is recorded for rollback
                                        // before the cache is emptied.
                                        GetChannel().set_SetupFolder_Long(OID_Long, null);
                                        _fieldSetupFolderId.SetOID(0, SessionInstance);
                                        RollbackManager.Set(_fieldSetupFolder, PropertyId.ClusterJob_SetupFolder, this);
                                        _fieldSetupFolder = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("ClusterJob:ProxyBiz.Folder SetupFolder: Got exception!", Logger.LogLevel.Error,
                                                 exception, new object[0]);
                                    throw;
                                }
                            }
                        }
                        transScope.Commit();
                    }
                }
            }
        }
        /// <summary>Contains the Optimizer Id</summary>
        [Model(true)][Documentation("Contains the Optimizer Id")]
        [RangeValue(50)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue("")]
        public string OptimizerId
        {
            // Returns the cached string directly, with no server round trip.
            get { return _fieldOptimizerId; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_string OptimizerId")) 
                {
                    // The static string.Equals also handles a null current value. Assigning null
                    // when the field is non-null passes the check and sends null to the server.
                    if (string.Equals(_fieldOptimizerId, value)) 
                    {
                        return;
                    }
                    // No ValidateObjectSessionInstances call here, since the value is a plain
                    // string and not a session object.
                    using (TransactionScope transScope = new TransactionScope(SessionInstance)) 
                    {
                        int retryAttempts = 0;
                        lock (LockObject) 
                        {
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) 
                            {
                                try 
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    // The new string goes to the server unchanged. RollbackManager
                                    // records the previous string before the field is replaced.
                                    GetChannel().set_OptimizerId_Long(OID_Long, value);
                                    RollbackManager.Set(_fieldOptimizerId, PropertyId.ClusterJob_OptimizerId, this);
                                    _fieldOptimizerId = value;
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("ClusterJob:string OptimizerId: Got exception!", Logger.LogLevel.Error,
                                                 exception, new object[0]);
                                    throw;
                                }
                            }
                        }
                        // Reached only when the loop ends without an exception, as in the folder
                        // setters.
                        transScope.Commit();
                    }
                }
            }
        }
        /// <summary>XMLClusterKeyData</summary>
        [Model(true)][Documentation("XMLClusterKeyData")]
        [PropertyStereoType(PropertyType.Aggregate)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public StreamWrapper XMLClusterKeyData
        {
            // Returns the cached StreamWrapper without contacting the server.
            get { return _fieldXMLClusterKeyData; }
            set
            {
                using (new Log4NetRuntimeContextScope("set_ProxyBiz.StreamWrapper XMLClusterKeyData")) 
                {
                    // Unlike the folder setters, the early exit needs a non-null cache. With
                    // cached null and value null the setter still sends null to the server.
                    if (_fieldXMLClusterKeyData != null && _fieldXMLClusterKeyData.Equals(value)) 
                    {
                        return;
                    }
                    ValidateObjectSessionInstances(value);
                    using (TransactionScope transScope = new TransactionScope(SessionInstance)) 
                    {
                        int retryAttempts = 0;
                        lock (LockObject) 
                        {
                            while (retryAttempts < SessionInstance.MaxNumberOfRetryAttempts) 
                            {
                                try 
                                {
                                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) 
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                                        continue;
                                    }
                                    // An old wrapper being replaced by a different instance is
                                    // detached from this object's sub-object cache and parent.
                                    // ReferenceEquals is used so that reassigning the same
                                    // instance never detaches it. The step sits inside the retry
                                    // loop, before the channel write.
                                    if (_fieldXMLClusterKeyData != null && !ReferenceEquals(_fieldXMLClusterKeyData, value)) 
                                    {
                                        _fieldXMLClusterKeyData.RemoveFromSubObjectCacheAndSetParentNull();
                                    }
                                    if (value != null) 
                                    {
                                        // Only the wrapper's OID is passed to the channel. Its
                                        // content is not sent here.
                                        GetChannel().set_XMLClusterKeyData_Long(OID_Long, value.OID_Long);
                                        RollbackManager.Set(_fieldXMLClusterKeyData, PropertyId.ClusterJob_XMLClusterKeyData, this);
                                        _fieldXMLClusterKeyData = value;
                                        // After the field is stored, the new wrapper is given this
                                        // ClusterJob as parent and added to its sub-object cache.
                                        // This is the counterpart of the detach step above.
                                        _fieldXMLClusterKeyData.SetParent(this, false, true);
                                        _fieldXMLClusterKeyData.AddToServerObjectSubObjectCache(this);
                                    }
                                    else 
                                    {
                                        // Clearing uses the same channel method with null, unlike
                                        // the folder setters, which have a separate method for
                                        // null.
                                        GetChannel().set_XMLClusterKeyData_Long(OID_Long, null);
                                        RollbackManager.Set(_fieldXMLClusterKeyData, PropertyId.ClusterJob_XMLClusterKeyData, this);
                                        _fieldXMLClusterKeyData = null;
                                    }
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (CommunicationException exception) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException exception) 
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, exception, SessionInstance);
                                }
                                catch (Exception exception)
                                {
                                    Logger.DoLog("ClusterJob:ProxyBiz.StreamWrapper XMLClusterKeyData: Got exception!", Logger.LogLevel.Error,
                                                 exception, new object[0]);
                                    throw;
                                }
                            }
                        }
                        // Commits once the write has succeeded or the attempts have run out
                        // without a rethrown exception.
                        transScope.Commit();
                    }
                }
            }
        }

        #endregion

    }
}

/*
 * Keeps a client-side copy of an optimizer data object that lives on a remote service, and reaches
 * the service through an IOptimizerData channel looked up from SessionManager for each call. Its
 * only state of its own is a dictionary from Identity keys to double values. LoadData fills or
 * reconciles that dictionary from a data contract. The dictionary's add, remove and clear events
 * are routed back to the service, each inside a TransactionScope. Constructors either ask the
 * service to create a new object and load the returned contract, load a contract they are given,
 * or build an empty object from a parent or a create notification without any remote call. Remote
 * calls in the public constructors, Reload and OnUpdatedAssociation share one retry loop bounded
 * by the session's MaxNumberOfRetryAttempts, and the lookup methods check this object first and
 * then delegate to the dictionary.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.Net.Sockets;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.ComponentModel;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Identity_DataContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity;
    using OptimizerData_DataContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizerData;

    /// <summary>
    /// Serializable with an IDeserializationCallback, so after deserialization the instance rebinds
    /// itself to a session and its parents in OnDeserialization instead of relying on the
    /// serialized session reference.
    /// </summary>
    [Serializable]
    public sealed class OptimizerData : NonServerObjectBase, IProxy, IUndo, IDeserializationCallback
    {
        /// <summary>
        /// Null until LoadData or one of the parent or notification constructors creates it. After
        /// that the same instance is kept, and later loads edit it in place, so references handed
        /// out through RecipesLastOptimized stay current.
        /// </summary>
        private DictionaryProxy<Identity, double> _fieldRecipesLastOptimized = null;

        /// <summary>
        /// Read-only: callers change entries through the returned proxy, and its events route each
        /// change to the service through the handlers below. The attributes only describe the key
        /// and value parts and let a property grid expand the collection.
        /// </summary>
        [Model(true)]
        [Documentation("Collection")]
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        [CollectionType("Identity", CollectionTypeAttribute.PartType.Key, 1,
            ObjectStereotype.Identity, PropertyId.RecipeLastOptimizedCollection_Token1
                )]
        [CollectionType("double", CollectionTypeAttribute.PartType.Value, 1,
            ObjectStereotype.Double
                )]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public DictionaryProxy<Identity, double> RecipesLastOptimized
        {
            // Can return null before the first LoadData, for example when a public constructor ran
            // out of retries.
            get { return this._fieldRecipesLastOptimized; }
        }
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // A null argument or a contract of any other type makes the cast yield null, and the
            // call then does nothing.
            var dataOptimizerData = data as OptimizerData_DataContract;
            if (dataOptimizerData != null)
            {
                this.LoadData(dataOptimizerData);
            }
        }
        internal void LoadData(OptimizerData_DataContract data)
        {
            // The whole load runs under LockObject, so it cannot interleave with Reload, the
            // change handlers or the lookups that take the same lock.
            lock (this.LockObject)
            {
                // Reads data.OID_Long before any check, so a null contract throws here.
                Logger.DoLog("Loading OptimizerData with OID: {0}", data.OID_Long);

                // A resource object that is already loaded ignores every later load and keeps its
                // current state and IsLoaded flag.
                if (this.IsLoaded && this.IsResourceObject)
                {
                    return;
                }

                // Cleared while fields are rebuilt and set again only as the last step, so an
                // exception part way through leaves the object marked as not loaded.
                this.IsLoaded = false;

                // Negative OIDs that the session has a mapping for are replaced before use. For
                // example, a contract with OID -5 and MapOids[-5] = 1200 is loaded as 1200. The
                // replacement is written into the caller's contract object as well.
                if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }

                this.SetOid(data.OID_Long);

                // The OID is set first, so the base load and the cache registration below both use
                // the mapped value.
                base.LoadData(data);

                this.SessionInstance.ObjectCache.AddNonServerNewlyCreated(this.OID_Long, this);

                // The first load builds the dictionary, copies this object's Remodeled flag into
                // it and wires the three change handlers. It then fills it from the contract with
                // AddInternal, keeping each entry's record id.
                if (this._fieldRecipesLastOptimized == null)
                {
                    var resizing = new List<bool>(new[] { false });
                    this._fieldRecipesLastOptimized = new DictionaryProxy<Identity, double>(this.SessionInstance, this, AssociationId.OptimizerData_m_spRecipesLastOptimized, false, resizing) { IsRemodeled = this.Remodeled };
                    this._fieldRecipesLastOptimized.DictionaryAdding += this.OnRecipesLastOptimizedAdding;
                    this._fieldRecipesLastOptimized.DictionaryRemoving += this.OnRecipesLastOptimizedRemoving;
                    this._fieldRecipesLastOptimized.DictionaryClearing += this.OnRecipesLastOptimizedClearing;

                    // Each contract entry pairs an Identity contract with a (record id, value)
                    // pair. The record id is stored with the entry so that later loads can tell
                    // unchanged records apart. A null collection leaves the new dictionary empty.
                    if (data.RecipesLastOptimized_CR_Long != null)
                    {
                        foreach (KeyValuePair<Identity_DataContract, KeyValuePair<long, double>> kvp in data.RecipesLastOptimized_CR_Long)
                        {
                            Identity_DataContract keydc = kvp.Key;
                            // Keys are resolved through the session's IdentityCache from the
                            // contract, not built directly from it.
                            Identity key = this.SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(keydc);
                            double valuedc = kvp.Value.Value;
                            long recordId = kvp.Value.Key;
                            double value = valuedc;
                            this._fieldRecipesLastOptimized.AddInternal(key, value, recordId);
                        }
                    }
                }
                else if (data.RecipesLastOptimized_CR_Long != null)
                {
                    // Later loads reconcile instead of rebuilding. The helper supplies the
                    // starting list of keys to delete, the loop below re-adds changed entries, and
                    // whatever is still in the list afterwards is removed.
                    List<Identity> keysToBeRemoved = CollectionHelper.GetItemsToBeRemovedSimple<double, Identity, double, Identity_DataContract>(ref this._fieldRecipesLastOptimized, data.RecipesLastOptimized_CR_Long);

                    foreach (KeyValuePair<Identity_DataContract, KeyValuePair<long, double>> kvp in data.RecipesLastOptimized_CR_Long)
                    {
                        Identity_DataContract keydc = kvp.Key;
                        Identity key = this.SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(keydc);
                        double valuedc = kvp.Value.Value;
                        long recordId = kvp.Value.Key;
                        double value = valuedc;
                        // An entry whose key and record id both already match is left untouched.
                        // Example: the local copy holds A with record 7 and the contract holds A
                        // with record 9 and value 2.5. A is removed, taken off keysToBeRemoved so
                        // that the final sweep spares it, and added back with record 9 and value
                        // 2.5.
                        if (!this._fieldRecipesLastOptimized.ContainsCollectionRecord(key, recordId))
                        {
                            if (this._fieldRecipesLastOptimized.ContainsKey(key))
                            {
                                this._fieldRecipesLastOptimized.RemoveInternal(key);
                                keysToBeRemoved.Remove(key);
                            }

                            this._fieldRecipesLastOptimized.AddInternal(key, value, recordId);
                        }
                    }

                    // Deletes every key still listed after the loop, using RemoveInternal like the
                    // rest of the reconcile.
                    foreach (Identity keyToBeRemoved in keysToBeRemoved)
                    {
                        this._fieldRecipesLastOptimized.RemoveInternal(keyToBeRemoved);
                    }
                }
                else
                {
                    // A later load whose contract has a null collection empties the existing
                    // dictionary.
                    this._fieldRecipesLastOptimized.ClearInternal();
                }

                if (this.IsResourceObject)
                {
                    // Resource objects are also registered in the session's static non-server
                    // cache, under the possibly remapped OID.
                    this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                }

                this.UpdateObjectType(ObjectType.OptimizerData);

                // OnLoadDataComplete runs while IsLoaded is still false, so code it triggers sees
                // the object as loading.
                this.OnLoadDataComplete(data);

                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches a fresh contract for this OID, parent and server object id and passes it through
        /// LoadData. If the session is marked dead and not initializing, each pass calls
        /// ForceCheckAlive instead of the service, and that call can advance RetryAttemptCount
        /// through the ref parameter. Communication and socket errors go to
        /// HandleCommunicationError, which also updates the count. Any other exception is logged
        /// and rethrown. When the count reaches MaxNumberOfRetryAttempts, the loop ends and the
        /// method returns without reloading or throwing.
        /// </summary>
        public override void Reload()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting OptimizerData:Reload()");
            int RetryAttemptCount = 0;

            lock (this.LockObject)
            {
                while (RetryAttemptCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref RetryAttemptCount);
                        }
                        else
                        {
                            OptimizerData_DataContract _data = this.GetChannel().Reload_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                            this.LoadData(_data);
                            // A successful call marks the service alive again, so later calls skip
                            // the ForceCheckAlive branch.
                            this.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException _ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryAttemptCount, _ex, this.SessionInstance);
                    }
                    catch (SocketException _ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryAttemptCount, _ex, this.SessionInstance);
                    }
                    catch (Exception _ex)
                    {
                        Logger.DoLog("OptimizerData:Reload(): Got exception!", Logger.LogLevel.Error, _ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Runs when an entry is added through the dictionary proxy. It checks that the key belongs
        /// to this session, sends the key's OID and value to the service, and returns the id the
        /// service gives back. A key that is not an Identity or a value that is not a double throws
        /// on the cast. No retry loop wraps this call, and a failure leaves the scope disposed
        /// without Commit.
        /// </summary>
        private long OnRecipesLastOptimizedAdding(object sender, DictionaryChangeArgs args)
        {
            long cid = -1;

            using (TransactionScope _scope = new TransactionScope(this.SessionInstance))
            {
                this.ValidateObjectSessionInstances((Identity)args.Key);
                lock (this.LockObject)
                {
                    cid = this.GetChannel().RecipesLastOptimizedAdd2_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, ((Identity)args.Key).OID_Long, (double)args.Value);
                }

                // Commit is reached only after the remote call returns, so a thrown call ends the
                // scope uncommitted.
                _scope.Commit();
            }

            return cid;
        }

        /// <summary>
        /// Sends only the removed key's OID, with no session check on the key. It always returns
        /// -1, because the service result is not read.
        /// </summary>
        private long OnRecipesLastOptimizedRemoving(object sender, DictionaryChangeArgs args)
        {
            long cid = -1;

            using (TransactionScope _scope = new TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                {
                    this.GetChannel().RecipesLastOptimizedRemove_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId, ((Identity)args.Key).OID_Long);
                }

                _scope.Commit();
            }

            return cid;
        }

        /// <summary>
        /// Clears the whole collection on the service in one call and always returns -1. Like the
        /// other handlers, it commits only if the call returns normally.
        /// </summary>
        private long OnRecipesLastOptimizedClearing(object sender, DictionaryChangeArgs args)
        {
            long cid = -1;

            using (TransactionScope _scope = new TransactionScope(this.SessionInstance))
            {
                lock (this.LockObject)
                {
                    this.GetChannel().RecipesLastOptimizedClear_Long(this.OID_Long, this.ParentId_Long, this.ServerObjectId);
                }

                _scope.Commit();
            }

            return cid;
        }

        /// <summary>
        /// Reports the current association id, _aid, to the service. It uses the same retry loop as
        /// Reload: dead-service checks, retried communication and socket errors, and other
        /// exceptions logged and rethrown. If retries run out, it returns without reporting.
        /// </summary>
        protected override void OnUpdatedAssociation()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting OptimizerData:OnUpdatedAssociation()");
            int RetryAttemptCount = 0;

            lock (this.LockObject)
            {
                while (RetryAttemptCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref RetryAttemptCount);
                        }
                        else
                        {
                            this.GetChannel().AssociationChanged_Int_Long(this.ServerObjectId, this.ParentId_Long, this.ServerObjectId, (int)this._aid);
                            this.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException _ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryAttemptCount, _ex, this.SessionInstance);
                    }
                    catch (SocketException _ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryAttemptCount, _ex, this.SessionInstance);
                    }
                    catch (Exception _ex)
                    {
                        Logger.DoLog("OptimizerData:OnUpdatedAssociation(): Got exception!", Logger.LogLevel.Error, _ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// The channel is fetched anew on every call by interface name and session, and no field
        /// keeps it.
        /// </summary>
        private IOptimizerData GetChannel()
        {
            return SessionManager.GetChannel<IOptimizerData>("IOptimizerData", this.SessionInstance);
        }


#pragma warning disable 618
        /// <summary>
        /// The int overload only widens the OID to long and calls the long version. The same holds
        /// for every obsolete int overload below.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return this.FindObject((long)nOid);
        }
#pragma warning restore 618

        /// <summary>
        /// Wraps InternalFindObject with logging. If the search throws, the finally block logs "did
        /// not find" before the exception propagates, because _retObject is still null at that
        /// point.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject _retObject = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting OptimizerData[{1}]:FindObject({0})", nOid, this.OID_Long);
            try
            {
                _retObject = this.InternalFindObject(nOid);
            }
            catch (Exception _ex)
            {
                Logger.DoLog("OptimizerData:FindObject(): Got exception!", Logger.LogLevel.Error, _ex);
                throw;
            }
            finally
            {
                if (_retObject != null)
                {
                    Logger.DoLog("OptimizerData[{2}].FindObject({0}) found object type: {1}", nOid, _retObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("OptimizerData[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return _retObject;
        }

#pragma warning disable 618
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }
#pragma warning restore 618
        /// <summary>
        /// Same wrapper pattern as FindObject, around InternalFindObjectDeep.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject _retObject = null;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting OptimizerData[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            try
            {
                _retObject = this.InternalFindObjectDeep(nOid);
            }
            catch (Exception _ex)
            {
                Logger.DoLog("OptimizerData:FindObjectDeep(): Got exception!", Logger.LogLevel.Error, _ex);
                throw;
            }
            finally
            {
                if (_retObject != null)
                {
                    Logger.DoLog("OptimizerData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, _retObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("OptimizerData[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return _retObject;
        }

        /// <summary>
        /// The final log reports the total count of dictServerObjects, which includes any entries
        /// the caller put in before the call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting OptimizerData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            try
            {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception _ex)
            {
                Logger.DoLog("OptimizerData:GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, _ex);
                throw;
            }
            finally
            {
                Logger.DoLog("OptimizerData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Rejects a null list up front, because InternalGetChildSubObjects adds to it without
        /// checking.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception _ex)
            {

                Logger.DoLog("OptimizerData:GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, _ex);
                throw;
            }
        }


#pragma warning disable 618
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((long)nServerObjectId);
        }
#pragma warning restore 618

        /// <summary>
        /// Logging wrapper around InternalFindServerObject. The not-found branch also runs when the
        /// inner call throws.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject _retObject = null;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting OptimizerData[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            try
            {
                _retObject = this.InternalFindServerObject(nServerObjectId);
            }
            catch (Exception _ex)
            {
                Logger.DoLog("OptimizerData:FindServerObject(): Got exception!", Logger.LogLevel.Error, _ex);
                throw;
            }
            finally
            {
                if (_retObject != null)
                {
                    Logger.DoLog("OptimizerData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, _retObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("OptimizerData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
            return _retObject;
        }

#pragma warning disable 618
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }
#pragma warning restore
        /// <summary>
        /// The result is logged in the finally block, so a thrown search is logged as returning
        /// false before the exception propagates.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool _retVal = false;

            if (Logger.IsDebugEnabled) Logger.DoLog("Starting OptimizerData[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            try
            {
                _retVal = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception _ex)
            {
                Logger.DoLog("OptimizerData:IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, _ex);
                throw;
            }
            finally
            {
                Logger.DoLog("OptimizerData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, _retVal, this.OID_Long);
            }
            return _retVal;
        }

#pragma warning disable 618
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long)nOid);
        }
#pragma warning restore 618
        /// <summary>
        /// Checks in this order: this object, then anything found inside the dictionary, then the
        /// dictionary's own OID. For example, if nOid equals both an object inside the dictionary
        /// and nothing else, that inner object is returned. If nOid matches only the dictionary,
        /// the dictionary proxy itself is returned.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                if (this._fieldRecipesLastOptimized != null)
                {
                    IObject result = ((InternalIObject)this._fieldRecipesLastOptimized).InternalFindObject(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                    if (this._fieldRecipesLastOptimized.OID_Long == nOid)
                    {
                        return this._fieldRecipesLastOptimized;
                    }
                }

                return null;
            }
            catch (Exception _ex)
            {
                Logger.DoLog("OptimizerData:InternalFindObject(): Got exception!", Logger.LogLevel.Error, _ex);
                throw;
            }
        }

#pragma warning disable 618
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }
#pragma warning restore
        /// <summary>
        /// Same order as InternalFindObject, but delegates to the dictionary's deep search.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                if (this._fieldRecipesLastOptimized != null)
                {
                    IObject result = ((InternalIObject)this._fieldRecipesLastOptimized).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                    if (this._fieldRecipesLastOptimized.OID_Long == nOid)
                    {
                        return this._fieldRecipesLastOptimized;
                    }
                }

                return null;
            }
            catch (Exception _ex)
            {
                Logger.DoLog("OptimizerData:InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, _ex);
                throw;
            }
        }

#pragma warning disable 618
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }
#pragma warning restore 618
        /// <summary>
        /// Unlike the other lookups, this one never compares this object's own ids. The answer
        /// comes only from the dictionary, or is null when the dictionary does not exist.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                if (this._fieldRecipesLastOptimized != null)
                {
                    return ((InternalIObject)this._fieldRecipesLastOptimized).InternalFindServerObject(nServerObjectId);
                }

                return null;
            }
            catch (Exception _ex)
            {
                Logger.DoLog("OptimizerData:InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, _ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level goes up once before delegating, so the dictionary's objects are
                // recorded one level below the level the caller passed. The caller's value is
                // unchanged because the int is passed by value.
                nHierarchyLevel++;
                // A dictionary flagged as a resource object is skipped, so its server objects are
                // not collected.
                if (this._fieldRecipesLastOptimized != null && this._fieldRecipesLastOptimized.IsResourceObject == false)
                {
                   ((InternalIObject)this._fieldRecipesLastOptimized).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
            }
            catch (Exception _ex)
            {
                Logger.DoLog("OptimizerData:InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, _ex);
                throw;
            }
        }

        /// <summary>
        /// Adds this object ahead of its children, and then the dictionary's sub-objects unless the
        /// dictionary is a resource object. Nothing checks for entries already in the list.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                childObjects.Add(this);

                if (this._fieldRecipesLastOptimized != null && this._fieldRecipesLastOptimized.IsResourceObject == false)
                {
                    ((InternalIObject)this._fieldRecipesLastOptimized).InternalGetChildSubObjects(childObjects);
                }
            }
            catch (Exception _ex)
            {
                Logger.DoLog("OptimizerData:InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, _ex);
                throw;
            }
        }

#pragma warning disable 618
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }
#pragma warning restore
        /// <summary>
        /// Returns true if nOid matches this object, anything inside the dictionary, or the
        /// dictionary's own OID, in that order. Otherwise it returns false.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                if (this._fieldRecipesLastOptimized != null)
                {
                    if (((InternalIObject)this._fieldRecipesLastOptimized).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (this._fieldRecipesLastOptimized.OID_Long == nOid)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception _ex)
            {
                Logger.DoLog("OptimizerData:InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, _ex);
                throw;
            }
        }

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Binds to whatever session is currently set as the initializing session for
            // deserialization, so that session must be set before the object graph is
            // deserialized.
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (this._session != null && this.IsResourceObject)
            {
                // Resource objects are registered again in the static non-server cache, the same
                // cache LoadData uses for them.
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }

            this.SetParentsAfterDeserialization();
        }

        object IProxy.GetProxy()
        {
            // Returns a newly looked-up channel rather than a stored one.
            return this.GetChannel();
        }

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the undo operation is read, so any further properties are
            // ignored here.
            UndoProperty _undoProperty = operation[0];
            PropertyId _id = _undoProperty.Id;
            object _value = _undoProperty.Value;

            // intercept undo operation for changes that need to be done client side only
            _value = this.OnCustomUndo(_id, _value);

            // The adjusted value is written back into the same UndoProperty, so the caller's
            // operation carries the value that OnCustomUndo returned.
            _undoProperty.Value = _value;
        }
#pragma warning disable 0612
        /// <summary>
        /// No session is passed to the base constructor, so the retry loop uses whatever
        /// SessionInstance the base provides by default. It asks the service to Create a new object
        /// and loads the returned contract, with the same retry handling as Reload.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use OptimizerData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public OptimizerData()
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting OptimizerData()");

            int RetryAttemptCount = 0;

            lock (this.LockObject)
            {
                while (RetryAttemptCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref RetryAttemptCount);
                        }
                        else
                        {
                            OptimizerData_DataContract _data = this.GetChannel().Create();
                            this.LoadData(_data);
                            this.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException _ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryAttemptCount, _ex, this.SessionInstance);
                    }
                    catch (SocketException _ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryAttemptCount, _ex, this.SessionInstance);
                    }
                    catch (Exception _ex)
                    {
                        Logger.DoLog("OptimizerData(): Got exception!", Logger.LogLevel.Error, _ex);
                        throw;
                    }
                }
            }
        }
#pragma warning restore 0612

        /// <summary>
        /// Same creation flow as the parameterless constructor, but bound to the given session. If
        /// retries run out, the constructor returns without LoadData ever running, which leaves the
        /// dictionary null.
        /// </summary>
        public OptimizerData(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting OptimizerData(ProxyArch.Session session)");

            int RetryAttemptCount = 0;

            lock (this.LockObject)
            {
                while (RetryAttemptCount < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref RetryAttemptCount);
                        }
                        else
                        {
                            OptimizerData_DataContract _data = this.GetChannel().Create();
                            this.LoadData(_data);
                            this.SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException _ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryAttemptCount, _ex, this.SessionInstance);
                    }
                    catch (SocketException _ex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref RetryAttemptCount, _ex, this.SessionInstance);
                    }
                    catch (Exception _ex)
                    {
                        Logger.DoLog("OptimizerData(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, _ex);
                        throw;
                    }
                }
            }
        }
        internal OptimizerData(OptimizerData_DataContract data, IObject parent, Session session)
            : base(session)
        {
            // The parent is set before LoadData, so the load and the cache registration afterwards
            // both see it.
            this.SetParent(parent, false, true);
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }
        internal OptimizerData(OptimizerData_DataContract data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // The association id is assigned only after LoadData, so during the load _aid still
            // holds its default.
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Builds the object from a create notification without a service call: the OID and
        /// association id come from the notification, and an embedded update is applied if present.
        /// The dictionary is created after that and starts empty, without IsRemodeled set, unlike
        /// in LoadData.
        /// </summary>
        internal OptimizerData(IObject parent, NotificationCreateSubObject notificationCreate, Session session)
                : base(session)
        {
            this.SetParent(parent, false, true);
            this.SetOid(notificationCreate.OID_Long);
            this.UpdateObjectType(ObjectType.OptimizerData);
            this._aid = (AssociationId)notificationCreate.AID_Int;

            if (notificationCreate.NotificationUpdate != (NotificationUpdate)null)
            {
                this.ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }


            var resizing = new List<bool>(new[] { false });
            this._fieldRecipesLastOptimized = new DictionaryProxy<Identity, double>(this.SessionInstance, this, AssociationId.OptimizerData_m_spRecipesLastOptimized, false, resizing);
            this._fieldRecipesLastOptimized.DictionaryAdding += this.OnRecipesLastOptimizedAdding;
            this._fieldRecipesLastOptimized.DictionaryRemoving += this.OnRecipesLastOptimizedRemoving;
            this._fieldRecipesLastOptimized.DictionaryClearing += this.OnRecipesLastOptimizedClearing;

            // Marked loaded directly, because no contract load follows.
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Creates an empty object under a parent without contacting the service and without
        /// setting an OID. The dictionary's IsRemodeled is copied from the parent's Remodeled flag,
        /// not from this object's.
        /// </summary>
        internal OptimizerData(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            this.UpdateObjectType(ObjectType.OptimizerData);
            var resizing = new List<bool>(new[] { false });
            this._fieldRecipesLastOptimized = new DictionaryProxy<Identity, double>(this.SessionInstance, this, AssociationId.OptimizerData_m_spRecipesLastOptimized, false, resizing) { IsRemodeled = parent.Remodeled };
            this._fieldRecipesLastOptimized.DictionaryAdding += this.OnRecipesLastOptimizedAdding;
            this._fieldRecipesLastOptimized.DictionaryRemoving += this.OnRecipesLastOptimizedRemoving;
            this._fieldRecipesLastOptimized.DictionaryClearing += this.OnRecipesLastOptimizedClearing;
            this._aid = aid;
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            // Only notifications whose association id equals 359 are forwarded to the dictionary.
            // Any other notification is ignored.
            if (notificationCreate.AID_Int == 359)
            {
                this._fieldRecipesLastOptimized.ProcessCreateNotification(notificationCreate);
                return;
            }
        }

        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid)
        {
            // Deletion handling is entirely the dictionary's: the result is true only when the
            // dictionary processed the OID.
            if (this._fieldRecipesLastOptimized.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }

            return false;
        }

        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            // Each packet is handed in order to OnCustomProcessUpdateNotification. No property of
            // this class is updated directly here.
            foreach ( NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int _PropIDNum = packet.PropertyId_Int;
                this.OnCustomProcessUpdateNotification(packet);
            }
        }
    }
}

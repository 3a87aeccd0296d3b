/*
 * Keeps a client-side copy of one optimizer data record whose only content is a dictionary from
 * Identity keys to double values, and keeps it in step with a remote service reached through an
 * IOptimizerData channel. Data arrives as a data-contract object and is copied or merged into the
 * dictionary by LoadData. Dictionary add, remove and clear hooks forward each change to the
 * service inside a session transaction. The constructors either ask the service to create a new
 * record or build the proxy from loaded data or a create notification. The lookup methods search
 * this object, then its dictionary, and the service and cache state live in the shared
 * SessionInstance.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Events;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Sealed proxy with a single collection member. It is serializable, and the deserialization
    /// callback rebinds it to a session and the object cache. IProxy hands out the service channel,
    /// and IUndo passes property undo values through the custom undo hook.
    /// </summary>
    [Serializable()]
    public sealed class OptimizerData : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {

        #region State

            #region Fields

                /// <summary>
                /// Backing dictionary for RecipesLastOptimized. It is null until LoadData or one of
                /// the notification or association constructors creates it, and it is then reused
                /// and merged into on later loads. Each entry also carries the collection record
                /// OID passed to AddInternal.
                /// </summary>
                private DictionaryProxy<Identity, System.Double> _fieldRecipesLastOptimized;

            #endregion

            #region Properties

                /// <summary>
                /// The attributes describe the collection to the model metadata, with an Identity
                /// key part and a double value part. The getter returns the live field itself, so
                /// callers see null before the object has been loaded and see later merges in
                /// place.
                /// </summary>
                [Documentation("Collection")]
                [Model(true)]
                [TypeConverter(typeof(ExpandableObjectConverter))]
                [PropertyStereoType(PropertyType.Collection)]
                [CollectionType("Identity", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Identity, PropertyId.RecipeLastOptimizedCollection_Token1)]
                [CollectionType("double", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Double)]
                public DictionaryProxy<Identity, System.Double> RecipesLastOptimized
                {
                    // Returns the live field, with no copy made.
                    get { return _fieldRecipesLastOptimized; }
                }


            #endregion

        #endregion

        #region IProxyLoader Methods

            /// <summary>
            /// Base-class entry point for loading. Data of any other runtime type fails the 'as'
            /// cast and is ignored without an error, so nothing is loaded in that case.
            /// </summary>
            internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
            {
                // The data-contract type has the same name as this class, so the full namespace is
                // needed to tell the two apart.
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizerData objectOptimizerData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizerData;
                if (objectOptimizerData != null)
                {
                    LoadData(objectOptimizerData);
                }
            }


            /// <summary>
            /// Copies or merges a data contract into this proxy under LockObject, so it cannot
            /// overlap with other code that takes the same lock. The steps are: resolve the OID,
            /// load the base state, register in the cache, build or merge the dictionary, register
            /// as a static resource if needed, then complete. The data must not be null, because
            /// its OID is read for the log line before anything else.
            /// </summary>
            internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizerData data)
            {
                lock (LockObject)
                {
                    // Dereferences data, so a null argument fails at this point.
                    Logger.DoLog("Loading OptimizerData with OID: {0}", data.OID_Long);
                    // A resource object that is already loaded keeps its current state, and the
                    // incoming data is dropped without being compared.
                    if (IsLoaded && IsResourceObject) {
                        //We are already loaded. This data may be out of date, so just return
                        return;
                    }
                    // IsLoaded stays false for the whole rebuild and is set true only at the very
                    // end. If any step throws, the object is left marked as not loaded.
                    IsLoaded = false;

                    // A negative OID that the session has mapped is swapped for its mapped value
                    // before it is used. For example, if MapOids holds -5 → 1200, the data
                    // contract itself is changed to 1200 and this proxy takes OID 1200. Negative
                    // OIDs with no mapping are kept unchanged.
                    if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
                        data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                    }
                    // Sets the OID before base.LoadData and before the cache registration that
                    // follows, since that registration is keyed by OID_Long.
                    this.SetOid(data.OID_Long);
                    base.LoadData(data);
                    //I know will be inserting this object into the cache at its true position, we don't need to remove it
                    SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                    // First load: the dictionary is created and filled from the data. Any later
                    // load takes the else branch, which merges into the existing instance so that
                    // references held elsewhere stay valid.
                    if (_fieldRecipesLastOptimized == null) {
                        List<bool> fieldChangedList = new List<bool>{false};
                        // The dictionary is tied to this owner, to the session and to the recipes
                        // association id that ProcessCreateNotification later switches on.
                        _fieldRecipesLastOptimized = new DictionaryProxy<Identity, System.Double>(SessionInstance, this, AssociationId.OptimizerData_m_spRecipesLastOptimized, false, fieldChangedList);
                        // Gives the collection the same remodeled flag as its owner at creation
                        // time.
                        _fieldRecipesLastOptimized.IsRemodeled = Remodeled;
                        // The add, remove and clear hooks are attached once, here at creation. The
                        // merge branch below reuses the same instance and does not attach them
                        // again.
                        _fieldRecipesLastOptimized.DictionaryAdding += OnRecipesLastOptimizedAdding;
                        _fieldRecipesLastOptimized.DictionaryRemoving += OnRecipesLastOptimizedRemoving;
                        _fieldRecipesLastOptimized.DictionaryClearing += OnRecipesLastOptimizedClearing;


                        // A null collection in the data leaves the new dictionary empty.
                        if (data.RecipesLastOptimized_CR_Long != null) {
                            foreach(KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, KeyValuePair<Int64, System.Double>> item in data.RecipesLastOptimized_CR_Long) {
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity fieldKey = item.Key;
                                // Data-contract identities are turned into proxy Identity objects
                                // through the session's identity cache before they are used as
                                // keys.
                                Identity key = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(fieldKey);
                                System.Double value = item.Value.Value;
                                // Each incoming value is a pair made of the collection record OID
                                // and the double value. Both are stored through AddInternal.
                                Int64 collectionRecordOid = item.Value.Key;
                                _fieldRecipesLastOptimized.AddInternal(key, value, collectionRecordOid);
                            }

                        }

                    }
                    else
                    {
                        // Merge path for an existing dictionary. Entries matching both key and
                        // record OID are kept, entries with a new record OID are replaced, and
                        // keys left over in the helper's list are removed at the end.
                        if (data.RecipesLastOptimized_CR_Long != null) {
                        // The list returned by the helper is later trimmed of every key that the
                        // loop re-adds. Whatever remains in it is removed after the loop.
                        List<Identity> fieldKeyList = CollectionHelper.GetItemsToBeRemovedSimple<System.Double, Identity, System.Double, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity>(ref _fieldRecipesLastOptimized, data.RecipesLastOptimized_CR_Long);

                            foreach(KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity, KeyValuePair<Int64, System.Double>> item in data.RecipesLastOptimized_CR_Long) {
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Objects.Identity fieldKey = item.Key;
                                Identity key = SessionInstance.IdentityCache.GetOrCreateIdentityFromDataContract(fieldKey);
                                System.Double value = item.Value.Value;
                                Int64 collectionRecordOid = item.Value.Key;
                                // An entry whose key already holds the same record OID is skipped.
                                // For example, if key A holds record 7 and the incoming data has A
                                // with record 7, nothing changes. If the incoming data has A with
                                // record 9, the old A is removed and A is added again with record
                                // 9.
                                if(!_fieldRecipesLastOptimized.ContainsCollectionRecord(key, collectionRecordOid)) {
                                    if (_fieldRecipesLastOptimized.ContainsKey(key)) {
                                        _fieldRecipesLastOptimized.RemoveInternal(key);
                                        // Takes the replaced key off the removal list, so the
                                        // final loop does not delete the entry that was just
                                        // added.
                                        fieldKeyList.Remove(key);
                                    }
                                    _fieldRecipesLastOptimized.AddInternal(key, value, collectionRecordOid);
                                }
                            }

                            // Removes the keys that are still in the helper's list after all
                            // incoming entries have been processed.
                            foreach (Identity key in fieldKeyList) {
                                _fieldRecipesLastOptimized.RemoveInternal(key);
                            }
                        }
                        else {
                            // A null incoming collection empties the existing dictionary
                            // completely.
                            _fieldRecipesLastOptimized.ClearInternal();
                        }
                    }

                    // Resource objects are also registered in the static non-server cache, under
                    // the OID that was resolved above.
                    if (IsResourceObject) {
                        SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                    }

                    // The object type is set and the completion callback runs before IsLoaded
                    // becomes true, so the callback still sees the object as not loaded.
                    UpdateObjectType(ObjectType.OptimizerData);
                    OnLoadDataComplete(data);
                    IsLoaded = true;
                }
            }

        #endregion

        #region Reload methods

            /// <summary>
            /// Fetches fresh data from the service and merges it through LoadData. The loop ends on
            /// the first success through break. Otherwise it ends when retryNumber, which only the
            /// helpers change through their ref argument, reaches
            /// SessionInstance.MaxNumberOfRetryAttempts. In that case the method returns without
            /// reloading and without throwing.
            /// </summary>
            public override void Reload()
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting OptimizerData:Reload()");
                }

                int retryNumber = 0;
                while (retryNumber < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the service is marked not alive and the session is not
                        // initializing, the loop only runs the alive check and makes no service
                        // call.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref (retryNumber));
                        }
                        else
                        {
                            // Asks for the record by OID, parent id and server object id, then
                            // merges the result, so references to the existing dictionary stay
                            // valid.
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizerData dataOptimizerData = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                            this.LoadData(dataOptimizerData);
                            // A successful call marks the service alive again, which lets the next
                            // proxy call skip the alive check.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)                    
                    {
                        // Communication and socket failures go to the retry helper, which is given
                        // retryNumber by reference. Any other exception is logged and rethrown,
                        // which ends the loop at once.
                        ReliableChannelHelper.HandleCommunicationError(ref (retryNumber), ce, SessionInstance);
                    }
                    catch (SocketException se)                    
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref (retryNumber), se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("OptimizerData:Reload(): Got exception!",
                            Logger.LogLevel.Error,
                            ex);
                        throw;
                    }
                }
            }

            #region RecipesLastOptimized dictionary hooks

                /// <summary>
                /// Runs when an entry is added through the dictionary. It checks that the key
                /// Identity belongs to a matching session, then sends the key's OID and the value
                /// to the service. The result from the service is returned to the dictionary; it
                /// stays -1 only if no call result is assigned. Commit runs only after the call
                /// returns, so an exception leaves the scope through Dispose without a commit.
                /// </summary>
                private System.Int64 OnRecipesLastOptimizedAdding(object sender, DictionaryChangeArgs args)
                {
                    Int64 retValue = -1;
                    using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
                        base.ValidateObjectSessionInstances((Identity)args.Key);
                        // The key is sent as its OID and the value is unboxed from args.Value, so
                        // the value must be a boxed double or the cast throws.
                        retValue = GetChannel().RecipesLastOptimizedAdd2_Long(OID_Long, ParentId_Long, ServerObjectId, ((Identity)args.Key).OID_Long, ((System.Double)args.Value));
                        transaction.Commit();
                    }
                    return retValue;
                }

                /// <summary>
                /// Forwards the removal of a key to the service by the key's OID inside a session
                /// transaction. The method always returns -1, because the remove call gives back no
                /// value.
                /// </summary>
                private Int64 OnRecipesLastOptimizedRemoving(object sender, DictionaryChangeArgs args)
                {
                    Int64 retValue = -1;
                    using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
                        GetChannel().RecipesLastOptimizedRemove_Long(OID_Long, ParentId_Long, ServerObjectId, ((Identity)args.Key).OID_Long);
                        transaction.Commit();
                    }
                    return retValue;
                }

                /// <summary>
                /// Forwards a clear of the whole dictionary to the service inside a session
                /// transaction, and always returns -1.
                /// </summary>
                private Int64 OnRecipesLastOptimizedClearing(object sender, DictionaryChangeArgs args)
                {
                    Int64 retValue = -1;
                    using (TransactionScope transaction = new TransactionScope(SessionInstance)) {
                        GetChannel().RecipesLastOptimizedClear_Long(OID_Long, ParentId_Long, ServerObjectId);
                        transaction.Commit();
                    }
                    return retValue;
                }

            #endregion

            #region Overriden callbacks 
                /// <summary>
                /// Reports the stored association id _aid to the service when the association
                /// changes. It uses the same retry loop as Reload, so once the attempts run out it
                /// returns without reporting and without throwing.
                /// </summary>
                protected override void OnUpdatedAssociation()
                {
                    if (Logger.IsDebugEnabled)
                    {
                        Logger.DoLog("Starting OptimizerData:OnUpdatedAssociation()");
                    }

                    int retryNumber = 0;
                    while (retryNumber < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref (retryNumber));
                            }
                            else
                            {
                                // ServerObjectId is passed as both the first and the third
                                // argument of this call.
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, (int)_aid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)                        
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref (retryNumber), ce, SessionInstance);
                        }
                        catch (SocketException se)                        
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref (retryNumber), se, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("OptimizerData:OnUpdatedAssociation(): Got exception!",
                                Logger.LogLevel.Error,
                                ex);
                            throw;
                        }
                    }
                }
            #endregion
        
            /// <summary>
            /// The channel is looked up from SessionManager by interface name and session on every
            /// call, and is never stored on the object.
            /// </summary>
            private IOptimizerData GetChannel()
            {
                return (IOptimizerData)SessionManager.GetChannel<IOptimizerData>("IOptimizerData", SessionInstance);
            }

        #endregion

        #region FindObject methods

            /// <summary>
            /// The obsolete int overload widens the OID to long and forwards to the long version.
            /// </summary>
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            public override IObject FindObject(int nOid)
            {
                return FindObject((long)nOid);
            }

            /// <summary>
            /// Public wrapper around InternalFindObject that adds logging. The start message is
            /// logged only when debug logging is enabled, but the found or not-found line in
            /// finally is always logged. Because it is in finally, that line is written even after
            /// an error and then reports "did not find".
            /// </summary>
            public override IObject FindObject(Int64 nOid)
            {
                IObject returnValue = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting OptimizerData[{1}]:FindObject({0})", nOid, OID_Long);
                }


                try
                {
                    returnValue = InternalFindObject(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("OptimizerData:FindObject(): Got exception!",
                        Logger.LogLevel.Error,
                        ex);
                    throw;
                }
                finally
                {
                    if (returnValue != null)
                    {
                        Logger.DoLog("OptimizerData[{2}].FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("OptimizerData[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                    }
                }
                
                return returnValue;
            }
        #endregion

        #region FindObjectDeep methods

            /// <summary>
            /// The obsolete int overload widens to long and forwards.
            /// </summary>
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            public override IObject FindObjectDeep(int nOid)
            {
                return FindObjectDeep((long)nOid);
            }
            
            /// <summary>
            /// Same wrapper pattern as FindObject, but around the deep search.
            /// </summary>
            public override IObject FindObjectDeep(long nOid)
            {
                IObject returnValue = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting OptimizerData[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }


                try
                {
                    returnValue = InternalFindObjectDeep(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("OptimizerData:FindObjectDeep(): Got exception!",
                        Logger.LogLevel.Error,
                        ex);
                    throw;
                }
                finally
                {
                    if (returnValue != null)
                    {
                        Logger.DoLog("OptimizerData[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("OptimizerData[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
                
                return returnValue;
            }
        #endregion

        #region GetChildServerObjects method

            /// <summary>
            /// Checks the target dictionary before anything else, so a null argument throws
            /// ArgumentNullException before any logging happens. The count logged in finally is the
            /// size of the shared dictionary, including entries that callers added before this
            /// call.
            /// </summary>
            public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
            {
                if (dictServerObjects == null)
                {
                    throw new ArgumentNullException("dictServerObjects");
                }
                
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting OptimizerData[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }


                try
                {
                    InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("OptimizerData:GetChildServerObjects(): Got exception!",
                        Logger.LogLevel.Error,
                        ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("OptimizerData[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }                
            }

        #endregion

        #region GetChildSubObjects method

            /// <summary>
            /// Rejects a null list up front, because InternalGetChildSubObjects adds to it with no
            /// null check of its own.
            /// </summary>
            public override void GetChildSubObjects(List<IObject> childObjects)
            {
                if (childObjects == null)
                {
                    throw new ArgumentNullException("childObjects");
                }
                              

                try
                {
                    InternalGetChildSubObjects(childObjects);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("OptimizerData:GetChildSubObjects(): Got exception!", 
                        Logger.LogLevel.Error, 
                        ex);
                    throw;
                }
            }
        #endregion

        #region FindServerObject method

            /// <summary>
            /// The obsolete int overload widens to long and forwards.
            /// </summary>
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            public override IObject FindServerObject(int nServerObjectId)
            {
                return FindServerObject((long)nServerObjectId);
            }
            
            /// <summary>
            /// Logging wrapper around InternalFindServerObject, using the same always-logged
            /// finally pattern as FindObject.
            /// </summary>
            public override IObject FindServerObject(Int64 nServerObjectId)
            {
                IObject returnValue = null;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting OptimizerData[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
                }


                try
                {
                    returnValue = InternalFindServerObject(nServerObjectId);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("OptimizerData:FindServerObject(): Got exception!",
                        Logger.LogLevel.Error,
                        ex);
                    throw;
                }
                finally
                {
                    if (returnValue != null)
                    {
                        Logger.DoLog("OptimizerData[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, OID_Long);
                    }
                    else
                    {
                        Logger.DoLog("OptimizerData[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                    }
                }
                
                return returnValue;
            }
        #endregion

        #region IsReferencedInHierarchy method

            /// <summary>
            /// The obsolete int overload widens to long and forwards.
            /// </summary>
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            public override bool IsReferencedInHierarchy(int nOid)
            {
                return IsReferencedInHierarchy((long)nOid);
            }
            
            /// <summary>
            /// Logging wrapper around InternalIsReferencedInHierarchy. The result line in finally
            /// is logged on every call, and reports false if the search threw.
            /// </summary>
            public override bool IsReferencedInHierarchy(long nOid)
            {
                bool returnValue = false;
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting OptimizerData[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }


                try
                {
                    returnValue = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("OptimizerData:IsReferencedInHierarchy(): Got exception!",
                        Logger.LogLevel.Error,
                        ex);
                    throw;
                }
                finally
                {
                    Logger.DoLog("OptimizerData[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID_Long);
                }                
                
                return returnValue;
            }
        #endregion

        #region InternalFindObject method
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            public override IObject InternalFindObject(int nOid)
            {
                return InternalFindObject((long)nOid);
            }

            /// <summary>
            /// Searches in a fixed order: this object, then the entries inside the dictionary, then
            /// the dictionary itself. For example, if nOid equals the dictionary's own OID and no
            /// entry matches, the dictionary object is returned. Before the dictionary exists, only
            /// this object's own OID can match.
            /// </summary>
            public override IObject InternalFindObject(Int64 nOid)
            {
                try
                {
                    if (OID_Long == nOid)
                    {
                        return this;
                    }

                    if (_fieldRecipesLastOptimized != null)
                    {
                        IObject retVal = ((InternalIObject)_fieldRecipesLastOptimized).InternalFindObject(nOid);
                        if (retVal != null)
                        {
                            return retVal;
                        }
                        if (((IObject)_fieldRecipesLastOptimized).OID_Long == nOid)
                        {
                            return _fieldRecipesLastOptimized;
                        }
                    }

                    return null;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("OptimizerData:InternalFindObject(): Got exception!", 
                        Logger.LogLevel.Error, 
                        ex);
                    throw;
                }
            }
        #endregion

        #region InternalFindObjectDeep method
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            public override IObject InternalFindObjectDeep(int nOid)
            {
                return InternalFindObjectDeep((long)nOid);
            }

            /// <summary>
            /// Uses the same order as InternalFindObject, but asks the dictionary for a deep search
            /// of its entries.
            /// </summary>
            public override IObject InternalFindObjectDeep(Int64 nOid)
            {
                try
                {
                    if (OID_Long == nOid)
                    {
                        return this;
                    }

                    if (_fieldRecipesLastOptimized != null)
                    {
                        IObject retVal = ((InternalIObject)_fieldRecipesLastOptimized).InternalFindObjectDeep(nOid);
                        if (retVal != null)
                        {
                            return retVal;
                        }
                        if (((IObject)_fieldRecipesLastOptimized).OID_Long == nOid)
                        {
                            return _fieldRecipesLastOptimized;
                        }
                    }

                    return null;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("OptimizerData:InternalFindObjectDeep(): Got exception!", 
                        Logger.LogLevel.Error, 
                        ex);
                    throw;
                }
            }
        #endregion

        #region InternalFindServerObject method
            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            public override IObject InternalFindServerObject(int nServerObjectId)
            {
                return InternalFindServerObject((long)nServerObjectId);
            }

            /// <summary>
            /// Does not compare this object's own id and only delegates to the dictionary. The
            /// null-conditional call returns null when the dictionary has not been created yet.
            /// </summary>
            public override IObject InternalFindServerObject(Int64 nServerObjectId)
            {
                try
                {
                    IObject returnVal = null;


                    returnVal = ((InternalIObject)_fieldRecipesLastOptimized)?.InternalFindServerObject(nServerObjectId);

                    return returnVal;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("OptimizerData:InternalFindServerObject(): Got exception!", 
                        Logger.LogLevel.Error, 
                        ex);
                    throw;
                }
            }
        #endregion

        #region InternalGetChildServerObjects method

            /// <summary>
            /// The hierarchy level is raised by one before it is passed down. For example, a call
            /// with level 0 hands level 1 to the dictionary. A dictionary that is a resource
            /// object, or one that does not exist yet, is skipped.
            /// </summary>
            public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
            {
                try
                {
                    nHierarchyLevel = nHierarchyLevel + 1;


                    if (_fieldRecipesLastOptimized != null && !((IObject)_fieldRecipesLastOptimized).IsResourceObject) {
                        ((InternalIObject)_fieldRecipesLastOptimized).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    }                    
                }
                catch (Exception ex)
                {
                    Logger.DoLog("OptimizerData:InternalGetChildServerObjects(): Got exception!", 
                        Logger.LogLevel.Error, 
                        ex);
                    throw;
                }
            }
        #endregion

        #region InternalGetChildSubObjects method

            /// <summary>
            /// Adds this object first, then the dictionary's sub-objects, unless the dictionary is
            /// missing or is a resource object. A null list would fail here, since only the public
            /// wrapper checks for it.
            /// </summary>
            public override void InternalGetChildSubObjects(List<IObject> childObjects)
            {
                

                try
                {
                    childObjects.Add(this);
                    
                    if (_fieldRecipesLastOptimized != null && !((IObject)_fieldRecipesLastOptimized).IsResourceObject) {
                        ((InternalIObject)_fieldRecipesLastOptimized).InternalGetChildSubObjects(childObjects);
                    }
                }
                catch (Exception ex)
                {
                    Logger.DoLog("OptimizerData:InternalGetChildSubObjects(): Got exception!",
                        Logger.LogLevel.Error,
                        ex);
                    throw;
                }
            }
        #endregion

        #region InternalIsReferencedInHierarchy method

            [Obsolete("Please use the new overloaded method which uses OID of type long.")]
            public override bool InternalIsReferencedInHierarchy(int nOid)
            {
                return InternalIsReferencedInHierarchy((long)nOid);
            }

            /// <summary>
            /// Returns true when nOid is this object's OID, something referenced inside the
            /// dictionary, or the dictionary's own OID. Otherwise it returns false, including when
            /// the dictionary has not been created.
            /// </summary>
            public override bool InternalIsReferencedInHierarchy(Int64 nOid)
            {
                try
                {
                    if (OID_Long == nOid)
                    {
                        return true;
                    }

                    if (_fieldRecipesLastOptimized != null)
                    {
                        if (((InternalIObject)_fieldRecipesLastOptimized).InternalIsReferencedInHierarchy(nOid))
                        {
                            return true;
                        }
                        if (((IObject)_fieldRecipesLastOptimized).OID_Long == nOid)
                        {
                            return true;
                        }
                    }

                    return false;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("OptimizerData:InternalIsReferencedInHierarchy(): Got exception!", 
                        Logger.LogLevel.Error, 
                        ex);
                    throw;
                }
            }
        #endregion

        #region OnDeserialization

            /// <summary>
            /// Runs after binary deserialization. It binds the object to the session used for
            /// deserialization, puts itself into the static cache in place of any earlier reference
            /// if it is a resource object, and then restores parent links.
            /// </summary>
            void IDeserializationCallback.OnDeserialization(object sender)
            {
                // The session has to be set first, because the cache step that follows reads
                // _session.
                this.SetSessionInstance(Session.InitializingSessionForDeserialization);

                //We may have already inserted this reference in the ObjectCache in LoadDataFromBase() (and not yet replaced it with a fully deserialized object).
                //Just replace those references here.
                if (_session != null && IsResourceObject) {
                    _session.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                
                SetParentsAfterDeserialization();
            }

        #endregion


        #region IProxy Members

            /// <summary>
            /// Gives out the current service channel for this session.
            /// </summary>
            object IProxy.GetProxy()
            {
                return GetChannel();
            }

        #endregion

        #region IUndo Members

        /// <summary>
        /// Reads only the first entry of the undo operation and casts it to UndoProperty, so any
        /// other first entry throws InvalidCastException. The value is passed through OnCustomUndo
        /// and the result is written back into that same undo property.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {   
            //Current Undo Design assumes that only UndoProperty class is handled here.
            UndoProperty undoProperty = (UndoProperty)operation[0];
            PropertyId propertyId = undoProperty.Id;
            object value = undoProperty.Value;

            value = OnCustomUndo(propertyId, value);

            undoProperty.Value = value;
        }

        #endregion        


        #region Constructors

            /// <summary>
            /// Creates a new record on the service through Create and loads the data that comes
            /// back, using the same retry loop as Reload. The session comes from the base default
            /// constructor. If all attempts fail with communication errors, the constructor
            /// finishes without any loaded data.
            /// </summary>
            [Obsolete("This constructor only works when connecting to one SPI adapter. Please use OptimizerData(ProxyArch.Session session) if you are connecting to more than one adapter.")]
            public OptimizerData()
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting OptimizerData()");
                }

                int retryNumber = 0;
                while (retryNumber < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref (retryNumber));
                        }
                        else
                        {
                            this.LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)                    
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref (retryNumber), ce, SessionInstance);
                    }
                    catch (SocketException se)                    
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref (retryNumber), se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("OptimizerData(): Got exception!",
                            Logger.LogLevel.Error,
                            ex);
                        throw;
                    }
                }
            }

            /// <summary>
            /// Same as the parameterless constructor, but it works against the session it is given
            /// instead of a default one.
            /// </summary>
            public OptimizerData(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
                : base(session)
            {
                if (Logger.IsDebugEnabled)
                {
                    Logger.DoLog("Starting OptimizerData(ProxyArch.Session session)");
                }

                int retryNumber = 0;
                while (retryNumber < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref (retryNumber));
                        }
                        else
                        {
                            this.LoadData(GetChannel().Create());
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)                    
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref (retryNumber), ce, SessionInstance);
                    }
                    catch (SocketException se)                    
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref (retryNumber), se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("OptimizerData(ProxyArch.Session session): Got exception!",
                            Logger.LogLevel.Error,
                            ex);
                        throw;
                    }
                }
            }

            /// <summary>
            /// Builds a proxy from data that has already been fetched, with no service call. The
            /// parent is set before LoadData and the object is added to the parent's sub-object
            /// cache after it.
            /// </summary>
            internal OptimizerData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizerData data,
                             Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
                : base(session)
            {
                this.SetParent(parent, false, true);

                LoadData(data);
                
                AddToServerObjectSubObjectCache(parent);
            }

            /// <summary>
            /// Same as the previous constructor, but it also records the association id. That is
            /// done after LoadData, so _aid is not yet set while LoadData runs.
            /// </summary>
            internal OptimizerData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.OptimizerData data,
                             Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
                : base(session)
            {
                this.SetParent(parent, false, true);

                LoadData(data);                
                
                _aid = aid;

                AddToServerObjectSubObjectCache(parent);
            }


            /// <summary>
            /// Builds a proxy from a create notification without calling the service. It takes the
            /// OID and association id from the notification and applies any nested update packets
            /// before the dictionary is created. The dictionary starts empty and the object is
            /// marked loaded without going through LoadData.
            /// </summary>
            internal OptimizerData(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
                : base(session)
            {
                this.SetParent(parent, false, true);

                this.SetOid(notificationCreate.OID_Long);

                UpdateObjectType(ObjectType.OptimizerData);
                // The association id arrives as an int and is cast directly to AssociationId.
                _aid = (AssociationId)notificationCreate.AID_Int;
                
                if(notificationCreate.NotificationUpdate != null) {
                    ProcessUpdateNotification(notificationCreate.NotificationUpdate);
                }
                
                List<bool> fieldChangedList = new List<bool>{false};
                _fieldRecipesLastOptimized = new DictionaryProxy<Identity, System.Double>(SessionInstance, this, AssociationId.OptimizerData_m_spRecipesLastOptimized, false, fieldChangedList);
                _fieldRecipesLastOptimized.DictionaryAdding += OnRecipesLastOptimizedAdding;
                _fieldRecipesLastOptimized.DictionaryRemoving += OnRecipesLastOptimizedRemoving;
                _fieldRecipesLastOptimized.DictionaryClearing += OnRecipesLastOptimizedClearing;

                IsLoaded = true;
                AddToServerObjectSubObjectCache(parent);
            }


            /// <summary>
            /// Builds an empty, loaded proxy under a parent for the given association, with no
            /// service call. The dictionary takes its remodeled flag from the parent instead of
            /// from this object.
            /// </summary>
            internal OptimizerData(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
                : base(session)
            {
                this.SetParent(parent, false, true);

                UpdateObjectType(ObjectType.OptimizerData);
                
                List<bool> fieldChangedList = new List<bool>{false};
                _fieldRecipesLastOptimized = new DictionaryProxy<Identity, System.Double>(SessionInstance, this, AssociationId.OptimizerData_m_spRecipesLastOptimized, false, fieldChangedList);
                _fieldRecipesLastOptimized.IsRemodeled = parent.Remodeled;
                _fieldRecipesLastOptimized.DictionaryAdding += OnRecipesLastOptimizedAdding;
                _fieldRecipesLastOptimized.DictionaryRemoving += OnRecipesLastOptimizedRemoving;
                _fieldRecipesLastOptimized.DictionaryClearing += OnRecipesLastOptimizedClearing;
                _aid = aid;

                IsLoaded = true;
                AddToServerObjectSubObjectCache(parent);
            }
        #endregion
        
        #region Notification ProcessCreateSubObject method

            /// <summary>
            /// Routes a create notification to the dictionary only when it is for the recipes
            /// association. Notifications for any other association id are ignored.
            /// </summary>
            internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
            {
                AssociationId aid = (AssociationId)notificationCreate.AID_Int;
                switch (aid)
                {
                    case AssociationId.OptimizerData_m_spRecipesLastOptimized:
                        _fieldRecipesLastOptimized.ProcessCreateNotification(notificationCreate);
                        break;
                }
            }
        #endregion


        #region Notification ProcessDeleteSubObject method

            /// <summary>
            /// Returns true when the dictionary handled the deletion of the sub-object with this
            /// OID, and false otherwise.
            /// </summary>
            internal override bool ProcessDeleteSubObjectNotification(System.Int64 nDeleteSubObjectOid)
            {
                if (_fieldRecipesLastOptimized.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
                {
                    return true;
                }
                
                return false;
            }
        #endregion

        /// <summary>
        /// Passes each update packet, in order, to OnCustomProcessUpdateNotification. The packet's
        /// property id is converted to a PropertyId but the loop itself does not act on it.
        /// </summary>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                PropertyId propertyId = (PropertyId)packet.PropertyId_Int;
                OnCustomProcessUpdateNotification(packet);
            }
        }
    }
}

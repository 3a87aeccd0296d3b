namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.ServiceModel;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.Common.Proxy.Logging;


    /// <summary>                                                   
    /// Provides access to the data of a CommentManager object.     
    /// </summary>                                                  
    [Serializable]
    public sealed class CommentManager : Architecture.BaseClasses.NamedObjectBase, IProxy, IUndo {

        /// <summary>
        /// Initializes a new instance of the CommentManager class.
        /// </summary>
        /// <param name="data">Data contract to init CommentManager object.</param>
        /// <param name="session">Session for this object.</param>
        internal CommentManager(SiplacePro.Contracts.Data.Business.Objects.CommentManager data, Session session) : base(session) {
            this.LoadData(data);
        }

        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Contracts.Data.Business.Objects.CommentManager d = data as Contracts.Data.Business.Objects.CommentManager;
            if (d != null) {
                this.LoadData(d);
            }
        }

        /// <summary>                                                   
        /// Loads the object with the provided data from the server.    
        /// This method assumes that lock has already been taken.       
        /// </summary>                                                  
        /// <param name="data">CommentManager to copy data from.</param>
        internal void LoadData(SiplacePro.Contracts.Data.Business.Objects.CommentManager data) 
        {
            // The summary says the caller already holds the lock, but it is taken again here. C#
            // Monitor locks are re-entrant, so a caller that already holds LockObject, such as
            // Reload, does not deadlock.
            lock (this.LockObject)
            {
            Logger.DoLog("Loading CommentManager with OID: {0}", data.OID_Long);
                // check whether we are loaded and this is a resource object
                // if yes, we do not need to reload
                if (this.IsLoaded && this.IsResourceObject)
                {
                    // no load needed -> done!
                    return;
                }
                // we load our struct now -> we are not fully loaded now
                this.IsLoaded = false;

                // special mapping of OIDs
                if ((data.OID_Long < 0) && (this.SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                {
                    // A negative OID is replaced by its entry in the session's MapOids table when
                    // one exists. This changes the passed data contract itself, so the mapped OID
                    // is what both SetOid and the base class see.
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }
        
                this.SetOid(data.OID_Long);
        
                // Load data of our base class
                base.LoadData(data);
                
            // CommentTypes COllectionType<int,int,string> -> %Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<%KeyValuePair<int, int>, string[RO]>
            if (null == _fieldCommentTypes)
            {
                // These two flags are passed to the dictionary exactly as they are. Both entries
                // are false.
                List<bool> flags5 = new List<bool>();
                flags5.Add(false);
                flags5.Add(false);
                
                // Resource objects get a dictionary with no association id and no change handlers.
                // Edits made to it are therefore never forwarded to the server.
                if (this.IsResourceObject)
                {
                   // for ResourceObjects, NotificationAssociationReferences will not be called!
                    _fieldCommentTypes = new DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, false, flags5);
                }
                else
                {
                   // The handlers are attached only here, when the dictionary is first created.
                   // Later loads reuse the same instance, so the handlers are never attached
                   // twice.
                   _fieldCommentTypes = new DictionaryProxy<KeyValuePair<int, int>, string>(SessionInstance, this, AssociationId.CommentManager_m_spCommentTypes, false, flags5);
                   // set link to server
                   _fieldCommentTypes.DictionaryAdding += new DictionaryChangeEvent(this.OnCommentTypesAdding);
                   _fieldCommentTypes.DictionaryRemoving += new DictionaryChangeEvent(this.OnCommentTypesRemoving);
                   _fieldCommentTypes.DictionaryClearing += new DictionaryChangeEvent(this.OnCommentTypesClearing);
                }

                // On a first load with null server data, the dictionary is left empty.
                if (null != data.CommentTypes_CR_Long)
                {
                   // add items to dictionary (clear it before)
                    foreach (KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, string>> item in data.CommentTypes_CR_Long)
                    {
                    
                        // The server sends each entry as key (int, int) mapped to (OID, text).
                        // Both the text and the server OID are stored, so later updates can be
                        // matched by OID.
                        _fieldCommentTypes.AddInternal(new KeyValuePair<int, int>(item.Key.Key, item.Key.Value), item.Value.Value, item.Value.Key);

                    
                    }
                }
            }
            else
            { // we are just updating thus far! no adding/removing except during update
                // During an update, the dictionary content is brought in line with the server
                // data. Entries are added, replaced or removed only here, never through the change
                // handlers, so no calls go back to the server.
                if (null != data.CommentTypes_CR_Long)
                {
                    // create a tobeRemoved list which will have all old values in case of that ...
                   // otherwise removals of indexer would not be handled and baseconnection would be wrong!
                   List<KeyValuePair<int, int>> tobeRemovedKeysCommentTypes = CollectionHelper.GetItemsToBeRemovedSimple<string, KeyValuePair<int,int>, string, KeyValuePair<int,int>>(ref _fieldCommentTypes, data.CommentTypes_CR_Long);
                    foreach (KeyValuePair<KeyValuePair<int, int>, KeyValuePair<long, string>> itemData in data.CommentTypes_CR_Long)
                    {
                        
                        string itemValue = itemData.Value.Value;
                        long nOid = itemData.Value.Key;
                        // This is the same value as itemValue. It does not hold a previous value.
                        string itemValueOld = itemValue;
                        KeyValuePair<int, int> itemNew = new KeyValuePair<int, int>(itemData.Key.Key, itemData.Key.Value);
                        // An entry with the same key and the same OID is already present, so it is
                        // left untouched.
                        if (!_fieldCommentTypes.ContainsCollectionRecord(itemNew, nOid))
                        {
                            if (_fieldCommentTypes.ContainsKey(itemNew))
                            { // in case index exists and object is not the, do remove first!
                                // The key exists but belongs to a different OID. It is removed and
                                // then added again with the new OID. The key is also taken off the
                                // removal list, otherwise the final loop would delete the entry
                                // that was just added.
                                _fieldCommentTypes.RemoveInternal(itemNew);
                                // new item, thus remove the not any more needed old one - otherwise it would be recognized as removed!
                                tobeRemovedKeysCommentTypes.Remove(itemNew);
                            }

                            _fieldCommentTypes.AddInternal(itemNew, itemValueOld, nOid);
                        }

                    }
                    // remove all old objects from the list, which have not been updated - might be nothing in case of create!
                   foreach (KeyValuePair<int, int> item in tobeRemovedKeysCommentTypes)
                   {
                      // Keys left in this list were not part of the server data. They are removed
                      // only after all adds and replacements are done. For example, local keys
                      // (1,2) and (3,4) with server data holding only (1,2) leaves just (1,2).
                      _fieldCommentTypes.RemoveInternal(item);
                   }
                }
                else
                {
                    // so we should remove all - after base connection has been removed too!
                    _fieldCommentTypes.ClearInternal();
                }
            }
                UpdateObjectType(ObjectType.CommentManager);
                this.OnLoadDataComplete(data); // optional user customization             
                // IsLoaded becomes true only after every step above has finished. If any step
                // throws, the flag stays false, because it was cleared before the work started.
                this.IsLoaded = true; // we are completely loaded now
            }

        }
        /// <summary>
        /// Reload this object.
        /// </summary>
        public override void Reload() {
            // One retry counter covers the whole call and is shared with the helper methods
            // through ref parameters.
            int nRetries = 0;
            lock (this.LockObject) {

                // If every attempt fails on communication, the loop ends and the method returns
                // without loading anything and without throwing.
                while (nRetries < SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) { // no service calls - if we have already detected an error or we are initializing...
                            // The channel is not used while the session is marked as not alive and
                            // is not initializing. This step only asks the helper to check the
                            // connection again.
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetries);
                        }
                        else { // we are alive and may use the channel!
                            // LoadData takes the same lock again. This is allowed because the lock
                            // is re-entrant.
                            this.LoadData(this.GetChannel().LoadNi_Long(this.OID_Long));
                            // A successful load marks the service as alive again.
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                        
                    } catch (CommunicationException e) {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, e, SessionInstance);
                    } catch (SocketException se) {
                        ReliableChannelHelper.HandleCommunicationError(ref nRetries, se, SessionInstance);
                    } catch (Exception e) {
                        Logger.DoLog("CommentManager.Reload(): Got exception!",Logger.LogLevel.Error,e);
                        // Only communication and socket errors are retried. Any other exception is
                        // logged and passed to the caller.
                        throw;
                    }
                }
            }
        }
            [Documentation("Holds the CommentTypeCollection")]
         [TypeConverter(typeof(ExpandableObjectConverter))]
         [Model(true)]
            [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int, PropertyId.CommentTypeCollection_Token1)]
            [CollectionType("int", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.Int, PropertyId.CommentTypeCollection_Token2)]
            [CollectionType("string", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.String, PropertyId.CommentTypeCollection_Token3)]
         [PropertyStereoType(PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<KeyValuePair<int, int>, string> CommentTypes { 
            get { 
                return _fieldCommentTypes; 
            }
        }
        private DictionaryProxy<KeyValuePair<int, int>, string> _fieldCommentTypes;
        /// <summary>                                                   
        /// Gets the service proxy to interact with the server.         
        /// </summary>                                                  
        ICommentManager GetChannel()
        {
            // A service channel is requested for every call. No channel is kept in this object.
            return SessionManager.GetChannel<ICommentManager>("ICommentManager", SessionInstance);
        }

        #region Interface IProxy
        object IProxy.GetProxy() {
            return this.GetChannel();
        }
        #endregion
        
            #region OnClientAccess Events

            /// <summary>
            /// This is called by the dictionary before a local add. It returns the OID that the
            /// server gives the new entry, which the dictionary stores with the key.
            /// </summary>
            private long OnCommentTypesAdding (object sender, DictionaryChangeArgs args)
            {
                long newOid = -1;

                // The server call runs inside a session transaction. Commit is reached only if the
                // call succeeds. If it throws, the scope is disposed without a commit and the
                // exception reaches the dictionary.
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                   KeyValuePair<int, int> key1 = (KeyValuePair<int, int>)args.Key;
                    lock (this.LockObject)
                    {
                       // The composite key is sent to the server as two separate ints, followed by
                       // the text.
                       newOid = GetChannel().CommentTypesAdd2_Long(key1.Key, key1.Value, (string)args.Value);
                    }
                
                    scope.Commit();
                }

                return newOid;
            }

            /// <summary>
            /// The server call returns nothing, so this handler always returns -1.
            /// </summary>
            private long OnCommentTypesRemoving (object sender, DictionaryChangeArgs args)
            {
                long newOid = -1;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                   KeyValuePair<int, int> key1 = (KeyValuePair<int, int>)args.Key;
                    lock (this.LockObject)
                    {
                       GetChannel().CommentTypesRemove_Long(key1.Key, key1.Value);
                    }
                
                    scope.Commit();
                }

                return newOid;
            }

            /// <summary>
            /// Clearing sends a single call to the server rather than one removal per entry. Like
            /// removal, it always returns -1.
            /// </summary>
            private long OnCommentTypesClearing (object sender, DictionaryChangeArgs args)
            {
                long newOid = -1;

                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    lock (this.LockObject)
                    {
                       GetChannel().CommentTypesClear_Long();
                    }
                
                    scope.Commit();
                }

                return newOid;
            }


            #endregion

        #region Own specifics
        /// <summary>
        /// Process incoming notification data for updating sub object structure.
        /// </summary>
        /// <param name="notificationCreate">Notification with sub object update struct.</param>
        internal override void ProcessCreateNotification(NotificationCreateSubObject notificationCreate)
        {
            switch (notificationCreate.AID_Int)
            {
                // 316 is the association id that this class handles itself. Any other id goes to
                // the custom hook.
                case 316: // CommentTypes
                    this._fieldCommentTypes.ProcessCreateNotification (notificationCreate);
                    break;
                default:
                    OnCustomProcessCreateNotification (notificationCreate);
                    break;
            }
            return;
        }
        /// <summary>
        /// Process incoming notification data for updating sub object structure.
        /// </summary>
        /// <param name="nDeleteSubObjectOid">OID of sub object to be deleted.</param>
        /// <returns>true if OID was found here otherwise false.</returns>
        internal override bool ProcessDeleteSubObjectNotification (long nDeleteSubObjectOid)
        {
            // The comment types dictionary is checked first. The custom hook is asked only if the
            // dictionary does not hold the OID.
            if (this._fieldCommentTypes.ProcessDeleteSubObjectNotification (nDeleteSubObjectOid))
            {
                return true;
            }
            
            if (OnCustomProcessDeleteSubObjectNotification (nDeleteSubObjectOid))
            {
                return true;
            }
            
            // False tells the caller that the OID is not held anywhere below this object.
            return false;
        }
        /// <summary>
        /// Process incoming notification data for updating single and collection property values.
        /// </summary>
        /// <param name="notificationUpdate">Notification with update data.</param>
        internal override void ProcessUpdateNotification(NotificationUpdate notificationUpdate)
        {
            foreach (NotificationUpdatePacket updatePacket in notificationUpdate.Packets)
            {
                int version = updatePacket.Version;
                PropertyId propId = updatePacket.PropertyId;

            // No property is updated directly here. Every packet is passed only to the custom
            // hook.
            OnCustomProcessUpdateNotification (updatePacket);
            }
            return;
        }

        #endregion
        #region Object hierarchy support
        
        /// <summary>
        /// Tries to find a child or grandchild with the provided OID.
        /// No deep search through all child object hierarchy.
        /// </summary>
        /// <param name="nOid">OID to search.</param>
        /// <returns>Object with requested OID.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid) { 
            // Widening int to long cannot lose a value, so the old overload gives the same result
            // as the long one.
            return this.FindObject((long)nOid);
        }
        /// <summary>
        /// Tries to find a child or grandchild with the provided OID.
        /// No deep search through all child object hierarchy.
        /// </summary>
        /// <param name="nOid">OID to search.</param>
        /// <returns>Object with requested OID.</returns>
        public override IObject FindObject(long nOid) 
        {
            IObject obj = null;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            }

            try
            {
                obj = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("CommentManager.FindObject(): Got exception!",Logger.LogLevel.Error,e);
                throw;
            }
            finally
            {
                // This also runs when the search throws. In that case obj is still null, and "did
                // not find" is logged before the exception continues.
                if (null != obj) {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, this.ToString());
                }
                else {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }

            return obj;
        }

        /// <summary>
        /// Tries to find a child or grandchild with the provided OID.
        /// Deep search through all child object hierarchy.
        /// </summary>
        /// <param name="nOid">OID to search.</param>
        /// <returns>Object with requested OID.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid) { 
            return this.FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Tries to find a child or grandchild with the provided OID.
        /// Deep search through all child object hierarchy.
        /// </summary>
        /// <param name="nOid">OID to search.</param>
        /// <returns>Object with requested OID.</returns>
        public override IObject FindObjectDeep(long nOid) 
        {
            IObject obj = null;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            }

            try
            {
                obj = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("CommentManager.FindObjectDeep(): Got exception!",Logger.LogLevel.Error,e);
                throw;
            }
            finally
            {
                // As in FindObject, a thrown search is logged here as "did not find" before the
                // exception continues.
                if (null != obj) {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, this.ToString());
                }
                else {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }

            return obj;
        }

        /// <summary>
        /// Gets all child server objects (not shared) and sum up hierarchy level.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Wether IsLoaded flag shloudl be checked or not.</param>
        /// <param name="nHierarchyLevel">Current level of hierarchy of parent.</param>
        /// <param name="dictServerObjects">Dictionary to add child objects.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
                                Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try block, so this exception is thrown without the
            // error log entry.
            if (null == dictServerObjects)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("CommentManager.GetChildServerObjects(): Got exception!",Logger.LogLevel.Error,e);
                throw;
            }
            finally
            {
                // This count is the total size of the dictionary, including any objects that were
                // in it before this call.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
        }
        /// <summary>
        /// Adds all child sub objects (aggregations or composed objects).
        /// </summary>
        /// <param name="childObjects">List to add child objects.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (null == childObjects)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("CommentManager.GetChildSubObjects(): Got exception!",Logger.LogLevel.Error,e);
                throw;
            }
        }
        /// <summary>
        /// Tries to find a server object with the provided id.
        /// Starts at parent level - so first caller here should be the root ServerObject.
        /// </summary>
        /// <param name="nServerObjectId">Id of server object.</param>
        /// <returns>Server object with the requested id.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId) { 
            return this.FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Tries to find a server object with the provided id.
        /// Starts at parent level - so first caller here should be the root ServerObject.
        /// </summary>
        /// <param name="nServerObjectId">Id of server object.</param>
        /// <returns>Server object with the requested id.</returns>
        public override IObject FindServerObject(long nServerObjectId) 
        {
            IObject obj = null;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            }

            try
            {
                obj = InternalFindServerObject (nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("CommentManager.FindServerObject(): Got exception!",Logger.LogLevel.Error,e);
                throw;
            }
            finally
            {
                if (null != obj) {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, this.ToString());
                }
                else {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }

            return obj;
        }
        /// <summary>
        /// Tries to find an object of any kind with the provided oid in hierarchy.
        /// Checks all the hierarchy, wether due to nested object or whether due to sub objects.
        /// </summary>
        /// <param name="nOid">Oid to search.</param>
        /// <returns>True in case oid is nested somewhere, no matter whether object
        /// will be loaded. False in case oid cannot be found in hierarchy.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return this.IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Tries to find an object of any kind with the provided oid in hierarchy.
        /// Checks all the hierarchy, wether due to nested object or whether due to sub objects.
        /// </summary>
        /// <param name="nOid">Oid to search.</param>
        /// <returns>True in case oid is nested somewhere, no matter whether object
        /// will be loaded. False in case oid cannot be found in hierarchy.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bReferenced = false;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            }

            try
            {
                bReferenced = InternalIsReferencedInHierarchy (nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("CommentManager.IsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error,e);
                throw;
            }
            finally 
            {
                // This is logged even when the search throws, and then shows false.
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, this.ToString());
            }

            return bReferenced;
        }
        #endregion
        #region Internals
        #region Rollback
        #region Interface IUndo
        /// <summary>
        /// Undo one single operation.
        /// </summary>
        /// <param name="operation">UndoOperation with one UndoProperty with type and value to return.</param>
        void IUndo.Undo(UndoOperation operation) { 
            
            // get needed data from structure
            UndoProperty prop = operation[0];
            // Only the first property of the operation is used.
            PropertyId propId = prop.Id;
            object oVal = prop.Value;

            // The custom hook decides the restored value. Whatever it returns is written back into
            // the operation.
            oVal = OnCustomUndo(propId, oVal);

            prop.Value = oVal;
        }
        #endregion


        #endregion


        #region FindObject
        /// <summary>
        /// Starts the search for this object - will be called by the parent.
        /// </summary>
        /// <param name="nOid">Oid to search.</param>
        /// <returns>Object with requested OID.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid) { 
            return this.InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Starts the search for this object - will be called by the parent.
        /// </summary>
        /// <param name="nOid">Oid to search.</param>
        /// <returns>Object with requested OID.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // This is a shallow search: it checks this object and then its sub objects. Unlike
                // the deep search, it does not look into the comment types dictionary.
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                // oid not found, so search in subobjects
                return this.InternalFindSubObject (nOid);

            }
            catch (Exception e)
            {
                Logger.DoLog("CommentManager.InternalFindObject(): Got exception!",Logger.LogLevel.Error,e);
                throw;
            }
        }

        #endregion
        #region FindObjectDeep
        /// <summary>
        /// Starts the deep search for this object - will be called by the parent.
        /// </summary>
        /// <param name="nOid">Oid to search.</param>
        /// <returns>Object with requested OID.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid) { 
            return this.InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Starts the deep search for this object - will be called by the parent.
        /// </summary>
        /// <param name="nOid">Oid to search.</param>
        /// <returns>Object with requested OID.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject retObject = null;
                if (this.OID_Long == nOid)
                {
                    return this;
                }
            
                
                    if (null != this._fieldCommentTypes)
                    {
                        // The dictionary is itself an object with an OID and can be the match,
                        // before its own children are searched.
                        if (this._fieldCommentTypes.OID_Long == nOid)
                        {
                            return this._fieldCommentTypes;
                        }
                        retObject = (this._fieldCommentTypes as InternalIObject).InternalFindObjectDeep(nOid);
                        if (null != retObject)
                        {
                            return retObject;
                        }

                    }
            
                // search sub objects
                retObject = OnInternalFindObjectDeep(nOid);
                return retObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("CommentManager.InternalFindObjectDeep(): Got exception!",Logger.LogLevel.Error,e);
                throw;
            }
        }

        #endregion
        #region FindServerObject
        /// <summary>
        /// Starts the search for this object - will be called by the parent.
        /// </summary>
        /// <param name="nServerObjectId">Id to search.</param>
        /// <returns>Object with requested ID.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId) { 
            return this.InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Starts the search for this object - will be called by the parent.
        /// </summary>
        /// <param name="nServerObjectId">Id to search.</param>
        /// <returns>Object with requested ID.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject retObject = null;
                // Unlike the deep search, the dictionary's own OID is not compared here. Only its
                // contents are searched.
                if (this.OID_Long == nServerObjectId)
                {
                    return this;
                }
                
                    if (null != this._fieldCommentTypes)
                    {
                        retObject = (this._fieldCommentTypes as InternalIObject).InternalFindServerObject(nServerObjectId);
                        if (null != retObject)
                        {
                            return retObject;
                        }

                    }
                retObject = OnInternalFindServerObject(nServerObjectId);
                return retObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("CommentManager.InternalFindServerObject(): Got exception!",Logger.LogLevel.Error,e);
                throw;
            }
        }

        #endregion
        #region GetChildren
        /// <summary>
        /// Retrievs all child server objets recursively - will be called by the parent.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Wether or not to check IsLoaded.</param>
        /// <param name="nHierarchyLevel">Current level of hierarchy of parent.</param>
        /// <param name="dictServerObjects">Dict to add call child objects to.</param>
        public override void  InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, 
                        Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised before the children are visited, so they are recorded one
                // level below the parent. For example, a call with level 2 passes level 3 to the
                // dictionary and to the hook.
                nHierarchyLevel++;
                    // A resource-object dictionary is skipped, so its entries are never counted as
                    // child server objects.
                    if (null != this._fieldCommentTypes)
                        if (!this._fieldCommentTypes.IsResourceObject)
                            (this._fieldCommentTypes as InternalIObject).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("CommentManager.InternalGetChildServerObjects(): Got exception!",Logger.LogLevel.Error,e);
                throw;
            }
        }
        /// <summary>
        /// Retrieves all child sub objects recursively - will be called by the parent.
        /// </summary>
        /// <param name="childObjects">List to add call child objects to.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                    // Sub objects are collected only from a dictionary that is neither a resource
                    // object nor a named object.
                    if (null != this._fieldCommentTypes)
                        if (!this._fieldCommentTypes.IsResourceObject)
                            if (!this._fieldCommentTypes.IsNamedObject)
                                (this._fieldCommentTypes as InternalIObject).InternalGetChildSubObjects(childObjects);
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("CommentManager.InternalGetChildSubObjects(): Got exception!",Logger.LogLevel.Error,e);
                throw;
            }
        }

        #endregion
        /// <summary>
        /// Check wether oid is referenced in hierarchy. May be used
        /// to check, whether object is already loaded in client.
        /// No load or create is done!
        /// </summary>
        /// <param name="nOid">Oid to search.</param>
        /// <returns>True if object is referenced.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Check wether oid is referenced in hierarchy. May be used
        /// to check, whether object is already loaded in client.
        /// No load or create is done!
        /// </summary>
        /// <param name="nOid">Oid to search.</param>
        /// <returns>True if object is referenced.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                // oid hasn't been found thus far, so check within all child objects
                    if (null != this._fieldCommentTypes)
                    {
                        if (this._fieldCommentTypes.OID_Long == nOid)
                        {
                            return true;
                        }
                        // A match anywhere in the dictionary counts as referenced. Nothing is
                        // loaded or created by this check.
                        if ((this._fieldCommentTypes as InternalIObject).InternalIsReferencedInHierarchy(nOid))
                        {
                            return true;
                        }

                    }
                if (OnInternalIsReferencedInHierarchy(nOid))
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("CommentManager.InternalIsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error,e);
                throw;
            }

            // This is reached only when neither this object, the dictionary nor the custom hook
            // claims the OID.
            return false;
        }
        #endregion
    }
}

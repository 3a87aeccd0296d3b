/*
 * Client-side proxy for a list of feeder setup rules, held as a non-server object inside a
 * session. LoadData fills it from a contract data object: it resolves a mapped negative OID
 * through the session, registers the instance in the session's object cache and rebuilds the rule
 * collection from the data's items. After binary deserialization, OnDeserialization binds the
 * instance to the initializing session, re-registers resource objects and restores parent links.
 * The public find and reference-check methods wrap Internal variants, which test this object's
 * OID, then the rule collection, then the base class's On... hooks. The public wrappers add
 * logging and rethrow any exception they catch.
 */
using System;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    [System.Serializable()]
    public sealed class FeederSetupRuleList : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        #region Private Member
        
        /// <summary>
        /// Backing store for FeederSetupRules. It is null until LoadData runs, and stays null for
        /// instances built by the parameterless or the aid-only constructor. Each LoadData call
        /// assigns a new collection instead of clearing this one, so a caller that kept the earlier
        /// collection still holds the old items.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<FeederSetupRule> _fieldFeederSetupRules;

        #endregion
        #region IDeserializationCallback Member
        
        /// <summary>
        /// Runs once the formatter has rebuilt the object graph. The session is set first because
        /// the cache registration below reads _session.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
  
            // With no initializing session, or for a non-resource object, the cache step is
            // skipped, but parent links are still restored below.
            if (null != _session && IsResourceObject) {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }

        #endregion
        #region Constructor

        /// <summary>
        /// Creates an instance with no parent and no data. FeederSetupRules returns null until
        /// LoadData is called.
        /// </summary>
        internal FeederSetupRuleList() {
        }

        /// <summary>
        /// The parent is set before loading. The sub-object cache registration runs only after
        /// LoadData, when SetOid has already applied the resolved OID.
        /// </summary>
        internal FeederSetupRuleList(Contracts.Data.Business.Objects.FeederSetupRuleList data, Architecture.Interfaces.IObject parent, Architecture.Objects.Session session) : base(session) {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>Constructor for the NonServerObject type, in case of a reference (association) to this object.</summary>
        internal FeederSetupRuleList(Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Architecture.Objects.Session session) : base(session) {
            this.SetParent(parent, false, true);
            _aid = aid;
            // Marks the object as loaded even though no data was read. The rule collection stays
            // null, so FeederSetupRules returns null for an instance built this way.
            IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>Constructor for the NonServerObject type, in case of a reference (association) to this object.</summary>
        internal FeederSetupRuleList(Contracts.Data.Business.Objects.FeederSetupRuleList data, Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Architecture.Objects.Session session) : base(session) {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // The association id is assigned after LoadData. LoadData itself neither reads nor
            // changes _aid.
            _aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }

        #endregion
        #region Load Methods

        /// <summary>
        /// The cast uses 'as', so null or data of any other contract type is ignored without an
        /// exception and leaves the object unchanged.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Contracts.Data.Business.Objects.FeederSetupRuleList dataObject = (data as Contracts.Data.Business.Objects.FeederSetupRuleList);

            if (null != dataObject) {
                LoadData(dataObject);
            }
        }

        /// <summary>
        /// The whole load runs under LockObject, so concurrent loads of the same instance are
        /// serialized. data must not be null, because data.OID_Long is read at once for the log
        /// message.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.FeederSetupRuleList data) {
            lock (this.LockObject) {
                Common.Proxy.Logging.Logger.DoLog("Loading FeederSetupRuleList with OID: {0}", data.OID_Long);
                // if the object is already loaded as a resource object -> don't overwrite!
                if (IsLoaded && IsResourceObject) {
                    // Once an instance is loaded and is a resource object, later calls return
                    // here, so the first load wins and newer data is dropped.
                    return;
                }
    
                // IsLoaded is false while loading and becomes true only at the end. If any step in
                // between throws, the object is left marked as not loaded.
                IsLoaded = false;

                // Only a negative OID that the session's MapOids contains is replaced. For
                // example, data carrying -5 with MapOids holding -5 → 1200 is loaded as 1200. A
                // negative OID missing from the map, and every non-negative OID, is kept. The
                // caller's data object is changed in place.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // The OID must be set before the cache call below, which keys the entry by
                // OID_Long.
                SetOid(data.OID_Long);

                base.LoadData(data);

                SetAsResourceObject();
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

                // A fresh collection is built on every load, so rules from an earlier load are not
                // carried over.
                _fieldFeederSetupRules = new Architecture.Collections.
                        ListProxy<FeederSetupRule>(this.SessionInstance, this, false,false);
                // If the data has no rule list, the collection stays empty rather than null.
                if (data.FeederSetupRules != null) {
                    foreach (Contracts.Data.Business.Objects.FeederSetupRule o in data.FeederSetupRules) {
                        // Each contract item is turned into a proxy through ObjectInstanceHelper,
                        // which is given the session, the item and the new collection.
                        FeederSetupRule item = Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.FeederSetupRule, FeederSetupRule>(this.SessionInstance, o, _fieldFeederSetupRules);
                        _fieldFeederSetupRules.AddInternal(item, -1L);
                    }
                }
                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Intentionally empty: calling Reload does not refresh anything, and the content changes
        /// only through LoadData or LoadDataFromBase.
        /// </summary>
        public override void Reload() {
        }

        #endregion
        #region Properties
        
        /// <summary>Getter for the property _fieldFeederSetupRules.</summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Collection of FeederSetupRules")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("FeederSetupRule", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Architecture.Collections.ListProxy<FeederSetupRule> FeederSetupRules {
            get {
                // Returns the current field, so the result is null before loading and for aid-only
                // instances.
                return _fieldFeederSetupRules;
            }
        }

        #endregion
        #region Get Service 
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFeederSetupRuleList GetChannel() {
            // Asks the SessionManager for a service channel typed to the list's contract
            // interface, named by the interface string and bound to this object's session.
            // IProxy.GetProxy returns this channel.
            return (Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFeederSetupRuleList)Architecture.Objects.SessionManager.
                            GetChannel<Contracts.Service.Business.Objects.IFeederSetupRuleList>("IFeederSetupRuleList", SessionInstance);
        }

        object Architecture.Interfaces.IProxy.GetProxy() {
            return GetChannel();
        }
        #endregion

        // methods of IObject
        #region IObject Member

        /// <summary>Method to find an IObject by its given OID.</summary>
        /// <returns>Found object or NULL if object could not be found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObject(int nOid) {
            // Widens to long, which every int value fits, so the result is the same as the long
            // overload's.
            return FindObject((long) nOid);
        }

        /// <summary>Method to find an IObject by its given OID.</summary>
        /// <returns>Found object or NULL if object could not be found</returns>
        public override Architecture.Interfaces.IObject FindObject(long nOid) {
            // Stays null unless the search returns an object, so the finally block also reports
            // "did not find" when an exception was thrown.
            Architecture.Interfaces.IObject returnObject = null;
            // The start message is written only at debug level, while the result message in
            // finally is logged on every call.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled) Common.Proxy.Logging.Logger.DoLog("Starting FeederSetupRuleList[{1}]:FindObject({0})", nOid, this.OID_Long);

            try {     
                returnObject = this.InternalFindObject(nOid);
                return returnObject;

            } catch (Exception ex) {
                Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                // A bare throw rethrows the exception with its original stack trace after logging
                // it at Error level.
                throw;
            } finally {
                if (returnObject != null) {
                    Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList[{2}].FindObject({0}) found object type: {1}", nOid, returnObject.GetType().Name, this.OID_Long);
                } else {
                    Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }

        /// <summary>Method to find an IObject by its given OID recursively.
        /// Scalar properties and lists are also searched for the object.</summary>
        /// <returns>Found object or NULL if object could not be found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            // Widens to long and forwards, the same as FindObject(int).
            return FindObjectDeep((long) nOid);
        }
        
        /// <summary>Method to find an IObject by its given OID recursively.
        /// Scalar properties and lists are also searched for the object.</summary>
        /// <returns>Found object or NULL if object could not be found</returns>
        public override Architecture.Interfaces.IObject FindObjectDeep(long nOid) {
            // Uses the same logging and rethrow pattern as FindObject, but delegates to the deep
            // search, which also looks through the rule collection.
            Architecture.Interfaces.IObject returnObject = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled) Common.Proxy.Logging.Logger.DoLog("Starting FeederSetupRuleList[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);

            try {     
                returnObject = this.InternalFindObjectDeep(nOid);
                return returnObject;

            } catch (Exception ex) {
                Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            } finally {
                if (returnObject != null) {
                    Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnObject.GetType().Name, this.OID_Long);
                } else {
                    Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }
        
        /// <summary>
        /// Collects the child server objects into the given dictionary.
        /// </summary>
        /// <param name="dictServerObjects">Collection which will be filled with all childs.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            // The null check sits outside the try, so the finally block, which reads
            // dictServerObjects.Count, never sees a null dictionary.
            if (null == dictServerObjects) {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Common.Proxy.Logging.Logger.IsDebugEnabled) Common.Proxy.Logging.Logger.DoLog("Starting FeederSetupRuleList[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);

            try {     
                // InternalGetChildServerObjects is empty in this class, so the count logged in
                // finally is only what the caller's dictionary already held.
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;

            } catch (Exception ex) {
                Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            } finally {
                Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>Collects the child sub objects into the given list.</summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            // The null argument is rejected before the try, so it is not logged as an error.
            if (null == childObjects) {
                throw new ArgumentNullException("childObjects");
            }
            try {     
                // The internal method is empty here, so the caller's list comes back unchanged.
                this.InternalGetChildSubObjects(childObjects);
                return;

            } catch (Exception ex) {
                Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>Searches the ServerObject with the specified OID. If not found NULL is returned.</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            // Widens to long and forwards.
            return FindServerObject((long) nServerObjectId);
        }

        /// <summary>Searches the ServerObject with the specified OID. If not found NULL is returned.</summary>
        public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) {
            // Unlike FindObject, the internal search does not compare this object's own OID. It
            // checks only the rule collection and the base hook.
            Architecture.Interfaces.IObject returnObject = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled) Common.Proxy.Logging.Logger.DoLog("Starting FeederSetupRuleList[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);

            try {     
                returnObject = this.InternalFindServerObject(nServerObjectId);
                return returnObject;

            } catch (Exception ex) {
                Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            } finally {
                if (returnObject != null) {
                    Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, this.OID_Long);
                } else {
                    Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
        }

        /// <summary>Checks if the given OID is referenced in the whole hierarchy.</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            // Widens to long and forwards.
            return IsReferencedInHierarchy((long) nOid);
        }

        /// <summary>Checks if the given OID is referenced in the whole hierarchy.</summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            // Starts as false, so if the internal check throws, the finally block logs false
            // before the exception propagates.
            bool returnValue = false;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled) Common.Proxy.Logging.Logger.DoLog("Starting FeederSetupRuleList[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);

            try {     
                returnValue = InternalIsReferencedInHierarchy(nOid);
                return returnValue;

            } catch (Exception ex) {
                Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            } finally {
                Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, this.OID_Long);
            }
        }

        #endregion

        #region IUndo Member

        void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation) {
            // Only the first property entry of the operation is read. Any further entries are not
            // processed here.
            Architecture.Rollback.UndoProperty undoProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id = undoProperty.Id;
            object value = undoProperty.Value;
            // OnCustomUndo receives the property id and the stored value, and its result replaces
            // the value in the undo entry. Nothing else in this object is changed here.
            value = OnCustomUndo(id, value);
            undoProperty.Value = value;
        }
        
        #endregion

        #region Internal IObject Member

        /// <summary>Method to find an IObject by its given OID.</summary>
        /// <returns>Found object or NULL if object could not be found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            // Widens to long and forwards.
            return InternalFindObject((long) nOid);
        }

        /// <summary>Method to find an IObject by its given OID.</summary>
        /// <returns>Found object or NULL if object could not be found</returns>
        public override Architecture.Interfaces.IObject InternalFindObject(long nOid) {
            // This is a shallow search: it checks this object's OID, then the base hook, and never
            // looks into the rule collection.
            try {  
                if (this.OID_Long == nOid) {
                    return (Architecture.Interfaces.IObject) this;
                }
                return OnInternalFindObject(nOid);
            } catch (Exception ex) {
                Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>Method to find an IObject by its given OID recursively.
        /// Scalar properties and lists are also searched for the object.</summary>
        /// <returns>Found object or NULL if object could not be found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            // Widens to long and forwards.
            return InternalFindObjectDeep((long) nOid);
        }

        /// <summary>Method to find an IObject by its given OID recursively.
        /// Scalar properties and lists are also searched for the object.</summary>
        /// <returns>Found object or NULL if object could not be found</returns>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid) {
            // The search order is this object, then the collection's own OID, then the
            // collection's descendants, then the base hook, and the first match wins. For example,
            // if nOid equals the collection's OID, the collection itself is returned and its items
            // are not searched.
            try {
                Architecture.Interfaces.IObject returnObject = null;

                if (this.OID_Long == nOid) {
                    return (Architecture.Interfaces.IObject) this;
                }

                if (_fieldFeederSetupRules != null) {
                    if (_fieldFeederSetupRules.OID_Long == nOid) {
                        return _fieldFeederSetupRules;
                    } else {
                        returnObject = ((Architecture.Interfaces.InternalIObject)_fieldFeederSetupRules).InternalFindObjectDeep(nOid);
                        if (returnObject != null) {
                            return returnObject;
                        }
                    }
                }
                returnObject = OnInternalFindObjectDeep(nOid);
                return returnObject;
            } catch (Exception ex) {
                Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>Searches the ServerObject with the specified OID. If not found NULL is returned.</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            // Widens to long and forwards.
            return InternalFindServerObject((long) nServerObjectId);
        }

        /// <summary>Searches the ServerObject with the specified OID. If not found NULL is returned.</summary>
        public override Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
            // Starts with the rule collection, because this list, as a non-server object, is not
            // checked as a match itself. If the collection yields nothing, the base hook decides.
            try {
                Architecture.Interfaces.IObject returnObject = null;
                if (_fieldFeederSetupRules != null) {
                    returnObject = ((Architecture.Interfaces.InternalIObject)_fieldFeederSetupRules).InternalFindServerObject(nServerObjectId);
                    if (returnObject != null) {
                        return returnObject;
                    }
                }
                returnObject = OnInternalFindServerObject(nServerObjectId);
                return returnObject;
            } catch (Exception ex) {
                Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>Internal GetChildServerObjects without initializing of Dictionary.</summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
        }

        /// <summary>Internal GetChildSubObjects.</summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
        }

        /// <summary>Checks if the given OID is referenced in the whole hierarchy.</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            // Widens to long and forwards.
            return InternalIsReferencedInHierarchy((long) nOid);
        }

        /// <summary>Checks if the given OID is referenced in the whole hierarchy.</summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            // Follows the same order as InternalFindObjectDeep: this object, the collection's OID,
            // the collection's contents, then the base hook. It returns true on the first hit.
            try {     
                if (this.OID_Long == nOid) {
                    return true;
                }
                if (_fieldFeederSetupRules != null) {
                    if (_fieldFeederSetupRules.OID_Long == nOid) {
                        return true;
                    } else {
                        if (((Architecture.Interfaces.InternalIObject)_fieldFeederSetupRules).InternalIsReferencedInHierarchy(nOid)) {
                            return true;
                        }
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            } catch (Exception ex) {
                Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        #endregion
    }
}

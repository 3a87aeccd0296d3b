namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// A list of feeder setup rules that is not itself a server object. It is registered in the
    /// session's static cache under its OID, and it is searched by OID through its child rule list.
    /// </summary>
    [System.Serializable()]
    public sealed class FeederSetupRuleList : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        #region Class/Struct/Enum Definitions

        #endregion

        #region IDeserializationCallback Members

        /// <summary>
        /// IDeserializationCallback
        /// </summary>
        /// <param name="sender"></param>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be set first, because the cache registration below reads _session.
            // Parents are restored last, once this object is in the cache.
            this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects go into the static cache. If no session is available,
            // registration is skipped, but parents are still restored.
            if (this._session != null && this.IsResourceObject)
            {
                this._session.ObjectCache.AddStaticNonServer(this.OID, this);
            }
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Read-Only Properties

        /// <summary>
        /// This returns null until data has been loaded, either through LoadData or through a
        /// constructor that takes data.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection of FeederSetupRules")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("FeederSetupRule", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederSetupRule> FeederSetupRules { get { return _fieldFeederSetupRules; } }

        #endregion

        #region Interface Methods

        /// <summary>
        /// Get the appropriate channel for the server component of this interface.
        /// </summary>
        /// <returns>
        /// A service interface.
        /// </returns>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFeederSetupRuleList GetChannel()
        {
            // The channel is fetched on every call for the current SessionInstance. This object
            // keeps no reference to it.
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFeederSetupRuleList>("IFeederSetupRuleList", SessionInstance);
        }

        #endregion

        #region Interface Members

        #region IProxy Members

        /// <summary>
        /// Get the appropriate channel for the server component of this interface.
        /// </summary>
        /// <returns>
        /// A service interface.
        /// </returns>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion // IProxy Members

        /// <summary>
        /// Find an object by it's identifier. This method will also check references to see if they match the target OID.
        /// </summary>
        /// <param name="nOid">The object identifier of the desired object.</param>
        /// <returns>A reference to the desired object.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            // Only the start message depends on the debug level. The messages in the finally block
            // are logged on every call.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederSetupRuleList[{1}]:FindObject({0})", nOid, OID);
            try
            {
                result = InternalFindObject(nOid);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // When InternalFindObject throws, result is still null, so "did not find Object"
                // is logged right after the error entry.
                if (result != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return result;
        }

        /// <summary>
        /// Find an object by it's identifier. This method will also check references to see if they match the target OID.
        /// Return deeply nested associations that are cached locally, but not in the proxy yet.
        /// </summary>
        /// <param name="nOid">The object identifier of the desired object.</param>
        /// <returns>A reference to the desired object.</returns>
        /// <remarks>
        /// This method is different than FindObject in that a deeply nested object as stored in the session may differ from the exported version of the object.
        /// This can happen when an object nested in the Process collection was added to a stored strategy, but the strategy has not yet been retrieved again.
        /// </remarks>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederSetupRuleList[{1}]:FindObjectDeep({0})", nOid, OID);
            try
            {
                result = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // When InternalFindObjectDeep throws, result is still null, so "did not find
                // Object" is logged right after the error entry.
                if (result != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns all deeply nested server objects that are cached by this server object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">A boolean flag indicating to only include loaded objects.</param>
        /// <param name="nHierarchyLevel">An integer used to designate the hierarchy level that the method should recurse to.</param>
        /// <param name="dictServerObjects">A dictionary containing the child objects and the level they were added at.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // This check is needed beyond argument validation, because the finally block reads
            // dictServerObjects.Count and would fail on null.
            if (dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederSetupRuleList[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // This log line runs even when the call throws, so it then reports the count of
                // whatever entries were added before the failure.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Retrieves all deeply nested sub objects that are cached by this object.
        /// </summary>
        /// <param name="childObjects">A list to which to add the child objects.</param>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // Null is rejected before the empty internal implementation is called.
            if (childObjects == null) throw new System.ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Finds a ServerObject by its globally unique id. This method will check the properties of this object
        /// and recurse into any owned subobjects. The id of this object will also be checked.
        /// </summary>
        /// <param name="nServerObjectId">The server object identifier of the desired object.</param>
        /// <returns>The object</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederSetupRuleList[{1}]:FindServerObject({0})", nServerObjectId, OID);
            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // When InternalFindServerObject throws, result is still null, so "did not find
                // Object" is logged right after the error entry.
                if (result != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return result;
        }

        /// <summary>
        /// Tests if an object is referenced by this objects hierarchy.
        /// </summary>
        /// <param name="nOid">The object identifier of the desired object.</param>
        /// <returns>True, if the object is referenced by the hierarchy; otherwise, False.</returns>
        /// <remarks>Only for internal proxy use.</remarks>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool result = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting FeederSetupRuleList[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // When the call throws, this line still logs "returning: False", because result
                // keeps its initial value.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID);
            }
            return result;
        }

        #region IUndo Members

        /// <summary>
        /// Undos the list of undo commands
        /// </summary>
        /// <param name="operation">List of undo commands</param>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first entry of the operation is used, so the operation must hold at least
            // one entry. Every property id reaches OnCustomUndo through the default branch.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];

            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = undoProperty.Id;
            object oldValue = undoProperty.Value;

            switch (propertyId)
            {
                default:
                    {
                        oldValue = OnCustomUndo(propertyId, oldValue);
                        break;
                    }
            }
            // The value returned by OnCustomUndo is written back into the undo entry, replacing
            // the value it held before.
            undoProperty.Value = oldValue;
        }

        #endregion // IUndo Members

        #endregion

        #region Member Variables

        /// <summary> FieldInfo for FeederSetupRules</summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederSetupRule> _fieldFeederSetupRules;

        #endregion
        #region Constructor

        /// <summary>
        /// Constructor that only sets the member variables.
        /// </summary>
        internal FeederSetupRuleList()
        {
        }

        /// <summary>
        /// Constructor that loads the object from data.
        /// </summary>
        /// <param name="data">
        /// The data structure used to load the values.
        /// </param>
        /// <param name="parent">The parent object of this object.</param>
        /// <param name="session">The session that this object instance is bound to.</param>
        internal FeederSetupRuleList(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSetupRuleList data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // The parent is set before loading, and the cache is updated after LoadData, so the
            // object already carries the OID from the data when it is added.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor that does not load the object with data using the session.
        /// </summary>
        /// <param name="parent">The parent object of this object.</param>
        /// <param name="aid">The association identifier.</param>
        /// <param name="session">The session that this object instance is bound to.</param>
        internal FeederSetupRuleList(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // This path loads no data. _fieldFeederSetupRules stays null, so FeederSetupRules
            // returns null, yet IsLoaded is set to true.
            SetParent(parent, false, true);
            _aid = aid;
            this.IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor that loads the object from data and does not load data using the session.
        /// </summary>
        /// <param name="data">The data structure used to load the values.</param>
        /// <param name="parent">The parent object of this object.</param>
        /// <param name="aid">The association identifier.</param>
        /// <param name="session">The session that this object instance is bound to.</param>
        internal FeederSetupRuleList(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSetupRuleList data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is assigned after LoadData, so LoadData runs while _aid still has
            // its previous value.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

        #region Load Methods

        ///<summary> 
        /// Loads this object with data from an external source.
        ///</summary> 
        /// <param name="data">The Data Transfer Object returned when loading the object.</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other type, or null, is ignored without an error, and the object stays
            // as it was.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSetupRuleList objectData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSetupRuleList;
            if (objectData != null)
            {
                LoadData(objectData);
            }
        }

        ///<summary> 
        /// Loads this object with data from an external source. This is only for internal proxy use!
        ///</summary> 
        /// <param name="data">The Data Transfer Object returned when loading the object.</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSetupRuleList data)
        {
            // The lock object is read once into a local, so Exit releases the same object that
            // Enter acquired. Enter is outside the try, so Exit only runs after the lock has
            // actually been taken.
            object syncRoot = LockObject;
            System.Threading.Monitor.Enter(syncRoot);
            try
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading FeederSetupRuleList with OID: {0}", data.OID);
                // An object that is already loaded and registered as a resource object keeps its
                // current state, and the incoming data is dropped. The return happens inside the
                // try, so the finally block still releases the lock.
                if (this.IsLoaded && this.IsResourceObject) return;
                // IsLoaded stays false until the last step. If SetOid, base.LoadData or building
                // the child list throws, the object is left marked as not loaded.
                this.IsLoaded = false;
                // A negative OID is replaced by the session's mapped OID when a mapping exists.
                // This writes into the passed data object itself, so the caller sees the new OID
                // too. A negative OID with no mapping is kept as it is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID has to be set before the cache registration below, because that
                // registration uses OID as its key.
                SetOid(data.OID);
                base.LoadData(data);
                SetAsResourceObject();
                // The child list is created anew on every load that gets past the early return.
                // Rules from an earlier load are not carried over; only the rules in this data end
                // up in the list.
                SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                // Create a proxy container for the child object collections.
                _fieldFeederSetupRules = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.FeederSetupRule>(SessionInstance, this, false, false);
                // Load child object collections.
                if (data.FeederSetupRules != null)
                {
                    // Iterates a collection of child elements
                    foreach (Contracts.Data.Business.Objects.FeederSetupRule proxyFeederSetupRuleToBeLoaded in data.FeederSetupRules)
                    {
                        // The new list is passed to the helper, so rules created here are tied to
                        // this list.
                        Business.Objects.FeederSetupRule localProxyFeederSetupRuleToBeLoaded = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.FeederSetupRule, Business.Objects.FeederSetupRule>(SessionInstance, proxyFeederSetupRuleToBeLoaded, _fieldFeederSetupRules);
                        // Each rule is resolved through the session helper before it is added, so
                        // the list holds session-bound proxy instances rather than the raw data
                        // objects.
                        _fieldFeederSetupRules.AddInternal(localProxyFeederSetupRuleToBeLoaded, -1);
                    }
                }
                this.IsLoaded = true;
            }
            finally
            {
                System.Threading.Monitor.Exit(syncRoot);
            }
        }

        #region Reload Methods

       /// <summary>
        /// Reloads all properties of the object
        /// </summary>
        public override void Reload()
        {
        }
        #endregion // Reload Methods

        #endregion

        #region Internal Object Access Methods

        /// <summary>
        /// Finds an object by traversing all its children (recursive). Remote implementation.
        /// </summary>
        /// <param name="nOid">The object identifier of the desired object.</param>
        /// <returns>A reference to the desired object or null if not found.</returns>
        /// <remarks>This function does not work for server objects and is only for internal proxy use, use FindObject instead.</remarks>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                // Check yourself.
                if (this.OID == nOid)
                {
                    // Only this object's own OID and the OnInternalFindObject hook are checked
                    // here. The rule list is searched by InternalFindObjectDeep.
                    return this;
                }
                // Check all involved (associated) objects
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
                result = OnInternalFindObject(nOid);
                return result;
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Finds an object by traversing all its children (recursive). Remote implementation.
        /// In addition, the action thread's association cache is checked.
        /// </summary>
        /// <param name="nOid">The object identifier of the desired object.</param>
        /// <returns>A reference to the desired object or null if not found.</returns>
        /// <remarks>This function does not work for server objects and is only for internal proxy use, use FindObjectDeep instead.</remarks>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
                // Check yourself.
                if (this.OID == nOid)
                {
                    return this;
                }
                // The rule list can be null when the object was built without data, so each search
                // checks for null first.
                if (_fieldFeederSetupRules != null)
                {
                    // Check all child objects.
                    result = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFeederSetupRules).InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                    // Check the child list object itself.
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldFeederSetupRules).OID == nOid)
                    {
                        return _fieldFeederSetupRules;
                    }
                }
                // The hook is reached only when neither this object, the rules nor the list itself
                // matched, or when the list is null.
                result = OnInternalFindObjectDeep(nOid);
                return result;
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Finds a ServerObject by its globally unique id, traversing all its children (recursive).
        /// </summary>
        /// <param name="nServerObjectId">The object identifier of the desired object.</param>
        /// <returns>The server object or null if not found.</returns>
        /// <remarks>This function does not work for non server objects and is only for internal proxy use.</remarks>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
                // This object's own OID is not compared here. Only the rules in the list and the
                // hook are searched for server objects.
                if (_fieldFeederSetupRules != null)
                {
                    // Check all child objects.
                    result = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFeederSetupRules).InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Returns all deeply nested child server objects that are cached by this server object.
        /// Remote implementation.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">A boolean flag indicating to only include loaded objects.</param>
        /// <param name="nHierarchyLevel">An integer used to designate the hierarchy level that the method should recurse to.</param>
        /// <param name="dictServerObjects">A dictionary containing the child objects and the level they were added at.</param>
        /// <remarks>This function does not work for non server objects and is only for internal proxy use.</remarks>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
        }

        /// <summary>
        /// Retrieves all deeply nested sub objects that are cached by this object. Remote implementation.
        /// </summary>
        /// <param name="childObjects">A list to which to add the sub objects.</param>
        /// <remarks>This function does not work for server objects and is only for internal proxy use.</remarks>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
        }

        /// <summary>
        /// Tests if an object is referenced by this objects hierarchy. Remote implementation.
        /// </summary>
        /// <param name="nOid">The object identifier of the desired object.</param>
        /// <returns>True, if the object is referenced by the hierarchy; otherwise, False.</returns>
        /// <remarks>This function does not work for server objects and is only for internal proxy use, use IsReferencedInHierarchy instead.</remarks>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // Check yourself.
                if (this.OID == nOid)
                {
                    return true;
                }
                if (_fieldFeederSetupRules != null)
                {
                    // Check all child objects.
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldFeederSetupRules).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    // A match on the list object's own OID also counts as referenced, even when no
                    // rule inside it matches.
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)_fieldFeederSetupRules).OID == nOid)
                    {
                        return true;
                    }
                }
                // When no rule list has been created, the result depends only on this object's OID
                // and the hook.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FeederSetupRuleList.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion

        #region CustomCode

        #endregion
    }
} // namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects

/*
 * Option is a read-only, serializable proxy for one option record. It holds three integers copied
 * from a data-contract Option, registers itself by OID in the session's object cache as a static
 * non-server resource object, and hands out a service channel on request. Each constructor sets
 * the parent first, then loads data or an association id, and finally registers under the parent's
 * sub-object cache. The public lookup methods log, delegate to their Internal counterparts and log
 * the outcome. The Internal methods match the object's own OID and pass any other request to the
 * On* hooks.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    /// <summary>
    /// Sealed and marked Serializable so whole graphs can be serialized. IDeserializationCallback
    /// lets the instance reattach to a session after deserialization, IProxy exposes its service
    /// channel, and IUndo routes undo requests through a custom hook.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506", Justification="This is generated code.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1709", Justification="This is generated code.")]
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1722", Justification="This is generated code.")]
    [global::System.Serializable()]
    public sealed class Option : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Runs after deserialization. The order is: attach to the session that is currently
        /// initializing for deserialization, register in its cache if this is a resource object,
        /// then rebuild parent links.
        /// </summary>
        void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be set before the cache check below, because that check reads
            // _session; without a session the object would stay out of the cache.
            SetSessionInstance(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            
            // If this is a resource object, add it to the object cache
            //
            if ((_session != null) && (IsResourceObject))
            {
                // Registration is keyed by OID, so a deserialized Option can be found through the
                // cache by the same id it had before serialization.
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            
            // Parent links are restored last, after the object is already attached to its session
            // and cache.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Backing fields for the three read-only properties. They start at 0, matching the
        /// DefaultValue(0) attributes, and are only assigned inside LoadData.
        /// </summary>
        private int _fieldOptionID = 0;
        private int _fieldStationOptions = 0;
        private int _fieldSubID = 0;

        // Constructor for static object creation but does not get added to cache here
        //
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1007", Justification="This is generated code.")]
        internal Option() : 
                base()
        {
        }

        /// <summary>
        /// Builds an Option from a data-contract object. The parent is set first, then the values
        /// are loaded (which also caches the object by OID), and then the object is added to the
        /// parent's sub-object cache.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1007", Justification="This is generated code.")]
        internal Option(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Option data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
            // The parent is established before any loading, so the later registration under the
            // parent works on a fully linked object.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds an Option from an association id without data. IsLoaded is set to true, yet all
        /// three fields stay 0. A later LoadData call still copies values, because its early return
        /// also requires IsResourceObject, which is only set inside LoadData.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1007", Justification="This is generated code.")]
        internal Option(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
            SetParent(parent, false, true);
            // The association id is kept in the inherited _aid field; nothing in this class reads
            // it back.
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Combines both paths: loads the data first, then stores the association id, then
        /// registers under the parent.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1007", Justification="This is generated code.")]
        internal Option(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Option data, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, global::Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Generic entry point used through the base type. The `as` cast means a null argument, or
        /// data of any other contract type, is silently ignored and leaves the object unchanged.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062", Justification="This is generated code.")]
        internal override void LoadDataFromBase(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Option derived = data as global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Option;
            if (derived != null)
            {
                LoadData(derived);
            }
        }

        /// <summary>
        /// Copies values from the contract object while holding a monitor on LockObject, so
        /// concurrent loads of the same instance are serialized. The object ends up loaded, marked
        /// as a resource object and cached by OID.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062", Justification="This is generated code.")]
        internal void LoadData(global::Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Option data)
        {
            // The lock object is read once into a local, so the Exit in finally releases exactly
            // the object that was entered.
            object LCK__LOCK_OBJ = LockObject;
            global::System.Threading.Monitor.Enter(LCK__LOCK_OBJ);
            try {
                // The log call dereferences data.OID. A null argument therefore throws before any
                // state changes, and the finally block still releases the monitor.
                global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading Option with OID: {0}", new object[] {
                        data.OID});
                // Once a load has finished, the object is both loaded and a resource object. From
                // then on every further LoadData call returns here without changing any values,
                // and the finally block still exits the monitor.
                if (IsLoaded && IsResourceObject)
                    return;
                // IsLoaded stays false for the whole copy. If any later step throws, the object
                // remains marked as not loaded.
                IsLoaded = false;
                
                // Do OID Mapping
                if (data.OID < 0)
                {
                    // Negative OIDs are remapped through the session's MapOids table. For example,
                    // if data.OID is -5 and MapOids maps -5 to 1200, the contract object itself is
                    // changed to 1200. A negative OID with no entry stays negative, and
                    // non-negative OIDs are never touched.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                
                // SetOid runs after the remapping, so the proxy's identity, and the cache key used
                // below, is the mapped value.
                SetOid(data.OID);
                _fieldOptionID = data.OptionID;
                _fieldStationOptions = data.StationOptions;
                _fieldSubID = data.SubID;
                
                // The base class loads its own part of the same contract object only after this
                // class's fields are set.
                base.LoadData(data);
                
                
                // Every successful load marks the object as a resource object and caches it by
                // OID. This is what makes the early return above take effect on later calls.
                SetAsResourceObject();
                SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                // Set last, so IsLoaded only becomes true once the copy, the base load and the
                // cache registration have all finished without throwing.
                IsLoaded = true;
            }
            finally {
                // Runs on every path, including the early return and any exception, so the monitor
                // is never left held.
                global::System.Threading.Monitor.Exit(LCK__LOCK_OBJ);
            }
        }

        /// <summary>
        /// The body is empty, so the values can only change through LoadData.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1041", Justification="This is generated code.")]
        public override void Reload()
        {
        }

        /// <summary>
        /// ID number
        /// </summary>
        [global::System.ComponentModel.DefaultValue(0)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716", Justification="This is generated code.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("ID number")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int OptionID
        {
            // Returns the value copied by the last completed LoadData, or 0 if none has run. There
            // is no setter.
            get
            {
                return _fieldOptionID;
            }
        }
        
        /// <summary>
        /// The station option code
        /// </summary>
        [global::System.ComponentModel.DefaultValue(0)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716", Justification="This is generated code.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The station option code")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int StationOptions
        {
            // Like OptionID, this value is fixed by LoadData and has no setter.
            get
            {
                return _fieldStationOptions;
            }
        }
        
        /// <summary>
        /// For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.
        /// </summary>
        [global::System.ComponentModel.DefaultValue(0)]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1716", Justification="This is generated code.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("For internal use.  Use when working with restrictions, which store information about interoperabilit" +
            "y relationships between equipment (e.g., which TableTypes are allowed for each StationType)" +
            ". Read only.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int SubID
        {
            // Read-only as well. It is assigned only from data.SubID in LoadData.
            get
            {
                return _fieldSubID;
            }
        }

        /// <summary>
        /// Asks SessionManager for a typed IOption channel, keyed by the name "IOption" and this
        /// object's session. It is fetched anew on every call and not cached here.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1024", Justification="This is generated code.")]
        private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IOption GetChannel()
        {
            return global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IOption>("IOption", SessionInstance);
        }

        /// <summary>
        /// Explicit IProxy implementation that returns the same channel as GetChannel, typed as
        /// object.
        /// </summary>
        object global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Public wrapper around InternalFindObject. The start message is logged only when debug
        /// logging is enabled. Exceptions are logged at Error level and rethrown with `throw;`,
        /// which keeps the original stack trace.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1055", Justification="This is generated code.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject tmp = null;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
            	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Option[{1}]:FindObject({0})", new object[] {nOid, OID});
            }
            try
            {
                tmp = InternalFindObject(nOid);
            }
            catch (global::System.Exception ex)
            {
            	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Option.FindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            	throw;
            }
            finally
            {
                // The finally block also runs when InternalFindObject throws. In that case tmp is
                // still null, so the "did not find Object" line is logged after the error entry.
                if (tmp != null)
                {
	            	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Option[{2}].FindObject({0}) found object type: {1}", new object[] {nOid, tmp.GetType().Name, OID});
                }
                else
                {
                	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Option[{1}].FindObject({0}) did not find Object", new object[] {nOid, OID});
                }
            }
            return tmp;
        }

        /// <summary>
        /// Same wrapper pattern as FindObject, but it delegates to InternalFindObjectDeep and its
        /// log lines name FindObjectDeep.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1055", Justification="This is generated code.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject tmp = null;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
            	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Option[{1}]:FindObjectDeep({0})", new object[] {nOid, OID});
            }
            try
            {
                tmp = InternalFindObjectDeep(nOid);
            }
            catch (global::System.Exception ex)
            {
            	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Option.FindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            	throw;
            }
            finally
            {
                if (tmp != null)
                {
	            	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Option[{2}].FindObjectDeep({0}) found object type: {1}", new object[] {nOid, tmp.GetType().Name, OID});
                }
                else
                {
                	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Option[{1}].FindObjectDeep({0}) did not find Object", new object[] {nOid, OID});
                }
            }
            return tmp;
        }

        /// <summary>
        /// Public wrapper for gathering child server objects into the caller's dictionary, keyed by
        /// object with an int value.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1055", Justification="This is generated code.")]
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try block, so a null dictionary is reported as
            // ArgumentNullException without the Error log, and the finally block, which reads
            // Count, never sees null.
            if (dictServerObjects == null) throw new global::System.ArgumentNullException("dictServerObjects");
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
            	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Option[{2}]:GetChildServerObjects({0},{1})", new object[] {bOnlyIncludeLoaded, nHierarchyLevel, OID});
            }
            try
            {
                // InternalGetChildServerObjects has an empty body, so Option adds nothing to the
                // dictionary. The count logged in finally is whatever the caller passed in.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (global::System.Exception ex)
            {
            	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Option.GetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            	throw;
            }
            finally
            {
            	// Runs even after an exception, so the count is logged on the failure path as
            	// well.
            	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Option[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] {bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count});
            }
        }

        /// <summary>
        /// Unlike the other wrappers, this one writes no debug log. A null list is rejected before
        /// the try block, and the internal call adds no entries.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1055", Justification="This is generated code.")]
        public override void GetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null) throw new global::System.ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (global::System.Exception ex)
            {
            	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Option.GetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            	throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Unlike FindObject, this path does not compare against the object's own OID. The id is
        /// passed straight through InternalFindServerObject to the OnInternalFindServerObject hook.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1055", Justification="This is generated code.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject tmp = null;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
            	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Option[{1}]:FindServerObject({0})", new object[] {nServerObjectId, OID});
            }
            try
            {
                tmp = InternalFindServerObject(nServerObjectId);
            }
            catch (global::System.Exception ex)
            {
            	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Option.FindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            	throw;
            }
            finally
            {
                // As in FindObject, an exception leaves tmp null, so the not-found message follows
                // the error entry.
                if (tmp != null)
                {
	            	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Option[{2}].FindServerObject({0}) found object type: {1}", new object[] {nServerObjectId, tmp.GetType().Name, OID});
                }
                else
                {
                	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Option[{1}].FindServerObject({0}) did not find Object", new object[] {nServerObjectId, OID});
                }
            }
            return tmp;
        }

        /// <summary>
        /// Wraps InternalIsReferencedInHierarchy with the same logging. The finally line logs the
        /// result, and it reports false when the internal call threw.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1055", Justification="This is generated code.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool tmp = false;
            if (global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
            	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Option[{1}]:IsReferencedInHierarchy({0})", new object[] {nOid, OID});
            }
            try
            {
                tmp = InternalIsReferencedInHierarchy(nOid);
            }
            catch (global::System.Exception ex)
            {
            	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Option.IsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            	throw;
            }
            finally
            {
            	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Option[{2}].IsReferencedInHierarchy({0}) returning: {1}", new object[] {nOid, tmp, OID});
            }
            return tmp;
        }

        /// <summary>
        /// Explicit IUndo implementation. Option has no setters, so restoring values is left
        /// entirely to the OnCustomUndo hook.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1055", Justification="This is generated code.")]
        void global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first property of the operation is handled; any further entries are not
            // read here.
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];
            global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = undoProperty.Id;
            object newValue = undoProperty.Value;
            global::Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propOid = propertyId;
            // The hook gets the property id and the recorded value, and its return value is
            // written back into the same undo entry.
            newValue = OnCustomUndo(propertyId, newValue);
            undoProperty.Value = newValue;
        }

        /// <summary>
        /// Matches the object's own OID first. For example, with OID 42, a call with nOid 42
        /// returns this instance without reaching the hook. Any other id goes to
        /// OnInternalFindObject.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1055", Justification="This is generated code.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }

                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retValue = null;
                
                // Whatever the hook returns, including null, becomes the result.
                retValue = OnInternalFindObject(nOid);
                    
                return retValue;
            }
            catch (global::System.Exception ex)
            {
            	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Option.InternalFindObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            	throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Has the same shape as InternalFindObject. Option lists no child objects, so the deep
        /// search checks only its own OID and then defers to OnInternalFindObjectDeep.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1055", Justification="This is generated code.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retValue = null;
                if (OID == nOid)
                {
                    return this;
                }
                
                retValue = OnInternalFindObjectDeep(nOid);
                    
                return retValue;
            }
            catch (global::System.Exception ex)
            {
            	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Option.InternalFindObjectDeep(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            	throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Returns whatever OnInternalFindServerObject gives back, with no match against this
        /// object's OID.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1055", Justification="This is generated code.")]
        public override global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retValue = null;
                
                retValue = OnInternalFindServerObject(nServerObjectId);
                    
                return retValue;
            }
            catch (global::System.Exception ex)
            {
            	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Option.InternalFindServerObject(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            	throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// The try block is empty, so this object contributes no server objects to the dictionary
        /// at any hierarchy level.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1055", Justification="This is generated code.")]
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, global::System.Collections.Generic.Dictionary<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            try
            {
            }
            catch (global::System.Exception ex)
            {
            	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Option.InternalGetChildServerObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            	throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Also has an empty try block, so no sub-objects are appended to the caller's list.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1055", Justification="This is generated code.")]
        public override void InternalGetChildSubObjects(global::System.Collections.Generic.List<global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
            }
            catch (global::System.Exception ex)
            {
            	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Option.InternalGetChildSubObjects(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            	throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// Returns true when the id is this object's own OID. For example, OID 42 queried with 42
        /// gives true at once. Otherwise the answer comes from OnInternalIsReferencedInHierarchy.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1062", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1031", Justification="This is generated code.")]
        [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1055", Justification="This is generated code.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (global::System.Exception ex)
            {
            	global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Option.InternalIsReferencedInHierarchy(): Got exception!", global::Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
            	throw;
            }
            finally
            {
            }
        }
    }
}

#pragma warning restore 1591

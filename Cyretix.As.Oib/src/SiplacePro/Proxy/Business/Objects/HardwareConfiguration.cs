/*
 * Wraps one hardware configuration record as a session-bound proxy that holds a sub-ID and a
 * station hardware configuration type and answers the shared object-tree queries. Each constructor
 * first attaches the parent, then loads data or takes an association id, and last registers with
 * the parent's sub-object cache. LoadData copies the contract data under a lock, remaps negative
 * OIDs through the session, marks the object as a resource object and caches it by OID. After
 * that, later loads are ignored. The public Find, child and reference queries add logging around
 * Internal methods, which test this object's own OID and then hand over to the On hooks of the
 * base class.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Decription of HardwareConfiguration
    /// </summary>
    [System.Serializable()]
    public sealed  class HardwareConfiguration : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
         /// <summary>
         /// Runs after binary deserialization. It binds this instance to
         /// Session.InitializingSessionForDeserialization, so that session must be set before
         /// deserializing. Then it re-registers the object in that session's cache and restores its
         /// parent links.
         /// </summary>
         void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization (object sender)
         {
             // The session is set first because the check below reads _session and the cache
             // registration needs it.
             this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
             // This double-negated test is true when _session is not null. Without a session, or
             // for an object that is not a resource object, the object is left out of the cache.
             if (((_session == null) 
                         == false) && IsResourceObject)
             {
                 // Registers the object under its long OID, so lookups through the session cache
                 // return this instance.
                 _session.ObjectCache.AddStaticNonServer(OID_Long, this);
             }
             // Parent links are restored last, once the session and cache registration are in
             // place.
             this.SetParentsAfterDeserialization();
         }
         
        #region Members
        // Members
        private int _fieldSubID;
        /// <summary>
        /// Holds an integer from the data contract cast to the enum. A cast to an enum does no
        /// range check, so an unknown integer is kept as a bare numeric enum value.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationHardwareConfigurationType _fieldStationHardwareConfigurationType;
        #endregion
        
        #region Constructors and Destructors
         /// <summary>
         /// Leaves the object with no session, parent or OID. The fields keep their defaults, with
         /// SubID at 0 and the type at numeric zero.
         /// </summary>
         internal HardwareConfiguration ()
         {
             // Must not be used.        
         }
         
        // Constructors and Destructor
        internal HardwareConfiguration (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HardwareConfiguration data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
            // The parent is attached before LoadData, so it is already in place while the data
            // loads.
            SetParent(parent, false, true);
            // LoadData sets the OID and the fields. It runs before the cache registration below,
            // so the object is registered with its final OID.
            this.LoadData(data);
            // Registration comes last in every constructor, after the OID or association id is
            // assigned.
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds an object from an association id alone, with no data. The OID, SubID and type
        /// keep their defaults.
        /// </summary>
        internal HardwareConfiguration (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
            SetParent(parent, false, true);
            // The association id is stored in the base class field.
            base._aid = aid;
            // Sets IsLoaded without loading any data. If the object also counts as a resource
            // object, a later LoadData call returns at its early exit and the defaults stay.
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Combines both paths: the data is loaded first, then the association id is set, then the
        /// object is registered with the parent.
        /// </summary>
        internal HardwareConfiguration (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HardwareConfiguration data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session)
        {
            SetParent(parent, false, true);
            // LoadData runs before the association id is assigned, so nothing in LoadData can see
            // the new id.
            this.LoadData(data);
            base._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }
        #endregion
        
        #region Functions
        /// <summary>
        /// Entry point for callers that hold only the base data type.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The as-cast gives null for null input and for data of any other type. In both cases
            // nothing is loaded and no error is raised.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HardwareConfiguration temp = (data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HardwareConfiguration);
            if ((temp != null))
            {
                this.LoadData(temp);
            }
        }
        
        /// <summary>
        /// Copies the contract data into this proxy. The steps run in order: early exit, OID remap,
        /// field copy, base load, resource marking, caching, and finally IsLoaded.
        /// </summary>
        internal void LoadData (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HardwareConfiguration data)
        {
            // The lock makes concurrent loads on the same instance run one after another, so the
            // loaded state and fields stay consistent.
            lock (LockObject)
            {
                // The data's OID is read for the log, so a null argument throws here before
                // anything changes.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading HardwareConfiguration with OID: {0}", data.OID_Long);
                // Once the object is loaded and marked as a resource object, every later load is
                // ignored. For example, a second call with a new SubID leaves the first SubID in
                // place.
                if ((IsLoaded && IsResourceObject))
                {
                    return;
                }
    
                // IsLoaded stays false until the last step. If anything below throws, the object
                // is left marked as not loaded.
                IsLoaded = false;

                // A negative OID is replaced only when the session's MapOids has an entry for it.
                // For example, -5 with the mapping -5 to 1200 becomes 1200. Unmapped negatives and
                // all non-negative OIDs are kept as they are.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // The mapped OID is written back into the caller's data object, so the caller
                    // sees the new value as well.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
    
                // The OID is set before the cache registration below, which keys on OID_Long.
                SetOid(data.OID_Long);
            
                 this._fieldSubID = data.SubID;
                 // The integer is cast with no validation, as noted for the backing field.
                 this._fieldStationHardwareConfigurationType = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationHardwareConfigurationType)(data.StationHardwareConfigurationType_Int));
                // load base objects
                base.LoadData(data);
            
                // Marking the object as a resource object is what turns on the early exit above
                // for all later LoadData calls.
                SetAsResourceObject();

                // Caches the object under its final, possibly remapped, OID.
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                // Set last, so the object reports loaded only after every earlier step has
                // succeeded.
                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Reloading data from server.
        /// </summary>
        public override void Reload ()
        {
            // not required for non-server objects.
        }
        #endregion
        
        #region Properties
            
        #region SubID
        /// <summary>
        /// For internal use.  Use when working with restrictions, which store 
        ///     information about interoperability relationships between equipment (e.g., 
        ///     which TableTypes are allowed for each StationType). Read only.
        /// </summary>
        [System.ComponentModel.DefaultValue(0), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]
        public int SubID
        {
            // Only LoadData assigns the backing field, so this returns 0 until data has been
            // loaded.
            get
            {
                return _fieldSubID;
            }
        }
        #endregion
            
        #region StationHardwareConfigurationType
        /// <summary>
        /// The hardware configuration type, which is send to the station.
        /// </summary>
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationHardwareConfigurationType.Undefined), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true), Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The hardware configuration type, which is send to the station.")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationHardwareConfigurationType StationHardwareConfigurationType
        {
            // Only LoadData assigns this value. Before loading it returns the enum's numeric zero.
            get
            {
                return _fieldStationHardwareConfigurationType;
            }
        }
        #endregion
            
        /// <summary>
        /// Gets a service channel typed IHardwareConfiguration from SessionManager, keyed by the
        /// interface name and this object's session.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IHardwareConfiguration GetChannel()
        {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IHardwareConfiguration>("IHardwareConfiguration", SessionInstance);
        }
        
        /// <summary>
        /// Gives IProxy callers the service channel rather than this object itself.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy ()
        {
            return GetChannel();
        }
        #endregion
        
        #region Implementation
        #region CommonOperations
        /// <summary>
        /// CommonOperation for this class
        /// </summary>
        /// <param name="nOid">the oid of object to find</param>
        /// <returns>the found Object</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject (int nOid)
        {
            // Widening int to long loses no value, so the long overload gives the same result.
            return FindObject((long)nOid);
        }
        /// <summary>
        /// CommonOperation for this class
        /// </summary>
        /// <param name="nOid">the oid of object to find</param>
        /// <returns>the found Object</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject (long nOid)
        {
            // Declared before the try so the finally block can log the outcome.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
            // Only the start message is guarded by IsDebugEnabled. The finally block calls DoLog
            // without that guard.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting HardwareConfiguration[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                // The actual search happens in InternalFindObject, which checks this object's OID
                // first.
                obj = InternalFindObject(nOid);
                // Return value
                return obj;
            }
            catch (System.Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HardwareConfiguration.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                // The rethrow keeps the original exception and stack trace after it has been
                // logged.
                throw ;
            }
            finally
            {
                // On an exception obj is still null, so the finally block logs "did not find" as
                // well as the error.
                if ((obj != null))
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HardwareConfiguration[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HardwareConfiguration[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        // Return value is declared before the try statement.
        }

        /// <summary>
        /// CommonOperation for this class
        /// </summary>
        /// <param name="nOid">the oid of object to find</param>
        /// <returns>the found Object</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep (int nOid)
        {
            // Widening to long, as in FindObject.
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// CommonOperation for this class
        /// </summary>
        /// <param name="nOid">the oid of object to find</param>
        /// <returns>the found Object</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep (long nOid)
        {
            // Same wrapper shape as FindObject, but it calls the deep search.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject obj = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting HardwareConfiguration[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                // InternalFindObjectDeep checks this object's OID and then hands over to the deep
                // hook.
                obj = InternalFindObjectDeep(nOid);
                // Return value
                return obj;
            }
            catch (System.Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HardwareConfiguration.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                // The exception is logged and rethrown unchanged.
                throw ;
            }
            finally
            {
                // After an exception obj is still null, so the finally block reports not found.
                if ((obj != null))
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HardwareConfiguration[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HardwareConfiguration[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        // Return value is declared before the try statement.
        }

        /// <summary>
        /// CommonOperation for this class
        /// </summary>
        public override void GetChildServerObjects (bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try, so the finally block's Count never reads a null dictionary.
            if ((dictServerObjects == null))
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting HardwareConfiguration[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                // The Internal method adds nothing, so the dictionary comes back as the caller
                // passed it.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HardwareConfiguration.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw ;
            }
            finally
            {
                // The count logged is all entries in the caller's dictionary, including any that
                // were there before the call.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HardwareConfiguration[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// CommonOperation for this class
        /// </summary>
        public override void GetChildSubObjects (System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // Checked before the try, so a null list raises ArgumentNullException without the
            // error log.
            if ((childObjects == null))
            {
                throw new System.ArgumentNullException("childObjects");
            }

            try
            {
                // The Internal method adds nothing, so the list is left unchanged.
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HardwareConfiguration.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw ;
            }
        }

        /// <summary>
        /// CommonOperation for this class
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject (int nServerObjectId)
        {
            // Widening to long, as in the other int overloads.
            return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// CommonOperation for this class
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject (long nServerObjectId)
        {
            // Declared before the try so the finally block can report the result.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject serverObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting HardwareConfiguration[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                // Unlike FindObject, there is no own-OID check on this path. The lookup goes
                // straight to the hook.
                serverObject = InternalFindServerObject(nServerObjectId);
                // Return value
                return serverObject;
            }
            catch (System.Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HardwareConfiguration.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                // The exception is logged and rethrown unchanged.
                throw ;
            }
            finally
            {
                // On an exception serverObject stays null, so the finally block logs not found.
                if ((serverObject != null))
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HardwareConfiguration[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, serverObject.GetType().Name, OID_Long);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HardwareConfiguration[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        // Return value is declared before the try statement.
        }

        /// <summary>
        /// CommonOperation for this class
        /// </summary>
        /// <param name="nOid"></param>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy (int nOid)
        {
            // Widening to long, as in the other int overloads.
            return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// CommonOperation for this class
        /// </summary>
        /// <param name="nOid"></param>
        public override bool IsReferencedInHierarchy (long nOid)
        {
            // Starts as false, so a thrown exception leaves false for the finally log.
            bool result = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting HardwareConfiguration[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                // True whenever the OID is this object's own, without consulting the hook.
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HardwareConfiguration.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw ;
            }
            finally
            {
                // Logged in the finally block, so every call records a result, even one that
                // throws.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HardwareConfiguration[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID_Long);
            }
            // The result is returned only after the finally block has logged it.
            return result;
        }

        #endregion
        #region Undo
        /// <summary>
        /// Only the first property of the undo operation is handled. Its value goes through
        /// OnCustomUndo, and the returned value is written back into that UndoProperty.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty p = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id = p.Id;
            var val = p.Value;
            // The hook receives the property id so it can decide how to transform the stored
            // value.
            val = OnCustomUndo(id, val);
            // The transformed value replaces the stored one in the operation.
            p.Value = val;
        }
        #endregion
        #region Supporting methods
        /// <summary>
        /// Supporting method for CommonOperation FindObject that does the actual work.
        /// </summary>
        /// <param name="nOid">Object OID of the object to be searched.</param>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject (int nOid)
        {
            // Widening to long, as in the other int overloads.
            return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// Supporting method for CommonOperation FindObject that does the actual work.
        /// </summary>
        /// <param name="nOid">Object OID of the object to be searched.</param>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject (long nOid)
        {
            // The try block logs any failure from the hook before rethrowing it.
            try
            {
                // An own-OID match wins before any hook runs. For example, with OID_Long 1200, a
                // search for 1200 returns this, while 1201 goes to OnInternalFindObject.
                if ((OID_Long == nOid))
                {
                    return this;
                }
                return OnInternalFindObject(nOid);
            }
            catch (System.Exception exc)
            {
                // The exception is logged here, and FindObject logs it again on the way out.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HardwareConfiguration.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw ;
            }
        }

        /// <summary>
        /// Supporting method for CommonOperation FindObject that does the actual work.
        /// </summary>
        /// <param name="nOid">Object OID of the object to be searched.</param>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep (int nOid)
        {
            // Widening to long, as in the other int overloads.
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Supporting method for CommonOperation FindObject that does the actual work.
        /// </summary>
        /// <param name="nOid">Object OID of the object to be searched.</param>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep (long nOid)
        {
            try
            {
                // The same own-OID shortcut as InternalFindObject.
                if ((OID_Long == nOid))
                {
                    return this;
                }
                // All other OIDs go to the deep-search hook.
                return OnInternalFindObjectDeep(nOid);
            }
            catch (System.Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HardwareConfiguration.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw ;
            }
        }

        /// <summary>
        /// Supporting method for CommonOperation FindServerObject that does the actual work.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject (int nServerObjectId)
        {
            // Widening to long, as in the other int overloads.
            return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// Supporting method for CommonOperation FindServerObject that does the actual work.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject (long nServerObjectId)
        {
            try
            {
                // The result depends only on the hook, because this object does not test its own
                // OID for server-object lookups.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HardwareConfiguration.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw ;
            }
        }

        /// <summary>
        /// Supporting method for CommonOperation GetChildServerObjects that does the actual work.
        /// </summary>
        public override void InternalGetChildServerObjects (bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // This class has no child server objects
        }

        /// <summary>
        /// Supporting method for CommonOperation GetChildSubObject that does the actual work.
        /// </summary>
        public override void InternalGetChildSubObjects (System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            // this class doesn't have any children
        }

        /// <summary>
        /// Supporting method for CommonOperation IsReferencedInHierarchy that does the actual work.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy (int nOid)
        {
            // Widening to long, as in the other int overloads.
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Supporting method for CommonOperation IsReferencedInHierarchy that does the actual work.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy (long nOid)
        {
            try
            {
                // A match on this object's own OID counts as referenced without asking the hook.
                if ((OID_Long == nOid))
                {
                    return true;
                }
                // For any other OID the answer comes from the hook.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception exc)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("HardwareConfiguration.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                // The exception is rethrown after logging, so the public wrapper logs it a second
                // time.
                throw ;
            }
        }
        #endregion
        #endregion
    }
}

////////////////////////////////////////
// Machine Generated -- Do not modify //
////////////////////////////////////////

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Web;
    using System.Transactions;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    
    
    /// <summary>
    /// Gantry is a read-only proxy built from a contract data object: LoadData copies three integer
    /// settings into private fields and rebuilds three ListProxy collections (Locations,
    /// StaticCameras, SupportPinPickers) from the data's child lists, then registers the gantry in
    /// the session's object cache under its OID. The properties have getters only, so this class
    /// never changes those values; they change only when LoadData runs again. The public search
    /// methods (FindObject, FindObjectDeep, FindServerObject, IsReferencedInHierarchy) validate
    /// input, log, and delegate to the Internal* versions. The Internal* versions compare the
    /// gantry's own OID, then walk the three collections in a fixed order, and finally call an On*
    /// hook. After binary deserialization, the IDeserializationCallback handler reattaches the
    /// session, re-adds the object to the cache and restores parent links.
    /// </summary>
    [System.Serializable()]
    public sealed class Gantry : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        #region Deserialization
        /// <summary>
        /// The three collection fields stay null until LoadData runs or deserialization fills them,
        /// which is why every search method checks each one for null before using it.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Location> _fieldLocations;
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<StaticCamera> _fieldStaticCameras;
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<StaticSupportPinPicker> _fieldSupportPinPickers;
        /// <summary>
        /// The runtime calls this after the whole serialized graph has been rebuilt. The session is
        /// taken from Session.InitializingSessionForDeserialization rather than from serialized
        /// state.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender) {
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // The cache entry is restored only when a session was found and the object is marked
            // as a resource object; otherwise the gantry stays out of the cache.
            if (((_session != null) 
                        && IsResourceObject)) {
                // This registers the object under the same OID key that LoadData uses, so a
                // deserialized gantry can be looked up the same way as a freshly loaded one.
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // We need to set the parents again
            SetParentsAfterDeserialization();
        }
        #endregion
        
        /// <summary>
        /// These initial values (0, 1, 0) match the DefaultValue attributes on SubID, MaxHeadCount
        /// and StationPositionId. The getters return them until LoadData overwrites them.
        /// </summary>
        private int _fieldSubID = 0;
        private int _fieldMaxHeadCount = 1;
        private int _fieldStationPositionId = 0;
        
        /// <summary>
        /// This constructor sets no session, parent or data, so the collections stay null and the
        /// integers keep their defaults until something else fills them.
        /// </summary>
        internal Gantry() {
        }
        
        /// <summary>
        /// The parent is set before LoadData runs. Cache registration under the parent comes last,
        /// once the OID has been assigned.
        /// </summary>
        internal Gantry(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Gantry data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// This marks the object as loaded without reading any data, so the collections stay null
        /// and the integers keep their defaults. A later LoadData call returns early only if
        /// IsResourceObject is also true.
        /// </summary>
        internal Gantry(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            SetParent(parent, false, true);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// LoadData runs before _aid is assigned, so the association id is not yet set while the
        /// children are being created.
        /// </summary>
        internal Gantry(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Gantry data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// The data is cast to the Gantry contract type. Data of any other type is ignored without
        /// an error, and the object is left as it was.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Gantry dataInstance = ( data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Gantry);
            if ((dataInstance != null)) {
                LoadData(dataInstance);
            }
        }
        
        /// <summary>
        /// The whole load runs under LockObject, so concurrent loads of the same instance are
        /// serialized. The empty finally block does not catch anything, so exceptions reach the
        /// caller.
        /// </summary>
        internal new void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Gantry data) {
            lock (LockObject) {
                #region Start Trace
                try {
                    // This reads data.OID, so a null data argument throws a NullReferenceException
                    // at this point, before any state has changed.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading Gantry with OID: {0}", data.OID);
                    #endregion
                    // A resource object that is already loaded is never reloaded, even if the
                    // incoming data differs. Both flags must be true for this early exit.
                    if ((IsLoaded
                                && IsResourceObject)) {
                        return;
                    }
                    // IsLoaded is cleared here and set again only on the last line of the try
                    // block. If any step in between throws, the object stays marked as not loaded.
                    IsLoaded = false;
                    // Perform ObjectOIds check
                    if ((data.OID < 0)) {
                        // A negative OID is replaced only when the session's MapOids has an entry
                        // for it. For example, if -5 maps to 1234, data.OID is rewritten to 1234
                        // on the caller's data object itself. An unmapped negative OID is kept
                        // unchanged.
                        if (SessionInstance.MapOids.ContainsKey(data.OID)) {
                            data.OID = SessionInstance.MapOids[data.OID];
                        }
                    }
                    SetOid(data.OID);
                    // The gantry's own fields are copied before base.LoadData runs. MaxHeadCount
                    // is copied as it is, without checking it against the 0 to 1000 RangeValue on
                    // the property.
                    _fieldSubID = data.SubID;
                    _fieldMaxHeadCount = data.MaxHeadCount;
                    _fieldStationPositionId = data.StationPositionId;
                    base.LoadData(data);
                    // The object is marked as a resource object and cached by OID before any child
                    // objects are built, so the gantry is already in the cache while its children
                    // are created.
                    SetAsResourceObject();
                    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                    // Load static collection properties
                    _fieldLocations = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Location>(SessionInstance, this, false, false);
                    if ((data.Locations != null)) {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location childData in data.Locations) {
                            // Each child comes from
                            // ObjectInstanceHelper.GetOrCreateStaticNonserver, which is given the
                            // session, the child data and the owning list. It is then appended
                            // with AddInternal, passing -1 as the index argument, in the same
                            // order as in the data.
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Location childObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Location>(SessionInstance, childData, _fieldLocations);
                            _fieldLocations.AddInternal(childObject, -1);
                        }
                    }
                    // StaticCameras is rebuilt the same way as Locations: a new list, an empty
                    // list for null data, and children kept in data order.
                    _fieldStaticCameras = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<StaticCamera>(SessionInstance, this, false, false);
                    if ((data.StaticCameras != null)) {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticCamera childData in data.StaticCameras) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticCamera childObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticCamera, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticCamera>(SessionInstance, childData, _fieldStaticCameras);
                            _fieldStaticCameras.AddInternal(childObject, -1);
                        }
                    }
                    // SupportPinPickers follows the same pattern as the other two collections.
                    _fieldSupportPinPickers = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<StaticSupportPinPicker>(SessionInstance, this, false, false);
                    if ((data.SupportPinPickers != null)) {
                        foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSupportPinPicker childData in data.SupportPinPickers) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticSupportPinPicker childObject = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSupportPinPicker, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticSupportPinPicker>(SessionInstance, childData, _fieldSupportPinPickers);
                            _fieldSupportPinPickers.AddInternal(childObject, -1);
                        }
                    }
                    // This line is reached only when every child of every collection was created
                    // without an exception.
                    IsLoaded = true;
                }
                finally {
                    // End of core Load functionality
                }
            }
        }
        
        /// <summary>
        /// Reload does nothing, so the gantry's values change only through LoadData or
        /// deserialization.
        /// </summary>
        public override void Reload() {
        }
        
        /// <summary>
        /// Read only.  Link to associated station location (where pickup operations will be performed).
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [CollectionType("Location", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.StaticObject)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        [Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only.  Link to associated station location (where pickup operations will be per" +
            "formed).")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Location> Locations {
            get {
                // This returns the live collection instance, not a copy. It is null on a gantry
                // that was never loaded, such as one created through the association-id
                // constructor.
                return _fieldLocations;
            }
        }
        
        /// <summary>
        /// Read only.  Link to a list of StaticCamera objects, which contain information 
        /// about the position of a camera.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [CollectionType("StaticCamera", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.StaticObject)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        [Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only.  Link to a list of StaticCamera objects, which contain information abo" +
            "ut the position of a camera.")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<StaticCamera> StaticCameras {
            get {
                return _fieldStaticCameras;
            }
        }
        
        /// <summary>
        /// For internal use.  Use when working with restrictions, which store information 
        /// about interoperability relationships between equipment (e.g., which TableTypes 
        /// are allowed for each StationType). Read only.
        /// </summary>
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("For internal use.  Use when working with restrictions, which store information " +
            "about interoperability relationships between equipment (e.g., which TableTypes " +
            "are allowed for each StationType). Read only.")]
        public int SubID {
            get {
                // This value comes only from the data's SubID in LoadData; nothing in this class
                // changes it otherwise.
                return _fieldSubID;
            }
        }
        
        /// <summary>
        /// Defines the maximum number of heads that can be mounted on the gantry.
        /// </summary>
        [RangeValue(0, 1000)]
        [DefaultValue(1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Defines the maximum number of heads that can be mounted on the gantry.")]
        public int MaxHeadCount {
            get {
                // The value is returned as it was loaded. The RangeValue attribute does not clamp
                // it here.
                return _fieldMaxHeadCount;
            }
        }
        
        /// <summary>
        /// The position id of the gantry, that is used on the station software
        /// </summary>
        [DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The position id of the gantry, that is used on the station software")]
        public int StationPositionId {
            get {
                // This holds the StationPositionId from the most recent LoadData call.
                return _fieldStationPositionId;
            }
        }
        
        /// <summary>
        /// Contains all configurable support pin pickers.
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [CollectionType("StaticSupportPinPicker", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.StaticObject)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        [Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains all configurable support pin pickers.")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<StaticSupportPinPicker> SupportPinPickers {
            get {
                // Like the other collection getters, this returns the live list, or null if the
                // gantry was never loaded.
                return _fieldSupportPinPickers;
            }
        }
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGantry GetChannel() {
            // The service channel is requested from SessionManager using the key "IGantry" and
            // this object's session, and is cast to the IGantry contract.
            return ((Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGantry)(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IGantry>("IGantry", SessionInstance)));
        }
        
        Object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            // The IProxy implementation returns the service channel, not the gantry object itself.
            return GetChannel();
        }

        #region Find Methods
        /// <summary>
        /// Locates an object with the a specified OID attribute.
        /// </summary>
        /// <param name="nOid">OID of object to find.</param>
        /// <returns>Object that was found, or null if not found.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
            // returnValue starts as null so that the finally block can log either outcome. This
            // also covers an exception path, which is logged as not found after the error entry.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
            // Start trace
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                // The start entry is written only when debug logging is enabled. The result entry
                // in the finally block is written on every call.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Gantry[{1}]:FindObject({0})", nOid, OID);
            }
            try {
                // Core code to find the object
                returnValue = InternalFindObject(nOid);
                // end trace
            }
            catch (Exception e) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Gantry.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                // A bare throw rethrows the original exception with its stack trace after it has
                // been logged.
                throw;
            }
            finally {
                if ((returnValue != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Gantry[{2}].FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Gantry[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return returnValue;
        }
        
        /// <summary>
        /// Deep searches for an object with a specified OID attribute.
        /// </summary>
        /// <param name="nOid">OID of object to find.</param>
        /// <returns>object</returns>
        /// <remarks>This method will search for the current object along with all
        /// nested properties of the current object for one with the specified
        /// OID.  This is different from FindObject, which will only search for
        /// the current object and children subobjects.</remarks>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            // This is the same wrapper pattern as FindObject, but it delegates to
            // InternalFindObjectDeep, which also searches the three collections.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
            // Start trace
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Gantry[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try {
                // Core code to find the object
                returnValue = InternalFindObjectDeep(nOid);
                // end trace
            }
            catch (Exception e) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Gantry.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally {
                if ((returnValue != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Gantry[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Gantry[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return returnValue;
        }
        
        /// <summary>
        /// Fills in a dictionary of all server loaded objects in the hiearchy.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Set to true to only include loaded objects.  Otherwise,
        /// objects will be loaded as they are encountered.</param>
        /// <param name="nHierarchyLevel">Identifies how far down in the hierarchy should search.</param>
        /// <param name="dictServerObjects">Dictionary to fill in with all server objects that are loaded in the hierarchy.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="dictServerObjects"/> is null (Nothing in Visual Basic).</exception>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            // Check parameters
            if ((dictServerObjects == null)) {
                // The null check sits outside the try block, so an ArgumentNullException is thrown
                // without going through the error-log branch.
                throw new System.ArgumentNullException("dictServerObjects");
            }
            // Start trace
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Gantry[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try {
                // Core code
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                // end trace
            }
            catch (Exception e) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Gantry.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally {
                // The count reported here is the dictionary's size after the internal call. The
                // internal call adds nothing for a gantry, so this is the caller's original count.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Gantry[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Gets all directly accessible child non-server sub objects.
        /// </summary>
        /// <param name="childObjects">List to fill in with all child IObjects.</param>
        /// <exception cref="System.ArgumentNullException"><paramref name="childObjects"/> is null (Nothing in Visual Basic).</exception>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            // Check parameters
            if ((childObjects == null)) {
                // Null is rejected before delegating. The internal method adds nothing to the
                // list, so a valid list comes back unchanged.
                throw new System.ArgumentNullException("childObjects");
            }
            // Core method to GetChildSubObjects method
            try {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Gantry.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// Locates a server object with the a specified identifier.
        /// </summary>
        /// <param name="nServerObjectId">Server identifier of object to find.</param>
        /// <returns>Object that was found, or null if not found.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            // returnValue starts as null so that the finally block can log either a found object
            // type or a miss for this server id.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
            // Start trace
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Gantry[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try {
                // Core code to find the object
                returnValue = InternalFindServerObject(nServerObjectId);
                // end trace
            }
            catch (Exception e) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Gantry.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally {
                if ((returnValue != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Gantry[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, OID);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Gantry[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return returnValue;
        }
        
        /// <summary>
        /// Indicates whether a specified object is referenced anywhere (recursively) inside the the hierarchy.
        /// </summary>
        /// <param name="nOid">OID of object to find.</param>
        /// <returns>True if the object is referenced in the hierarchy; otherwise false.</returns>
        public override bool IsReferencedInHierarchy(int nOid) {
            // returnValue defaults to false, so if InternalIsReferencedInHierarchy throws, the
            // finally block logs false before the exception is rethrown.
            bool returnValue = false;
            // Start trace
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting Gantry[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try {
                // Core code to find the object
                returnValue = InternalIsReferencedInHierarchy(nOid);
                // end trace
            }
            catch (Exception e) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Gantry.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Gantry[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID);
            }
            return returnValue;
        }
        #endregion
        
        #region Undo
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            // Only the first property in the operation is read, so any further properties are
            // ignored.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty property = operation[0];
            PropertyId propertyType = property.Id;
            Object value = property.Value;
            // The switch has no cases, so every property id falls straight through to
            // OnCustomUndo. The result of OnCustomUndo is written back into the undo property's
            // value.
            switch (propertyType) {
                default:
                    break;
            }
            // Allow derived types to undo
            value = OnCustomUndo(propertyType, value);
            property.Value = value;
        }
        #endregion
        
        #region Internal Implementation
        /// <summary>
        /// The shallow search matches only the gantry's own OID and otherwise defers to the
        /// OnInternalFindObject hook. It does not look inside the three collections.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            try {
                if ((OID == nOid)) {
                    return this;
                }
                else {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
                    // Allow derived types to find the object
                    returnValue = OnInternalFindObject(nOid);
                    return returnValue;
                }
            }
            catch (Exception e) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Gantry.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// The deep search checks, in order: the gantry's own OID, then Locations, StaticCameras
        /// and SupportPinPickers, then the hook. The first match wins, so if the same OID appears
        /// in Locations and StaticCameras, the Locations match is returned.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
                if ((OID == nOid)) {
                    return this;
                }
                // Search loaded objects
                if ((_fieldLocations != null)) {
                    // The contents of each collection are searched before the collection's own OID
                    // is compared. A child with a matching OID is therefore returned ahead of the
                    // list object.
                    returnValue = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldLocations)).InternalFindObjectDeep(nOid);
                    if ((returnValue != null)) {
                        return returnValue;
                    }
                    if ((((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldLocations)).OID == nOid)) {
                        return _fieldLocations;
                    }
                }
                if ((_fieldStaticCameras != null)) {
                    returnValue = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldStaticCameras)).InternalFindObjectDeep(nOid);
                    if ((returnValue != null)) {
                        return returnValue;
                    }
                    if ((((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldStaticCameras)).OID == nOid)) {
                        return _fieldStaticCameras;
                    }
                }
                if ((_fieldSupportPinPickers != null)) {
                    returnValue = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldSupportPinPickers)).InternalFindObjectDeep(nOid);
                    if ((returnValue != null)) {
                        return returnValue;
                    }
                    if ((((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldSupportPinPickers)).OID == nOid)) {
                        return _fieldSupportPinPickers;
                    }
                }
                // Allow derived types to find the object
                returnValue = OnInternalFindObjectDeep(nOid);
                return returnValue;
            }
            catch (Exception e) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Gantry.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// The server-object search does not compare the gantry's own OID. It checks the three
        /// collections in the same order as the deep search and then calls
        /// OnInternalFindServerObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject returnValue = null;
                // Search loaded objects
                if ((_fieldLocations != null)) {
                    returnValue = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldLocations)).InternalFindServerObject(nServerObjectId);
                    if ((returnValue != null)) {
                        return returnValue;
                    }
                }
                if ((_fieldStaticCameras != null)) {
                    returnValue = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldStaticCameras)).InternalFindServerObject(nServerObjectId);
                    if ((returnValue != null)) {
                        return returnValue;
                    }
                }
                if ((_fieldSupportPinPickers != null)) {
                    returnValue = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldSupportPinPickers)).InternalFindServerObject(nServerObjectId);
                    if ((returnValue != null)) {
                        return returnValue;
                    }
                }
                // Allow derived types to find the object
                returnValue = OnInternalFindServerObject(nServerObjectId);
                return returnValue;
            }
            catch (Exception e) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Gantry.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        
        /// <summary>
        /// The gantry adds no server objects to the dictionary, so callers get back exactly what
        /// they passed in.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            // Leaf object
        }
        
        /// <summary>
        /// The gantry adds no sub-objects to the list.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            // Leaf object
        }
        
        /// <summary>
        /// This follows the same order as InternalFindObjectDeep but returns only whether a match
        /// exists. It returns true on the first match and falls back to
        /// OnInternalIsReferencedInHierarchy when no collection matches.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            try {
                if ((OID == nOid)) {
                    return true;
                }
                // Search loaded objects
                if ((_fieldLocations != null)) {
                    // As in the deep find, each collection's contents are checked before the
                    // collection's own OID.
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldLocations)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    if ((((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldLocations)).OID == nOid)) {
                        return true;
                    }
                }
                if ((_fieldStaticCameras != null)) {
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldStaticCameras)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    if ((((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldStaticCameras)).OID == nOid)) {
                        return true;
                    }
                }
                if ((_fieldSupportPinPickers != null)) {
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldSupportPinPickers)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                    if ((((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)(_fieldSupportPinPickers)).OID == nOid)) {
                        return true;
                    }
                }
                // Allow derived types to find the object
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Gantry.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
    }
}

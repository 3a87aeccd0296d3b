#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    /// <summary>
    ///StaticConveyorLaneType
    ///
    ///File Path	: \Proxy\Business\Objects\StaticConveyorLaneType.cs
    ///Namespace	: Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
    ///</summary>
    [global::System.SerializableAttribute()]
    public sealed class StaticConveyorLaneType : global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        /// <summary>
        /// All fields are written only in LoadData and read only through the read-only properties
        /// below.
        /// </summary>
        private int _fieldConveyorLaneId;
        private double _fieldMinimumPositionRightRail;
        private double _fieldMaximumPositionRightRail;
        private double _fieldMinimumPositionLeftRail;
        private double _fieldMaximumPositionLeftRail;
        private global::System.Drawing.Color _fieldColor;
        private global::System.Drawing.Color _fieldColorFixedRail;
        private global::System.Drawing.Color _fieldColorDisabledFixedRail;
        /// <summary>
        /// Defaults to 1 so that an instance which never loads data reports one lane rather than
        /// zero. The property declares a range of 1 to 10.
        /// </summary>
        private int _fieldSubLaneCount = 1;
        private double _fieldSubLaneSeperationDistance;
        private bool _fieldForceBoardYCentering;
        private double _fieldCenterYOffset;
        #region Constructors
        /// <summary>
        /// Do not use this constructor. It is used for deserialization purpose only.
        /// </summary>
        internal StaticConveyorLaneType() {
        }
        
        /// <summary>
        /// Creates an (proxy) instance of the StaticConveyorLaneType class and initializes it with the data retrieved from the server.
        /// </summary>
        /// <param name="data">Data as retrieved from the server</param>
        /// <param name="parent">Parent of the (proxy) instance to be created.</param>
        /// <param name="session">Session object for the connection</param>
        internal StaticConveyorLaneType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticConveyorLaneType data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // The parent is set first so that the later sub-object cache registration can use it.
            // The two flags are passed to SetParent unchanged in all three constructors.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an (proxy) instance of the StaticConveyorLaneType class without initializing it with the data retrived from the server.
        /// </summary>
        /// <param name="parent">Parent of the (proxy) instance to be created.</param>
        /// <param name="aid">Association id</param>
        /// <param name="session">Session object for the connection</param>
        internal StaticConveyorLaneType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // This constructor copies no server data. It only records the association id and marks
            // the object as loaded, so every lane property keeps its field default: 0, false, a
            // default Color, and 1 for SubLaneCount. Because LoadData never runs, the object is
            // not flagged as a resource object and is not registered in the static cache.
            SetParent(parent, false, true);
            _aid = aid;
            // IsLoaded is set to true even though no data was read. A later LoadData would still
            // run, because IsResourceObject is not yet set.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Creates an (proxy) instance of the StaticConveyorLaneType class and initializes it with the data retrieved from the server.
        /// </summary>
        /// <param name="data">Data as retrieved from the server</param>
        /// <param name="parent">Parent of the (proxy) instance to be created.</param>
        /// <param name="aid">Association id</param>
        /// <param name="session">Session object for the connection</param>
        internal StaticConveyorLaneType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticConveyorLaneType data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // LoadData runs before _aid is assigned, so nothing inside LoadData can see this
            // association id.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion
        
        #region Overridden Methods (on this object)
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            // Only the matching contract type is loaded. Any other ObjectBase, or null, is
            // silently ignored and the current values stay unchanged.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticConveyorLaneType derivedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticConveyorLaneType;
            if (derivedData != null) {
                LoadData(derivedData);
            }
        }
        #endregion
        
        #region LoadData
        /// <summary>
        /// Loads the data from the Data object from the data layer
        /// </summary>
        /// <param name="data">
        /// Data as retrieved from the server
        /// </param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticConveyorLaneType data) {
            // LoadData holds LockObject for the whole load, so a reader taking the same lock never
            // sees a half-copied set of rail limits and colours. The log call uses data before any
            // check, so a null data throws NullReferenceException here.
            lock (LockObject) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading StaticConveyorLaneType with OID: {0}", data.OID_Long);
                // An object that is already loaded and marked as a resource object is not
                // reloaded. Because SetAsResourceObject runs at the end of every successful load,
                // the first load wins and any later server data for the same instance is ignored.
                if ((this.IsLoaded && this.IsResourceObject)) {
                    return;
                }
                // IsLoaded stays false from here until the last line, so an exception in the
                // middle of the load leaves the object flagged as not loaded rather than as loaded
                // with mixed data.
                this.IsLoaded = false;
                // A negative OID is looked up in the session's MapOids table and, when an entry
                // exists, is replaced by the mapped value before it is used. A negative OID with
                // no entry is kept as it is. Note that the mapped value is written back into the
                // data object passed in, not only into this proxy.
                if ((data.OID_Long < 0) && this.SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }
                // The OID must be set before the cache registration below, because
                // AddStaticNonServer is keyed by OID_Long. Registering first would file the object
                // under its old OID.
                this.SetOid(data.OID_Long);
                this._fieldConveyorLaneId = data.ConveyorLaneId;
                this._fieldMinimumPositionRightRail = data.MinimumPositionRightRail;
                this._fieldMaximumPositionRightRail = data.MaximumPositionRightRail;
                this._fieldMinimumPositionLeftRail = data.MinimumPositionLeftRail;
                this._fieldMaximumPositionLeftRail = data.MaximumPositionLeftRail;
                this._fieldColor = data.Color;
                this._fieldColorFixedRail = data.ColorFixedRail;
                this._fieldColorDisabledFixedRail = data.ColorDisabledFixedRail;
                // The count comes straight from the server and is not checked here against the 1
                // to 10 range declared on SubLaneCount. The field initialiser of 1 only applies to
                // instances that never pass through LoadData.
                this._fieldSubLaneCount = data.SubLaneCount;
                this._fieldSubLaneSeperationDistance = data.SubLaneSeperationDistance;
                this._fieldForceBoardYCentering = data.ForceBoardYCentering;
                this._fieldCenterYOffset = data.CenterYOffset;
                // The base class loads its own part of the data after the lane fields are copied
                // and before the object is flagged as a resource object and cached.
                base.LoadData(data);
                // Once flagged as a resource object, the early return above blocks every further
                // LoadData on this instance.
                this.SetAsResourceObject();
                // Registration happens on every completed load, always under the OID resolved
                // above.
                this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                // Set last, so IsLoaded is true only after the fields, base data, resource flag
                // and cache entry are all in place.
                this.IsLoaded = true;
            }
        }
        #endregion
        
        #region Reload
        /// <summary>
        /// Performs a reload of the data of the current object.
        /// </summary>
        public override void Reload()
        {
        }
        #endregion
        /// <summary>
        /// Identifier of the lane. Per standard the lanes are numbered from right to left.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Identifier of the lane. Per standard the lanes are numbered from right to left.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int ConveyorLaneId {
            get {
                return this._fieldConveyorLaneId;
            }
        }
        
        /// <summary>
        /// Minimal position of the right rail
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Minimal position of the right rail")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double MinimumPositionRightRail {
            get {
                return this._fieldMinimumPositionRightRail;
            }
        }
        
        /// <summary>
        /// Maximal position of the right rail
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Maximal position of the right rail")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double MaximumPositionRightRail {
            get {
                return this._fieldMaximumPositionRightRail;
            }
        }
        
        /// <summary>
        /// Minimal position of the left rail
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Minimal position of the left rail")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double MinimumPositionLeftRail {
            get {
                return this._fieldMinimumPositionLeftRail;
            }
        }
        
        /// <summary>
        /// Maximal position of the left rail
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Maximal position of the left rail")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double MaximumPositionLeftRail {
            get {
                return this._fieldMaximumPositionLeftRail;
            }
        }
        
        /// <summary>
        /// Color of the lane (LTGRAY)
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Color of the lane (LTGRAY)")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public global::System.Drawing.Color Color {
            get {
                return this._fieldColor;
            }
        }
        
        /// <summary>
        /// Coler of a fixed rail (LTGREEN)
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Coler of a fixed rail (LTGREEN)")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public global::System.Drawing.Color ColorFixedRail {
            get {
                return this._fieldColorFixedRail;
            }
        }
        
        /// <summary>
        /// Coler of a fixed rail, when the lane is not activated (single mode) (GRAY)
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Coler of a fixed rail, when the lane is not activated (single mode) (GRAY)")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public global::System.Drawing.Color ColorDisabledFixedRail {
            get {
                return this._fieldColorDisabledFixedRail;
            }
        }
        
        /// <summary>
        /// In the case the conveyor lane can be divided into 2 (or more) sub lanes. Sub lanes are not able to transport the PCBs independently from each other.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(1)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("In the case the conveyor lane can be divided into 2 (or more) sub lanes. Sub lanes are not a" +
            "ble to transport the PCBs independently from each other.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(1, 10)]
        public int SubLaneCount {
            get {
                return this._fieldSubLaneCount;
            }
        }
        
        /// <summary>
        /// The distance between two sub lanes.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("The distance between two sub lanes.")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double SubLaneSeperationDistance {
            get {
                return this._fieldSubLaneSeperationDistance;
            }
        }
        
        /// <summary>
        /// Force the board to be centered in the middle of the rail
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(false)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Force the board to be centered in the middle of the rail")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool ForceBoardYCentering {
            get {
                return this._fieldForceBoardYCentering;
            }
        }
        
        /// <summary>
        /// Offset of the center of the conveyor lane from the conveyor system origin
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Offset of the center of the conveyor lane from the conveyor system origin")]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double CenterYOffset {
            get {
                return this._fieldCenterYOffset;
            }
        }
        
        #region Communication with Service
        /// <summary>
        /// Each call asks SessionManager for a channel to the "IStaticConveyorLaneType" contract,
        /// using this object's session.
        /// </summary>
        private global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStaticConveyorLaneType GetChannel() {
            return global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<global::Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStaticConveyorLaneType>("IStaticConveyorLaneType", this.SessionInstance);
        }
        #endregion
        
        #region IProxy Members
        /// <summary>
        /// The channel is exposed only through the explicit IProxy interface, as an untyped object.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            return this.GetChannel();
        }
        #endregion
        
        #region FindObject
        /// <summary>
        /// Searches for the object with the requested OID.
        /// </summary>
        /// <param name="nOid">
        /// OID of the object searched
        /// </param>
        /// <returns>
        /// Returns reference to the object found
        /// </returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
            // The int OID is widened to long with no loss, so both overloads find the same objects
            // for any int value.
            return this.FindObject(((long)(nOid)));
        }
        
        /// <summary>
        /// Searches for the object with the requested OID.
        /// </summary>
        /// <param name="nOid">
        /// OID of the object searched
        /// </param>
        /// <returns>
        /// Returns reference to the object found
        /// </returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid) {
            // retObject starts as null so the finally block can tell "not found" apart from
            // "found". When an exception is thrown, the finally block logs "did not find", and the
            // exception is then rethrown.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retObject = null;
            // Only the start message depends on IsDebugEnabled. The exception, found and not-found
            // messages are always passed to DoLog.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticConveyorLaneType[{1}]:FindObject({0})", nOid, this.OID_Long);
            }
            try {
                retObject = this.InternalFindObject(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticConveyorLaneType.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((retObject != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticConveyorLaneType[{2}].FindObject({0}) found object type: {1}", nOid, retObject.GetType().Name, this.OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticConveyorLaneType[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return retObject;
        }
        #endregion
        
        #region FindObjectDeep
        /// <summary>
        /// Searches the hierarchy for the object with the requested OID.
        /// </summary>
        /// <param name="nOid">
        /// OID of the object searched
        /// </param>
        /// <returns>
        /// Returns reference to the object found
        /// </returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            return this.FindObjectDeep(((long)(nOid)));
        }
        
        /// <summary>
        /// Searches the hierarchy for the object with the requested OID.
        /// </summary>
        /// <param name="nOid">
        /// OID of the object searched
        /// </param>
        /// <returns>
        /// Returns reference to the object found
        /// </returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticConveyorLaneType[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }
            try {
                retObject = this.InternalFindObjectDeep(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticConveyorLaneType.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((retObject != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticConveyorLaneType[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retObject.GetType().Name, this.OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticConveyorLaneType[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return retObject;
        }
        #endregion
        
        #region GetChildServerObjects
        /// <summary>
        /// Collects all the loaded direct server side sub-objects of this object
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">
        /// true to accept only loaded objects, false to include those too which are not loaded yet
        /// </param>
        /// <param name="nHierarchyLevel">
        /// Current search level
        /// </param>
        /// <param name="dictServerObjects">
        /// Dictionary containing child server objects already processed
        /// </param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            // The null check runs before any logging, because the finally block reads
            // dictServerObjects.Count.
            if ((dictServerObjects == null)) {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticConveyorLaneType[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }
            try {
                // The internal implementation below is empty, so the dictionary always comes back
                // unchanged and the logged count is the count passed in.
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticConveyorLaneType.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticConveyorLaneType[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }
        #endregion
        
        #region GetChildSubObjects
        /// <summary>
        /// Returns all the loaded direct sub-objects of this object
        /// </summary>
        /// <param name="childObjects">
        /// Returns a list of all sub-objects
        /// </param>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            if ((childObjects == null)) {
                throw new System.ArgumentNullException("childObjects");
            }
            try {
                // The internal implementation is empty, so childObjects is never changed by this
                // type.
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticConveyorLaneType.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        
        #region FindServerObject
        /// <summary>
        /// Searches the object tree for a server side object with requested OID.
        /// </summary>
        /// <param name="nServerObjectId">
        /// OID of the object searched
        /// </param>
        /// <returns>
        /// Returns reference to the object found
        /// </returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            return this.FindServerObject(((long)(nServerObjectId)));
        }
        
        /// <summary>
        /// Searches the object tree for a server side object with requested OID.
        /// </summary>
        /// <param name="nServerObjectId">
        /// OID of the object searched
        /// </param>
        /// <returns>
        /// Returns reference to the object found
        /// </returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticConveyorLaneType[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }
            try {
                // Unlike FindObject, this does not compare against this object's own OID. The
                // whole search is handed to OnInternalFindServerObject, which fits a lane not
                // being a server object itself.
                retObject = this.InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticConveyorLaneType.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if ((retObject != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticConveyorLaneType[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retObject.GetType().Name, this.OID_Long);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticConveyorLaneType[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
            return retObject;
        }
        #endregion
        
        #region IsReferencedInHierarchy
        /// <summary>
        /// Returns whether an object with the requested OID is referenced in the hierarchy
        /// </summary>
        /// <param name="nOid">
        /// OID of the object searched
        /// </param>
        /// <returns>
        /// Returns value indicate the requested object is referenced or not
        /// </returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return this.IsReferencedInHierarchy(((long)(nOid)));
        }
        
        /// <summary>
        /// Returns whether an object with the requested OID is referenced in the hierarchy
        /// </summary>
        /// <param name="nOid">
        /// OID of the object searched
        /// </param>
        /// <returns>
        /// Returns value indicate the requested object is referenced or not
        /// </returns>
        public override bool IsReferencedInHierarchy(long nOid) {
            // retVal starts as false, so if the internal call throws, the finally block logs false
            // before the exception is rethrown.
            bool retVal = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticConveyorLaneType[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }
            try {
                retVal = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticConveyorLaneType.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticConveyorLaneType[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, this.OID_Long);
            }
            return retVal;
        }
        #endregion
        
        #region Undo

        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            // Only the first property in the operation is used, and the operation must hold at
            // least one entry. The value returned by OnCustomUndo is stored back into the
            // UndoProperty and is not written to any field here, so the lane's own values stay as
            // loaded.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty up = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId pid = up.Id;
            object value = up.Value;
            value = OnCustomUndo(pid, value);
            up.Value = value;
        }
        #endregion
        #region InternalFindObject
        /// <summary>
        /// Internal implementation of FindObject.
        /// </summary>
        /// <param name="nOid">
        /// OID of the object searched
        /// </param>
        /// <returns>
        /// Returns reference to the object found
        /// </returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            return this.InternalFindObject(((long)(nOid)));
        }
        
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid) {
            try {
                // An OID match on this object returns this object directly, before the base search
                // runs.
                if ((this.OID_Long == nOid)) {
                    return this;
                }
                return this.OnInternalFindObject(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticConveyorLaneType.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        
        #region InternalFindObjectDeep
        /// <summary>
        /// Internal implementation of FindObjectDeep.
        /// </summary>
        /// <param name="nOid">
        /// OID of the object searched
        /// </param>
        /// <returns>
        /// Returns reference to the object found
        /// </returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            return this.InternalFindObjectDeep(((long)(nOid)));
        }
        
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid) {
            try {
                // This object is checked first, and the search then continues through the base
                // hierarchy search.
                if ((this.OID_Long == nOid)) {
                    return this;
                }
                return this.OnInternalFindObjectDeep(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticConveyorLaneType.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        
        #region InternalFindServerObject
        /// <summary>
        /// Internal implementation of FindServerObject.
        /// Returns the requested Server Object. If object is not found then returns null
        /// </summary>
        /// <param name="nServerObjectId">
        /// OID of the object searched
        /// </param>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            return this.InternalFindServerObject(((long)(nServerObjectId)));
        }
        
        /// <summary>
        /// Internal implementation of FindServerObject.
        /// Returns the requested Server Object. If object is not found then returns null
        /// </summary>
        /// <param name="nServerObjectId">
        /// OID of the object searched
        /// </param>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
            try {
                return this.OnInternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticConveyorLaneType.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        
        #region InternalGetChildServerObjects
        /// <summary>
        /// Internal implementation of GetChildServerObjects()
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">
        /// Flag to include only already loaded objects
        /// </param>
        /// <param name="nHierarchyLevel">
        /// Current hierarchy depth
        /// </param>
        /// <param name="dictServerObjects">
        /// Dictionary containing child server objects already processed
        /// </param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
        }
        #endregion
        
        #region InternalGetChildSubObjects
        /// <summary>
        /// Internal implementation of GetChildSubObjects()
        /// </summary>
        /// <param name="childObjects">
        /// List containing direct sub-objects already processed
        /// </param>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
        }
        #endregion
        
        #region InternalIsReferencedInHierarchy
        /// <summary>
        /// Internal implementation of IsReferencedInHierarchy
        /// </summary>
        /// <param name="nOid">
        /// OID of the object searched
        /// </param>
        /// <returns>
        /// Returns value indicate the requested object is referenced or not
        /// </returns>
        [global::System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return this.InternalIsReferencedInHierarchy(((long)(nOid)));
        }
        
        /// <summary>
        /// Internal implementation of IsReferencedInHierarchy
        /// </summary>
        /// <param name="nOid">
        /// OID of the object searched
        /// </param>
        /// <returns>
        /// Returns value indicate the requested object is referenced or not
        /// </returns>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                // An object counts as referenced in its own hierarchy when the OID is its own.
                if ((this.OID_Long == nOid)) {
                    return true;
                }
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticConveyorLaneType.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {

            // The session is taken from a static slot that must be filled before deserialization
            // starts. It can be null, and in that case the cache step below is skipped.
            global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session = global::Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization;
            this.SetSessionInstance(session);
            // Only resource objects are registered again, under the OID that was serialized, which
            // mirrors the AddStaticNonServer call in LoadData. An instance built from the
            // association-id constructor is not a resource object, so it is not cached.
            if (((this._session != null) 
                        && this.IsResourceObject)) {
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }

            // Parents are restored after the session and cache, once the whole graph has been
            // deserialized.
            this.SetParentsAfterDeserialization();
        }
    }
}
#pragma warning restore 1591

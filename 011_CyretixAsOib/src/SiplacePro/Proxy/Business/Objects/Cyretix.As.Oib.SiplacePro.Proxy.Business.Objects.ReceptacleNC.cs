/*
 * Client-side proxy for a nozzle-changer receptacle that holds read-only values copied from a
 * contract data object: inner and outer diameter, X/Y offset, sequence number, maximum nozzle
 * length and color. Constructors attach the object to a parent and to that parent's sub-object
 * cache, and LoadData copies the fields under the lock and registers the object in the session's
 * static non-server cache. Deserialization registers the object again and rebuilds parent links.
 * GetOffset is the only member here that calls the server, through a typed channel inside a
 * transaction with a retry loop. The search and hierarchy methods wrap Internal* methods with
 * logging, and those check this object's own OID before handing off to the On* hooks.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    /// <summary>
    /// Marked serializable so instances can be copied by binary serialization; after such a copy
    /// the IDeserializationCallback implementation below restores the session, cache entry and
    /// parent pointers, which are not rebuilt by field copying alone.
    /// </summary>
    [System.Serializable()]
    public sealed class ReceptacleNC : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// Backing field for Color; it has no initializer, so until LoadData runs it holds the
        /// default Color value.
        /// </summary>
        private System.Drawing.Color _fieldColor;
        
        /// <summary>
        /// This method is called when the object is deserialized
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            
            // Use the null session (only used during deserialization)
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // We only add non-Server objects to the cache because some server objects require a session to be deserialized and the session contains the Object cache
            // Elements are added to the cache when we deserialize theobjects rather than when the object is loaded from the server via the endpoints (if server object)
            if ((_session != null) 
                        && IsResourceObject) {
                // The OID is the cache key, so the object must already carry its deserialized OID
                // when this runs.
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            // Call parent deserialization routine
            // This is necessary to setup the parent pointers among other items
            SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// The numeric backing fields start at zero and are written only by LoadData, because every
        /// property exposes a getter and no setter.
        /// </summary>
        private double _fieldInnerDiameter = 0D;
        
        private double _fieldOuterDiameter = 0D;
        
        private double _fieldOffsetX = 0D;
        
        private double _fieldOffsetY = 0D;
        
        private int _fieldSequenceNumber = 0;
        
        /// <summary>
        /// Starts at 1000, which matches the DefaultValue and the upper end of the RangeValue on
        /// MaximumNozzleLength. An object built through the association-id-only constructor keeps
        /// this value.
        /// </summary>
        private double _fieldMaximumNozzleLength = 1000D;
        
        internal ReceptacleNC() {
        }

        /// <summary>
        /// Builds a loaded receptacle from server data. The parent is set first, then the fields
        /// are copied, and only then is the object added to the parent's sub-object cache, so the
        /// cache entry already has its OID and values.
        /// </summary>
        internal ReceptacleNC(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Builds a receptacle from an association id alone. No data is copied, so every field
        /// keeps its initializer: 0 for the numbers, 1000 for MaximumNozzleLength and the default
        /// Color.
        /// </summary>
        internal ReceptacleNC(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            SetParent(parent, false, true);
            _aid = aid;
            // LoadData returns early only when IsLoaded is true and the object is also a resource
            // object. An object built here may still take data through LoadData later.
            IsLoaded = true; // Not loaded and not lazily loaded! This fools the load code into not reloading it.
            AddToServerObjectSubObjectCache(parent);
        }

        // Pull all data from the different objects
        internal ReceptacleNC(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Same order as the data-only constructor. The association id is stored after
            // LoadData, so any _aid value that base.LoadData might set is overwritten here.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Entry point for loading from a base-typed contract object. Any object that is not a
        /// ReceptacleNC contract makes the as-cast return null and is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC d = 
                    data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC;
            if (d != null) {
                    LoadData(d);
            }
        }
        
        /// <summary>
        /// Copies every field from the contract object and marks this proxy as loaded. The whole
        /// body runs under LockObject, so a concurrent reader or a second loader never sees a
        /// half-filled object.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ReceptacleNC data) {
            lock (LockObject) {
                // data is dereferenced here before any check, so a null argument throws a
                // NullReferenceException at this point.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading ReceptacleNC with OID: {0}", data.OID);
                // Both flags must be true to skip the load; an object that is loaded but not yet a
                // resource object is loaded again.
                if ((IsLoaded && IsResourceObject)) {
                    // This local object has its full complement of data so we do nothing.
                    return;
                }

                // Note: we need to load the base class.
                IsLoaded = false;
                // A negative OID is translated through the session's OID map before it is stored.
                // For example, if MapOids maps -5 to 1200, data.OID is rewritten to 1200 and this
                // proxy takes 1200 as its OID. A negative OID with no entry in the map is kept as
                // it is.
                if ((data.OID < 0)) {
                    if (SessionInstance.MapOids.ContainsKey(data.OID)) {
                        // This writes into the caller's contract object, not into a copy, so the
                        // caller sees the mapped OID as well.
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                
                // The OID is set before base.LoadData and before the cache registration further
                // down, which keys the entry by OID.
                SetOid(data.OID);
                _fieldInnerDiameter = data.InnerDiameter;
                
                _fieldColor = data.Color;
                
                _fieldOuterDiameter = data.OuterDiameter;
                
                _fieldOffsetX = data.OffsetX;
                
                _fieldOffsetY = data.OffsetY;
                
                _fieldSequenceNumber = data.SequenceNumber;
                
                _fieldMaximumNozzleLength = data.MaximumNozzleLength;
                // The base class loads its own part of the data after this class's fields are
                // copied.
                base.LoadData(data);
                // Called before the cache registration and before IsLoaded becomes true. From then
                // on, a later LoadData call finds the object already loaded.
                SetAsResourceObject();
                
                // Add data to the session cache
                SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                // IsLoaded was set false at the start of the load and is set true again only here,
                // at the very end. If anything above throws, the flag stays false and the next
                // call performs a full load.
                IsLoaded = true;
             }
        }
        
        /// <summary>
        /// Reload this object and all of its data from the server
        /// </summary>
        public override void Reload() {
        }
        
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only.  Inner dimension of a nozzlechanger\'s receptacle.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double InnerDiameter {
            // Only LoadData writes the backing field, so this value reflects the last loaded data.
            get {
                return _fieldInnerDiameter;
            }
        }
        
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Changes an object\'s color in SIPLACE Pro Desk.")]
        [System.ComponentModel.DefaultValue((string)null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public System.Drawing.Color Color {
            get {
                return _fieldColor;
            }
        }
        
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only.  Outer dimension of a nozzlechanger\'s receptacle.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OuterDiameter {
            // Like InnerDiameter, this has no setter and changes only when LoadData runs again.
            get {
                return _fieldOuterDiameter;
            }
        }
        
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset X vector relative to the parent object in mm\'s.  The x direction is " +
            "parallel to the direction the board moves through the printer/placement machine." +
            "Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel\'s Max = 480.0 Min " +
            "= -480.0 wheras IGroup\'s Max = 100.0 Min = -100.0)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetX {
            // Returns the cached field without any server call. GetOffset, by contrast, asks the
            // server each time and does not write the cached offset fields.
            get {
                return _fieldOffsetX;
            }
        }
        
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset Y vector relative to the parent object in mm\'s.  The Y direction is per" +
            "pendicular to the direction the board moves through the printer/placement machi" +
            "ne.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel\'s Max = 508.0 Mi" +
            "n = -508.0 wheras IGroup\'s Max = 100.0 Min = -100.0)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetY {
            get {
                return _fieldOffsetY;
            }
        }
        
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Read only.  Order of nozzles in a magazine (from left to right in descending " +
            "rows).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int SequenceNumber {
            // Read from the cached field; 0 until data has been loaded.
            get {
                return _fieldSequenceNumber;
            }
        }
        
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 1000)]
        [System.ComponentModel.DefaultValue(1000)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The maximum length of a nozzle which fits in the pocket. This is introduced " +
            "because of the CPP heads nozzle magazines which have only 4 valid pockets for l" +
            "ong nozzles.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double MaximumNozzleLength {
            // The RangeValue attribute declares 0 to 1000, but this getter and LoadData do not
            // check that range; the value comes straight from the loaded data.
            get {
                return _fieldMaximumNozzleLength;
            }
        }
        
        /// <summary>
        /// Asks the server for this receptacle's offset, passing its OID, ParentId and
        /// ServerObjectId. The request runs inside a TransactionScope on the current session, and
        /// the result is returned through the two out parameters.
        /// </summary>
        public void GetOffset(out double pdX, out double pdY) {
            try {
                double Xtemp = 0;
                double Ytemp = 0;
                // The out parameters have to be assigned before anything can throw, so they start
                // at 0.
                pdX = 0;
                pdY = 0;
                using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope ts = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                    int retries = 0;
                    // The loop never increments the counter itself; retries advances only through
                    // the ref argument passed to the ReliableChannelHelper methods. A successful
                    // call leaves the loop through the break.
                    while ((retries < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            // Check to see if we need to ping the station to restore our services
                            if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                                // If the service is marked as not alive and the session is not
                                // initializing, this pass only checks the connection and does not
                                // fetch. The fetch happens on a later pass of the loop.
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retries);
                            }
                            else {
                                GetChannel().GetOffset(OID, ParentId, ServerObjectId, out Xtemp, out Ytemp);
                                // A completed call marks the service alive again, so the next
                                // caller does not run the alive check.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException cex) {
                            // Communication and socket errors are handed to the helper with the
                            // retry counter and are not rethrown here. Any other exception leaves
                            // the loop, skips the commit, and reaches the outer catch.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sox) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retries, sox, SessionInstance);
                        }
                    }
                    // If the loop ends because the retry limit was reached without a successful
                    // call, the temporaries are still 0, so both out values are 0 and the scope is
                    // committed all the same.
                    pdX = Xtemp;
                    pdY = Ytemp;
                    ts.Commit();
                }
            }
            catch (System.Exception exc) {
                // Logged at Error level and then rethrown unchanged, so callers still receive the
                // original exception.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ReceptacleNC.GetOffset(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IReceptacleNC GetChannel() {
            // The channel is looked up from SessionManager on each call, keyed by the contract
            // name "IReceptacleNC" and this object's session.
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IReceptacleNC>("IReceptacleNC", SessionInstance);
        }
        
        /// <summary>
        /// Because this object contains properties which are non-server objects, you need to implement IProxy.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            // Returns the same typed service channel that GetOffset uses.
            return GetChannel();
        }
        
        /// <summary>
        /// Searches the object structure for an Object whose Oid matches the specified Oid
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                // The message arguments are given in the order nOid, OID, while the format string
                // places OID first: {1} is filled with OID and {0} with nOid.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ReceptacleNC[{1}]:FindObject({0})", nOid, OID);
            }
            try {
                // The actual search is in InternalFindObject; this wrapper only adds logging
                // around it.
                retVal = InternalFindObject(nOid);
            }
            catch (System.Exception exc) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ReceptacleNC.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                    throw;                
            }
            finally {
                // The finally block runs even after an exception. In that case retVal is still
                // null, so "did not find Object" is logged right after the error entry.
                if ((retVal != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ReceptacleNC[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ReceptacleNC[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return retVal;
        }
        
        /// <summary>
        /// Searches the object structure for an Object whose Oid matches the specified Oid.  Deep searches go into other subobjects to search.  
        /// This should not be done by service methods because of deep recursion issues!
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ReceptacleNC[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try {
                // Same wrapper pattern as FindObject, calling the deep variant.
                retVal = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception exc) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ReceptacleNC.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                    throw;                
            }
            finally {
                if ((retVal != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ReceptacleNC[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, OID);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ReceptacleNC[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return retVal;
        }
        
        /// <summary>
        /// Gets the child server objects from this object.  This recursively goes throughout the entire hierarchy to build our lists.  
        /// This should only be called from the client!!! There is no purpose to calling it from the server.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            // The null check comes before the try block, because the finally block below reads
            // dictServerObjects.Count and would otherwise fail on null.
            if ((dictServerObjects == null)) {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ReceptacleNC[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try {
                // InternalGetChildServerObjects adds nothing for this type, so the count logged
                // below is the number of entries the caller passed in.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception exc) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ReceptacleNC.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                    throw;                
            }
            finally {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ReceptacleNC[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// This method gets all of the non-server objects which are aggregated or composited.  
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            if ((childObjects == null)) {
                throw new System.ArgumentNullException("childObjects");
            }
            try {
                // InternalGetChildSubObjects adds nothing for this type, so the list comes back as
                // it was passed in.
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception exc) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ReceptacleNC.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                    throw;                
            }
        }
        
        /// <summary>
        /// Find a specific descendant ServerObject in the object graph.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ReceptacleNC[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try {
                // Unlike the OID searches, the internal method does not compare against this
                // object's own id before calling the hook.
                retVal = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception exc) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ReceptacleNC.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                    throw;                
            }
            finally {
                if ((retVal != null)) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ReceptacleNC[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, OID);
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ReceptacleNC[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return retVal;
        }
        
        /// <summary>
        /// Finds out whether the passed OID of an object is referenced in any of the objects' properties in the hierarchy.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid) {
            bool retVal = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting ReceptacleNC[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try {
                // InternalIsReferencedInHierarchy returns true for this object's own OID, so
                // asking about itself always gives true unless it throws.
                retVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception exc) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ReceptacleNC.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                    throw;                
            }
            finally {
                // Logged on every exit, including after an exception, when the logged value is the
                // initial false.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ReceptacleNC[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID);
            }
            return retVal;
        }
        
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            // Only the first UndoProperty in the operation is handled; any further entries are
            // ignored here. Indexing an empty operation would fail at this line, depending on how
            // UndoOperation handles index 0.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty undoProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id = undoProperty.Id;
            object newValue = undoProperty.Value;
            // OnCustomUndo receives the property id and the stored value, and its result is
            // written back into the UndoProperty. Because the class has no property setters,
            // nothing here assigns the value to a field of this object.
            newValue = this.OnCustomUndo(id, newValue);
            undoProperty.Value = newValue;
        }
        
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            try {
                // A match on this object's own OID ends the search at once; otherwise the
                // OnInternalFindObject hook decides what is returned, and null means the OID was
                // not found.
                if ((OID == nOid)) {
                    return this;
                }
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
                retVal = OnInternalFindObject(nOid);
                return retVal;
                }
            catch (System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ReceptacleNC.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }
        
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
                // Same own-OID shortcut as InternalFindObject, but the rest of the search goes to
                // the deep hook.
                if ((OID == nOid)) {
                    return this;
                }
                retVal = OnInternalFindObjectDeep(nOid);
                return retVal;
                }
            catch (System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ReceptacleNC.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }
        
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
                // The result comes entirely from the OnInternalFindServerObject hook.
                retVal = OnInternalFindServerObject(nServerObjectId);
                return retVal;
                }
            catch (System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ReceptacleNC.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }
        
        /// <summary>
        /// Contributes no server objects, so GetChildServerObjects leaves the dictionary unchanged
        /// for this type.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
        }
        
        /// <summary>
        /// Contributes no sub-objects to the list.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
        }
        
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            try {
                // An OID equal to this object's own OID counts as referenced; any other OID is
                // passed to the OnInternalIsReferencedInHierarchy hook.
                if ((OID == nOid)) {
                        return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
                }
            catch (System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("ReceptacleNC.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }
    }
}
#pragma warning restore 1591

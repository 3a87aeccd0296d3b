/*
 * Holds a read-only proxy for a placing area whose state comes from a contract data object, not
 * from per-property server calls. LoadData copies the scalar settings, registers the instance in
 * the session's static non-server cache and rebuilds four child collections: stop edges, gantries,
 * and two dictionaries keyed by conveyor systems. The public properties only return those fields.
 * The public Find and IsReferencedInHierarchy methods add logging around their Internal
 * counterparts and rethrow any error. The Internal versions search the child collections in a
 * fixed order and then fall back to the base-class On hooks. After deserialization the instance
 * reattaches itself to a session and its cache.
 */
using System;
using System.Collections.Generic;
using ComponentModel = System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;


namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>Wraps serverside object Cyretix.As.Oib.SiplacePro.Business.Objects.PlacingArea.</summary>
    [Serializable]
    public sealed class PlacingArea : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo

    {
        
        #region Fields
        
        /// <summary>
        /// Rebuilt from scratch on each successful LoadData and stays null until then, so every
        /// search method below checks it for null first.
        /// </summary>
        private ListProxy<StopEdge> _fieldStopEdges;
        private ListProxy<Gantry> _fieldGantrys;
        /// <summary>
        /// Set only from the data object in LoadData; there is no setter, and the constructor that
        /// takes no data leaves it at 0.
        /// </summary>
        private int _fieldPCBPositionRecognitionGantry;
        private int _fieldPCBChangingTime;
        private int _fieldSubID;
        private double _fieldStaticInterferingEdgeZ;
        /// <summary>
        /// Maps each conveyor-system proxy to a range-limit proxy; both keys and values are
        /// resolved through ObjectInstanceHelper during load.
        /// </summary>
        private DictionaryProxy<StaticStationConveyorSystem, StaticPlacementRangeLimit> _fieldPlacementRangeLimits;
        /// <summary>
        /// The values are plain doubles copied from the data, so only the keys go through the
        /// object lookup.
        /// </summary>
        private DictionaryProxy<StaticStationConveyorSystem, double> _fieldCoveyorTypeSpecificDefaultStopperPositionOffsets;
        /// <summary>
        /// Starts as true, matching the DefaultValue(true) on FixedStopEdges, so an instance built
        /// without data reports true until LoadData overwrites it.
        /// </summary>
        private bool _fieldFixedStopEdges = true;
        /// <summary>
        /// Starts as 1 to match DefaultValue(1) on MaxStopEdgeCount; LoadData replaces it with the
        /// data's value.
        /// </summary>
        private int _fieldMaxStopEdgeCount = 1;
        
        #endregion Fields
        
        
        #region Deserialization
        
        /// <summary>
        /// Runs after the whole object graph has been deserialized, because the session and cache
        /// are not part of the serialized state.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is taken from the one marked as initializing deserialization, so this
            // callback depends on the caller setting that up before deserializing.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Registration is skipped when no session is available or when the object is not a
            // resource object; in either case it will not be found through the cache by OID.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Runs last, after the session and cache registration are restored.
            SetParentsAfterDeserialization();
        }
        
        #endregion Deserialization
        
        
        #region Constructors
        
        /// <summary>Initializes a new instance of the PlacingArea class.</summary>
        internal  PlacingArea()
        {
        }
        
        
        
        /// <summary>Initializes a new instance of the PlacingArea class.</summary>
        internal  PlacingArea(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea data, IObject parent, Session session) : 
                base(session)
        {
            // The parent is attached before LoadData so that loading and the later cache
            // registration can rely on the parent.
            SetParent(parent,false,true);
            // LoadData runs under the object lock and ends with IsLoaded set to true.
            LoadData(data);
            // Called after loading, so the OID set inside LoadData is already in place.
            AddToServerObjectSubObjectCache(parent);
        }
        
        
        /// <summary>Initializes a new instance of the PlacingArea class.</summary>
        internal  PlacingArea(IObject parent, AssociationId aid,Session session) : 
                base(session)
        {
            // This overload takes no data, so the scalar fields keep their initial values (0, true
            // for FixedStopEdges, 1 for MaxStopEdgeCount) and all four collection fields stay
            // null.
            SetParent(parent,false,true);            
            _aid=aid;
            // Marking the object loaded without data means a later LoadData call will return early
            // if the object is also a resource object.
            IsLoaded=true;
            AddToServerObjectSubObjectCache(parent);
        }
        
        
        /// <summary>Initializes a new instance of the PlacingArea class.</summary>
        internal  PlacingArea(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea data, IObject parent, AssociationId aid, Session session) : 
                base(session)
        {
            // Same order as the data-only constructor, but the association id is stored after
            // loading.
            SetParent(parent,false,true);
            LoadData(data);
            _aid=aid;
            AddToServerObjectSubObjectCache(parent);
        }
        
        #endregion Constructors
        
        
        
        #region Overloaded methods
        
        /// <summary>Retrieve Business Object data using contract Data classes.</summary>
        /// <param name="data">base data</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // A data object of another type is ignored without error, because the as-cast yields
            // null and the load is skipped.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea parData=data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea;
            if(parData!=null)
            {
                LoadData(parData);
            }
        }        
        
        /// <summary>Initialize a PlacingArea object.</summary>
        internal  void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea data)
        {
            // The whole load, including the rebuild of every collection, runs under LockObject, so
            // other code locking on it never sees a half-built instance.
            lock(LockObject)
            {     
                Logger.DoLog("Loading PlacingArea with OID: {0}",data.OID_Long);      
			    // A resource object that is already loaded is never refreshed. For example, a
			    // second LoadData on a cached instance returns here and keeps its first values.
			    if ( IsLoaded && IsResourceObject )
                {
                    return;
                }
				
				// Cleared before repopulating. If any step below throws, the flag stays false and
				// the previous collections may already be replaced.
				IsLoaded = false;  
                // Negative OIDs are temporary ids, and the session's map translates them into the
                // real OID. For example, if MapOids holds -5 → 1234, the data's OID is rewritten
                // to 1234 before SetOid. The incoming data object itself is changed. Negative OIDs
                // with no map entry are kept as they are.
                if(data.OID_Long<0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
        			// Scalar values are copied straight from the data with no checks, so whatever
        			// range the data carries is what the read-only properties return.
        			this._fieldPCBPositionRecognitionGantry = data.PCBPositionRecognitionGantry;
			this._fieldPCBChangingTime = data.PCBChangingTime;
			this._fieldSubID = data.SubID;
			this._fieldFixedStopEdges = data.FixedStopEdges;
			this._fieldMaxStopEdgeCount = data.MaxStopEdgeCount;
			this._fieldStaticInterferingEdgeZ = data.StaticInterferingEdgeZ;
			// The base class load runs after the scalar fields are set and before this instance is
			// marked as a resource object and cached.
			base.LoadData(data);
			SetAsResourceObject();
				
				// Registration happens before the children are created, so the children built
				// below are created after this instance is already in the cache under its final
				// OID.
				SessionInstance.ObjectCache.AddStaticNonServer(OID_Long,this);

                // A new list is created on each load, so a caller that kept the previous StopEdges
                // reference keeps the old list and does not see reloaded contents.
                this._fieldStopEdges=new ListProxy<StopEdge>(SessionInstance, this,false,false);
                // Null StopEdges data leaves an empty list, not a null field, once a load has run.
                if(data.StopEdges!=null)
                {
                    foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge part in data.StopEdges)
                    {
                        // Each stop edge is obtained through GetOrCreateStaticNonserver instead of
                        // a direct constructor, with the new list passed as its owner.
                        StopEdge obj=ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StopEdge, StopEdge>(SessionInstance, part, _fieldStopEdges);
                        // Items are appended in the order the data enumerates them.
                        this._fieldStopEdges.AddInternal(obj, -1);
                    }                
                }

                // Built the same way as the stop-edge list: a fresh list each load, and empty when
                // the data holds none.
                this._fieldGantrys=new ListProxy<Gantry>(SessionInstance, this,false,false);
                if(data.Gantrys!=null)
                {
                    foreach(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Gantry part in data.Gantrys)
                    {
                        Gantry obj=ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Gantry, Gantry>(SessionInstance, part, _fieldGantrys);
                        this._fieldGantrys.AddInternal(obj, -1);
                    }                
                }
                {
                    // Each dictionary gets its own single-entry flag list; the list is passed only
                    // to that dictionary's constructor.
                    List<bool> flags=new List<bool>();
                    flags.Add(false);
                    this._fieldPlacementRangeLimits =new DictionaryProxy<StaticStationConveyorSystem, StaticPlacementRangeLimit>(SessionInstance, this,false,flags);
                    // Null range-limit data leaves an empty dictionary.
                    if(data.PlacementRangeLimits!=null)
                    {
                        foreach(KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem,Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticPlacementRangeLimit>pair in data.PlacementRangeLimits)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem keyPart=pair.Key;
                            // The key and the value are both resolved through ObjectInstanceHelper
                            // with the new dictionary as owner, so each pair becomes two proxy
                            // objects.
                            StaticStationConveyorSystem keyObj=ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem, StaticStationConveyorSystem>(SessionInstance, keyPart, _fieldPlacementRangeLimits);
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticPlacementRangeLimit valuePart=pair.Value;
                            StaticPlacementRangeLimit valueObj=ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticPlacementRangeLimit, StaticPlacementRangeLimit>(SessionInstance, valuePart, _fieldPlacementRangeLimits);
                            // Pairs are added in the order the data's dictionary enumerates them.
                            this._fieldPlacementRangeLimits.AddInternal(keyObj,valueObj, -1);
                        }
                    }
                }
                {
                    List<bool> flags=new List<bool>();
                    flags.Add(false);
                    // Built like PlacementRangeLimits, with its own flag list and a fresh
                    // dictionary on each load.
                    this._fieldCoveyorTypeSpecificDefaultStopperPositionOffsets =new DictionaryProxy<StaticStationConveyorSystem, double>(SessionInstance, this,false,flags);
                    if(data.CoveyorTypeSpecificDefaultStopperPositionOffsets!=null)
                    {
                        foreach(KeyValuePair<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem,double>pair in data.CoveyorTypeSpecificDefaultStopperPositionOffsets)
                        {
                            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem keyPart=pair.Key;
                            StaticStationConveyorSystem keyObj=ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem, StaticStationConveyorSystem>(SessionInstance, keyPart, _fieldCoveyorTypeSpecificDefaultStopperPositionOffsets);
                            // The value is already a double, so it is copied as it is; only the
                            // key becomes a proxy object.
                            double valueObj=(double)pair.Value;
                            this._fieldCoveyorTypeSpecificDefaultStopperPositionOffsets.AddInternal(keyObj,valueObj, -1);
                        }
                    }
                }

                // Set only after all four collections are rebuilt, so IsLoaded being true means
                // the whole load finished without an exception.
                IsLoaded = true;
            }
        }

        /// <summary>Reload an existing PlacingArea object.</summary>
        public override void Reload()
        {
        }
        
        #endregion Overloaded methods



        #region Properties

        /// <summary>Links to StopEdgeCollection.</summary>
        [Documentation(@"Links to StopEdgeCollection.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [ComponentModel.TypeConverter(typeof(ComponentModel.ExpandableObjectConverter))]
        [CollectionType("StopEdge",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.Object)]
        public ListProxy<StopEdge> StopEdges
        { 
            // Returns null on an instance created without data until LoadData has run.
            get { return this._fieldStopEdges; }
        }

        /// <summary>A gantry is a transport mechanism on which a head is positioned. Use this property to work with available gantries.</summary>
        [Documentation(@"A gantry is a transport mechanism on which a head is positioned. Use this property to work with available gantries.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [ComponentModel.TypeConverter(typeof(ComponentModel.ExpandableObjectConverter))]
        [CollectionType("Gantry",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.StaticObject)]
        public ListProxy<Gantry> Gantrys
        { 
            // Same null case as StopEdges: null until a load has run.
            get { return this._fieldGantrys; }
        }

        /// <summary>Read only.  A return value of '1' indicates the current gantry is equipped with a PCB camera to measure board fiducials.  Default = 0Note: If the station is equipped with two gantries, the other gantry assists in the component pick-up process.</summary>
        [Documentation(@"Read only.  A return value of '1' indicates the current gantry is equipped with a PCB camera to measure board fiducials.  Default = 0Note: If the station is equipped with two gantries, the other gantry assists in the component pick-up process.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [ComponentModel.DefaultValue(0)]
        public int PCBPositionRecognitionGantry
        { 
            // Read-only: the value changes only through LoadData.
            get { return this._fieldPCBPositionRecognitionGantry; }
        }

        /// <summary>Read only.  Time required to move a board into and out of a placing area via conveyor.</summary>
        [Documentation(@"Read only.  Time required to move a board into and out of a placing area via conveyor.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [ComponentModel.DefaultValue(0)]
        public int PCBChangingTime
        { 
            // The unit is whatever the data object supplies; nothing here converts it.
            get { return this._fieldPCBChangingTime; }
        }

        /// <summary>For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.</summary>
        [Documentation(@"For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [ComponentModel.DefaultValue(0)]
        public int SubID
        { 
            // Copied from the data without any checks.
            get { return this._fieldSubID; }
        }

        /// <summary>FixedStopEdges</summary>
        [Documentation(@"FixedStopEdges")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [ComponentModel.DefaultValue(true)]
        public bool FixedStopEdges
        { 
            // Returns the true initial value until a load overwrites it.
            get { return this._fieldFixedStopEdges; }
        }

        /// <summary>Maximum StopEdge Count</summary>
        [Documentation(@"Maximum StopEdge Count")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [ComponentModel.DefaultValue(1)]
        public int MaxStopEdgeCount
        { 
            // Nothing here checks this limit against the size of StopEdges; it is only reported.
            get { return this._fieldMaxStopEdgeCount; }
        }

        /// <summary>A static interfering edge in a placing area. The placement head has to move the Z axis (and the component) beyond this edge to be able to move unrestricted in X and Y directions.</summary>
        [Documentation(@"A static interfering edge in a placing area. The placement head has to move the Z axis (and the component) beyond this edge to be able to move unrestricted in X and Y directions.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [ComponentModel.DefaultValue(0)]
        public double StaticInterferingEdgeZ
        { 
            // A double copied from the data; 0 until loaded.
            get { return this._fieldStaticInterferingEdgeZ; }
        }

        /// <summary>Contains additional placement range limits depeding on the conveyor system.</summary>
        [Documentation(@"Contains additional placement range limits depeding on the conveyor system.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [ComponentModel.TypeConverter(typeof(ComponentModel.ExpandableObjectConverter))]
        [CollectionType("StaticStationConveyorSystem",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.StaticObject)]
        [CollectionType("StaticPlacementRangeLimit",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.StaticObject)]
        public DictionaryProxy<StaticStationConveyorSystem, StaticPlacementRangeLimit> PlacementRangeLimits
        { 
            // Null until LoadData has run; after a load it is an empty or filled dictionary.
            get { return this._fieldPlacementRangeLimits; }
        }

        /// <summary>Conveyor type specific settings of the default stopper offset.</summary>
        [Documentation(@"Conveyor type specific settings of the default stopper offset.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [ComponentModel.TypeConverter(typeof(ComponentModel.ExpandableObjectConverter))]
        [CollectionType("StaticStationConveyorSystem",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.StaticObject)]
        [CollectionType("double",CollectionTypeAttribute.PartType.Key,1,ObjectStereotype.Double)]
        public DictionaryProxy<StaticStationConveyorSystem, double> CoveyorTypeSpecificDefaultStopperPositionOffsets
        { 
            // Null until LoadData has run, like the other collection properties.
            get { return this._fieldCoveyorTypeSpecificDefaultStopperPositionOffsets; }
        }
        #endregion

        
        #region Misc / Overload IProxy, IProxyObject
        
        /// <summary>
        /// The channel is requested by the interface name string together with this instance's
        /// session.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPlacingArea GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPlacingArea>("IPlacingArea", SessionInstance);
        }
        
        /// <summary>
        /// Explicit IProxy implementation: it gets a new channel from the session manager on each
        /// call and caches nothing here.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        
        #endregion Misc / Overload IProxy, IProxyObject

        
        #region Overloaded methods
        


        /// <summary>Searches for a particular object by Oid and returns that instance. If instance is currently not referenced by the Proxy, a serverside access is made.</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening int to long never loses a value, so this overload gives the same result as
            // the long one.
            return this.FindObject((long) nOid);
        }
        
        /// <summary>Searches for a particular object by Oid and returns that instance. If instance is currently not referenced by the Proxy, a serverside access is made.</summary>
        public override IObject FindObject(long nOid)
        {
            // Declared outside the try so the finally block can log the outcome, including after
            // an exception, when it is still null.
            IObject objResult = null;
        
            // Only this starting message is guarded by the debug check; the result messages in
            // finally are logged on every call.
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacingArea[{1}]:FindObject({0})", nOid, this.OID_Long);
            }
        
            try
            {
                // Checks this object's own OID first, then uses the base hook; it does not walk
                // the child collections.
                objResult = InternalFindObject(nOid);
			    return objResult;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacingArea.FindObject(): Got exception!",Logger.LogLevel.Error, ex);
                // A plain throw keeps the original stack trace after the error is logged.
                throw;
            }
            finally
            {
                // On an exception this still runs, and because objResult is null it logs "did not
                // find" after the error entry.
                if (objResult != null)
                {
                    Logger.DoLog("PlacingArea[{2}].FindObject({0}) found object type: {1}", nOid, objResult.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("PlacingArea[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }

        /// <summary>Searches for a particular object by Oid and returns that instance. If instance is currently not referenced by the Proxy, a serverside access is made.</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            // Widening cast only; same result as the long overload.
            return this.FindObjectDeep((long) nOid);
        }
        
        /// <summary>Searches for a particular object by Oid and returns that instance. If instance is currently not referenced by the Proxy, a serverside access is made.</summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject objResult = null;
        
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacingArea[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }
        
            try
            {
                // The deep search covers the four child collections and their contents before the
                // base hook, as InternalFindObjectDeep shows.
                objResult = InternalFindObjectDeep(nOid);
			    return objResult;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacingArea.FindObjectDeep(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Runs after both success and failure; a failed search logs as not found.
                if (objResult != null)
                {
                    Logger.DoLog("PlacingArea[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objResult.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("PlacingArea[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }            }
        }

        
        /// <summary>Searches and retrieves the serverside children of type ServerObjectBase.</summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded,int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects)
        {
            // Checked before the try block, so a null argument is thrown to the caller without the
            // error log entry.
            if(dictServerObjects==null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
        
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacingArea[{2}]:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded,nHierarchyLevel, this.OID_Long);
            }
        
            try
            {
                // The Internal override in this class leaves the dictionary as passed, so the
                // count logged below is whatever the caller's dictionary held.
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded,nHierarchyLevel,dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacingArea.GetChildServerObjects(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
        	finally
        	{
                // Reads dictServerObjects.Count, which the null check above guarantees is safe to
                // read here.
                Logger.DoLog("PlacingArea[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",bOnlyIncludeLoaded,nHierarchyLevel, this.OID_Long, dictServerObjects.Count);        		
        	}
            
        }
        
        
        /// <summary>Searches and retrieves the sub children(NonServerObjects) and attach them to the list provided.</summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Validated before the try, so the ArgumentNullException is not logged as an error.
            if(childObjects==null)
            {
                throw new ArgumentNullException("childObjects");
            }
        
            try
            {
                // This class's Internal override leaves the list as passed.
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacingArea.GetChildSubObjects(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
            
            
        }        
        
        
        /// <summary>Searches for a particular server object by OID in currently instantiated children.</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            // The widening cast preserves the id, so the result matches the long overload.
            return this.FindServerObject((long) nServerObjectId);
        }
        
        /// <summary>Searches for a particular server object by OID in currently instantiated children.</summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject objResult = null;
        
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacingArea[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }
        
            try
            {
                // Searches only the child collections and then the base hook; this object's own
                // OID is not compared here.
                objResult = this.InternalFindServerObject(nServerObjectId);
			    return objResult;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacingArea.FindServerObject(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logged whether the lookup succeeded, missed or threw.
                if (objResult != null)
                {
                    Logger.DoLog("PlacingArea[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objResult.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("PlacingArea[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
        }

        
        /// <summary>Determine if Oid is referenced in the hierarchy of this object.</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // Widening cast; same result as the long overload.
            return this.IsReferencedInHierarchy((long) nOid);
        }
        
        /// <summary>Determine if Oid is referenced in the hierarchy of this object.</summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // Starts as false, so if an exception occurs the finally log reports false before the
            // exception propagates.
            bool bResult = false;
        
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PlacingArea[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }
        
            try
            {
                // The hierarchy check compares this object, each collection and its contents, then
                // the base hook.
                bResult = this.InternalIsReferencedInHierarchy(nOid);
			    return bResult;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacingArea.IsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }			
			finally
			{
                // Logged on every call, not only when debug logging is on.
                Logger.DoLog("PlacingArea[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, this.OID_Long);				
			}
        }        
        
        
        #endregion

        
        #region Undo Implementation
        /// <summary>
        /// Undo here only runs the value through the custom hook and writes the result back into
        /// the operation; no field of this class is assigned directly.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is used, so the operation must hold at
            // least one entry.
            UndoProperty uProperty = operation[0];
            PropertyId pId = uProperty.Id;
            object oValue = uProperty.Value;
            // The hook gets the property id so it can choose which value to return.
            oValue = this.OnCustomUndo(pId, oValue);
            // The possibly changed value is stored back into the same UndoProperty object.
            uProperty.Value = oValue;
        }

        #endregion Undo Implementation

        
#region Internal Helper Methods
        
        /// <summary>Searches for a particular object by Oid in each Type,Association,Collection but not in Inherited Classes.</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            // Widening cast; same result as the long overload.
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>Searches for a particular object by Oid in each Type,Association,Collection but not in Inherited Classes.</summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
             {
                 // A match on this object's own OID returns at once without calling the hook.
                 if (this.OID_Long == nOid)
                     return this;
                // Unlike InternalFindObjectDeep, the child collections are not searched here.
                return this.OnInternalFindObject(nOid);
       
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacingArea.InternalFindObject(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>Searches for a particular object by Oid in all children and also his decendents.</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Widening cast; same result as the long overload.
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>Searches for a particular object by Oid in all children and also his decendents.</summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject objResult = null;

                // Search order: this object, then each collection proxy and its contents (stop
                // edges, gantries, range limits, stopper offsets), then the base hook. The first
                // match wins, so a duplicate OID resolves to whichever comes first in that order.
                if (this.OID_Long == nOid)
                    return this;

                if (this._fieldStopEdges!=null)
                {
                    // The collection proxy has its own OID and can be returned itself, before its
                    // items are searched.
                    if (this._fieldStopEdges.OID_Long == nOid)
                        return this._fieldStopEdges;

                    // The cast gives access to the Internal search exposed through
                    // InternalIObject.
                    objResult = ((InternalIObject)this._fieldStopEdges).InternalFindObjectDeep(nOid);

                    if (objResult != null)
                        return objResult;
                }

                // Reached only if nothing in the stop-edge list matched.
                if (this._fieldGantrys!=null)
                {
                    if (this._fieldGantrys.OID_Long == nOid)
                        return this._fieldGantrys;

                    objResult = ((InternalIObject)this._fieldGantrys).InternalFindObjectDeep(nOid);

                    if (objResult != null)
                        return objResult;
                }

                // Reached only if neither list matched.
                if (this._fieldPlacementRangeLimits !=null)
                {
                    if (this._fieldPlacementRangeLimits.OID_Long == nOid)
                        return this._fieldPlacementRangeLimits;

                    objResult = ((InternalIObject)this._fieldPlacementRangeLimits).InternalFindObjectDeep(nOid);

                    if (objResult != null)
                        return objResult;
                }

                // Searched last among the collections; the dictionary's keys are proxy objects,
                // while its values are plain doubles.
                if (this._fieldCoveyorTypeSpecificDefaultStopperPositionOffsets !=null)
                {
                    if (this._fieldCoveyorTypeSpecificDefaultStopperPositionOffsets.OID_Long == nOid)
                        return this._fieldCoveyorTypeSpecificDefaultStopperPositionOffsets;

                    objResult = ((InternalIObject)this._fieldCoveyorTypeSpecificDefaultStopperPositionOffsets).InternalFindObjectDeep(nOid);

                    if (objResult != null)
                        return objResult;
                }
                // The base hook is the last resort and may return null when nothing matched.
                objResult=this.OnInternalFindObjectDeep(nOid);
                return objResult;
		    }
            catch (Exception ex)
            {
                Logger.DoLog("PlacingArea.InternalFindObjectDeep(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>Searches for a particular server object by OID in currently instantiated server objects.</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Widening cast; same result as the long overload.
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>Searches for a particular server object by OID in currently instantiated server objects.</summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject objResult = null;
             
                // Unlike the deep search, the collection proxies' own OIDs are not compared; only
                // their contents are searched.
                if (this._fieldStopEdges!=null)
                {
             
                    objResult = ((InternalIObject)this._fieldStopEdges).InternalFindServerObject(nServerObjectId);

                    if (objResult != null)
                        return objResult;
                }

                // Tried only when the stop-edge list returns null.
                if (this._fieldGantrys!=null)
                {
             
                    objResult = ((InternalIObject)this._fieldGantrys).InternalFindServerObject(nServerObjectId);

                    if (objResult != null)
                        return objResult;
                }

                // Tried only when neither list matched.
                if (this._fieldPlacementRangeLimits !=null)
                {
             
                    objResult = ((InternalIObject)this._fieldPlacementRangeLimits).InternalFindServerObject(nServerObjectId);

                    if (objResult != null)
                        return objResult;
                }

                // Searched last among the collections, in the same order as the deep search.
                if (this._fieldCoveyorTypeSpecificDefaultStopperPositionOffsets !=null)
                {
             
                    objResult = ((InternalIObject)this._fieldCoveyorTypeSpecificDefaultStopperPositionOffsets).InternalFindServerObject(nServerObjectId);

                    if (objResult != null)
                        return objResult;
                }
                // Falls back to the base hook, which may return null.
                objResult=this.OnInternalFindServerObject(nServerObjectId);
                return objResult;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PlacingArea.InternalFindServerObject(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        
        /// <summary>Searches and retrieves the server children (of type ServerObjectBase) and attach them to the dictionary provided.</summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase,int> dictServerObjects)
        {
        }
        
        
        /// <summary>Searches and retrieves the sub children(Non ServerObjects) and attach them to the list provided.</summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }
        
        /// <summary>Determine if Oid is referenced in hierarchy .</summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Widening cast; same result as the long overload.
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>Determine if Oid is referenced in hierarchy .</summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Uses the same order as InternalFindObjectDeep, but returns true at the first
                // match instead of the object.
                if (this.OID_Long == nOid)
                    return true;

                if (this._fieldStopEdges!=null)
                {
                    // A collection's own OID counts as referenced, as well as any of its items.
                    if (this._fieldStopEdges.OID_Long == nOid)
                        return true;

                    if (((InternalIObject)this._fieldStopEdges).InternalIsReferencedInHierarchy(nOid))
                        return true;

                }

                // Checked only when nothing under the stop-edge list matched.
                if (this._fieldGantrys!=null)
                {
                    if (this._fieldGantrys.OID_Long == nOid)
                        return true;

                    if (((InternalIObject)this._fieldGantrys).InternalIsReferencedInHierarchy(nOid))
                        return true;

                }

                // Checked only when neither list matched.
                if (this._fieldPlacementRangeLimits !=null)
                {
                    if (this._fieldPlacementRangeLimits.OID_Long == nOid)
                        return true;

                    if (((InternalIObject)this._fieldPlacementRangeLimits).InternalIsReferencedInHierarchy(nOid))
                        return true;

                }

                // The last collection checked before the base hook.
                if (this._fieldCoveyorTypeSpecificDefaultStopperPositionOffsets !=null)
                {
                    if (this._fieldCoveyorTypeSpecificDefaultStopperPositionOffsets.OID_Long == nOid)
                        return true;

                    if (((InternalIObject)this._fieldCoveyorTypeSpecificDefaultStopperPositionOffsets).InternalIsReferencedInHierarchy(nOid))
                        return true;

                }
                // When no collection matches, the base hook decides, and its result is returned
                // unchanged.
                return this.OnInternalIsReferencedInHierarchy(nOid);
		    }
            catch (Exception ex)
            {
                Logger.DoLog("PlacingArea.InternalIsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        #endregion
        
    }
}

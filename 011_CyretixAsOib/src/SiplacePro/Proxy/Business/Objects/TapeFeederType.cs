using System;
using System.Linq;
using System.Collections.Generic;
using System.ServiceModel;
using System.Drawing;
using System.ComponentModel;

using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Location;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    [Serializable]
    public sealed class TapeFeederType : StaticObjectBase , IFeederType, IRestrictionObjectBase, IObject, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {//generated.OpeningClass
        #region Fields

        /// <summary>
        /// The three collections are null until LoadData runs. The search methods check for null
        /// for that reason.
        /// </summary>
        private ListProxy<Fiducial> _fieldFiducials;
        private DictionaryProxy<int, Point3d> _fieldReserveLocations;
        private ListProxy<TapeFixedReserve> _fieldTapeFixedReserves;
        private Color _fieldColor;
        /// <summary>
        /// Field start values mirror the DefaultValue attributes: 272 here, 6 and 6 for the track
        /// values, true for optimizer setup. They last only until LoadData overwrites every field.
        /// </summary>
        private double _fieldOffsetTrayTeachingToolY = 272d;
        private ResourceIDs _fieldBaseTypeID = ResourceIDs.Undefined;
        private FeederSpecies _fieldSpecies = FeederSpecies.Undefined;
        private FeederSubclass _fieldSubclass = FeederSubclass.Undefined;
        private int _fieldCode = 0;
        private int _fieldTrackStep = 6;
        private int _fieldTrackCount = 6;
        private double _fieldOffsetHole1Hole2X = 0d;
        private double _fieldOffsetHole1Hole2Y = 0d;
        private double _fieldSizeY = 0d;
        private double _fieldSizeZ = 0d;
        private double _fieldSizeX = 0d;
        private double _fieldOffsetZeroPointX = 0d;
        private double _fieldOffsetZeroPointY = 0d;
        private double _fieldOffsetZeroPointZ = 0d;
        private bool _fieldHasTrackStep = false;
        private bool _fieldSupports0201 = false;
        private int _fieldFeederGroup = 0;
        private DeviceSpecies _fieldDeviceSpecies = DeviceSpecies.Feeder;
        private FeederGeneration _fieldFeederGeneration = FeederGeneration.Standard;
        private double _fieldStaticCollisionBorderZ = 0d;
        private bool _fieldAllowSetupByOptimizer = true;
        private bool _fieldSupports01005 = false;
        private int _fieldBlockedTracksRight = 0;
        private bool _fieldSupports03015 = false;
        private PickupSequenceHandling _fieldPickupSequenceHandling = PickupSequenceHandling.FixByOptimizer;
        #endregion

        #region Properties

        public bool IsCustomObject
        {
            // This type never reports itself as a custom object.
            get { return false; }
        }

        /// <summary>
        /// Only the first fixed reserve gives the type; any further entries are ignored. An empty
        /// collection gives null. The collection exists only after LoadData has run, so this needs
        /// a loaded object.
        /// </summary>
        public IReserveType ToReserveType()
        {
            if (this.TapeFixedReserves.Count > 0)
                return this.TapeFixedReserves[0].TypeRef;
            else
                return null;
        }

        /// <summary>
        /// Runs once the serialized graph is complete. The session is attached first, because the
        /// cache registration below goes through it and needs an OID that was already restored with
        /// the fields.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are re-registered, and only when a session was actually
            // attached. Otherwise the object is not cached.
            if (this._session != null && IsResourceObject)
            {
                this._session.ObjectCache.AddStaticObject(this.OID, this);
            }
            // Parents are set after the cache entry, as the last step of deserialization.
            this.SetParentsAfterDeserialization();
        }
        #endregion
        //generated.MembersAndProperties

        /// <summary>
        /// constructor - creates a persistable object.  This should never be used directly (use the factory!!!!)
        /// </summary>
        public TapeFeederType()
        {
            // An object made by this constructor counts as loaded straight away. Its fields keep
            // their initializer values, and its collections stay null until LoadData runs.
            IsLoaded = true;
        }//generated.TRPDCon

        /// <summary>
        /// constructor - instantiates a proxy object from the nonvalidating repository specified by oid
        /// </summary>
        /// <param name="nOid">object id</param>
        /// <param name="session">session</param>
        internal TapeFeederType(int nOid, Session session) : base(session)
        {
            // Fetches the data from the service by OID, with retries, during construction.
            Load(nOid);
        }

        /// <summary>
        /// constructor - instantiates a proxy object from the nonvalidating repository
        /// </summary>
        /// <param name="strPath">path</param>
        /// <param name="session">session</param>
        internal TapeFeederType(string strPath, Session session) : base(session)
        {
            // Fetches the data from the service by path, with retries, during construction.
            Load(strPath);
        }

        /// <summary>
        /// constructor - instantiates a proxy object from a data object
        /// </summary>
        /// <param name="data">object to load the proxy object with</param>
        /// <param name="session">session</param>
        internal TapeFeederType(Contracts.Data.Business.Objects.TapeFeederType data, Session session) : base(session) { LoadData(data); }

        /// <summary>
        /// constructor - instantiates a proxy object from a data object
        /// </summary>
        /// <param name="data">data is really of type TapeFeederType, but the interface is defined by ObjectBase in order to be able to unify the constructors</param>
        /// <param name="session">session</param>
        internal TapeFeederType(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session) { LoadData((Contracts.Data.Business.Objects.TapeFeederType)data);
        }//generated.proxyConstructors

        #region loading

        /// <summary>
        /// called during construction: load data by oid
        /// </summary>
        /// <param name="nOid">oid of object to load</param>
        void Load(int nOid)
        {
            int nRetryAttempts = 0;

            // The loop ends only on success (return), on an exception that is neither a
            // communication nor a socket error (rethrown), or when the helpers have raised the
            // counter to MaxNumberOfRetryAttempts. In that last case the method returns normally
            // and no data is loaded into this object.
            while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // The service is only called while the session counts it as alive or is still
                    // initializing. Otherwise ForceCheckAlive probes the service and, through the
                    // ref counter, counts that probe as an attempt.
                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                    {
                        this.LoadData(GetChannel().LoadNi(nOid));
                        // Setting this flag after a successful call lets later calls skip the
                        // alive probe.
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    else
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                }
                catch (CommunicationException e)
                {
                    // A FaultException is a CommunicationException as well, so a fault returned by
                    // the service is retried in the same way as a lost connection.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                }
                catch (Exception e)
                {
                    // throw without an operand keeps the original stack trace after logging.
                    Logger.DoLog("TapeFeederType.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
            //generated.ProxyLoadViaNI
        }

        /// <summary>
        /// called by the constructor, loads the object using non validating issue
        /// </summary>
        /// <param name="strPath"></param>
        void Load(string strPath)
        {
            int nRetryAttempts = 0;

            while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // Unlike the load by OID, this path does not check IsServiceAlive and calls
                    // the service on every attempt.
                    this.LoadData(GetChannel().LoadNi(strPath));
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("TapeFeederType.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
            //generated.ProxyLoadViaNIByKey
        }

        #endregion loading

        #region load from base

        /// <summary>
        /// called to initialize the properties of this object with the values in the data object.
        /// The data parameter is really of type tapefeedertype, but the interface is defined by objectbase in order to be able to
        /// unify the calls in this class and its baseclasses.
        /// </summary>
        /// <param name="data">data to load from</param>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.TapeFeederType tapefeedertypedata = data as Contracts.Data.Business.Objects.TapeFeederType;

            // Data of any other type, or null, is ignored without an error, and the object keeps
            // its current state.
            if (tapefeedertypedata != null) 
                LoadData(tapefeedertypedata);
        }//generated.LoadDataFromBase

        #endregion
        #region load from data

        /// <summary>
        /// called to initialize the properties of this object with the values in the data object.
        /// </summary>
        /// <param name="data">data to load from</param>
        internal void LoadData(Contracts.Data.Business.Objects.TapeFeederType data)
        {
            // lock this object to sync parallel loading
            lock (LockObject)
            {
                //generated.BeginInvokeSC

                Logger.DoLog("Loading TapeFeederType with OID: {0}", data.OID);
                
                // check if this proxy is already loaded -> resource objects need no reload!
                if (IsLoaded && IsResourceObject)
                    return;
     
                // IsLoaded stays false from here until the last step of the load, so code that
                // checks it while this block runs sees the object as incomplete. If any step below
                // throws, it stays false and the lock is released by the lock statement. When an
                // already loaded resource object comes back in here, the check above returns
                // before this line and none of its fields are touched.
                IsLoaded = false;
                                // Negative OIDs are client-side ids. When the session already maps
                                // one to a server id, the data object itself is rewritten, so
                                // SetOid, the cache entry and every later lookup use the server
                                // id. An unmapped negative id is kept unchanged.
                                if (data.OID < 0)
                {
                    // create mapping between client and server oids
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                        data.OID = SessionInstance.MapOids[data.OID];
                }
                // The OID has to be set before the named object cache entry below, because
                // AddNamedObject is keyed on this.OID.
                SetOid(data.OID);

                // BaseClass "NamedObjectBase"
                ((NamedObjectBase) this).LoadData(data);
                
                _fieldOffsetTrayTeachingToolY = data.OffsetTrayTeachingToolY;
                // Enum values travel as ints and are cast back here. A number with no matching
                // member casts without an error and is stored as it is.
                _fieldBaseTypeID = (ResourceIDs)data.BaseTypeID_Int;
                _fieldSpecies = (FeederSpecies)data.Species_Int;
                _fieldSubclass = (FeederSubclass)data.Subclass_Int;
                _fieldCode = data.Code;
                _fieldTrackStep = data.TrackStep;
                _fieldTrackCount = data.TrackCount;
                _fieldOffsetHole1Hole2X = data.OffsetHole1Hole2X;
                _fieldOffsetHole1Hole2Y = data.OffsetHole1Hole2Y;
                _fieldSizeY = data.SizeY;
                _fieldSizeZ = data.SizeZ;
                _fieldSizeX = data.SizeX;
                _fieldOffsetZeroPointX = data.OffsetZeroPointX;
                _fieldOffsetZeroPointY = data.OffsetZeroPointY;
                _fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
                _fieldHasTrackStep = data.HasTrackStep;
                _fieldColor = data.Color;
                _fieldSupports0201 = data.Supports0201;
                _fieldFeederGroup = data.FeederGroup;
                _fieldDeviceSpecies = (DeviceSpecies)data.DeviceSpecies_Int;
                _fieldFeederGeneration = (FeederGeneration)data.FeederGeneration_Int;
                _fieldStaticCollisionBorderZ = data.StaticCollisionBorderZ;
                _fieldAllowSetupByOptimizer = data.AllowSetupByOptimizer;
                _fieldSupports01005 = data.Supports01005;
                _fieldBlockedTracksRight = data.BlockedTracksRight;
                _fieldSupports03015 = data.Supports03015;
                _fieldPickupSequenceHandling = (PickupSequenceHandling)data.PickupSequenceHandling_Int;//generated.ProxyLoadDataComplexLevel1

                // The object is marked as a resource object and cached by OID before its child
                // collections are built. From this point a second LoadData on the same instance
                // returns early, even though IsLoaded is not yet true.
                SetAsResourceObject();
                SessionInstance.ObjectCache.AddNamedObject(this.OID, this);

                // create or reuse instance of property "Fiducials"
                _fieldFiducials = new ListProxy<Fiducial>(this.SessionInstance, this, false, false);
                // A null list in the data leaves an empty collection. Each load builds a new
                // collection, so entries are replaced, never merged with the previous load.
                if (data.Fiducials != null)
                    foreach (Contracts.Data.Business.Objects.Fiducial fiducialsitemdata in data.Fiducials)
                        _fieldFiducials.AddInternal(ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.Fiducial,Fiducial>(this.SessionInstance, fiducialsitemdata, _fieldFiducials), -1);

                // create or reuse instance of property "ReserveLocations"
                List<bool> isvalueserver = new List<bool>();
                // This single false entry describes the value part of the dictionary, matching the
                // Point3d values below that are created as non-server objects.
                isvalueserver.Add(false);
                // The dictionary is rebuilt on every load, in the same way as the lists.
                _fieldReserveLocations = new DictionaryProxy<int,Point3d>(this.SessionInstance, this, false, isvalueserver);
                // A null map in the data leaves an empty dictionary.
                if (data.ReserveLocations != null)
                    foreach (KeyValuePair<int,Contracts.Data.Business.Objects.Point3d> kv in data.ReserveLocations)
                    {
                        int reservelocationskeyitemdata = kv.Key;
                        // Keys are used exactly as they arrive. No range or uniqueness check is
                        // made here.
                        int reservelocationskeyitem = reservelocationskeyitemdata;
                        Contracts.Data.Business.Objects.Point3d reservelocationsvalueitemdata = kv.Value;
                        Point3d reservelocationsvalueitem = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Point3d, Point3d>(this.SessionInstance, reservelocationsvalueitemdata, _fieldReserveLocations, false);
                        _fieldReserveLocations.AddInternal(reservelocationskeyitem, reservelocationsvalueitem, -1);
                    }

                // create or reuse instance of property "TapeFixedReserves"
                _fieldTapeFixedReserves = new ListProxy<TapeFixedReserve>(this.SessionInstance, this, false, false);
                // A null list in the data leaves an empty collection.
                if (data.TapeFixedReserves != null)
                    foreach (Contracts.Data.Business.Objects.TapeFixedReserve tapefixedreservesitemdata in data.TapeFixedReserves)
                        _fieldTapeFixedReserves.AddInternal(ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.TapeFixedReserve,TapeFixedReserve>(this.SessionInstance, tapefixedreservesitemdata, _fieldTapeFixedReserves), -1);//generated.ProxyLoadDataComplexLevel2

                // The object type is set before OnLoadDataComplete, so the hook already sees it.
                UpdateObjectType(ObjectType.TapeFeederType);
                //generated.ProxyLoadDataCustomCalledBeforeLoadComplete

                OnLoadDataComplete(data);
                // This is the last step, so IsLoaded is true only when all fields, collections and
                // the completion hook succeeded.
                IsLoaded = true;//generated.ProxyLoadDataComplete

                //generated.EndInvokeSC
            }
            //generated.ProxyLoadDataEnd
        }//generated.ProxyloadData

        #endregion

        #region Reload / Refresh

        /// <summary>
        /// reload this proxy from database
        /// </summary>
        public override void Reload()
        {//generated.ProxyReloadMethod
            int nRetryAttempts = 0;

            while (nRetryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                    {
                        // The current OID is used, which after a load is the mapped server id.
                        Contracts.Data.Business.Objects.TapeFeederType tel = GetChannel().LoadNi(OID);
                        // Because LoadData returns early for an already loaded resource object, a
                        // reload leaves such an object unchanged.
                        LoadData(tel);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    else
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryAttempts);
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryAttempts, e, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("TapeFeederType.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
                //generated.ProxyReloadMethodCustomCode
            }
        }//generated.ProxyReloadMethodEnd

        #endregion

        #region Properties

        /// <summary>
        /// Read only.  Link to system-defined collection of fiducials (track-teaching or feeder).
        /// 
        /// </summary>
        /// <value>
        /// The fiducials.
        /// </value>
        [Documentation("Read only.  Link to system-defined collection of fiducials (track-teaching or feeder).")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        
        
        
        
        [Model(true)]
        [CollectionType("Fiducial", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<Fiducial> Fiducials
        {
            // Each LoadData replaces this instance, so a caller holding an earlier reference keeps
            // the old contents.
            get { return _fieldFiducials; }
        }
        /// <summary>
        /// Link to the Point3dCollection, which works with objects that hold three-dimensional information relating to objects with physical dimensions feeders).
        /// 
        /// </summary>
        /// <value>
        /// The reserve locations.
        /// </value>
        [Documentation("Link to the Point3dCollection, which works with objects that hold three-dimensional information relating to objects with physical dimensions feeders).")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        
        
        
        
        [Model(true)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
        [CollectionType("Point3d", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<int, Point3d> ReserveLocations
        {
            get { return _fieldReserveLocations; }
        }
        /// <summary>
        /// Link to associated collection of the TapeFixedReserve objects.
        /// 
        /// </summary>
        /// <value>
        /// The tape fixed reserves.
        /// </value>
        [Documentation("Link to associated collection of the TapeFixedReserve objects.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        
        
        
        
        [Model(true)]
        [CollectionType("TapeFixedReserve", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.StaticObject)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<TapeFixedReserve> TapeFixedReserves
        {
            get { return _fieldTapeFixedReserves; }
        }
        /// <summary>
        /// Read-only.  Calculates a pickup location y value relative to feeder origin
        /// 
        /// </summary>
        /// <value>
        /// The offset tray teaching tool Y.
        /// </value>
        [Documentation("Read-only.  Calculates a pickup location y value relative to feeder origin")]
        
        [DefaultValue(272)]
        
        
        
        
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetTrayTeachingToolY
        {
            get { return _fieldOffsetTrayTeachingToolY; }
        }
        /// <summary>
        /// Base ResourceID, System resource identifier for an original nozzletype (e.g., 412 PP)  or an original feeder type on which a user-defined nozzle or a user-defined feeder is based.
        /// 
        /// </summary>
        /// <value>
        /// The base type identifier.
        /// </value>
        [Documentation("Base ResourceID, System resource identifier for an original nozzletype (e.g., 412 PP)  or an original feeder type on which a user-defined nozzle or a user-defined feeder is based.")]
        
        
        [DefaultValue(ResourceIDs.Undefined)]
        [Model(true)]
        public ResourceIDs BaseTypeID
        {
            get { return _fieldBaseTypeID; }
        }
        /// <summary>
        /// Read-only.  Categorization of feeder types that subdivides SubClass.
        /// 
        /// </summary>
        /// <value>
        /// The species.
        /// </value>
        [Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
        
        [DefaultValue(FeederSpecies.Undefined)]
        [Model(true)]
        public FeederSpecies Species
        {
            get { return _fieldSpecies; }
        }
        /// <summary>
        /// Read only. Generic category of available feeder, which is further subdivided by Species.
        /// 
        /// </summary>
        /// <value>
        /// The subclass.
        /// </value>
        [Documentation("Read only. Generic category of available feeder, which is further subdivided by Species.")]
        
        [DefaultValue(FeederSubclass.Undefined)]
        
                
        [Model(true)]
        public FeederSubclass Subclass
        {
            get { return _fieldSubclass; }
        }
        /// <summary>
        /// Read-only.  Required for backward compatibility with the Line Computer.
        /// 
        /// </summary>
        /// <value>
        /// The code.
        /// </value>
        [Documentation("Read-only.  Required for backward compatibility with the Line Computer.")]
        
        [DefaultValue(0)]
        
        
        
        
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int Code
        {
            get { return _fieldCode; }
        }
        /// <summary>
        /// Read-only.  Different feeders have different widths and, therefore, require different feeder track steps when placing a feeder on a table.  For instance, a 12mm feeder is 6-tracks wide and has a track step of '6' while a 24mm feeder is 9-tracks wide and has a track step of '3.'Used to prevent feeders from being installed on incompatible tracks.
        /// 
        /// </summary>
        /// <value>
        /// The track step.
        /// </value>
        [Documentation("Read-only.  Different feeders have different widths and, therefore, require different feeder track steps when placing a feeder on a table.  For instance, a 12mm feeder is 6-tracks wide and has a track step of '6' while a 24mm feeder is 9-tracks wide and has a track step of '3.'Used to prevent feeders from being installed on incompatible tracks.")]
        
        [DefaultValue(6)]
        [RangeValue(3, 6)]
        
        
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int TrackStep
        {
            // RangeValue(3, 6) is metadata only. The getter returns whatever the service sent.
            get { return _fieldTrackStep; }
        }
        /// <summary>
        /// Read only. Number of tracks that the feeder will occupy.
        /// 
        /// </summary>
        /// <value>
        /// The number of tracks.
        /// </value>
        [Documentation("Read only. Number of tracks that the feeder will occupy.")]
        
        [DefaultValue(6)]
        [RangeValue(0, 120)]
        
        
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int TrackCount
        {
            // RangeValue(0, 120) is not checked here either.
            get { return _fieldTrackCount; }
        }
        /// <summary>
        /// Read-only x values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.
        /// 
        /// </summary>
        /// <value>
        /// The offset hole1 hole2X.
        /// </value>
        [Documentation("Read-only x values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
        
        [DefaultValue(0)]
        
        
        
        
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetHole1Hole2X
        {
            get { return _fieldOffsetHole1Hole2X; }
        }
        /// <summary>
        /// Read-only Y values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.
        /// 
        /// </summary>
        /// <value>
        /// The offset hole1 hole2Y.
        /// </value>
        [Documentation("Read-only Y values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
        
        [DefaultValue(0)]
        
        
        
        
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetHole1Hole2Y
        {
            get { return _fieldOffsetHole1Hole2Y; }
        }
        /// <summary>
        /// Y dimension (e.g., width) of an object (in mm's).
        /// 
        /// </summary>
        /// <value>
        /// The size Y.
        /// </value>
        [Documentation("Y dimension (e.g., width) of an object (in mm's).")]
        
        [DefaultValue(0)]
        
        
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeY
        {
            get { return _fieldSizeY; }
        }
        /// <summary>
        /// Read only. Z dimensions (height) of an object.
        /// 
        /// </summary>
        /// <value>
        /// The size Z.
        /// </value>
        [Documentation("Read only. Z dimensions (height) of an object.")]
        
        [DefaultValue(0)]
        
        
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeZ
        {
            get { return _fieldSizeZ; }
        }
        /// <summary>
        /// X dimension of an object (in mm's).
        /// 
        /// </summary>
        /// <value>
        /// The size X.
        /// </value>
        [Documentation("X dimension of an object (in mm's).")]
        
        [DefaultValue(0)]
        
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeX
        {
            get { return _fieldSizeX; }
        }
        /// <summary>
        /// Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
        /// 
        /// </summary>
        /// <value>
        /// The offset zero point X.
        /// </value>
        [Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        
        [DefaultValue(0)]
        
        
        
        
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointX
        {
            get { return _fieldOffsetZeroPointX; }
        }
        /// <summary>
        /// Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
        /// 
        /// </summary>
        /// <value>
        /// The offset zero point Y.
        /// </value>
        [Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        
        [DefaultValue(0)]
        
        
        
        
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointY
        {
            get { return _fieldOffsetZeroPointY; }
        }
        /// <summary>
        /// Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.
        /// 
        /// </summary>
        /// <value>
        /// The offset zero point Z.
        /// </value>
        [Documentation("Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.")]
        
        [DefaultValue(0)]
        
        
        
        
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointZ
        {
            get { return _fieldOffsetZeroPointZ; }
        }
        /// <summary>
        /// Read-only.  True indicates if the feeder is assigned a track step, which is based on feeder width and assists with positioning a feeder on a table.  Default value: False.
        /// 
        /// </summary>
        /// <value>
        /// The has track step.
        /// </value>
        [Documentation("Read-only.  True indicates if the feeder is assigned a track step, which is based on feeder width and assists with positioning a feeder on a table.  Default value: False.")]
        
        [DefaultValue(false)]
        
        
        
        
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool HasTrackStep
        {
            get { return _fieldHasTrackStep; }
        }
        /// <summary>
        /// Changes an object's color in SIPLACE Pro Desk.
        /// 
        /// </summary>
        /// <value>
        /// The color.
        /// </value>
        [Documentation("Changes an object's color in SIPLACE Pro Desk.")]
        
        
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Color Color
        {
            get { return _fieldColor; }
        }
        /// <summary>
        /// Returns 'True' if the feeder/nozzle/vision system/camera works with 201 components.  Default: False Notes:   Currently, only nozzles with a length ) 16.5 mm  support 0201 components.    Only MVS 340 supports 0201 components at this time.   DCA Cameras are 0201 capable.   Currently, only feeder 3x8_0201 supports 0201 components.
        /// 
        /// </summary>
        /// <value>
        /// <c>true</c> if [supports0201]; otherwise, <c>false</c>.
        /// </value>
        [Documentation("Returns 'True' if the feeder/nozzle/vision system/camera works with 201 components.  Default: False Notes:   Currently, only nozzles with a length ) 16.5 mm  support 0201 components.    Only MVS 340 supports 0201 components at this time.   DCA Cameras are 0201 capable.   Currently, only feeder 3x8_0201 supports 0201 components.")]
        
        [DefaultValue(false)]
        
        
        
        
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Supports0201
        {
            get { return _fieldSupports0201; }
        }
        /// <summary>
        /// Determines the group of alternative feeders
        /// 
        /// </summary>
        /// <value>
        /// The feeder group.
        /// </value>
        [Documentation("Determines the group of alternative feeders")]
        
        [DefaultValue(0)]
        
        
        
        
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int FeederGroup
        {
            get { return _fieldFeederGroup; }
        }
        /// <summary>
        /// The device species, that describes the physical differences between feeder, tray magazine and other components required to supply the placement machine with component to pickup.
        /// 
        /// </summary>
        /// <value>
        /// The device species.
        /// </value>
        [Documentation("")]
        
        [DefaultValue(DeviceSpecies.Feeder)]
        
        
        [Model(true)]
        public DeviceSpecies DeviceSpecies
        {
            get { return _fieldDeviceSpecies; }
        }
        /// <summary>
        /// Read-only.  Feeder generation
        /// 
        /// </summary>
        /// <value>
        /// The feeder generation.
        /// </value>
        [Documentation("Read-only.  Feeder generation")]
        
        [DefaultValue(FeederGeneration.Standard)]
        
       
        [Model(true)]
        public FeederGeneration FeederGeneration
        {
            get { return _fieldFeederGeneration; }
        }
        /// <summary>
        /// Border which the feeder is standing into the machine in mm's.
        /// 
        /// </summary>
        /// <value>
        /// The static collision border Z.
        /// </value>
        [Documentation("Border which the feeder is standing into the machine in mm's.")]
        
        [DefaultValue(0)]
        [RangeValue(0, 500)]
        
        
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double StaticCollisionBorderZ
        {
            // RangeValue(0, 500) is not checked here either.
            get { return _fieldStaticCollisionBorderZ; }
        }
        /// <summary>
        /// Defines that the optimizer is allowed to setup a feeder automatically during a free optimization in case its needed to supply a component
        /// 
        /// </summary>
        /// <value>
        /// <c>true</c> if [allow setup by optimizer]; otherwise, <c>false</c>.
        /// </value>
        [Documentation("Defines that the optimizer is allowed to setup a feeder automatically during a free optimization in case its needed to supply a component")]
        
        [DefaultValue(true)]
        
        
        
        
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool AllowSetupByOptimizer
        {
            get { return _fieldAllowSetupByOptimizer; }
        }
        /// <summary>
        /// Marks a Feeder Type as part of the 01005 advanced technology
        /// 
        /// </summary>
        /// <value>
        /// <c>true</c> if [supports01005]; otherwise, <c>false</c>.
        /// </value>
        [Documentation("Marks a Feeder Type as part of the 01005 advanced technology")]
        
        [DefaultValue(false)]
        
        
        
        
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Supports01005
        {
            get { return _fieldSupports01005; }
        }
        /// <summary>
        /// Count of tracks, which are additional to the track count blocked on the right side of the feeder.
        /// 
        /// </summary>
        /// <value>
        /// The blocked tracks right.
        /// </value>
        [Documentation("Count of tracks, which are additional to the track count blocked on the right side of the feeder.")]
        
        [DefaultValue(0)]
        
        
        
        
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int BlockedTracksRight
        {
            get { return _fieldBlockedTracksRight; }
        }
        /// <summary>
        /// Marks a Feeder Type as part of the 03015 advanced technology
        /// 
        /// </summary>
        /// <value>
        /// <c>true</c> if [supports03015]; otherwise, <c>false</c>.
        /// </value>
        [Documentation("Marks a Feeder Type as part of the 03015 advanced technology")]
        
        [DefaultValue(false)]
        
        
        
        
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Supports03015
        {
            get { return _fieldSupports03015; }
        }
        /// <summary>
        /// Determines how the station handles the pickup sequence given by the optimizer. (e.g. can be changed locally at station or not)
        /// 
        /// </summary>
        /// <value>
        /// The pickup sequence handling.
        /// </value>
        [Documentation("Determines how the station handles the pickup sequence given by the optimizer. (e.g. can be changed locally at station or not)")]
        
        [DefaultValue(PickupSequenceHandling.FixByOptimizer)]
        
       
        [Model(true)]
        public PickupSequenceHandling PickupSequenceHandling
        {
            get { return _fieldPickupSequenceHandling; }
        }//generated.Properties

        #endregion Properties

        #region Methods

        /// <summary>
        /// performs the corresponding operation on the server
        /// </summary>
        public void GetSize(out double pdX, out double pdY, out double pdZ)
        {
            try
            {
                // The service writes into these locals rather than into the outs, so the outs
                // receive values only after the retry loop has finished.
                double val_pdX = 0;
                double val_pdY = 0;
                double val_pdZ = 0;
                pdX = 0;
                pdY = 0;
                pdZ = 0;
                // The scope is committed only when the loop and the copies below finish. An
                // exception from the service call, other than a communication or socket error,
                // leaves the block and disposes the scope without Commit.
                using (TransactionScope tscope = new TransactionScope(this.SessionInstance))
                {
                    int retryAttempts = 0;

                    while (retryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // The service is called only when the session counts it as alive or is
                            // initializing; otherwise the probe counts as an attempt.
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                GetChannel().GetSize(OID, out val_pdX, out val_pdY, out val_pdZ);
                                SessionInstance.IsServiceAlive = true;
                                // break rather than return, so the results are copied to the outs
                                // and the scope is committed.
                                break;
                            }
                            else
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                        }
                    }
                    // If the attempts run out without a successful call, these locals still hold
                    // their zero start values. The caller then gets 0, 0, 0 and the scope is still
                    // committed.
                    pdX = val_pdX;
                    pdY = val_pdY;
                    pdZ = val_pdZ;
                    //generated.ProxyLoadDataComplexLevel3
                    tscope.Commit();
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeederType.GetSize(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// performs the corresponding operation on the server
        /// </summary>
        public void GetOffsetHole1Hole2(out double pdX, out double pdY)
        {
            try
            {
                double val_pdX = 0;
                double val_pdY = 0;
                pdX = 0;
                pdY = 0;
                using (TransactionScope tscope = new TransactionScope(this.SessionInstance))
                {
                    int retryAttempts = 0;

                    while (retryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // Same retry and alive rules as in GetSize.
                                GetChannel().GetOffsetHole1Hole2(OID, out val_pdX, out val_pdY);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                        }
                    }
                    // When the retries are exhausted the outs are 0 and 0 and the scope is still
                    // committed.
                    pdX = val_pdX;
                    pdY = val_pdY;
                    //generated.ProxyLoadDataComplexLevel3
                    tscope.Commit();
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeederType.GetOffsetHole1Hole2(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// performs the corresponding operation on the server
        /// </summary>
        public void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ)
        {
            try
            {
                double val_pdX = 0;
                double val_pdY = 0;
                double val_pdZ = 0;
                pdX = 0;
                pdY = 0;
                pdZ = 0;
                using (TransactionScope tscope = new TransactionScope(this.SessionInstance))
                {
                    int retryAttempts = 0;

                    while (retryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // Same retry and alive rules as in GetSize.
                                GetChannel().GetOffsetZeroPoint(OID, out val_pdX, out val_pdY, out val_pdZ);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                        }
                    }
                    // When the retries are exhausted the outs are 0, 0 and 0 and the scope is
                    // still committed.
                    pdX = val_pdX;
                    pdY = val_pdY;
                    pdZ = val_pdZ;
                    //generated.ProxyLoadDataComplexLevel3
                    tscope.Commit();
                }
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeederType.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// performs the corresponding operation on the server
        /// </summary>
        public int GetPUPValue(double dComponentLenght)
        {
            try
            {
                // The parameter is passed to the service unchanged. No check is made for zero or
                // negative lengths.
                double val_dComponentLenght = dComponentLenght;
                int retValue = 0;
                int val_retValue = 0;
                using (TransactionScope tscope = new TransactionScope(this.SessionInstance))
                {
                    int retryAttempts = 0;

                    while (retryAttempts < (int)SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive || SessionInstance.IsInitializing)
                            {
                                // Same retry and alive rules as in GetSize.
                                val_retValue = GetChannel().GetPUPValue(OID, val_dComponentLenght);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            else
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempts);
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempts, e, SessionInstance);
                        }
                    }
                    // If the retries were exhausted without a successful call, 0 is returned as
                    // though it came from the service.
                    retValue = val_retValue;
                    //generated.ProxyLoadDataComplexLevel3
                    tscope.Commit();
                }
                return retValue;
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeederType.GetPUPValue(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }//generated.MethodsHere
        #endregion

        #region Service calls

        /// <summary>
        /// A channel for the ITapeFeederType contract is requested from the session manager for
        /// this session on every call.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ITapeFeederType GetChannel()
        {
            //generated.ProxyGetChannelCode
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.ITapeFeederType>("ITapeFeederType", SessionInstance);
        }

        #endregion

        #region CustomCode

        object IProxy.GetProxy()
        {//generated.ProxyGetProxy
            // The raw service channel is handed out instead of this proxy object.
            return GetChannel();
        }

        /// <summary>
        /// see ObjectBase
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            //generated.ProxyFindObjectCustomCalledBeforeStartLogging
            IObject retValue = null;

            // Only the start message depends on debug logging. The result messages in finally are
            // always written.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            }
            try
            {
                retValue = InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeederType.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // This runs after an exception too. retValue is then still null, so "did not find
                // Object" is logged after the error entry and before the exception propagates.
                if (retValue != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retValue.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }
            //generated.ProxyFindObjectCustomCalledAfterComplete

            return retValue;
        }

        /// <summary>
        /// see ObjectBase
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            //generated.ProxyFindObjectDeepCustomCalledBeforeStartLogging
            IObject retValue = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            }
            try
            {
                retValue = InternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeederType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (retValue != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retValue.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }
            //generated.ProxyFindObjectDeepCustomCalledAfterComplete

            return retValue;
        }

        /// <summary>
        /// see ObjectBase
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">only include ServerObjects that are already loaded</param>
        /// <param name="nHierarchyLevel">hierarchy level to resolve</param>
        /// <param name="dictServerObjects">may not be null</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            //generated.ProxyGetChildServerObjectsCustomCalledBeforeStartLogging
            if (dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeederType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // The count is logged even when the search threw. In that case it shows whatever
                // the dictionary held at that moment.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
            //generated.ProxyGetChildServerObjectsCustomCalledAfterComplete

        }

        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            //generated.ProxyGetChildSubObjectsCustomCalledBeforeStartLogging
            if (childObjects == null) throw new System.ArgumentNullException("childObjects");

                try
                {
                    InternalGetChildSubObjects(childObjects);
                }
                catch (Exception exception)
                {
                    Logger.DoLog("TapeFeederType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                    throw;
                }
            //generated.ProxyGetChildSubObjectsCustomCalledAfterComplete
        }

        /// <summary>
        /// see ObjectBase
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            //generated.ProxyFindServerObjectCustomCalledBeforeStartLogging
            IObject retValue = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            }
            try
            {
                retValue = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeederType.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (retValue != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retValue.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }
            //generated.ProxyFindServerObjectCustomCalledAfterComplete

            return retValue;
        }

        /// <summary>
        /// see ObjectBase
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            //generated.ProxyIsReferencedInHierarchyCustomCalledBeforeStartLogging
            bool retValue = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            }
            try
            {
                retValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeederType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retValue, this.ToString());
            }
            //generated.ProxyIsReferencedInHierarchyCustomCalledAfterComplete

            return retValue;
        }

        /// <summary>
        /// Each case swaps the stored value with the current field value. The field takes the value
        /// from the UndoProperty, and the value it held before goes back into the UndoProperty.
        /// Applying the same operation again therefore reverts the undo. Only the first property of
        /// the operation, operation[0], is read.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            //generated.ProxyUndoMethodStart
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object value = undoProperty.Value;
            switch (propertyId)
            {//generated.ProxyUndoMethodBase
                case PropertyId.TapeFeederType_OffsetTrayTeachingToolY:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetTrayTeachingToolY + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldOffsetTrayTeachingToolY;
                    // Unboxing needs the exact boxed type. An int boxed into the value for a
                    // double property throws InvalidCastException, and so does a boxed enum of a
                    // different enum type.
                    _fieldOffsetTrayTeachingToolY = (double)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_Species:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSpecies + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldSpecies;
                    _fieldSpecies = (FeederSpecies)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_Subclass:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSubclass + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldSubclass;
                    _fieldSubclass = (FeederSubclass)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_Code:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCode + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldCode;
                    _fieldCode = (int)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_TrackStep:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTrackStep + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldTrackStep;
                    _fieldTrackStep = (int)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_TrackCount:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTrackCount + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldTrackCount;
                    _fieldTrackCount = (int)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_OffsetHole1Hole2X:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetHole1Hole2X + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldOffsetHole1Hole2X;
                    _fieldOffsetHole1Hole2X = (double)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_OffsetHole1Hole2Y:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetHole1Hole2Y + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldOffsetHole1Hole2Y;
                    _fieldOffsetHole1Hole2Y = (double)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_SizeY:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldSizeY;
                    _fieldSizeY = (double)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_SizeZ:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSizeZ + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldSizeZ;
                    _fieldSizeZ = (double)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_SizeX:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldSizeX;
                    _fieldSizeX = (double)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_OffsetZeroPointX:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldOffsetZeroPointX;
                    _fieldOffsetZeroPointX = (double)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_OffsetZeroPointY:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldOffsetZeroPointY;
                    _fieldOffsetZeroPointY = (double)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_OffsetZeroPointZ:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetZeroPointZ + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldOffsetZeroPointZ;
                    _fieldOffsetZeroPointZ = (double)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_HasTrackStep:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldHasTrackStep.ToString() + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldHasTrackStep;
                    _fieldHasTrackStep = (bool)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_Color:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldColor + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldColor;
                    // Color is a struct, so a null value here throws NullReferenceException on
                    // unboxing instead of resetting the color.
                    _fieldColor = (Color)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_Supports0201:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSupports0201.ToString() + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldSupports0201;
                    _fieldSupports0201 = (bool)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_FeederGroup:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFeederGroup + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldFeederGroup;
                    _fieldFeederGroup = (int)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_DeviceSpecies:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDeviceSpecies + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldDeviceSpecies;
                    _fieldDeviceSpecies = (DeviceSpecies)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_FeederGeneration:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFeederGeneration + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldFeederGeneration;
                    _fieldFeederGeneration = (FeederGeneration)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_StaticCollisionBorderZ:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldStaticCollisionBorderZ + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldStaticCollisionBorderZ;
                    _fieldStaticCollisionBorderZ = (double)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_AllowSetupByOptimizer:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAllowSetupByOptimizer.ToString() + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldAllowSetupByOptimizer;
                    _fieldAllowSetupByOptimizer = (bool)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_Supports01005:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSupports01005.ToString() + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldSupports01005;
                    _fieldSupports01005 = (bool)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_BlockedTracksRight:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldBlockedTracksRight + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldBlockedTracksRight;
                    _fieldBlockedTracksRight = (int)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_Supports03015:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSupports03015.ToString() + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldSupports03015;
                    _fieldSupports03015 = (bool)value;
                    value = oldValue;
                    break;
		        }
                case PropertyId.TapeFeederType_PickupSequenceHandling:
                {
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPickupSequenceHandling + "] Orig Value = [" + value + "].", "Undo");
                    object oldValue = _fieldPickupSequenceHandling;
                    _fieldPickupSequenceHandling = (PickupSequenceHandling)value;
                    value = oldValue;
                    break;
		        }//generated.ProxyUndoMethodCoreSwitch
                default:
                {
                    // Ids not listed above, including those of base class properties, go to
                    // OnCustomUndo. Whatever it returns is written back as the value for the next
                    // swap.
                    value = OnCustomUndo(propertyId, value);
                    break;
                }//generated.ProxyUndoMethodEnd
            }
            // Writing the swapped value back is what makes a later redo possible; without it the
            // operation would keep the old value.
            undoProperty.Value = value;
        }

        /// <summary>
        /// see ObjectBase
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {//generated.ProxyInternalFindObject
                // This object is checked first, then its sub-objects.
                if (OID == nOid)
                {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeederType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Searches this Object and any dependent Object in the entire object hierarchy for an object with the specified object id.
        /// <para>This function does not only search in the local parent/child hierarchy, but "jumps" into each property that is an object/objects until it finds an object with the matching OID. Since this may lead to deep recursion, use this function only if you already know wich branch of the hierarchy contains the object.</para>
        /// </summary>
        /// <param name="nOid">object id</param>
        /// <returns>reference to object if found, null otherwise</returns>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {//generated.ProxyInternalFindObjectDeepCustomCalledBeforeCoreFunctionality
                IObject iobject = null;
                if (OID == nOid)
                {
                    return this;
                }
                // The search order is fiducials, then reserve locations, then tape fixed reserves.
                // Within each one, the contents are searched before the collection's own OID. The
                // first match wins, so when OIDs are duplicated the earliest in this order is
                // returned.
                if (_fieldFiducials != null)
                {
                    iobject = ((InternalIObject)_fieldFiducials).InternalFindObjectDeep(nOid);
                    if (iobject != null)
                    {
                        return iobject;
                    }
                    if (((IObject)_fieldFiducials).OID == nOid)
                    {
                        return _fieldFiducials;
                    }
                }
                if (_fieldReserveLocations != null)
                {
                    iobject = ((InternalIObject)_fieldReserveLocations).InternalFindObjectDeep(nOid);
                    if (iobject != null)
                    {
                        return iobject;
                    }
                    if (((IObject)_fieldReserveLocations).OID == nOid)
                    {
                        return _fieldReserveLocations;
                    }
                }
                if (_fieldTapeFixedReserves != null)
                {
                    iobject = ((InternalIObject)_fieldTapeFixedReserves).InternalFindObjectDeep(nOid);
                    if (iobject != null)
                    {
                        return iobject;
                    }
                    if (((IObject)_fieldTapeFixedReserves).OID == nOid)
                    {
                        return _fieldTapeFixedReserves;
                    }
                }
                // Whatever the hook returns, null included, is the result when nothing above
                // matched.
                iobject = OnInternalFindObjectDeep(nOid);
                return iobject;
            //generated.ProxyInternalFindObjectDeepCustomCalledAfterCoreFunctionality            
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeederType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// Find associated server object in hierarchy, search downward only, does not call ... on property objects.
        /// <br/><em>Note: This function searches for an object by server object id (not the generic object id)!</em>
        /// </summary>
        /// <param name="nServerObjectId">look for the serverobject with this serverid</param>
        /// <returns>reference to object of null if not found</returns>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {//generated.ProxyInternalFindServerObjectCustomCalledBeforeCoreFunctionality
                IObject iobject = null;
                // The server object id is compared with this object's OID. Unlike the deep search,
                // the collections' own ids are not compared, only what they return from their own
                // search.
                if (OID == nServerObjectId)
                {
                    return this;
                }
                if (_fieldFiducials != null)
                {
                    iobject = ((InternalIObject)_fieldFiducials).InternalFindServerObject(nServerObjectId);
                    if (iobject != null)
                    {
                        return iobject;
                    }
                }
                if (_fieldReserveLocations != null)
                {
                    iobject = ((InternalIObject)_fieldReserveLocations).InternalFindServerObject(nServerObjectId);
                    if (iobject != null)
                    {
                        return iobject;
                    }
                }
                if (_fieldTapeFixedReserves != null)
                {
                    iobject = ((InternalIObject)_fieldTapeFixedReserves).InternalFindServerObject(nServerObjectId);
                    if (iobject != null)
                    {
                        return iobject;
                    }
                }
                iobject = OnInternalFindServerObject(nServerObjectId);
            //generated.ProxyInternalFindServerObjectCustomCalledAfterCoreFunctionality
                return iobject;
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeederType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }

        /// <summary>
        /// get all ChildServerObjects
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">only include ServerObjects that are already loaded</param>
        /// <param name="nHierarchyLevel">hierarchy level to resolve</param>
        /// <param name="dictServerObjects">dictionary for the ChildServerObjects</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {//generated.ProxyInternalGetChildServerObjectsCustomCalledBeforeCoreFunctionality
        //generated.ProxyInternalGetChildServerObjectsCustomCalledAfterCoreFunctionality            
        }

        /// <summary>
        /// Nothing is added here, so the caller's list is left as it was passed in.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            //generated.ProxyInternalGetChildSubObjectsCustomCalledBeforeCoreFunctionality
        //generated.ProxyInternalGetChildSubObjectsCustomCalledAfterCoreFunctionality                        
        }

        /// <summary>
        /// see ObjectBase
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {//generated.ProxyInternalIsReferencedInHierarchyCustomCalledBeforeCoreFunctionality
                // The order matches the deep search, and true is returned on the first hit. The
                // hook is reached only when neither this object nor any collection matched.
                if (OID == nOid)
                {
                    return true;
                }
                if (_fieldFiducials != null)
                {
                    if (((InternalIObject)_fieldFiducials).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((IObject)_fieldFiducials).OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldReserveLocations != null)
                {
                    if (((InternalIObject)_fieldReserveLocations).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((IObject)_fieldReserveLocations).OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldTapeFixedReserves != null)
                {
                    if (((InternalIObject)_fieldTapeFixedReserves).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (((IObject)_fieldTapeFixedReserves).OID == nOid)
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            //generated.ProxyInternalIsReferencedInHierarchyCustomCalledAfterCoreFunctionality            
            }
            catch (Exception exception)
            {
                Logger.DoLog("TapeFeederType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }//generated.MethodsHereCustomChild
        #endregion
    }
}

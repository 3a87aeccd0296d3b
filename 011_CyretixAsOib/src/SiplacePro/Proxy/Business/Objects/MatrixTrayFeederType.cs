namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Linq;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Architecture;
    using Business.Collections;
    using Business.Interfaces;
    using Architecture.Rollback;
    using Architecture.Rollback.Interfaces;
    using Business.Types;
    using Contracts.Service.Architecture.Objects;
    using Architecture.Objects;
    using Properties;
    using System.Drawing;
    using Architecture.BaseClasses;
    using Architecture.Collections;
    using Meta;
    using Types;
    using PropertyId = Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId;

    #region MatrixTrayFeederType

    /// <summary>
    /// Proxy for one matrix tray feeder type held by the remote service. Every model property is
    /// read-only and changes only through LoadData or IUndo.Undo. The GetCarrierOffset, GetSize,
    /// GetOffsetHole1Hole2 and GetOffsetZeroPoint methods query the service instead of reading the
    /// cached fields.
    /// </summary>
    [Serializable]
    public sealed class MatrixTrayFeederType : StaticObjectBase, IFeederType, IRestrictionObjectBase, Architecture.Interfaces.IObject, IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
    {
        #region ObjectBaseProperties
        /// <summary>
        /// Returns a boolean indicating if the object has any collection properties that will cause it to be perpetually considered changed.
        /// </summary>
        public new bool IsCustomObject
        {
            // This is declared with new, so it hides the base member instead of overriding it.
            // Code that holds this object through a base-class reference reads the base
            // implementation, not this false.
            get { return false; }
        }

        /// <summary>
        /// Converts the ObjectBase to a ReserveType, if one exists.
        /// </summary>
        /// <returns>The ReserveType for this object, or null if none exists.</returns>
        public IReserveType ToReserveType()
        {
            // Always null; this type offers no reserve-type conversion.
            return null;
        }
        #endregion

        #region IDeserializationCallback Members

        /// <summary>
        /// Runs when the entire object graph has been deserialized. 
        /// </summary>
        /// <param name="sender">The object that is sending the callback notification.</param>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is taken from Session.InitializingSessionForDeserialization, not from
            // the serialized data. The check below reads the _session field after this call has
            // set it.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // If no session is initializing, _session is null and the instance is not registered
            // in the object cache. Only resource objects are registered, and they go in as static
            // objects under their OID.
            if (_session != null && IsResourceObject)
                _session.ObjectCache.AddStaticObject(OID, this);

            // This runs whether or not the cache registration above took place.
            SetParentsAfterDeserialization();
        }
        #endregion
        
        #region Fields
        
        /// <summary>
        /// LoadData overwrites every field below. The initializers matter only for instances made
        /// with the parameterless constructor, or for the time before a load completes.
        /// </summary>
        private int _fieldMaxCarriersCount = 0;
        private int _fieldMaxCarriersPerBoxCount = 0;
        private int _fieldChangeTimeOneCarrier = 0;
        private int _fieldTowerCount = 0;
        private double _fieldDefaultYAcceleration = 0;
        private double _fieldDefaultZAcceleration = 0;
        private double _fieldDistanceCarrierToCarrier = 0;
        private double _fieldUsableCarrierHeadRoom = 0;
        private double _fieldCarrierOffsetX1 = 0;
        private double _fieldCarrierOffsetY1 = 0;
        private double _fieldCarrierOffsetZ1 = 0;
        private double _fieldCarrierOffsetX2 = 0;
        private double _fieldCarrierOffsetY2 = 0;
        private double _fieldCarrierOffsetZ2 = 0;
        private double _fieldDefaultYAcceleration2 = 0;
        private double _fieldDefaultZAcceleration2 = 0;
        private double _fieldDistanceCarrierToCarrier2 = 0;
        private double _fieldUsableCarrierHeadRoom2 = 0;
        private int _fieldChangeTimeOneCarrier2 = 0;
        private int _fieldMaxCarriersCount2 = 0;
        private int _fieldMaxCarriersPerBoxCount2 = 0;
        private double _fieldVelocityY = 0;
        private double _fieldVelocityZ = 0;
        private bool _fieldSupportsIdenticalTowerSetup = false;
        private double _fieldVelocityY2 = 0;
        private double _fieldVelocityZ2 = 0;
        private double _fieldCarrierTravelDistanceY = 0;
        private double _fieldCarrierTravelDistanceY2 = 0;
        private ResourceIDs _fieldBaseTypeID = ResourceIDs.Undefined;
        private double _fieldMaxComponentAndTrayHeight = 0;
        private FeederSpecies _fieldSpecies = FeederSpecies.Undefined;
        private FeederSubclass _fieldSubclass = FeederSubclass.Undefined;
        private int _fieldCode = 0;
        private int _fieldTrackStep = 0;
        /// <summary>
        /// TrackCount starts at 6, matching DefaultValue(6) on the TrackCount property. The other
        /// non-default initializers match their DefaultValue attributes too: DeviceSpecies.Feeder,
        /// FeederGeneration.Standard, AllowSetupByOptimizer true and
        /// PickupSequenceHandling.FixByOptimizer. Changing one side of such a pair without the
        /// other makes the attribute describe a value the object does not start with.
        /// </summary>
        private int _fieldTrackCount = 6;
        private double _fieldOffsetHole1Hole2X = 0;
        private double _fieldOffsetHole1Hole2Y = 0;
        private double _fieldSizeY = 0;
        private double _fieldSizeZ = 0;
        private double _fieldSizeX = 0;
        private double _fieldOffsetZeroPointX = 0;
        private double _fieldOffsetZeroPointY = 0;
        private double _fieldOffsetZeroPointZ = 0;
        private bool _fieldHasTrackStep = false;
        /// <summary>
        /// default(Color) is Color.Empty, which is what Color returns until a load.
        /// </summary>
        private Color _fieldColor = default(Color);
        private bool _fieldSupports0201 = false;
        private int _fieldFeederGroup = 0;
        private DeviceSpecies _fieldDeviceSpecies = DeviceSpecies.Feeder;
        private FeederGeneration _fieldFeederGeneration = FeederGeneration.Standard;
        private double _fieldStaticCollisionBorderZ = 0;
        private bool _fieldAllowSetupByOptimizer = true;
        private bool _fieldSupports01005 = false;
        private int _fieldBlockedTracksRight = 0;
        private bool _fieldSupports03015 = false;
        private PickupSequenceHandling _fieldPickupSequenceHandling = PickupSequenceHandling.FixByOptimizer;

        #endregion

        #region List Fields
        
        /// <summary>
        /// These stay null until LoadData runs, so Fiducials and the two tower properties return
        /// null on an instance that was never loaded. The search and reference methods below test
        /// them for null before use.
        /// </summary>
        private ListProxy<Fiducial> _fieldFiducials;
        private ListProxy<CarrierType> _fieldTower1CarrierTypes;
        private ListProxy<CarrierType> _fieldTower2CarrierTypes;

        #endregion

        #region Public Constructors

        /// <summary>
        /// Creates a new MatrixTrayFeederType object 
        /// </summary>
        public MatrixTrayFeederType()
        {
            // This marks the instance as loaded without any data. The three lists stay null, and
            // every field keeps its initializer, for example TrackCount 6 and
            // AllowSetupByOptimizer true.
            IsLoaded = true;
        }

        #endregion

        #region Internal Constructors

        /// <summary>
        /// Creates a new instance of MatrixTrayFeederType using Lazy-Initialization
        /// </summary>
        /// <param name="nOid">The OID.</param>
        /// <param name="session">The session.</param>
        internal MatrixTrayFeederType(int nOid, Session session) : base(session)
        {
            // The service call runs inside the constructor. Any exception that Load rethrows
            // propagates out of the constructor call.
            Load(nOid);
        }

        /// <summary>
        /// Creates a new instance of MatrixTrayFeederType using Lazy-Initialization
        /// </summary>
        /// <param name="strPath">The Path.</param>
        /// <param name="session">The session.</param>
        internal MatrixTrayFeederType(string strPath, Session session) : base(session)
        {
            Load(strPath);
        }


        /// <summary>
        /// Creates a new object using the data parameter
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="session">The session.</param>
        internal MatrixTrayFeederType(Contracts.Data.Business.Objects.MatrixTrayFeederType data, Session session) : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// Note: This constructor is for the companion objects and is not intended to be called by client applications.
        /// </summary>
        /// <param name="data"></param>
        internal MatrixTrayFeederType(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
        {
            // The explicit cast throws InvalidCastException when data is a NamedObjectBase of
            // another contract type. A null data passes the cast and fails at the first
            // dereference inside LoadData.
            LoadData((Contracts.Data.Business.Objects.MatrixTrayFeederType)data);
        }
        #endregion
                
        #region Loading

        /// <summary>
        /// Loads the object from the service with the specified oid
        /// </summary>
        /// <param name="nOid">The oid.</param>
        private void Load(int nOid)
        {
            // retry is never incremented in this method itself. It only changes inside
            // ForceCheckAlive and HandleCommunicationError, which receive it by ref.
            int retry = 0;
            // The loop ends in one of three ways: a load succeeds; an exception other than
            // CommunicationException or SocketException is logged and rethrown; or retry reaches
            // MaxNumberOfRetryAttempts. In the last case this loop throws nothing and LoadData has
            // not completed. If MaxNumberOfRetryAttempts is 0 or less, the body never runs.
            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // If we are not alive and not initializing then force alive and then break out of the outer loop
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                    else
                    {
                        // GetChannel is called afresh on every attempt. IsServiceAlive is set only
                        // after LoadData returns. A non-communication failure inside LoadData is
                        // rethrown and leaves the flag as it was.
                        LoadData(GetChannel().LoadNi(nOid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    // CommunicationException and SocketException are handled the same way. After
                    // handling, the loop tests retry again and, if attempts remain, tries once
                    // more.
                    ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                }
                catch (System.Exception ex)
                {
                    // The bare throw rethrows the same exception with its stack trace, so callers
                    // see the original failure after it is logged.
                    Logger.DoLog("MatrixTrayFeederType.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Loads the object from the service with the specified path
        /// </summary>
        /// <param name="strPath">The Path.</param>
        private void Load(string strPath)
        {
            int retry = 0;

            // Unlike Load(int) and Reload, this loop never checks IsServiceAlive and never calls
            // ForceCheckAlive; it calls the service on every attempt. A successful load falls
            // through to the break at the end. The continue statements skip that break after a
            // communication error.
            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    LoadData(GetChannel().LoadNi(strPath));
                    SessionInstance.IsServiceAlive = true;
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
                    continue;
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                    continue;
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog("MatrixTrayFeederType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
                // Reached only when LoadData returned without an exception.
                break;
            }
        }

        /// <summary>
        /// Loads the data from this object.
        /// </summary>
        /// <param name="data"></param>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // type check, properties may not be inherited
            Contracts.Data.Business.Objects.MatrixTrayFeederType dataMatrixTrayFeederType = data as Contracts.Data.Business.Objects.MatrixTrayFeederType;
            // Null, or data of any other contract type, is ignored without an exception and leaves
            // the instance unchanged.
            if (dataMatrixTrayFeederType != null)
                LoadData(dataMatrixTrayFeederType);
        }

        /// <summary>
        /// Loads the object with the specified contracts data 
        /// </summary>
        /// <param name="data">The data.</param>
        internal void LoadData(Contracts.Data.Business.Objects.MatrixTrayFeederType data)
        {
            // Field copies, list rebuilding and the IsLoaded toggling all happen under LockObject.
            // The property getters do not take this lock.
            lock (LockObject)
            {
                // data is dereferenced here before any null check. A null argument throws
                // NullReferenceException inside the lock before any field is changed.
                Logger.DoLog("Loading MatrixTrayFeederType with OID: {0}", new object[] { data.OID });

                // Once an instance is both loaded and a resource object, every later LoadData call
                // returns here and changes no field or list. Reload and LoadDataFromBase therefore
                // cannot refresh such an instance. Reload still calls the service and sets
                // IsServiceAlive, but the fields keep the values from the first load. The check,
                // the IsLoaded changes below and the field writes all run under the same lock. A
                // second thread waiting on the lock therefore sees the state the first load left,
                // not a half-written one.
                if (IsLoaded && IsResourceObject)
                    return;

                // Perform no change event processing while loading the object this keeps us from getting into an
                // infinite event loop
                IsLoaded = false;

                // For old objects that were serialized and have a negative Oid...
                if (data.OID < 0)
                {
                    // When the OID is negative and MapOids has an entry for it, the mapped OID
                    // replaces it. Example: -7 mapped to 5120 becomes 5120. The new OID is written
                    // into the contract object that was passed in, so the caller sees the changed
                    // OID afterwards. A negative OID with no entry is kept and used as it is for
                    // SetOid and as the cache key.
                    if ( SessionInstance.MapOids.ContainsKey(data.OID) )
                        data.OID = SessionInstance.MapOids[data.OID];
                }

                // SetOid runs before base.LoadData and before the cache registration, so both work
                // with the remapped OID.
                SetOid(data.OID);
                base.LoadData(data);
                _fieldMaxCarriersCount = data.MaxCarriersCount;
                _fieldMaxCarriersPerBoxCount = data.MaxCarriersPerBoxCount;
                _fieldChangeTimeOneCarrier = data.ChangeTimeOneCarrier;
                _fieldTowerCount = data.TowerCount;
                _fieldDefaultYAcceleration = data.DefaultYAcceleration;
                _fieldDefaultZAcceleration = data.DefaultZAcceleration;
                _fieldDistanceCarrierToCarrier = data.DistanceCarrierToCarrier;
                _fieldUsableCarrierHeadRoom = data.UsableCarrierHeadRoom;
                _fieldCarrierOffsetX1 = data.CarrierOffsetX1;
                _fieldCarrierOffsetY1 = data.CarrierOffsetY1;
                _fieldCarrierOffsetZ1 = data.CarrierOffsetZ1;
                _fieldCarrierOffsetX2 = data.CarrierOffsetX2;
                _fieldCarrierOffsetY2 = data.CarrierOffsetY2;
                _fieldCarrierOffsetZ2 = data.CarrierOffsetZ2;
                _fieldDefaultYAcceleration2 = data.DefaultYAcceleration2;
                _fieldDefaultZAcceleration2 = data.DefaultZAcceleration2;
                _fieldDistanceCarrierToCarrier2 = data.DistanceCarrierToCarrier2;
                _fieldUsableCarrierHeadRoom2 = data.UsableCarrierHeadRoom2;
                _fieldChangeTimeOneCarrier2 = data.ChangeTimeOneCarrier2;
                _fieldMaxCarriersCount2 = data.MaxCarriersCount2;
                _fieldMaxCarriersPerBoxCount2 = data.MaxCarriersPerBoxCount2;
                _fieldVelocityY = data.VelocityY;
                _fieldVelocityZ = data.VelocityZ;
                _fieldSupportsIdenticalTowerSetup = data.SupportsIdenticalTowerSetup;
                _fieldVelocityY2 = data.VelocityY2;
                _fieldVelocityZ2 = data.VelocityZ2;
                _fieldCarrierTravelDistanceY = data.CarrierTravelDistanceY;
                _fieldCarrierTravelDistanceY2 = data.CarrierTravelDistanceY2;
                // The *_Int values are cast to the enums without validation. An integer that
                // matches no member is stored as it is and appears as a bare number in ToString
                // and in the undo log. The same applies to Species, Subclass, DeviceSpecies,
                // FeederGeneration and PickupSequenceHandling below.
                _fieldBaseTypeID = ((ResourceIDs)(data.BaseTypeID_Int));
                _fieldMaxComponentAndTrayHeight = data.MaxComponentAndTrayHeight;
                _fieldSpecies = ((FeederSpecies)(data.Species_Int));
                _fieldSubclass = ((FeederSubclass)(data.Subclass_Int));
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
                _fieldDeviceSpecies = ((DeviceSpecies)(data.DeviceSpecies_Int));
                _fieldFeederGeneration = ((FeederGeneration)(data.FeederGeneration_Int));
                _fieldStaticCollisionBorderZ = data.StaticCollisionBorderZ;
                _fieldAllowSetupByOptimizer = data.AllowSetupByOptimizer;
                _fieldSupports01005 = data.Supports01005;
                _fieldBlockedTracksRight = data.BlockedTracksRight;
                _fieldSupports03015 = data.Supports03015;
                _fieldPickupSequenceHandling = ((PickupSequenceHandling)(data.PickupSequenceHandling_Int));

                SetAsResourceObject();

                // The instance goes into the session's object cache before its three lists are
                // rebuilt and while IsLoaded is still false.
                SessionInstance.ObjectCache.AddNamedObject(OID, this);

                //Load "contained" objects...
                _fieldFiducials = new ListProxy<Fiducial>(SessionInstance, this, false /*compositionObject*/, false /*IsCustomProxy */);
                if (data.Fiducials != null)
                {
                    foreach (var item in data.Fiducials)
                    {
                        // Each item is added as the helper returns it, with no duplicate check
                        // here. A repeated item in the data appears repeatedly in the list.
                        Fiducial addedItem = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.Fiducial, Fiducial>(SessionInstance, item, _fieldFiducials);
                        _fieldFiducials.AddInternal(addedItem);
                    }
                }

                // The tower 1 and tower 2 lists are filled independently. A carrier type present
                // in both data lists is added to each list.
                _fieldTower1CarrierTypes = new ListProxy<CarrierType>(SessionInstance, this, false /*compositionObject*/, false /*IsCustomProxy */);
                if (data.Tower1CarrierTypes != null)
                {
                    foreach (var item in data.Tower1CarrierTypes)
                    {
                        CarrierType addedItem = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.CarrierType, CarrierType>(SessionInstance, item, _fieldTower1CarrierTypes);
                        _fieldTower1CarrierTypes.AddInternal(addedItem);
                    }
                }

                _fieldTower2CarrierTypes = new ListProxy<CarrierType>(SessionInstance, this, false /*compositionObject*/, false /*IsCustomProxy */);
                if (data.Tower2CarrierTypes != null)
                {
                    foreach (var item in data.Tower2CarrierTypes)
                    {
                        CarrierType addedItem = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.CarrierType, CarrierType>(SessionInstance, item, _fieldTower2CarrierTypes);
                        _fieldTower2CarrierTypes.AddInternal(addedItem);
                    }
                }

                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.MatrixTrayFeederType);

                // OnLoadDataComplete runs while IsLoaded is still false, so anything it changes
                // falls under the suppression of change events described above.
                OnLoadDataComplete(data);

                // IsLoaded is set last. If any step above throws, IsLoaded stays false and the
                // lock statement releases the lock. Fields copied before the failure keep their
                // new values, and the instance may already be in the object cache.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads the data for this object from the service.
        /// </summary>
        public override void Reload()
        {
            // This is the same retry pattern as Load(int), using the OID this instance already
            // has. Because of the early return in LoadData, an instance that is already loaded and
            // a resource object keeps its fields. The service is still contacted and the returned
            // data is dropped.
            int retry = 0;
            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // If we are not alive and not initializing then force alive and then break out of the outer loop
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                    else
                    {
                        // A fresh channel is resolved on each attempt, and the data is fetched
                        // before the lock in LoadData is taken.
                        var data = GetChannel().LoadNi(OID);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retry, ce, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retry, se, SessionInstance);
                }
                catch (System.Exception ex)
                {
                    Logger.DoLog("MatrixTrayFeederType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion

        #region PropertiesInterface

        #region Read-Only

        /// <summary>
        /// Read only.  Link to system-defined collection of fiducials (track-teaching or feeder).
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
        [Architecture.Attributes.Documentation("Read only.  Link to system-defined collection of fiducials (track-teaching or feeder).")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.CollectionType("Fiducial", Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public ListProxy<Fiducial> Fiducials
        {
            get
            {
                // Returns null for an instance that was never loaded. After a completed load it
                // returns the list built by that load.
                return _fieldFiducials;
            }
        }

        /// <summary>
        /// Read only.  Maximum number of carriers (or levels) per tower.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Read only.  Maximum number of carriers (or levels) per tower.")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int MaxCarriersCount
        {
            get
            {
                return _fieldMaxCarriersCount; 
            }
        }

        /// <summary>
        /// Read only.  Maximum number of carriers per box. (e.g., 10).
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Read only.  Maximum number of carriers per box. (e.g., 10).")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int MaxCarriersPerBoxCount
        {
            get
            {
                return _fieldMaxCarriersPerBoxCount; 
            }
        }

        /// <summary>
        /// Read only.  The time required to move the carrier stack vertically from one carrier (e.g, level) to the next, up or down.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Read only.  The time required to move the carrier stack vertically from one carrier (e.g, level) to the next, up or down.")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int ChangeTimeOneCarrier
        {
            get
            {
                return _fieldChangeTimeOneCarrier; 
            }
        }

        /// <summary>
        /// Read only.  Returns how many towers make up a matrix tray feeder
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Read only.  Returns how many towers make up a matrix tray feeder")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int TowerCount
        {
            get
            {
                return _fieldTowerCount; 
            }
        }

        /// <summary>
        /// The default acceleration in y-direction
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("The default acceleration in y-direction")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double DefaultYAcceleration
        {
            get
            {
                return _fieldDefaultYAcceleration; 
            }
        }

        /// <summary>
        /// The default acceleration in z-direction
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("The default acceleration in z-direction")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double DefaultZAcceleration
        {
            get
            {
                return _fieldDefaultZAcceleration; 
            }
        }

        /// <summary>
        /// The distance from carrier to carrier
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("The distance from carrier to carrier")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double DistanceCarrierToCarrier
        {
            get
            {
                return _fieldDistanceCarrierToCarrier; 
            }
        }

        /// <summary>
        /// The distance from carrier surface to bottom of next carrier above minus safety distance
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("The distance from carrier surface to bottom of next carrier above minus safety distance")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double UsableCarrierHeadRoom
        {
            get
            {
                return _fieldUsableCarrierHeadRoom; 
            }
        }

        /// <summary>
        /// Read only.  A list of CarrierTypes (levels) associated with the first tower of a matrix tray changer.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
        [Architecture.Attributes.Documentation("Read only.  A list of CarrierTypes (levels) associated with the first tower of a matrix tray changer.")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.CollectionType("CarrierType", Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public ListProxy<CarrierType> Tower1CarrierTypes
        {
            get
            {
                // Null before the first load; each load replaces it with a new list.
                return _fieldTower1CarrierTypes;
            }
        }

        /// <summary>
        /// Read only.  A list of CarrierTypes (levels) associated with the first tower of a matrix tray changer. (for Tower II)
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(ExpandableObjectConverter))]
        [Architecture.Attributes.Documentation("Read only.  A list of CarrierTypes (levels) associated with the first tower of a matrix tray changer. (for Tower II)")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.CollectionType("CarrierType", Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public ListProxy<CarrierType> Tower2CarrierTypes
        {
            get
            {
                // Null before the first load; filled independently of Tower1CarrierTypes.
                return _fieldTower2CarrierTypes;
            }
        }

        /// <summary>
        /// Offset X (mm) from feeder pin1 to zero point of level upper left corner
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Offset X (mm) from feeder pin1 to zero point of level upper left corner")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double CarrierOffsetX1
        {
            get
            {
                // The value cached at the last load; GetCarrierOffset1 asks the service instead.
                return _fieldCarrierOffsetX1; 
            }
        }

        /// <summary>
        /// Offset Y (mm) from feeder pin1 to zero point of level upper left corner
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Offset Y (mm) from feeder pin1 to zero point of level upper left corner")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double CarrierOffsetY1
        {
            get
            {
                return _fieldCarrierOffsetY1; 
            }
        }

        /// <summary>
        /// Offset Z (mm) from feeder pin1 to zero point of level upper left corner
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Offset Z (mm) from feeder pin1 to zero point of level upper left corner")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double CarrierOffsetZ1
        {
            get
            {
                return _fieldCarrierOffsetZ1; 
            }
        }

        /// <summary>
        /// Offset X (mm) from feeder pin1 to zero point of level upper left corner
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Offset X (mm) from feeder pin1 to zero point of level upper left corner")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double CarrierOffsetX2
        {
            get
            {
                // The value cached at the last load; GetCarrierOffset2 asks the service instead.
                return _fieldCarrierOffsetX2; 
            }
        }

        /// <summary>
        /// Offset Y (mm) from feeder pin1 to zero point of level upper left corner
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Offset Y (mm) from feeder pin1 to zero point of level upper left corner")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double CarrierOffsetY2
        {
            get
            {
                return _fieldCarrierOffsetY2; 
            }
        }

        /// <summary>
        /// Offset Z (mm) from feeder pin1 to zero point of level upper left corner
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Offset Z (mm) from feeder pin1 to zero point of level upper left corner")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double CarrierOffsetZ2
        {
            get
            {
                return _fieldCarrierOffsetZ2; 
            }
        }

        /// <summary>
        /// The default acceleration in y-direction (for Tower II)
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("The default acceleration in y-direction (for Tower II)")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double DefaultYAcceleration2
        {
            get
            {
                // Loaded from its own data member, not derived from DefaultYAcceleration.
                return _fieldDefaultYAcceleration2; 
            }
        }

        /// <summary>
        /// The default acceleration in z-direction (for Tower II)
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("The default acceleration in z-direction (for Tower II)")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double DefaultZAcceleration2
        {
            get
            {
                return _fieldDefaultZAcceleration2; 
            }
        }

        /// <summary>
        /// The distance from carrier to carrier (for Tower II)
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("The distance from carrier to carrier (for Tower II)")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double DistanceCarrierToCarrier2
        {
            get
            {
                return _fieldDistanceCarrierToCarrier2; 
            }
        }

        /// <summary>
        /// The distance from carrier surface to bottom of next carrier above minus safety distance (for Tower II)
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("The distance from carrier surface to bottom of next carrier above minus safety distance (for Tower II)")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double UsableCarrierHeadRoom2
        {
            get
            {
                return _fieldUsableCarrierHeadRoom2; 
            }
        }

        /// <summary>
        /// Read only.  The time required to move the carrier stack vertically from one carrier (e.g, level) to the next, up or down. (for Tower II)
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Read only.  The time required to move the carrier stack vertically from one carrier (e.g, level) to the next, up or down. (for Tower II)")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int ChangeTimeOneCarrier2
        {
            get
            {
                return _fieldChangeTimeOneCarrier2; 
            }
        }

        /// <summary>
        /// Read only.  Maximum number of carriers (or levels) per tower.  (for Tower II)
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Read only.  Maximum number of carriers (or levels) per tower.  (for Tower II)")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int MaxCarriersCount2
        {
            get
            {
                return _fieldMaxCarriersCount2; 
            }
        }

        /// <summary>
        /// Read only.  Maximum number of carriers per box. (e.g., 10).   (for Tower II)
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Read only.  Maximum number of carriers per box. (e.g., 10).   (for Tower II)")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int MaxCarriersPerBoxCount2
        {
            get
            {
                return _fieldMaxCarriersPerBoxCount2; 
            }
        }

        /// <summary>
        /// Maximum velocity of the specified axis of a matrix tray changer.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Maximum velocity of the specified axis of a matrix tray changer.")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double VelocityY
        {
            get
            {
                return _fieldVelocityY; 
            }
        }

        /// <summary>
        /// Maximum velocity of the specified axis of a matrix tray changer.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Maximum velocity of the specified axis of a matrix tray changer.")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double VelocityZ
        {
            get
            {
                return _fieldVelocityZ; 
            }
        }

        /// <summary>
        /// Specifies that the towers can be setup indentically by the optimizer.  Default value: False.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Architecture.Attributes.Documentation("Specifies that the towers can be setup indentically by the optimizer.  Default value: False.")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public bool SupportsIdenticalTowerSetup
        {
            get
            {
                return _fieldSupportsIdenticalTowerSetup; 
            }
        }

        /// <summary>
        /// The maximum velocity of the second tower in Y direction.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("The maximum velocity of the second tower in Y direction.")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double VelocityY2
        {
            get
            {
                return _fieldVelocityY2; 
            }
        }

        /// <summary>
        /// The maximum velocity of the second tower in Z direction.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("The maximum velocity of the second tower in Z direction.")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double VelocityZ2
        {
            get
            {
                return _fieldVelocityZ2; 
            }
        }

        /// <summary>
        /// The distanance a carrier travels from its position in the first tower, to the position, from which the head picks up the components.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("The distanance a carrier travels from its position in the first tower, to the position, from which the head picks up the components.")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double CarrierTravelDistanceY
        {
            get
            {
                return _fieldCarrierTravelDistanceY; 
            }
        }

        /// <summary>
        /// The distanance a carrier travels from its position in the second tower, to the position, from which the head picks up the components.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("The distanance a carrier travels from its position in the second tower, to the position, from which the head picks up the components.")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double CarrierTravelDistanceY2
        {
            get
            {
                return _fieldCarrierTravelDistanceY2; 
            }
        }

        /// <summary>
        /// BaseTypeID
        /// </summary>
        [System.ComponentModel.DefaultValue(Types.ResourceIDs.Undefined)]
        [Architecture.Attributes.Documentation("BaseTypeID")]
        [Architecture.Attributes.Model()]
        public ResourceIDs BaseTypeID
        {
            get
            {
                return _fieldBaseTypeID; 
            }
        }

        /// <summary>
        /// Determines the maximum height of a component and its tray, which can be produced by the MTC in mm's.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Determines the maximum height of a component and its tray, which can be produced by the MTC in mm's.")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double MaxComponentAndTrayHeight
        {
            get
            {
                return _fieldMaxComponentAndTrayHeight; 
            }
        }

        /// <summary>
        /// Read-only.  Categorization of feeder types that subdivides SubClass.
        /// </summary>
        [System.ComponentModel.DefaultValue(Types.FeederSpecies.Undefined)]
        [Architecture.Attributes.Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
        [Architecture.Attributes.Model()]
        public FeederSpecies Species
        {
            get
            {
                return _fieldSpecies; 
            }
        }

        /// <summary>
        /// Read only. Generic category of available feeder, which is further subdivided by Species.
        /// </summary>
        [System.ComponentModel.DefaultValue(Types.FeederSubclass.Undefined)]
        [Architecture.Attributes.Documentation("Read only. Generic category of available feeder, which is further subdivided by Species.")]
        [Architecture.Attributes.Model()]
        public FeederSubclass Subclass
        {
            get
            {
                return _fieldSubclass; 
            }
        }

        /// <summary>
        /// Read-only.  Required for backward compatibility with the Line Computer.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Read-only.  Required for backward compatibility with the Line Computer.")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int Code
        {
            get
            {
                return _fieldCode; 
            }
        }

        /// <summary>
        /// Read-only.  Different feeders have different widths and, therefore, require different feeder track steps when placing a feeder on a table.  For instance, a 12mm feeder is 6-tracks wide and has a track step of '6' while a 24mm feeder is 9-tracks wide and has a track step of '3.'Used to prevent feeders from being installed on incompatible tracks.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Read-only.  Different feeders have different widths and, therefore, require different feeder track steps when placing a feeder on a table.  For instance, a 12mm feeder is 6-tracks wide and has a track step of '6' while a 24mm feeder is 9-tracks wide and has a track step of '3.'Used to prevent feeders from being installed on incompatible tracks.")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int TrackStep
        {
            get
            {
                return _fieldTrackStep; 
            }
        }

        /// <summary>
        /// Total number of tracks the feeder will take
        /// </summary>
        [Architecture.Attributes.RangeValue((int)(0), (int)(120))]
        [System.ComponentModel.DefaultValue(6)]
        [Architecture.Attributes.Documentation("Total number of tracks the feeder will take")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int TrackCount
        {
            get
            {
                // The RangeValue of 0 to 120 is not checked in this class. Whatever the service
                // sent is returned.
                return _fieldTrackCount; 
            }
        }

        /// <summary>
        /// Read-only x values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Read-only x values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetHole1Hole2X
        {
            get
            {
                // The value cached at the last load; GetOffsetHole1Hole2 asks the service instead.
                return _fieldOffsetHole1Hole2X; 
            }
        }

        /// <summary>
        /// Read-only Y values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Read-only Y values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetHole1Hole2Y
        {
            get
            {
                return _fieldOffsetHole1Hole2Y; 
            }
        }

        /// <summary>
        /// Y dimension (e.g., width) of an object (in mm's).
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Y dimension (e.g., width) of an object (in mm's).")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double SizeY
        {
            get
            {
                // The value cached at the last load; GetSize asks the service instead.
                return _fieldSizeY; 
            }
        }

        /// <summary>
        /// Read only. Z dimensions (height) of an object.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Read only. Z dimensions (height) of an object.")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double SizeZ
        {
            get
            {
                return _fieldSizeZ; 
            }
        }

        /// <summary>
        /// X dimension of an object (in mm's).
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("X dimension of an object (in mm's).")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double SizeX
        {
            get
            {
                return _fieldSizeX; 
            }
        }

        /// <summary>
        /// Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetZeroPointX
        {
            get
            {
                // The value cached at the last load; GetOffsetZeroPoint asks the service instead.
                return _fieldOffsetZeroPointX; 
            }
        }

        /// <summary>
        /// Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetZeroPointY
        {
            get
            {
                return _fieldOffsetZeroPointY; 
            }
        }

        /// <summary>
        /// Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only. Refer to online help for more extensive offset information.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only. Refer to online help for more extensive offset information.")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetZeroPointZ
        {
            get
            {
                return _fieldOffsetZeroPointZ; 
            }
        }

        /// <summary>
        /// Read-only.  True indicates if the feeder is assigned a track step, which is based on feeder width and assists with positioning a feeder on a table.  Default value: False.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Architecture.Attributes.Documentation("Read-only.  True indicates if the feeder is assigned a track step, which is based on feeder width and assists with positioning a feeder on a table.  Default value: False.")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public bool HasTrackStep
        {
            get
            {
                return _fieldHasTrackStep; 
            }
        }

        /// <summary>
        /// Changes an object's color in SIPLACE Pro Desk.
        /// </summary>
        [Architecture.Attributes.Documentation("Changes an object's color in SIPLACE Pro Desk.")]
        [System.ComponentModel.DefaultValue(null)]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public Color Color
        {
            get
            {
                // Color.Empty until a load sets it.
                return _fieldColor; 
            }
        }

        /// <summary>
        /// Returns 'True' if the feeder/nozzle/vision system/camera works with 201 components.  Default: False Notes:   Currently, only nozzles with a length ) 16.5 mm  support 0201 components.    Only MVS 340 supports 0201 components at this time.   DCA Cameras are 0201 capable.   Currently, only feeder 3x8_0201 supports 0201 components.
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Architecture.Attributes.Documentation("Returns 'True' if the feeder/nozzle/vision system/camera works with 201 components.  Default: False Notes:   Currently, only nozzles with a length ) 16.5 mm  support 0201 components.    Only MVS 340 supports 0201 components at this time.   DCA Cameras are 0201 capable.   Currently, only feeder 3x8_0201 supports 0201 components.")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public bool Supports0201
        {
            get
            {
                return _fieldSupports0201; 
            }
        }

        /// <summary>
        /// Determines the group of alternative feeders
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Determines the group of alternative feeders")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int FeederGroup
        {
            get
            {
                return _fieldFeederGroup; 
            }
        }

        /// <summary>
        /// Copied from DeviceSpecies_Int at load without validation; Feeder until then.
        /// </summary>
        [System.ComponentModel.DefaultValue(Types.DeviceSpecies.Feeder)]
        [Architecture.Attributes.Documentation("")]
        [Architecture.Attributes.Model()]
        public DeviceSpecies DeviceSpecies
        {
            get
            {
                return _fieldDeviceSpecies; 
            }
        }

        /// <summary>
        /// Read-only.  Feeder generation
        /// </summary>
        [System.ComponentModel.DefaultValue(Types.FeederGeneration.Standard)]
        [Architecture.Attributes.Documentation("Read-only.  Feeder generation")]
        [Architecture.Attributes.Model()]
        public FeederGeneration FeederGeneration
        {
            get
            {
                return _fieldFeederGeneration; 
            }
        }

        /// <summary>
        /// Border which the feeder is standing into the machine in mm's.
        /// </summary>
        [Architecture.Attributes.RangeValue((int)(0), (int)(500))]
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Border which the feeder is standing into the machine in mm's.")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double StaticCollisionBorderZ
        {
            get
            {
                // The RangeValue of 0 to 500 is not checked in this class. The loaded value is
                // returned as it came.
                return _fieldStaticCollisionBorderZ; 
            }
        }

        /// <summary>
        /// Defines that the optimizer is allowed to setup a feeder automatically during a free optimization in case its needed to supply a component
        /// </summary>
        [System.ComponentModel.DefaultValue(true)]
        [Architecture.Attributes.Documentation("Defines that the optimizer is allowed to setup a feeder automatically during a free optimization in case its needed to supply a component")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public bool AllowSetupByOptimizer
        {
            get
            {
                return _fieldAllowSetupByOptimizer; 
            }
        }

        /// <summary>
        /// Marks a Feeder Type as part of the 01005 advanced technology
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Architecture.Attributes.Documentation("Marks a Feeder Type as part of the 01005 advanced technology")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public bool Supports01005
        {
            get
            {
                return _fieldSupports01005; 
            }
        }

        /// <summary>
        /// Count of tracks, which are additional to the track count blocked on the right side of the feeder.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [Architecture.Attributes.Documentation("Count of tracks, which are additional to the track count blocked on the right side of the feeder.")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int BlockedTracksRight
        {
            get
            {
                return _fieldBlockedTracksRight; 
            }
        }

        /// <summary>
        /// Marks a Feeder Type as part of the 03015 advanced technology
        /// </summary>
        [System.ComponentModel.DefaultValue(false)]
        [Architecture.Attributes.Documentation("Marks a Feeder Type as part of the 03015 advanced technology")]
        [Architecture.Attributes.Model()]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public bool Supports03015
        {
            get
            {
                return _fieldSupports03015; 
            }
        }

        /// <summary>
        /// Determines how the station handles the pickup sequence given by the optimizer. (e.g. can be changed locally at station or not)
        /// </summary>
        [System.ComponentModel.DefaultValue(Types.PickupSequenceHandling.FixByOptimizer)]
        [Architecture.Attributes.Documentation("Determines how the station handles the pickup sequence given by the optimizer. (e.g. can be changed locally at station or not)")]
        [Architecture.Attributes.Model()]
        public PickupSequenceHandling PickupSequenceHandling
        {
            get
            {
                return _fieldPickupSequenceHandling; 
            }
        }

        #endregion

        #region Methods
        
        /// <summary>
        /// Gets the carrier offset 1.
        /// </summary>
        /// <param name="pdX">The PD X.</param>
        /// <param name="pdY">The PD Y.</param>
        /// <param name="pdZ">The PD Z.</param>
        public void GetCarrierOffset1(out double pdX, out double pdY, out double pdZ)
        {
            // Unlike the CarrierOffsetX1/Y1/Z1 properties, this asks the service on every call. It
            // does not update the cached fields, so the two can differ once the service data
            // changes after a load.
            try
            {
                // Results go into locals first and are copied to the out parameters only after the
                // loop. If no attempt succeeds without an exception, the outputs are 0, 0, 0.
                double origpdX = 0;
                double origpdY = 0;
                double origpdZ = 0;

                pdX = 0;
                pdY = 0;
                pdZ = 0;
                
                // The retry loop runs inside the scope. Commit is reached only after the loop has
                // ended. An exception leaving the loop disposes the scope without Commit.
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int iRetry = 0;
                    // Only CommunicationException and SocketException are caught inside the loop.
                    // Everything else leaves the transaction scope and reaches the outer catch,
                    // which logs and rethrows it.
                    while (iRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If we are not alive and not initializing then force alive and then break out of the outer loop
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                            else
                            {
                                GetChannel().GetCarrierOffset1(OID, out origpdX, out origpdY, out origpdZ);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, se, SessionInstance);
                        }
                    }

                    // This also runs when the loop ended by using up its attempts. The outputs
                    // then carry the initial zeros, and Commit is still called.
                    pdX = origpdX;
                    pdY = origpdY;
                    pdZ = origpdZ;
                    transaction.Commit();
                }
            }
            catch (System.Exception ex)
            {
                // This catch also receives exceptions from the TransactionScope constructor and
                // from Commit, not only those from the service call.
                Logger.DoLog("MatrixTrayFeederType.GetCarrierOffset1(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Gets the carrier offset 2.
        /// </summary>
        /// <param name="pdX">The PD X.</param>
        /// <param name="pdY">The PD Y.</param>
        /// <param name="pdZ">The PD Z.</param>
        public void GetCarrierOffset2(out double pdX, out double pdY, out double pdZ)
        {
            // This follows the same pattern as GetCarrierOffset1 for the second set of carrier
            // offsets. It asks the service each time, leaves CarrierOffsetX2/Y2/Z2 unchanged, and
            // yields 0, 0, 0 if every attempt fails.
            try
            {
                double origpdX = 0;
                double origpdY = 0;
                double origpdZ = 0;

                pdX = 0;
                pdY = 0;
                pdZ = 0;
                
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int iRetry = 0;
                    while (iRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If we are not alive and not initializing then force alive and then break out of the outer loop
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                            else
                            {
                                GetChannel().GetCarrierOffset2(OID, out origpdX, out origpdY, out origpdZ);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, se, SessionInstance);
                        }
                    }

                    pdX = origpdX;
                    pdY = origpdY;
                    pdZ = origpdZ;
                    transaction.Commit();
                }
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.GetCarrierOffset2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Gets the size.
        /// </summary>
        /// <param name="pdX">The PD X.</param>
        /// <param name="pdY">The PD Y.</param>
        /// <param name="pdZ">The PD Z.</param>
        public void GetSize(out double pdX, out double pdY, out double pdZ)
        {
            // This follows the same pattern as GetCarrierOffset1. It asks the service for the size
            // and does not refresh SizeX, SizeY or SizeZ.
            try
            {
                double origpdX = 0;
                double origpdY = 0;
                double origpdZ = 0;

                pdX = 0;
                pdY = 0;
                pdZ = 0;
                
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int iRetry = 0;
                    while (iRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If we are not alive and not initializing then force alive and then break out of the outer loop
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                            else
                            {
                                GetChannel().GetSize(OID, out origpdX, out origpdY, out origpdZ);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, se, SessionInstance);
                        }
                    }

                    pdX = origpdX;
                    pdY = origpdY;
                    pdZ = origpdZ;
                    transaction.Commit();
                }
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.GetSize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Gets the offset hole1 hole2.
        /// </summary>
        /// <param name="pdX">The PD X.</param>
        /// <param name="pdY">The PD Y.</param>
        public void GetOffsetHole1Hole2(out double pdX, out double pdY)
        {
            // This follows the same pattern as GetCarrierOffset1, with two axes only; both outputs
            // are 0 when no attempt succeeds. OffsetHole1Hole2X and OffsetHole1Hole2Y are not
            // refreshed.
            try
            {
                double origpdX = 0;
                double origpdY = 0;

                pdX = 0;
                pdY = 0;
                
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int iRetry = 0;
                    while (iRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If we are not alive and not initializing then force alive and then break out of the outer loop
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                            else
                            {
                                GetChannel().GetOffsetHole1Hole2(OID, out origpdX, out origpdY);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, se, SessionInstance);
                        }
                    }

                    pdX = origpdX;
                    pdY = origpdY;
                    transaction.Commit();
                }
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.GetOffsetHole1Hole2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Gets the offset zero point.
        /// </summary>
        /// <param name="pdX">The PD X.</param>
        /// <param name="pdY">The PD Y.</param>
        /// <param name="pdZ">The PD Z.</param>
        public void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ)
        {
            // This follows the same pattern as GetCarrierOffset1. OffsetZeroPointX/Y/Z are not
            // refreshed by the service answer.
            try
            {
                double origpdX = 0;
                double origpdY = 0;
                double origpdZ = 0;

                pdX = 0;
                pdY = 0;
                pdZ = 0;
                
                using (TransactionScope transaction = new TransactionScope(SessionInstance))
                {
                    int iRetry = 0;
                    while (iRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // If we are not alive and not initializing then force alive and then break out of the outer loop
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iRetry);
                            else
                            {
                                GetChannel().GetOffsetZeroPoint(OID, out origpdX, out origpdY, out origpdZ);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref iRetry, se, SessionInstance);
                        }
                    }

                    pdX = origpdX;
                    pdY = origpdY;
                    pdZ = origpdZ;
                    transaction.Commit();
                }
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #endregion

        #region IProxy Members

        /// <summary>
        /// The channel is resolved from SessionManager on every call. The retry loops call this
        /// once per attempt, so each attempt uses whatever channel the session holds at that
        /// moment.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IMatrixTrayFeederType GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IMatrixTrayFeederType>("IMatrixTrayFeederType", SessionInstance);
        }

        /// <summary>
        /// This returns the service channel, not this proxy object.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion

        #region InternalInterface
        /// <summary>
        /// Finds the object.
        /// </summary>
        /// <param name="nOid">The oid.</param>
        /// <returns>Object represented by nOid or null if the OID cannot be found.</returns>
        public override Architecture.Interfaces.IObject FindObject(int nOid)
        {
            Architecture.Interfaces.IObject theObject = null;

            // The start entry is written only when debug logging is enabled. The result entries in
            // the finally block are passed to DoLog on every call.
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObject({0})", new object[] { nOid, ToString() });

            // The finally block also runs when the search throws. theObject is then still null, so
            // a "did not find" entry follows the error entry.
            try
            {
                theObject = InternalFindObject(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (theObject != null)
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", new object[] { nOid, theObject.GetType().Name, ToString() });
                else
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", new object[] { nOid, ToString() });
            }

            return theObject;
        }
    
        /// <summary>
        /// Serial number search: Core business objects are identified via serial number. 
        /// When you use the FindObjectDeep serial number search, SIPLACE Place Pro searches the complete structure 
        /// of the object repository and returns a reference to the object that was found. A reference of null is returned
        /// if no object is found or if insufficient access rights exist.
        /// </summary>
        /// <param name="nOid">The oid.</param>
        /// <returns>Object represented by nOid or null if the OID cannot be found.</returns>
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            Architecture.Interfaces.IObject theObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", new object[] { nOid, ToString() });

            // This uses the same logging pattern as FindObject. A thrown search logs the error and
            // then a "did not find" entry.
            try
            {
                theObject = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (theObject != null)
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", new object[] { nOid, theObject.GetType().Name, ToString() });
                else
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", new object[] { nOid, ToString() });
            }

            return theObject;
        }

        /// <summary>
        /// Gets the server objects contained within this object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true only include objects that are loaded, false for all objects</param>
        /// <param name="nHierarchyLevel">Recursion level.</param>
        /// <param name="dictServerObjects">On return a dictionary of HierarchyLevel, ServerObjectBase pairs.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // This check sits before the try block. Otherwise the finally block, which reads
            // dictServerObjects.Count, would itself throw for a null dictionary.
            if (dictServerObjects == null)
                throw new System.ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, ToString() });

            try
            {
                // InternalGetChildServerObjects adds nothing for this type. The count logged
                // afterwards is the number of entries the caller passed in.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count });
            }
        }

        /// <summary>
        /// Gets the local sub objects contained within this object.
        /// </summary>
        /// <param name="childObjects">On return a list of ObjectBase objects.</param>
        public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            // This check sits before the try block, so ArgumentNullException is thrown without the
            // error log entry the catch below would write.
            if (childObjects == null)
                throw new System.ArgumentNullException("childObjects");

            try
            {
                // InternalGetChildSubObjects is empty for this type, so childObjects comes back
                // unchanged.
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds the Server Object
        /// </summary>
        /// <param name="nServerObjectId">The server object about to be found</param>
        /// <returns>Object represented by nOid or null if the OID cannot be found.</returns>
        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            Architecture.Interfaces.IObject theObject = null;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindServerObject({0})", new object[] { nServerObjectId, ToString() });

            // This uses the same logging pattern as FindObject; a thrown search is followed by a
            // "did not find" entry.
            try
            {
                theObject = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (theObject != null)
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", new object[] { nServerObjectId, theObject.GetType().Name, ToString() });
                else
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", new object[] { nServerObjectId, ToString() });
            }

            return theObject;
        }

        /// <summary>
        /// Determines if the object is referenced anywhere in the object model.
        /// </summary>
        /// <param name="nOid">The oid to search for</param>
        /// <returns>True to indicate object referenced, false to indicate object not.</returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bReferenced = false;

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", new object[] { nOid, ToString() });

            // If the check throws, the finally block logs false as the result after the error
            // entry.
            try
            {
                bReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", new object[] { nOid, bReferenced, ToString() });
            }

            return bReferenced;
        }
        #endregion

        #region IUndo Members

        /// <summary>
        /// Will undo the operation.
        /// </summary>
        /// <param name="operation">The operation to undo.</param>
        void Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            // There can be one and only one undo operation when a primitive property's value has been changed
            var undoProperty = operation[0];
            var propertyId = (PropertyId)undoProperty.Id;
            var value = undoProperty.Value;

            // Each case swaps values. The field takes the value stored in the undo entry, and the
            // entry gets the value the field held, which is written back at the end. Applying the
            // same entry again reverses the undo. Example: MaxCarriersCount is 12 and the entry
            // holds 10. After Undo the field is 10 and the entry holds 12; a second Undo makes the
            // field 12 again.
            switch (propertyId)
            {
                case PropertyId.MatrixTrayFeederType_MaxCarriersCount:
                    // The "Value" part of the message shows the current field value and "Orig
                    // Value" shows the value about to be restored. The message string is built by
                    // concatenation before DoLog is called, whatever the log level.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMaxCarriersCount + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origMaxCarriersCount = _fieldMaxCarriersCount;
                    // (int)value is an unboxing cast, so the stored object must be a boxed int. A
                    // boxed long, short or double throws InvalidCastException, and null throws
                    // NullReferenceException. The same exact-type rule holds for every double,
                    // bool, Color and enum cast in the cases below, so the entry must hold the
                    // same type as the field it targets.
                    _fieldMaxCarriersCount = (int)value;
                    value = origMaxCarriersCount;
                    break;

                case PropertyId.MatrixTrayFeederType_MaxCarriersPerBoxCount:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMaxCarriersPerBoxCount + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origMaxCarriersPerBoxCount = _fieldMaxCarriersPerBoxCount;
                    _fieldMaxCarriersPerBoxCount = (int)value;
                    value = origMaxCarriersPerBoxCount;
                    break;

                case PropertyId.MatrixTrayFeederType_ChangeTimeOneCarrier:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldChangeTimeOneCarrier + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origChangeTimeOneCarrier = _fieldChangeTimeOneCarrier;
                    _fieldChangeTimeOneCarrier = (int)value;
                    value = origChangeTimeOneCarrier;
                    break;

                case PropertyId.MatrixTrayFeederType_TowerCount:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTowerCount + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origTowerCount = _fieldTowerCount;
                    _fieldTowerCount = (int)value;
                    value = origTowerCount;
                    break;

                case PropertyId.MatrixTrayFeederType_DefaultYAcceleration:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDefaultYAcceleration + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origDefaultYAcceleration = _fieldDefaultYAcceleration;
                    _fieldDefaultYAcceleration = (double)value;
                    value = origDefaultYAcceleration;
                    break;

                case PropertyId.MatrixTrayFeederType_DefaultZAcceleration:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDefaultZAcceleration + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origDefaultZAcceleration = _fieldDefaultZAcceleration;
                    _fieldDefaultZAcceleration = (double)value;
                    value = origDefaultZAcceleration;
                    break;

                case PropertyId.MatrixTrayFeederType_DistanceCarrierToCarrier:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDistanceCarrierToCarrier + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origDistanceCarrierToCarrier = _fieldDistanceCarrierToCarrier;
                    _fieldDistanceCarrierToCarrier = (double)value;
                    value = origDistanceCarrierToCarrier;
                    break;

                case PropertyId.MatrixTrayFeederType_UsableCarrierHeadRoom:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUsableCarrierHeadRoom + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origUsableCarrierHeadRoom = _fieldUsableCarrierHeadRoom;
                    _fieldUsableCarrierHeadRoom = (double)value;
                    value = origUsableCarrierHeadRoom;
                    break;

                case PropertyId.MatrixTrayFeederType_CarrierOffsetX1:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCarrierOffsetX1 + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origCarrierOffsetX1 = _fieldCarrierOffsetX1;
                    _fieldCarrierOffsetX1 = (double)value;
                    value = origCarrierOffsetX1;
                    break;

                case PropertyId.MatrixTrayFeederType_CarrierOffsetY1:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCarrierOffsetY1 + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origCarrierOffsetY1 = _fieldCarrierOffsetY1;
                    _fieldCarrierOffsetY1 = (double)value;
                    value = origCarrierOffsetY1;
                    break;

                case PropertyId.MatrixTrayFeederType_CarrierOffsetZ1:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCarrierOffsetZ1 + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origCarrierOffsetZ1 = _fieldCarrierOffsetZ1;
                    _fieldCarrierOffsetZ1 = (double)value;
                    value = origCarrierOffsetZ1;
                    break;

                case PropertyId.MatrixTrayFeederType_CarrierOffsetX2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCarrierOffsetX2 + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origCarrierOffsetX2 = _fieldCarrierOffsetX2;
                    _fieldCarrierOffsetX2 = (double)value;
                    value = origCarrierOffsetX2;
                    break;

                case PropertyId.MatrixTrayFeederType_CarrierOffsetY2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCarrierOffsetY2 + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origCarrierOffsetY2 = _fieldCarrierOffsetY2;
                    _fieldCarrierOffsetY2 = (double)value;
                    value = origCarrierOffsetY2;
                    break;

                case PropertyId.MatrixTrayFeederType_CarrierOffsetZ2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCarrierOffsetZ2 + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origCarrierOffsetZ2 = _fieldCarrierOffsetZ2;
                    _fieldCarrierOffsetZ2 = (double)value;
                    value = origCarrierOffsetZ2;
                    break;

                case PropertyId.MatrixTrayFeederType_DefaultYAcceleration2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDefaultYAcceleration2 + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origDefaultYAcceleration2 = _fieldDefaultYAcceleration2;
                    _fieldDefaultYAcceleration2 = (double)value;
                    value = origDefaultYAcceleration2;
                    break;

                case PropertyId.MatrixTrayFeederType_DefaultZAcceleration2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDefaultZAcceleration2 + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origDefaultZAcceleration2 = _fieldDefaultZAcceleration2;
                    _fieldDefaultZAcceleration2 = (double)value;
                    value = origDefaultZAcceleration2;
                    break;

                case PropertyId.MatrixTrayFeederType_DistanceCarrierToCarrier2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDistanceCarrierToCarrier2 + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origDistanceCarrierToCarrier2 = _fieldDistanceCarrierToCarrier2;
                    _fieldDistanceCarrierToCarrier2 = (double)value;
                    value = origDistanceCarrierToCarrier2;
                    break;

                case PropertyId.MatrixTrayFeederType_UsableCarrierHeadRoom2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldUsableCarrierHeadRoom2 + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origUsableCarrierHeadRoom2 = _fieldUsableCarrierHeadRoom2;
                    _fieldUsableCarrierHeadRoom2 = (double)value;
                    value = origUsableCarrierHeadRoom2;
                    break;

                case PropertyId.MatrixTrayFeederType_ChangeTimeOneCarrier2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldChangeTimeOneCarrier2 + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origChangeTimeOneCarrier2 = _fieldChangeTimeOneCarrier2;
                    _fieldChangeTimeOneCarrier2 = (int)value;
                    value = origChangeTimeOneCarrier2;
                    break;

                case PropertyId.MatrixTrayFeederType_MaxCarriersCount2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMaxCarriersCount2 + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origMaxCarriersCount2 = _fieldMaxCarriersCount2;
                    _fieldMaxCarriersCount2 = (int)value;
                    value = origMaxCarriersCount2;
                    break;

                case PropertyId.MatrixTrayFeederType_MaxCarriersPerBoxCount2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMaxCarriersPerBoxCount2 + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origMaxCarriersPerBoxCount2 = _fieldMaxCarriersPerBoxCount2;
                    _fieldMaxCarriersPerBoxCount2 = (int)value;
                    value = origMaxCarriersPerBoxCount2;
                    break;

                case PropertyId.MatrixTrayFeederType_VelocityY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldVelocityY + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origVelocityY = _fieldVelocityY;
                    _fieldVelocityY = (double)value;
                    value = origVelocityY;
                    break;

                case PropertyId.MatrixTrayFeederType_VelocityZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldVelocityZ + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origVelocityZ = _fieldVelocityZ;
                    _fieldVelocityZ = (double)value;
                    value = origVelocityZ;
                    break;

                case PropertyId.MatrixTrayFeederType_SupportsIdenticalTowerSetup:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSupportsIdenticalTowerSetup + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origSupportsIdenticalTowerSetup = _fieldSupportsIdenticalTowerSetup;
                    _fieldSupportsIdenticalTowerSetup = (bool)value;
                    value = origSupportsIdenticalTowerSetup;
                    break;

                case PropertyId.MatrixTrayFeederType_VelocityY2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldVelocityY2 + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origVelocityY2 = _fieldVelocityY2;
                    _fieldVelocityY2 = (double)value;
                    value = origVelocityY2;
                    break;

                case PropertyId.MatrixTrayFeederType_VelocityZ2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldVelocityZ2 + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origVelocityZ2 = _fieldVelocityZ2;
                    _fieldVelocityZ2 = (double)value;
                    value = origVelocityZ2;
                    break;

                case PropertyId.MatrixTrayFeederType_CarrierTravelDistanceY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCarrierTravelDistanceY + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origCarrierTravelDistanceY = _fieldCarrierTravelDistanceY;
                    _fieldCarrierTravelDistanceY = (double)value;
                    value = origCarrierTravelDistanceY;
                    break;

                case PropertyId.MatrixTrayFeederType_CarrierTravelDistanceY2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCarrierTravelDistanceY2 + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origCarrierTravelDistanceY2 = _fieldCarrierTravelDistanceY2;
                    _fieldCarrierTravelDistanceY2 = (double)value;
                    value = origCarrierTravelDistanceY2;
                    break;

                case PropertyId.MatrixTrayFeederType_BaseTypeID:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldBaseTypeID + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origBaseTypeID = _fieldBaseTypeID;
                    _fieldBaseTypeID = (ResourceIDs)value;
                    value = origBaseTypeID;
                    break;

                case PropertyId.MatrixTrayFeederType_MaxComponentAndTrayHeight:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldMaxComponentAndTrayHeight + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origMaxComponentAndTrayHeight = _fieldMaxComponentAndTrayHeight;
                    _fieldMaxComponentAndTrayHeight = (double)value;
                    value = origMaxComponentAndTrayHeight;
                    break;

                case PropertyId.MatrixTrayFeederType_Species:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSpecies + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origSpecies = _fieldSpecies;
                    _fieldSpecies = (FeederSpecies)value;
                    value = origSpecies;
                    break;

                case PropertyId.MatrixTrayFeederType_Subclass:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSubclass + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origSubclass = _fieldSubclass;
                    _fieldSubclass = (FeederSubclass)value;
                    value = origSubclass;
                    break;

                case PropertyId.MatrixTrayFeederType_Code:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldCode + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origCode = _fieldCode;
                    _fieldCode = (int)value;
                    value = origCode;
                    break;

                case PropertyId.MatrixTrayFeederType_TrackStep:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTrackStep + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origTrackStep = _fieldTrackStep;
                    _fieldTrackStep = (int)value;
                    value = origTrackStep;
                    break;

                case PropertyId.MatrixTrayFeederType_TrackCount:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldTrackCount + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origTrackCount = _fieldTrackCount;
                    _fieldTrackCount = (int)value;
                    value = origTrackCount;
                    break;

                case PropertyId.MatrixTrayFeederType_OffsetHole1Hole2X:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetHole1Hole2X + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origOffsetHole1Hole2X = _fieldOffsetHole1Hole2X;
                    _fieldOffsetHole1Hole2X = (double)value;
                    value = origOffsetHole1Hole2X;
                    break;

                case PropertyId.MatrixTrayFeederType_OffsetHole1Hole2Y:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetHole1Hole2Y + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origOffsetHole1Hole2Y = _fieldOffsetHole1Hole2Y;
                    _fieldOffsetHole1Hole2Y = (double)value;
                    value = origOffsetHole1Hole2Y;
                    break;

                case PropertyId.MatrixTrayFeederType_SizeY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origSizeY = _fieldSizeY;
                    _fieldSizeY = (double)value;
                    value = origSizeY;
                    break;

                case PropertyId.MatrixTrayFeederType_SizeZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSizeZ + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origSizeZ = _fieldSizeZ;
                    _fieldSizeZ = (double)value;
                    value = origSizeZ;
                    break;

                case PropertyId.MatrixTrayFeederType_SizeX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origSizeX = _fieldSizeX;
                    _fieldSizeX = (double)value;
                    value = origSizeX;
                    break;

                case PropertyId.MatrixTrayFeederType_OffsetZeroPointX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origOffsetZeroPointX = _fieldOffsetZeroPointX;
                    _fieldOffsetZeroPointX = (double)value;
                    value = origOffsetZeroPointX;
                    break;

                case PropertyId.MatrixTrayFeederType_OffsetZeroPointY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origOffsetZeroPointY = _fieldOffsetZeroPointY;
                    _fieldOffsetZeroPointY = (double)value;
                    value = origOffsetZeroPointY;
                    break;

                case PropertyId.MatrixTrayFeederType_OffsetZeroPointZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetZeroPointZ + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origOffsetZeroPointZ = _fieldOffsetZeroPointZ;
                    _fieldOffsetZeroPointZ = (double)value;
                    value = origOffsetZeroPointZ;
                    break;

                case PropertyId.MatrixTrayFeederType_HasTrackStep:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldHasTrackStep + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origHasTrackStep = _fieldHasTrackStep;
                    _fieldHasTrackStep = (bool)value;
                    value = origHasTrackStep;
                    break;

                case PropertyId.MatrixTrayFeederType_Color:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldColor + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origColor = _fieldColor;
                    _fieldColor = (Color)value;
                    value = origColor;
                    break;

                case PropertyId.MatrixTrayFeederType_Supports0201:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSupports0201 + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origSupports0201 = _fieldSupports0201;
                    _fieldSupports0201 = (bool)value;
                    value = origSupports0201;
                    break;

                case PropertyId.MatrixTrayFeederType_FeederGroup:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFeederGroup + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origFeederGroup = _fieldFeederGroup;
                    _fieldFeederGroup = (int)value;
                    value = origFeederGroup;
                    break;

                case PropertyId.MatrixTrayFeederType_DeviceSpecies:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldDeviceSpecies + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origDeviceSpecies = _fieldDeviceSpecies;
                    _fieldDeviceSpecies = (DeviceSpecies)value;
                    value = origDeviceSpecies;
                    break;

                case PropertyId.MatrixTrayFeederType_FeederGeneration:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldFeederGeneration + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origFeederGeneration = _fieldFeederGeneration;
                    _fieldFeederGeneration = (FeederGeneration)value;
                    value = origFeederGeneration;
                    break;

                case PropertyId.MatrixTrayFeederType_StaticCollisionBorderZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldStaticCollisionBorderZ + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origStaticCollisionBorderZ = _fieldStaticCollisionBorderZ;
                    _fieldStaticCollisionBorderZ = (double)value;
                    value = origStaticCollisionBorderZ;
                    break;

                case PropertyId.MatrixTrayFeederType_AllowSetupByOptimizer:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldAllowSetupByOptimizer + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origAllowSetupByOptimizer = _fieldAllowSetupByOptimizer;
                    _fieldAllowSetupByOptimizer = (bool)value;
                    value = origAllowSetupByOptimizer;
                    break;

                case PropertyId.MatrixTrayFeederType_Supports01005:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSupports01005 + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origSupports01005 = _fieldSupports01005;
                    _fieldSupports01005 = (bool)value;
                    value = origSupports01005;
                    break;

                case PropertyId.MatrixTrayFeederType_BlockedTracksRight:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldBlockedTracksRight + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origBlockedTracksRight = _fieldBlockedTracksRight;
                    _fieldBlockedTracksRight = (int)value;
                    value = origBlockedTracksRight;
                    break;

                case PropertyId.MatrixTrayFeederType_Supports03015:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldSupports03015 + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origSupports03015 = _fieldSupports03015;
                    _fieldSupports03015 = (bool)value;
                    value = origSupports03015;
                    break;

                case PropertyId.MatrixTrayFeederType_PickupSequenceHandling:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + propertyId + "] Value ] [" + _fieldPickupSequenceHandling + "] Orig Value = [" + value + "].", new object[] { "Undo" });
                    var origPickupSequenceHandling = _fieldPickupSequenceHandling;
                    _fieldPickupSequenceHandling = (PickupSequenceHandling)value;
                    value = origPickupSequenceHandling;
                    break;


                default:
                    // Property ids with no case above go to OnCustomUndo. This includes Fiducials,
                    // Tower1CarrierTypes and Tower2CarrierTypes. Whatever OnCustomUndo returns is
                    // written back into the entry, just as the swapped values are.
                    value = OnCustomUndo(propertyId, value);
                    break;
            }

            // The entry now holds the value that was replaced. This method raises no change
            // notification of its own and does not touch IsLoaded.
            undoProperty.Value = value;
        }
        #endregion

      
        #region Internal Interface

        /// <summary>
        /// Finds the object nested within this object. The passed
        /// oid is checked against the objects nested within this one
        /// and then returned if found. No other related objects are
        /// checked this allows for an efficient search
        /// </summary>
        /// <param name="nOid">The oid of the object to find</param>
        /// <returns>The found object or null if not found</returns>
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                // This compares only this OID and then calls InternalFindSubObject. This method
                // does not walk the three lists the way InternalFindObjectDeep does.
                if (this.OID == nOid) return this;
                // Object may be contained, find it and then return if found
                else return InternalFindSubObject(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Searches for the passed oid using the rules defined by FindObject
        /// in IObject.cs
        /// </summary>
        /// <param name="nOid">The oid of the object to find</param>
        /// <returns>An ObjectBase object or null if not found</returns>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                // The search order is this object, Fiducials, Tower1CarrierTypes,
                // Tower2CarrierTypes, then OnInternalFindObjectDeep, and the first hit wins. An
                // OID present in both tower lists yields the tower 1 match. A list's own OID is
                // compared only after its contents have been searched.
                Architecture.Interfaces.IObject theObject = null;

                if (this.OID == nOid)
                    return this;

                // Null only before the first completed load; a loaded instance always has all
                // three lists.
                if (_fieldFiducials != null)
                {
                    theObject = ((Architecture.Interfaces.InternalIObject)_fieldFiducials).InternalFindObjectDeep(nOid);
                    if (theObject != null)
                        return theObject;
                    else if (((Architecture.Interfaces.IObject)_fieldFiducials).OID == nOid)
                        // Check the list itself...
                        return _fieldFiducials;
                }

                if (_fieldTower1CarrierTypes != null)
                {
                    theObject = ((Architecture.Interfaces.InternalIObject)_fieldTower1CarrierTypes).InternalFindObjectDeep(nOid);
                    if (theObject != null)
                        return theObject;
                    else if (((Architecture.Interfaces.IObject)_fieldTower1CarrierTypes).OID == nOid)
                        // Check the list itself...
                        return _fieldTower1CarrierTypes;
                }

                if (_fieldTower2CarrierTypes != null)
                {
                    theObject = ((Architecture.Interfaces.InternalIObject)_fieldTower2CarrierTypes).InternalFindObjectDeep(nOid);
                    if (theObject != null)
                        return theObject;
                    else if (((Architecture.Interfaces.IObject)_fieldTower2CarrierTypes).OID == nOid)
                        // Check the list itself...
                        return _fieldTower2CarrierTypes;
                }

                // Allow the custom tag externsions to participate in the search here...
                theObject = OnInternalFindObjectDeep(nOid);

                // The hook's result is returned as it is, null included, so the hook is the last
                // place a match can come from.
                return theObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Performs a find server object, but does not publish the "NotFound" error to the log.
        /// </summary>
        /// <param name="nServerObjectId">The server object id to find.</param>
        /// <returns>Object represented by nOid or null if the OID cannot be found.</returns>
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                // The order is the same as in the deep search, but the lists' own OIDs are never
                // compared here. Asking for a list's OID reaches OnInternalFindServerObject.
                Architecture.Interfaces.IObject theObject = null;

                if (this.OID == nServerObjectId)
                    return this;

                if (_fieldFiducials != null)
                {
                   theObject = ((Architecture.Interfaces.InternalIObject)_fieldFiducials).InternalFindServerObject(nServerObjectId);
                   if (theObject != null)
                        return theObject;
                }

                if (_fieldTower1CarrierTypes != null)
                {
                   theObject = ((Architecture.Interfaces.InternalIObject)_fieldTower1CarrierTypes).InternalFindServerObject(nServerObjectId);
                   if (theObject != null)
                        return theObject;
                }

                if (_fieldTower2CarrierTypes != null)
                {
                   theObject = ((Architecture.Interfaces.InternalIObject)_fieldTower2CarrierTypes).InternalFindServerObject(nServerObjectId);
                   if (theObject != null)
                        return theObject;
                }

				// Allow the custom tag externsions to participate in the search here...
                theObject = OnInternalFindServerObject(nServerObjectId);

                return theObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Gets the nested server objects contained within this object.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true only include objects that are loaded, false for all objects</param>
        /// <param name="nHierarchyLevel">Recursion level.</param>
        /// <param name="dictServerObjects">On return a dictionary of HierarchyLevel, ServerObjectBase pairs.</param>
        public override void InternalGetChildServerObjects( bool bOnlyIncludeLoaded, int nHierarchyLevel,
            Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }

        /// <summary>
        /// Gets the nested sub objects contained within this object.
        /// </summary>
        /// <param name="childObjects">On return a list of ObjectBase objects.</param>
        public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
        }

        /// <summary>
        /// Determines if the object is referenced by this object or any object nested
        /// beneath this one in the object model.
        /// </summary>
        /// <param name="nOid">The Oid to search for</param>
        /// <returns>True to indicate object referenced, false to indicate object not.</returns>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // This returns true for this OID, for anything a list reports, or for a list's own
                // OID. Only when all of these miss is the answer left to
                // OnInternalIsReferencedInHierarchy.
                if (OID == nOid) return true;

                // The lists are checked in the same order as in the searches above, and the first
                // true ends the check.
                if (_fieldFiducials != null)
                {
                    if (((Architecture.Interfaces.InternalIObject)_fieldFiducials).InternalIsReferencedInHierarchy(nOid))
                        return true;
                    else if (((Architecture.Interfaces.IObject)_fieldFiducials).OID == nOid)
                        // We are checking the list itself...
                        return true;
                }

                if (_fieldTower1CarrierTypes != null)
                {
                    if (((Architecture.Interfaces.InternalIObject)_fieldTower1CarrierTypes).InternalIsReferencedInHierarchy(nOid))
                        return true;
                    else if (((Architecture.Interfaces.IObject)_fieldTower1CarrierTypes).OID == nOid)
                        // We are checking the list itself...
                        return true;
                }

                if (_fieldTower2CarrierTypes != null)
                {
                    if (((Architecture.Interfaces.InternalIObject)_fieldTower2CarrierTypes).InternalIsReferencedInHierarchy(nOid))
                        return true;
                    else if (((Architecture.Interfaces.IObject)_fieldTower2CarrierTypes).OID == nOid)
                        // We are checking the list itself...
                        return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
              	Logger.DoLog("MatrixTrayFeederType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
       }
        #endregion
    }

    #endregion
}

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Defines the MatrixTrayFeederType class
    /// </summary>
    [Serializable]
    public sealed class MatrixTrayFeederType :
            StaticObjectBase,
            IMatrixTrayFeederType,
            IFeederType,
            IRestrictionObjectBase,
            IObject,
            IDeserializationCallback,
            IProxy,
            IUndo
    {
        /// <summary>
        /// Fields with an initializer keep that value only until LoadData. After a load, every
        /// field comes from the service contract.
        /// </summary>
        FeederSpecies _fieldSpecies = FeederSpecies.Undefined;
        ListProxy<Fiducial> _fieldFiducials;
        FeederSubclass _fieldSubclass = FeederSubclass.Undefined;
        int _fieldMaxCarriersCount;
        int _fieldCode;
        int _fieldMaxCarriersPerBoxCount;
        int _fieldTrackStep;
        int _fieldChangeTimeOneCarrier;
        /// <summary>
        /// Starts at 6 to match the property's DefaultValue, so an instance that was never loaded
        /// reports the same track count.
        /// </summary>
        int _fieldTrackCount = 6;
        int _fieldTowerCount;
        double _fieldOffsetHole1Hole2X;
        double _fieldDefaultYAcceleration;
        double _fieldOffsetHole1Hole2Y;
        double _fieldDefaultZAcceleration;
        double _fieldSizeY;
        double _fieldDistanceCarrierToCarrier;
        double _fieldSizeZ;
        double _fieldUsableCarrierHeadRoom;
        ListProxy<CarrierType> _fieldTower1CarrierTypes;
        double _fieldSizeX;
        ListProxy<CarrierType> _fieldTower2CarrierTypes;
        double _fieldCarrierOffsetX1;
        double _fieldCarrierOffsetY1;
        double _fieldOffsetZeroPointX;
        double _fieldOffsetZeroPointY;
        double _fieldCarrierOffsetZ1;
        double _fieldOffsetZeroPointZ;
        double _fieldCarrierOffsetX2;
        double _fieldCarrierOffsetY2;
        bool _fieldHasTrackStep;
        Color _fieldColor;
        double _fieldCarrierOffsetZ2;
        double _fieldDefaultYAcceleration2;
        bool _fieldSupports0201;
        double _fieldDefaultZAcceleration2;
        int _fieldFeederGroup;
        double _fieldDistanceCarrierToCarrier2;
        DeviceSpecies _fieldDeviceSpecies = DeviceSpecies.Feeder;
        double _fieldUsableCarrierHeadRoom2;
        FeederGeneration _fieldFeederGeneration;
        int _fieldChangeTimeOneCarrier2;
        double _fieldStaticCollisionBorderZ;
        int _fieldMaxCarriersCount2;
        /// <summary>
        /// Starts true to match the DefaultValue on AllowSetupByOptimizer. LoadData replaces it
        /// with the contract value.
        /// </summary>
        bool _fieldAllowSetupByOptimizer = true;
        int _fieldMaxCarriersPerBoxCount2;
        bool _fieldSupports01005;
        double _fieldVelocityY;
        int _fieldBlockedTracksRight;
        double _fieldVelocityZ;
        bool _fieldSupports03015;
        bool _fieldSupportsIdenticalTowerSetup;
        PickupSequenceHandling _fieldPickupSequenceHandling = PickupSequenceHandling.FixByOptimizer;
        double _fieldVelocityY2;
        double _fieldVelocityZ2;
        double _fieldCarrierTravelDistanceY;
        double _fieldCarrierTravelDistanceY2;
        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs _fieldBaseTypeID = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs.Undefined;
        double _fieldMaxComponentAndTrayHeight;

        /// <summary>
        /// Initializes a new instance of the MatrixTrayFeederType class
        /// </summary>
        public MatrixTrayFeederType()
        {
            // A parameterless instance has no session and never loads. It is marked loaded so it
            // is not treated as pending, and all fields keep their initial values.
            IsLoaded = true;
        }

        /// <summary>
        /// Loads by OID from the service. Callers must pass a session, because the base constructor
        /// binds it before Load uses SessionInstance.
        /// </summary>
        internal MatrixTrayFeederType(long nOid, Session session)
            : base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Loads by path. The retry loop differs from the OID overload, which is noted at
        /// Load(string).
        /// </summary>
        internal MatrixTrayFeederType(string strPath, Session session)
            : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// No service call is made here: the object is filled from an already fetched data
        /// contract.
        /// </summary>
        internal MatrixTrayFeederType(Contracts.Data.Business.Objects.MatrixTrayFeederType data, Session session)
            : base(session)
        {
            LoadData(data);
        }

        internal MatrixTrayFeederType(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
            : base(session)
        {
            // The explicit cast throws InvalidCastException if the contract is not a
            // MatrixTrayFeederType. LoadDataFromBase, by contrast, ignores a mismatch.
            LoadData((Contracts.Data.Business.Objects.MatrixTrayFeederType)data);
        }

        /// <summary>
        /// Loads the given list of objects.
        /// </summary>
        internal static Dictionary<long, NamedObjectBase> LoadObjects(List<long> idsOfObjects, Session session)
        {
            // The result is keyed by OID. It is sized for the full request, because cached and
            // fetched objects end up in the same dictionary.
            var objects = new Dictionary<long, NamedObjectBase>(idsOfObjects.Count);

            Dictionary<long, Contracts.Data.Business.Objects.MatrixTrayFeederType> objectsData = null;

            int retryCounter = 0;

            foreach (var n in idsOfObjects)
            {
                // The 'as' cast returns null when a cached object with this OID has a different
                // type, so such entries are fetched again from the service.
                var ob = session.ObjectCache.GetServerObject(n) as MatrixTrayFeederType;
                if (ob != null)
                {
                    objects.Add(n, ob);
                }
            } 

            // The caller's list is changed here: cached OIDs are removed from it, so after the
            // call it holds only the OIDs that had to be fetched.
            foreach (var foundObject in  objects)
            {
                idsOfObjects.Remove(foundObject.Key);
            }

            // If every requested object was already cached, the method returns without contacting
            // the service.
            if (idsOfObjects.Count == 0)
            {
                return objects;
            }

            // Each pass either checks liveness or makes one batch call. The counter goes by
            // reference into the helpers, so they decide when the loop stops. If the retries run
            // out, objectsData stays null and only the cached objects are returned.
            while (retryCounter < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // The liveness probe is skipped while the session is initializing, so calls
                    // made during start-up go straight to the service even if it is not yet marked
                    // alive.
                    if (!session.IsServiceAlive && (!session.IsInitializing))
                    {
                        // After the probe, the loop restarts at the top without making the load
                        // call, so the alive flag is tested again before any data is requested.
                        ReliableChannelHelper.ForceCheckAlive(session, ref retryCounter);
                        continue;
                    }
                    // Only the OIDs that were not found in the cache are sent, because the list
                    // was trimmed above. The whole remaining set goes in one round trip.
                    objectsData = SessionManager.GetChannel<Contracts.Service.Business.Objects.IMatrixTrayFeederType>(
                        "IMatrixTrayFeederType", session).LoadMultiple(idsOfObjects);

                    // A successful call marks the service alive, so later calls on this session
                    // skip the probe.
                    session.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException communicationException)
                {
                    // Communication and socket failures count as retryable. The helper updates the
                    // counter and the loop tries again.
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, session);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, session);
                }
                catch (System.Exception ex)
                {
                    // Any other exception is logged and rethrown unchanged, so it ends the retry
                    // loop at once.
                    Logger.DoLog("MatrixTrayFeederType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            if (objectsData != null)
            {
                foreach (var pair in objectsData)
                {
                    // Entries the service returns with a null value are left out, so the result
                    // can hold fewer keys than were requested.
                    if (pair.Value != null)
                    {
                        // Each fetched entry is built through the data constructor, which runs
                        // LoadData and so registers the new object in the session cache.
                        var ob = new MatrixTrayFeederType(pair.Value, session);
                        objects.Add(pair.Key, ob);
                    }
                }
            }

            return objects;
        }

        /// <summary>
        /// Loads objects via the load method in the architecture layer 
        /// </summary>
        /// <param name="nOid">The OID of the object to load</param>
        void Load(long nOid)
        {
            var retryCounter = 0;
            // The lock is held across every retry and liveness probe, so other calls on this
            // object wait until the whole load finishes or gives up.
            lock (this.LockObject)
            {
                // When the retries run out, the method returns quietly and the object keeps its
                // earlier state. No exception signals that nothing was loaded.
                while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // check if service is alive
                        if (!this.SessionInstance.IsServiceAlive && (!this.SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                            continue;
                        }

                        // load object
                        this.LoadData(this.GetChannel().LoadNi_Long(nOid));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException communicationException)
                    {                    
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, this.SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("MatrixTrayFeederType.Load(long nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Loads objects via the load method in the architecture layer
        /// </summary>
        /// <param name="strPath">The strPath of the object to load</param>
        void Load(string strPath)
        {
            // Unlike the OID overload and Reload, this loop never checks IsServiceAlive before
            // calling. Each attempt goes straight to the channel, and only exceptions advance the
            // counter.
            int retryCounter = 0;
            lock (this.LockObject)
            {
                while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // load object
                        this.LoadData(this.GetChannel().LoadNi(strPath));
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, this.SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("MatrixTrayFeederType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// This method will be called by the LoadData() function when the data contract is a derived one
        /// </summary>
        /// <param name="data">The data contract from the architecture layer</param>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // A contract of another derived type is ignored without any error, so the object keeps
            // its earlier data.
            var realData = data as Contracts.Data.Business.Objects.MatrixTrayFeederType;
            if (realData != null)
            {
                LoadData(realData);
            }
        }

        /// <summary>
        /// This method accepts a data contract and uses the data to fill the properties of this obj
        /// </summary>
        /// <param name="data">The given data contract</param>
        internal void LoadData(Contracts.Data.Business.Objects.MatrixTrayFeederType data)
        {
            // The whole refresh runs under the object lock, so readers that take the same lock
            // never see a half-copied set of fields.
            lock (LockObject)
            {
                Logger.DoLog("Loading MatrixTrayFeederType with OID: {0}", data.OID_Long);

                // A resource (static) object that has already loaded is never overwritten. Reload
                // and later loads become no-ops for it, and the Fiducial and carrier lists are not
                // rebuilt.
                if (IsLoaded && IsResourceObject)
                {
                    return; // Do not reload already loaded static objects!
                }

                // The object counts as not loaded from this point until the last step. If an
                // exception leaves this method early, IsLoaded stays false.
                IsLoaded = false;

                // Check if we need to map to the actual OID of the EXISTING object
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // A negative OID is a temporary key. When the session maps it to an existing
                    // object's OID, the incoming data is rewritten in place to that OID before it
                    // is used.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                // call the base class method to set the OIDs
                SetOid(data.OID_Long);

                // call the base class method to load the data defined in the base classes
                base.LoadData(data);

                // load all the properties
                this._fieldSpecies = (FeederSpecies)data.Species_Int;

                // The enum fields are cast straight from the contract's integers. C# does not
                // range-check such casts, so an unknown number becomes an enum value with no name
                // instead of failing.
                this._fieldSubclass = (FeederSubclass)data.Subclass_Int;

                this._fieldMaxCarriersCount = data.MaxCarriersCount;

                this._fieldCode = data.Code;

                this._fieldMaxCarriersPerBoxCount = data.MaxCarriersPerBoxCount;

                this._fieldTrackStep = data.TrackStep;

                this._fieldChangeTimeOneCarrier = data.ChangeTimeOneCarrier;

                // This overwrites the field's initial value of 6 with whatever the service sends,
                // including 0.
                this._fieldTrackCount = data.TrackCount;

                this._fieldTowerCount = data.TowerCount;

                this._fieldOffsetHole1Hole2X = data.OffsetHole1Hole2X;

                this._fieldDefaultYAcceleration = data.DefaultYAcceleration;

                this._fieldOffsetHole1Hole2Y = data.OffsetHole1Hole2Y;

                this._fieldDefaultZAcceleration = data.DefaultZAcceleration;

                this._fieldSizeY = data.SizeY;

                this._fieldDistanceCarrierToCarrier = data.DistanceCarrierToCarrier;

                this._fieldSizeZ = data.SizeZ;

                this._fieldUsableCarrierHeadRoom = data.UsableCarrierHeadRoom;

                this._fieldSizeX = data.SizeX;

                this._fieldCarrierOffsetX1 = data.CarrierOffsetX1;

                this._fieldCarrierOffsetY1 = data.CarrierOffsetY1;

                this._fieldOffsetZeroPointX = data.OffsetZeroPointX;

                this._fieldOffsetZeroPointY = data.OffsetZeroPointY;

                this._fieldCarrierOffsetZ1 = data.CarrierOffsetZ1;

                this._fieldOffsetZeroPointZ = data.OffsetZeroPointZ;

                this._fieldCarrierOffsetX2 = data.CarrierOffsetX2;

                this._fieldCarrierOffsetY2 = data.CarrierOffsetY2;

                this._fieldHasTrackStep = data.HasTrackStep;

                this._fieldColor = data.Color;

                this._fieldCarrierOffsetZ2 = data.CarrierOffsetZ2;

                this._fieldDefaultYAcceleration2 = data.DefaultYAcceleration2;

                this._fieldSupports0201 = data.Supports0201;

                this._fieldDefaultZAcceleration2 = data.DefaultZAcceleration2;

                this._fieldFeederGroup = data.FeederGroup;

                this._fieldDistanceCarrierToCarrier2 = data.DistanceCarrierToCarrier2;

                this._fieldDeviceSpecies = (DeviceSpecies)data.DeviceSpecies_Int;

                this._fieldUsableCarrierHeadRoom2 = data.UsableCarrierHeadRoom2;

                this._fieldFeederGeneration = (FeederGeneration)data.FeederGeneration_Int;

                this._fieldChangeTimeOneCarrier2 = data.ChangeTimeOneCarrier2;

                this._fieldStaticCollisionBorderZ = data.StaticCollisionBorderZ;

                this._fieldMaxCarriersCount2 = data.MaxCarriersCount2;

                // This replaces the field's initial true, so the contract value always wins once
                // data is loaded.
                this._fieldAllowSetupByOptimizer = data.AllowSetupByOptimizer;

                this._fieldMaxCarriersPerBoxCount2 = data.MaxCarriersPerBoxCount2;

                this._fieldSupports01005 = data.Supports01005;

                this._fieldVelocityY = data.VelocityY;

                this._fieldBlockedTracksRight = data.BlockedTracksRight;

                this._fieldVelocityZ = data.VelocityZ;

                this._fieldSupports03015 = data.Supports03015;

                this._fieldSupportsIdenticalTowerSetup = data.SupportsIdenticalTowerSetup;

                this._fieldPickupSequenceHandling = (PickupSequenceHandling)data.PickupSequenceHandling_Int;

                this._fieldVelocityY2 = data.VelocityY2;

                this._fieldVelocityZ2 = data.VelocityZ2;

                this._fieldCarrierTravelDistanceY = data.CarrierTravelDistanceY;

                this._fieldCarrierTravelDistanceY2 = data.CarrierTravelDistanceY2;

                this._fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)data.BaseTypeID_Int;

                this._fieldMaxComponentAndTrayHeight = data.MaxComponentAndTrayHeight;

                // call method of base object
                this.SetAsResourceObject();

                // Add to the named object cache of the session block
                this.SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);

                // load all subobjects
                this._fieldFiducials = new ListProxy<Fiducial>(SessionInstance, this, false, false);

                // A null collection in the contract leaves an empty list, not a null one, because
                // the list object is always created just above.
                if (data.Fiducials != null)
                {
                    foreach (Contracts.Data.Business.Objects.Fiducial fiducialData in data.Fiducials)
                    {
                        // Existing instances are reused through the helper where it finds them,
                        // with this list as the owner. Each item is then appended. The -1L
                        // argument is passed the same way for all three lists.
                        Fiducial item = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.Fiducial, Fiducial>(this.SessionInstance, fiducialData, this._fieldFiducials);
                        this._fieldFiducials.AddInternal(item, -1L);
                    }
                }

                // Each load builds new list objects. Code that kept a reference to a previous list
                // keeps the old contents.
                this._fieldTower1CarrierTypes = new ListProxy<CarrierType>(SessionInstance, this, false, false);

                if (data.Tower1CarrierTypes != null)
                {
                    foreach (Contracts.Data.Business.Objects.CarrierType carrierTypeData in data.Tower1CarrierTypes)
                    {
                        CarrierType carrierType = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.CarrierType, CarrierType>(this.SessionInstance, carrierTypeData, this._fieldTower1CarrierTypes);
                        this._fieldTower1CarrierTypes.AddInternal(carrierType, -1L);
                    }
                }

                // Tower 2 carriers are held in a list separate from tower 1, and that separation
                // is also kept in the lookups below.
                this._fieldTower2CarrierTypes = new ListProxy<CarrierType>(SessionInstance, this, false, false);

                if (data.Tower2CarrierTypes != null)
                {
                    foreach (Contracts.Data.Business.Objects.CarrierType carrierTypeData in data.Tower2CarrierTypes)
                    {
                        CarrierType carrierType = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.CarrierType, CarrierType>(this.SessionInstance, carrierTypeData, this._fieldTower2CarrierTypes);
                        this._fieldTower2CarrierTypes.AddInternal(carrierType, -1L);
                    }
                }

                // update the object type cache & notification manager
                UpdateObjectType(ObjectType.MatrixTrayFeederType);

                // raise the CUSTOM load complete
                OnLoadDataComplete(data);

                // we're done
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads the object via the load method in the architecture layer   
        /// </summary>
        public override void Reload()
        {
            // Reload fetches again by the current OID. For a loaded resource object, LoadData
            // returns at once, so the fetched data is thrown away.
            var retryCounter = 0;
            lock (this.LockObject)
            {
                while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // check if service is alive
                        if (!this.SessionInstance.IsServiceAlive && (!this.SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                            continue;
                        }

                        // load object
                        Contracts.Data.Business.Objects.MatrixTrayFeederType data = this.GetChannel().LoadNi_Long(this.OID_Long);
                        // LoadData takes the same lock that is already held here. C# locks can be
                        // entered again by the same thread, so this does not deadlock.
                        this.LoadData(data);
                        this.SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException communicationException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, communicationException, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retryCounter, socketException, this.SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("MatrixTrayFeederType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Read-only.  Categorization of feeder types that subdivides SubClass.
        /// </summary>
        [DefaultValue(FeederSpecies.Undefined)]
        [Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public FeederSpecies Species
        {
            // There is no setter. The value changes only through LoadData and Undo.
            get
            {
                return _fieldSpecies;
            }
        }          

        /// <summary>
        /// Read only.  Link to system-defined collection of fiducials (track-teaching or feeder).
        /// </summary>
        [Documentation("Read only.  Link to system-defined collection of fiducials (track-teaching or feeder).")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("Fiducial", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object)]
        [PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public ListProxy<Fiducial> Fiducials
        {
            // This is null until LoadData runs, so the parameterless constructor leaves it null.
            // After any load it is a list, possibly empty.
            get
            {
                return _fieldFiducials;
            }

        }
        /// <summary>
        /// Read only. Generic category of available feeder, which is further subdivided by Species.
        /// </summary>
        [DefaultValue(FeederSubclass.Undefined)]
        [Documentation("Read only. Generic category of available feeder, which is further subdivided by Species.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public FeederSubclass Subclass
        {
            get
            {
                return _fieldSubclass;
            }
        }          
        /// <summary>
        /// Read only.  Maximum number of carriers (or levels) per tower.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Read only.  Maximum number of carriers (or levels) per tower.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int MaxCarriersCount
        {
            get
            {
                return _fieldMaxCarriersCount;
            }
        }
        /// <summary>
        /// Read-only.  Required for backward compatibility with the Line Computer.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Read-only.  Required for backward compatibility with the Line Computer.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int Code
        {
            get
            {
                return _fieldCode;
            }
        }
        /// <summary>
        /// Read only.  Maximum number of carriers per box. (e.g., 10).
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Read only.  Maximum number of carriers per box. (e.g., 10).")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int MaxCarriersPerBoxCount
        {
            get
            {
                return _fieldMaxCarriersPerBoxCount;
            }
        }
        /// <summary>
        /// Read-only.  Different feeders have different widths and, therefore, require different feeder track steps when placing a feeder on a table.  For instance, a 12mm feeder is 6-tracks wide and has a track step of &apos;6&apos; while a 24mm feeder is 9-tracks wide and has a track step of &apos;3.&apos;Used to prevent feeders from being installed on incompatible tracks.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Read-only.  Different feeders have different widths and, therefore, require different feeder track steps when placing a feeder on a table.  For instance, a 12mm feeder is 6-tracks wide and has a track step of '6' while a 24mm feeder is 9-tracks wide and has a track step of '3.'Used to prevent feeders from being installed on incompatible tracks.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int TrackStep
        {
            get
            {
                return _fieldTrackStep;
            }
        }
        /// <summary>
        /// Read only.  The time required to move the carrier stack vertically from one carrier (e.g, level) to the next, up or down.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Read only.  The time required to move the carrier stack vertically from one carrier (e.g, level) to the next, up or down.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int ChangeTimeOneCarrier
        {
            get
            {
                return _fieldChangeTimeOneCarrier;
            }
        }
        /// <summary>
        /// Total number of tracks the feeder will take
        /// </summary>
        [RangeValue(0, 120)]
        [DefaultValue(6)]
        [Documentation("Total number of tracks the feeder will take")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int TrackCount
        {
            // RangeValue declares 0 to 120, but LoadData copies the service value without checking
            // it.
            get
            {
                return _fieldTrackCount;
            }
        }
        /// <summary>
        /// Read only.  Returns how many towers make up a matrix tray feeder
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Read only.  Returns how many towers make up a matrix tray feeder")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int TowerCount
        {
            get
            {
                return _fieldTowerCount;
            }
        }
        /// <summary>
        /// Read-only x values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Read-only x values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetHole1Hole2X
        {
            get
            {
                return _fieldOffsetHole1Hole2X;
            }
        }
        /// <summary>
        /// The default acceleration in y-direction
        /// </summary>
        [DefaultValue(0)]
        [Documentation("The default acceleration in y-direction")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double DefaultYAcceleration
        {
            get
            {
                return _fieldDefaultYAcceleration;
            }
        }
        /// <summary>
        /// Read-only Y values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Read-only Y values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetHole1Hole2Y
        {
            get
            {
                return _fieldOffsetHole1Hole2Y;
            }
        }
        /// <summary>
        /// The default acceleration in z-direction
        /// </summary>
        [DefaultValue(0)]
        [Documentation("The default acceleration in z-direction")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double DefaultZAcceleration
        {
            get
            {
                return _fieldDefaultZAcceleration;
            }
        }
        /// <summary>
        /// Y dimension (e.g., width) of an object (in mm&apos;s).
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Y dimension (e.g., width) of an object (in mm's).")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double SizeY
        {
            get
            {
                return _fieldSizeY;
            }
        }
        /// <summary>
        /// The distance from carrier to carrier
        /// </summary>
        [DefaultValue(0)]
        [Documentation("The distance from carrier to carrier")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double DistanceCarrierToCarrier
        {
            get
            {
                return _fieldDistanceCarrierToCarrier;
            }
        }
        /// <summary>
        /// Read only. Z dimensions (height) of an object.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Read only. Z dimensions (height) of an object.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double SizeZ
        {
            get
            {
                return _fieldSizeZ;
            }
        }
        /// <summary>
        /// The distance from carrier surface to bottom of next carrier above minus safety distance
        /// </summary>
        [DefaultValue(0)]
        [Documentation("The distance from carrier surface to bottom of next carrier above minus safety distance")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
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
        [Documentation("Read only.  A list of CarrierTypes (levels) associated with the first tower of a matrix tray changer.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("CarrierType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject)]
        [PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public ListProxy<CarrierType> Tower1CarrierTypes
        {
            get
            {
                return _fieldTower1CarrierTypes;
            }
           
        }
        /// <summary>
        /// X dimension of an object (in mm&apos;s).
        /// </summary>
        [DefaultValue(0)]
        [Documentation("X dimension of an object (in mm's).")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double SizeX
        {
            get
            {
                return _fieldSizeX;
            }
        }
        /// <summary>
        /// Read only.  A list of CarrierTypes (levels) associated with the first tower of a matrix tray changer. (for Tower II)
        /// </summary>
        [Documentation("Read only.  A list of CarrierTypes (levels) associated with the first tower of a matrix tray changer. (for Tower II)")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("CarrierType", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject)]
        [PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public ListProxy<CarrierType> Tower2CarrierTypes
        {
            get
            {
                return _fieldTower2CarrierTypes;
            }
           
        }
        /// <summary>
        /// Offset X (mm) from feeder pin1 to zero point of level upper left corner
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset X (mm) from feeder pin1 to zero point of level upper left corner")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double CarrierOffsetX1
        {
            get
            {
                return _fieldCarrierOffsetX1;
            }
        }
        /// <summary>
        /// Offset Y (mm) from feeder pin1 to zero point of level upper left corner
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset Y (mm) from feeder pin1 to zero point of level upper left corner")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double CarrierOffsetY1
        {
            get
            {
                return _fieldCarrierOffsetY1;
            }
        }
        /// <summary>
        /// Offset X vector from object&apos;s origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm&apos;s).
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetZeroPointX
        {
            get
            {
                return _fieldOffsetZeroPointX;
            }
        }
        /// <summary>
        /// Offset Y vector from object&apos;s origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm&apos;s).
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetZeroPointY
        {
            get
            {
                return _fieldOffsetZeroPointY;
            }
        }
        /// <summary>
        /// Offset Z (mm) from feeder pin1 to zero point of level upper left corner
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset Z (mm) from feeder pin1 to zero point of level upper left corner")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double CarrierOffsetZ1
        {
            get
            {
                return _fieldCarrierOffsetZ1;
            }
        }
        /// <summary>
        /// Offset X vector from object&apos;s origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only. Refer to online help for more extensive offset information.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only. Refer to online help for more extensive offset information.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetZeroPointZ
        {
            get
            {
                return _fieldOffsetZeroPointZ;
            }
        }
        /// <summary>
        /// Offset X (mm) from feeder pin1 to zero point of level upper left corner
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset X (mm) from feeder pin1 to zero point of level upper left corner")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double CarrierOffsetX2
        {
            get
            {
                return _fieldCarrierOffsetX2;
            }
        }
        /// <summary>
        /// Offset Y (mm) from feeder pin1 to zero point of level upper left corner
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset Y (mm) from feeder pin1 to zero point of level upper left corner")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double CarrierOffsetY2
        {
            get
            {
                return _fieldCarrierOffsetY2;
            }
        }
        /// <summary>
        /// Read-only.  True indicates if the feeder is assigned a track step, which is based on feeder width and assists with positioning a feeder on a table.  Default value: False.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Read-only.  True indicates if the feeder is assigned a track step, which is based on feeder width and assists with positioning a feeder on a table.  Default value: False.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public bool HasTrackStep
        {
            get
            {
                return _fieldHasTrackStep;
            }
        }
        /// <summary>
        /// Changes an object&apos;s color in SIPLACE Pro Desk.
        /// </summary>
        [Documentation("Changes an object's color in SIPLACE Pro Desk.")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public Color Color
        {
            get
            {
                return _fieldColor;
            }
        }
        /// <summary>
        /// Offset Z (mm) from feeder pin1 to zero point of level upper left corner
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset Z (mm) from feeder pin1 to zero point of level upper left corner")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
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
        [DefaultValue(0)]
        [Documentation("The default acceleration in y-direction (for Tower II)")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double DefaultYAcceleration2
        {
            get
            {
                return _fieldDefaultYAcceleration2;
            }
        }
        /// <summary>
        /// Returns &apos;True&apos; if the feeder/nozzle/vision system/camera works with 201 components.  Default: False Notes:   Currently, only nozzles with a length ) 16.5 mm  support 0201 components.    Only MVS 340 supports 0201 components at this time.   DCA Cameras are 0201 capable.   Currently, only feeder 3x8_0201 supports 0201 components.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Returns 'True' if the feeder/nozzle/vision system/camera works with 201 components.  Default: False Notes:   Currently, only nozzles with a length ) 16.5 mm  support 0201 components.    Only MVS 340 supports 0201 components at this time.   DCA Cameras are 0201 capable.   Currently, only feeder 3x8_0201 supports 0201 components.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public bool Supports0201
        {
            get
            {
                return _fieldSupports0201;
            }
        }
        /// <summary>
        /// The default acceleration in z-direction (for Tower II)
        /// </summary>
        [DefaultValue(0)]
        [Documentation("The default acceleration in z-direction (for Tower II)")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double DefaultZAcceleration2
        {
            get
            {
                return _fieldDefaultZAcceleration2;
            }
        }
        /// <summary>
        /// Determines the group of alternative feeders
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Determines the group of alternative feeders")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int FeederGroup
        {
            get
            {
                return _fieldFeederGroup;
            }
        }
        /// <summary>
        /// The distance from carrier to carrier (for Tower II)
        /// </summary>
        [DefaultValue(0)]
        [Documentation("The distance from carrier to carrier (for Tower II)")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double DistanceCarrierToCarrier2
        {
            get
            {
                return _fieldDistanceCarrierToCarrier2;
            }
        }
        [DefaultValue(DeviceSpecies.Feeder)]
        [Documentation("")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public DeviceSpecies DeviceSpecies
        {
            get
            {
                return _fieldDeviceSpecies;
            }
        }
        /// <summary>
        /// The distance from carrier surface to bottom of next carrier above minus safety distance (for Tower II)
        /// </summary>
        [DefaultValue(0)]
        [Documentation("The distance from carrier surface to bottom of next carrier above minus safety distance (for Tower II)")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double UsableCarrierHeadRoom2
        {
            get
            {
                return _fieldUsableCarrierHeadRoom2;
            }
        }
        /// <summary>
        /// Read-only.  Feeder generation
        /// </summary>
        [DefaultValue(FeederGeneration.Standard)]
        [Documentation("Read-only.  Feeder generation")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public FeederGeneration FeederGeneration
        {
            get
            {
                return _fieldFeederGeneration;
            }
        }
        /// <summary>
        /// Read only.  The time required to move the carrier stack vertically from one carrier (e.g, level) to the next, up or down. (for Tower II)
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Read only.  The time required to move the carrier stack vertically from one carrier (e.g, level) to the next, up or down. (for Tower II)")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int ChangeTimeOneCarrier2
        {
            get
            {
                return _fieldChangeTimeOneCarrier2;
            }
        }
        /// <summary>
        /// Border which the feeder is standing into the machine in mm&apos;s.
        /// </summary>
        [RangeValue(0, 500)]
        [DefaultValue(0)]
        [Documentation("Border which the feeder is standing into the machine in mm's.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double StaticCollisionBorderZ
        {
            // RangeValue declares 0 to 500, but nothing in this class enforces that range on load
            // or undo.
            get
            {
                return _fieldStaticCollisionBorderZ;
            }
        }
        /// <summary>
        /// Read only.  Maximum number of carriers (or levels) per tower.  (for Tower II)
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Read only.  Maximum number of carriers (or levels) per tower.  (for Tower II)")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int MaxCarriersCount2
        {
            get
            {
                return _fieldMaxCarriersCount2;
            }
        }
        /// <summary>
        /// Defines that the optimizer is allowed to setup a feeder automatically during a free optimization in case its needed to supply a component
        /// </summary>
        [DefaultValue(true)]
        [Documentation("Defines that the optimizer is allowed to setup a feeder automatically during a free optimization in case its needed to supply a component")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public bool AllowSetupByOptimizer
        {
            get
            {
                return _fieldAllowSetupByOptimizer;
            }
        }
        /// <summary>
        /// Read only.  Maximum number of carriers per box. (e.g., 10).   (for Tower II)
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Read only.  Maximum number of carriers per box. (e.g., 10).   (for Tower II)")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int MaxCarriersPerBoxCount2
        {
            get
            {
                return _fieldMaxCarriersPerBoxCount2;
            }
        }
        /// <summary>
        /// Marks a Feeder Type as part of the 01005 advanced technology
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Marks a Feeder Type as part of the 01005 advanced technology")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public bool Supports01005
        {
            get
            {
                return _fieldSupports01005;
            }
        }
        /// <summary>
        /// Maximum velocity of the specified axis of a matrix tray changer.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Maximum velocity of the specified axis of a matrix tray changer.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double VelocityY
        {
            get
            {
                return _fieldVelocityY;
            }
        }
        /// <summary>
        /// Count of tracks, which are additional to the track count blocked on the right side of the feeder.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Count of tracks, which are additional to the track count blocked on the right side of the feeder.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int BlockedTracksRight
        {
            get
            {
                return _fieldBlockedTracksRight;
            }
        }
        /// <summary>
        /// Maximum velocity of the specified axis of a matrix tray changer.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Maximum velocity of the specified axis of a matrix tray changer.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double VelocityZ
        {
            get
            {
                return _fieldVelocityZ;
            }
        }
        /// <summary>
        /// Marks a Feeder Type as part of the 03015 advanced technology
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Marks a Feeder Type as part of the 03015 advanced technology")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public bool Supports03015
        {
            get
            {
                return _fieldSupports03015;
            }
        }
        /// <summary>
        /// Specifies that the towers can be setup indentically by the optimizer.  Default value: False.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Specifies that the towers can be setup indentically by the optimizer.  Default value: False.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public bool SupportsIdenticalTowerSetup
        {
            get
            {
                return _fieldSupportsIdenticalTowerSetup;
            }
        }
        /// <summary>
        /// Determines how the station handles the pickup sequence given by the optimizer. (e.g. can be changed locally at station or not)
        /// </summary>
        [DefaultValue(PickupSequenceHandling.FixByOptimizer)]
        [Documentation("Determines how the station handles the pickup sequence given by the optimizer. (e.g. can be changed locally at station or not)")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public PickupSequenceHandling PickupSequenceHandling
        {
            get
            {
                return _fieldPickupSequenceHandling;
            }
        }
        /// <summary>
        /// The maximum velocity of the second tower in Y direction.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("The maximum velocity of the second tower in Y direction.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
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
        [DefaultValue(0)]
        [Documentation("The maximum velocity of the second tower in Z direction.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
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
        [DefaultValue(0)]
        [Documentation("The distanance a carrier travels from its position in the first tower, to the position, from which the head picks up the components.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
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
        [DefaultValue(0)]
        [Documentation("The distanance a carrier travels from its position in the second tower, to the position, from which the head picks up the components.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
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
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs.Undefined)]
        [Documentation("BaseTypeID")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseTypeID
        {
            get
            {
                return _fieldBaseTypeID;
            }
        }
        /// <summary>
        /// Determines the maximum height of a component and its tray, which can be produced by the MTC in mm&apos;s.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Determines the maximum height of a component and its tray, which can be produced by the MTC in mm's.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double MaxComponentAndTrayHeight
        {
            get
            {
                return _fieldMaxComponentAndTrayHeight;
            }
        }
     
        /// <summary>
        /// Represents the 'IsCustomObject' property
        /// </summary> 
        public bool IsCustomObject
        {
            get
            {
                // This type is never a custom object. The value is a constant and not loaded data.
                return false;
            }
        }

        /// <summary>
        /// This value is never cached. Every read makes a remote call under the object lock, so
        /// reading it in a loop costs one round trip per read.
        /// </summary>
        [Model(false)]
        public bool IsLowSetTrayFeeder
        {
            get
            {
                // Stays false when there is no session or when all retries fail, so false can also
                // mean that the service could not be asked.
                var retvalue = false;
                var retryCounter = 0;
                // Without a session, no call is attempted and the property returns false instead
                // of throwing.
                if (this.SessionInstance != null)
                {
                    lock (this.LockObject)
                    {
                        while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // check if service is alive
                                if (!this.SessionInstance.IsServiceAlive && (!this.SessionInstance.IsInitializing))
                                {
                                    ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                    continue;
                                }

                                // call the method
                                retvalue = this.GetChannel().get_IsLowSetTrayFeeder_Long(this.OID_Long);
                                this.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(
                                    ref retryCounter, communicationException, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(
                                    ref retryCounter, socketException, this.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Exceptions other than communication and socket failures are
                                // logged and rethrown from the getter.
                                Logger.DoLog("MatrixTrayFeederType:bool IsLowSetTrayFeeder: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                }

                return retvalue;
            }
        }
 
       
        /// <summary>
        /// A matrix tray feeder type has no reserve type, so this always returns null
        /// </summary>
        public IReserveType ToReserveType()
        {
            // Always returns null, so callers must handle a missing reserve type for this feeder
            // kind.
            return null;
        }

        /// <summary>
        /// Asks the service for the tower 1 carrier offset and does not use the cached
        /// CarrierOffsetX1, CarrierOffsetY1 and CarrierOffsetZ1 fields.
        /// </summary>
        public void GetCarrierOffset1(out double pdX, out double pdY, out double pdZ)
        {
            try
            {
                // The locals start at zero, so if every retry fails the method returns (0, 0, 0)
                // with no exception. Callers cannot tell this from a real zero offset.
                double dX = 0, dY = 0, dZ= 0;
                // Out parameters must be set on every normal path. They are set here first so the
                // assignment stays valid even if the loop never succeeds.
                pdX = 0; pdY = 0; pdZ = 0;
                var retryCounter = 0;
                // The lock, retries and liveness probes all run while the lock is held, so the
                // service call and any waiting between attempts block other locked calls on this
                // object.
                lock (this.LockObject)
                {
                    while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if service is alive
                            if (!this.SessionInstance.IsServiceAlive && (!this.SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                continue;
                            }

                            // call the method
                            this.GetChannel().GetCarrierOffset1_Long(this.OID_Long, out dX, out dY, out dZ);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                            ref retryCounter, communicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                            ref retryCounter, socketException, this.SessionInstance);
                        }
                    }
                }
                // The values are copied out only after the lock is released. Each is either the
                // service result or zero.
                pdX = dX;
                pdY = dY;
                pdZ = dZ;
                return;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.GetCarrierOffset1(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// This is the tower 2 form of GetCarrierOffset1, with the same fallback: all three values
        /// are zero when retries run out.
        /// </summary>
        public void GetCarrierOffset2(out double pdX, out double pdY, out double pdZ)
        {
            try
            {
                double dX = 0, dY = 0, dZ = 0;
                pdX = 0; pdY = 0; pdZ = 0;
                var retryCounter = 0;
                lock (this.LockObject)
                {
                    while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if service is alive
                            if (!this.SessionInstance.IsServiceAlive && (!this.SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                continue;
                            }

                            // call the method
                            this.GetChannel().GetCarrierOffset2_Long(this.OID_Long, out dX, out dY, out dZ);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                            ref retryCounter, communicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                            ref retryCounter, socketException, this.SessionInstance);
                        }
                    }
                }
                pdX = dX;
                pdY = dY;
                pdZ = dZ;
                return;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.GetCarrierOffset2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Asks the service for X, Y and Z sizes instead of reading SizeX, SizeY and SizeZ. It
        /// returns zeros when the retries are used up.
        /// </summary>
        public void GetSize(out double pdX, out double pdY, out double pdZ)
        {
            try
            {
                double dX = 0, dY = 0, dZ = 0;
                pdX = 0; pdY = 0; pdZ = 0;
                var retryCounter = 0;
                lock (this.LockObject)
                {
                    while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if service is alive
                            if (!this.SessionInstance.IsServiceAlive && (!this.SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                continue;
                            }

                            // call the method
                            this.GetChannel().GetSize_Long(this.OID_Long, out dX, out dY, out dZ);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                            ref retryCounter, communicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                            ref retryCounter, socketException, this.SessionInstance);
                        }
                    }
                }
                pdX = dX;
                pdY = dY;
                pdZ = dZ;
                return;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.GetSize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Only X and Y are given, matching the two cached OffsetHole1Hole2 fields. Both are zero
        /// when no call succeeds.
        /// </summary>
        public void GetOffsetHole1Hole2(out double pdX, out double pdY)
        {
            try
            {
                double dX = 0, dY = 0;
                pdX = 0; pdY = 0;
                var retryCounter = 0;
                lock (this.LockObject)
                {
                    while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if service is alive
                            if (!this.SessionInstance.IsServiceAlive && (!this.SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                continue;
                            }

                            // call the method
                            this.GetChannel().GetOffsetHole1Hole2_Long(this.OID_Long, out dX, out dY);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                            ref retryCounter, communicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                            ref retryCounter, socketException, this.SessionInstance);
                        }
                    }
                }
                pdX = dX;
                pdY = dY;
                return;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.GetOffsetHole1Hole2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Asks the service for the zero-point offset on each call. It returns (0, 0, 0) when every
        /// attempt fails.
        /// </summary>
        public void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ)
        {
            try
            {
                double dX = 0, dY = 0, dZ = 0;
                pdX = 0; pdY = 0; pdZ = 0;
                var retryCounter = 0;
                lock (this.LockObject)
                {
                    while (retryCounter < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check if service is alive
                            if (!this.SessionInstance.IsServiceAlive && (!this.SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref retryCounter);
                                continue;
                            }

                            // call the method
                            this.GetChannel().GetOffsetZeroPoint_Long(this.OID_Long, out dX, out dY, out dZ);
                            this.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                            ref retryCounter, communicationException, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(
                            ref retryCounter, socketException, this.SessionInstance);
                        }
                    }
                }
                pdX = dX;
                pdY = dY;
                pdZ = dZ;
                return;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        #region IProxy Members 

        /// <summary>
        /// Gets the service proxy (i.e., the communication channel)
        /// </summary>
        Contracts.Service.Business.Objects.IMatrixTrayFeederType GetChannel()
        {
            // A channel is requested on every call and nothing is kept in a field. The
            // "IMatrixTrayFeederType" key must match the name used in LoadObjects.
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IMatrixTrayFeederType>("IMatrixTrayFeederType", this.SessionInstance);
        }

        /// <summary>
        /// Returns the proxy class for the service
        /// </summary>
        object Architecture.Interfaces.IProxy.GetProxy()
        {
            // The explicit interface member gives the same channel as GetChannel, typed as object.
            return GetChannel();
        }
        #endregion

        #region IObject Members
        /// <summary>
        /// Use the OID (Internal key) to find any object. This will start searching from the
        /// class that you call this function from. First the class will be checked if it's
        /// the class you are searching for, if not it will be checked if this object contains
        /// the object to find.
        /// </summary>
        /// <param name="nOid">OID (Internal key normally used by the proxy) of the desired object(Found on properties with type of IObject)</param>
        /// <returns>The found object or null if no object was found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening from int to long loses nothing, so the obsolete overload behaves exactly
            // like the long one.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Use the OID (Internal key) to find any object. This will start searching from the
        /// class that you call this function from. First the class will be checked if it's
        /// the class you are searching for, if not it will be checked if this object contains
        /// the object to find.
        /// </summary>
        /// <param name="nOid">OID (Internal key normally used by the proxy) of the desired object (Found on properties with type of IObject)</param>
        /// <returns>The found object or null if no object was found</returns>
        public override IObject FindObject(long nOid)
        {
            // This is declared outside the try so the finally block can log the outcome. On the
            // exception path it is still null, so a failure is logged as "did not find".
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            }

            try
            {
                foundObject = this.InternalFindObject(nOid);
                return foundObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block runs after the return value is already fixed, so this logging
                // cannot change the result.
                if (foundObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid,  this.ToString());
                }
            }
        }
        /// <summary>
        /// Use the OID (Internal key) to find any object. This will start searching from the
        /// class that you call this function from. First the class will be checked if it's
        /// the class you are searching for, if not it will be checked if this object contains
        /// the object to find. Using this method will also search for the object in any contained
        /// collections.
        /// </summary>
        /// <param name="nOid">OID (Internal key normally used by the proxy) of the desired object (Found on properties with type of IObject)</param>
        /// <returns>The found object or null if no object was found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Use the OID (Internal key) to find any object. This will start searching from the
        /// class that you call this function from. First the class will be checked if it's
        /// the class you are searching for, if not it will be checked if this object contains
        /// the object to find. Using this method will also search for the object in any contained
        /// collections.
        /// </summary>
        /// <param name="nOid">OID (Internal key normally used by the proxy) of the desired object (Found on properties with type of IObject)</param>
        /// <returns>The found object or null if no object was found</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            }

            try
            {
                foundObject = this.InternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }
        }

        /// <summary>
        /// Use this method to get all ChildObjects that this object has
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only find objects in the cache cannot go down/up on the proxies</param>
        /// <param name="nHierarchyLevel">How many hierarchy should be as depth</param>
        /// <param name="dictServerObjects">A dictionary where all objects found will be added to</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The argument is checked before anything else, because the finally block below reads
            // dictServerObjects.Count and would otherwise throw a second time.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }

            try
            {
                // The internal method for this type has an empty body, so the dictionary comes
                // back unchanged and the logged count is the caller's own starting count.
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Use this method to get all ChildObjects that this object has
        /// </summary>
        /// <param name="childObjects">The list the child objects are added to</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                // The internal method has an empty body, so the Fiducial and carrier lists are not
                // added here.
                this.InternalGetChildSubObjects(childObjects);
                return;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Use the ServerObject OID (Internal key) to find any server object.
        /// </summary>
        /// <param name="nServerObjectId">ServerObject OID (Internal key) of the desired object</param>
        /// <returns>The found server obejct or null if no server object was found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Use the ServerObject OID (Internal key) to find any server object.
        /// </summary>
        /// <param name="nServerObjectId">ServerObject OID (Internal key) of the desired object</param>
        /// <returns>The found server obejct or null if no server object was found</returns> 
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            }

            try
            {
                foundObject = this.InternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }
        }
        #endregion
        #region INonserverObject Members
        /// <summary>
        /// This method will lookup the hierarchy to check if the given object is part of our hierarchy.
        /// </summary>
        /// <param name="nOid">The OID we are looking for in the hierarchy</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// This method will lookup the hierarchy to check if the given object is part of our hierarchy.
        /// </summary>
        /// <param name="nOid">The OID we are looking for in the hierarchy</param>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // The finally block logs false when an exception occurs, because retValue is only
            // assigned after the internal search returns.
            bool retValue = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            }

            try
            {
                retValue = this.InternalIsReferencedInHierarchy(nOid);
                return retValue;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retValue, this.ToString());
            }
        }
        #endregion

        #region IUndo Members
        /// <summary>
        /// Defines the undo method for the undo manager
        /// </summary>
        /// <param name="operation">Represents an undo operation</param>
        void Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is handled. Any other entries in the same
            // operation are not used here.
            UndoProperty undoProperty = operation[0];
            PropertyId oid = undoProperty.Id;
            // Undo works by swapping. The current field value is written back into the undo record
            // at the end, so applying the same operation again reverses it.
            object orgValue = undoProperty.Value;

            switch (oid)
            {
                case PropertyId.MatrixTrayFeederType_Species:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldSpecies + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpSpecies = this._fieldSpecies;
                    // The unboxing cast needs the exact boxed type. For example, an int stored for
                    // a double property throws InvalidCastException here.
                    this._fieldSpecies = (FeederSpecies)orgValue;
                    orgValue = tmpSpecies;
                    break;

                case PropertyId.MatrixTrayFeederType_Subclass:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldSubclass + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpSubclass = this._fieldSubclass;
                    this._fieldSubclass = (FeederSubclass)orgValue;
                    orgValue = tmpSubclass;
                    break;

                case PropertyId.MatrixTrayFeederType_MaxCarriersCount:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldMaxCarriersCount + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpMaxCarriersCount = this._fieldMaxCarriersCount;
                    this._fieldMaxCarriersCount = (int)orgValue;
                    orgValue = tmpMaxCarriersCount;
                    break;

                case PropertyId.MatrixTrayFeederType_Code:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldCode + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpCode = this._fieldCode;
                    this._fieldCode = (int)orgValue;
                    orgValue = tmpCode;
                    break;

                case PropertyId.MatrixTrayFeederType_MaxCarriersPerBoxCount:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldMaxCarriersPerBoxCount + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpMaxCarriersPerBoxCount = this._fieldMaxCarriersPerBoxCount;
                    this._fieldMaxCarriersPerBoxCount = (int)orgValue;
                    orgValue = tmpMaxCarriersPerBoxCount;
                    break;

                case PropertyId.MatrixTrayFeederType_TrackStep:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldTrackStep + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpTrackStep = this._fieldTrackStep;
                    this._fieldTrackStep = (int)orgValue;
                    orgValue = tmpTrackStep;
                    break;

                case PropertyId.MatrixTrayFeederType_ChangeTimeOneCarrier:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldChangeTimeOneCarrier + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpChangeTimeOneCarrier = this._fieldChangeTimeOneCarrier;
                    this._fieldChangeTimeOneCarrier = (int)orgValue;
                    orgValue = tmpChangeTimeOneCarrier;
                    break;

                case PropertyId.MatrixTrayFeederType_TrackCount:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldTrackCount + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpTrackCount = this._fieldTrackCount;
                    this._fieldTrackCount = (int)orgValue;
                    orgValue = tmpTrackCount;
                    break;

                case PropertyId.MatrixTrayFeederType_TowerCount:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldTowerCount + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpTowerCount = this._fieldTowerCount;
                    this._fieldTowerCount = (int)orgValue;
                    orgValue = tmpTowerCount;
                    break;

                case PropertyId.MatrixTrayFeederType_OffsetHole1Hole2X:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldOffsetHole1Hole2X + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpOffsetHole1Hole2X = this._fieldOffsetHole1Hole2X;
                    this._fieldOffsetHole1Hole2X = (double)orgValue;
                    orgValue = tmpOffsetHole1Hole2X;
                    break;

                case PropertyId.MatrixTrayFeederType_DefaultYAcceleration:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldDefaultYAcceleration + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpDefaultYAcceleration = this._fieldDefaultYAcceleration;
                    this._fieldDefaultYAcceleration = (double)orgValue;
                    orgValue = tmpDefaultYAcceleration;
                    break;

                case PropertyId.MatrixTrayFeederType_OffsetHole1Hole2Y:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldOffsetHole1Hole2Y + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpOffsetHole1Hole2Y = this._fieldOffsetHole1Hole2Y;
                    this._fieldOffsetHole1Hole2Y = (double)orgValue;
                    orgValue = tmpOffsetHole1Hole2Y;
                    break;

                case PropertyId.MatrixTrayFeederType_DefaultZAcceleration:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldDefaultZAcceleration + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpDefaultZAcceleration = this._fieldDefaultZAcceleration;
                    this._fieldDefaultZAcceleration = (double)orgValue;
                    orgValue = tmpDefaultZAcceleration;
                    break;

                case PropertyId.MatrixTrayFeederType_SizeY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpSizeY = this._fieldSizeY;
                    this._fieldSizeY = (double)orgValue;
                    orgValue = tmpSizeY;
                    break;

                case PropertyId.MatrixTrayFeederType_DistanceCarrierToCarrier:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldDistanceCarrierToCarrier + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpDistanceCarrierToCarrier = this._fieldDistanceCarrierToCarrier;
                    this._fieldDistanceCarrierToCarrier = (double)orgValue;
                    orgValue = tmpDistanceCarrierToCarrier;
                    break;

                case PropertyId.MatrixTrayFeederType_SizeZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldSizeZ + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpSizeZ = this._fieldSizeZ;
                    this._fieldSizeZ = (double)orgValue;
                    orgValue = tmpSizeZ;
                    break;

                case PropertyId.MatrixTrayFeederType_UsableCarrierHeadRoom:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldUsableCarrierHeadRoom + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpUsableCarrierHeadRoom = this._fieldUsableCarrierHeadRoom;
                    this._fieldUsableCarrierHeadRoom = (double)orgValue;
                    orgValue = tmpUsableCarrierHeadRoom;
                    break;

                case PropertyId.MatrixTrayFeederType_SizeX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpSizeX = this._fieldSizeX;
                    this._fieldSizeX = (double)orgValue;
                    orgValue = tmpSizeX;
                    break;

                case PropertyId.MatrixTrayFeederType_CarrierOffsetX1:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldCarrierOffsetX1 + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpCarrierOffsetX1 = this._fieldCarrierOffsetX1;
                    this._fieldCarrierOffsetX1 = (double)orgValue;
                    orgValue = tmpCarrierOffsetX1;
                    break;

                case PropertyId.MatrixTrayFeederType_CarrierOffsetY1:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldCarrierOffsetY1 + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpCarrierOffsetY1 = this._fieldCarrierOffsetY1;
                    this._fieldCarrierOffsetY1 = (double)orgValue;
                    orgValue = tmpCarrierOffsetY1;
                    break;

                case PropertyId.MatrixTrayFeederType_OffsetZeroPointX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpOffsetZeroPointX = this._fieldOffsetZeroPointX;
                    this._fieldOffsetZeroPointX = (double)orgValue;
                    orgValue = tmpOffsetZeroPointX;
                    break;

                case PropertyId.MatrixTrayFeederType_OffsetZeroPointY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpOffsetZeroPointY = this._fieldOffsetZeroPointY;
                    this._fieldOffsetZeroPointY = (double)orgValue;
                    orgValue = tmpOffsetZeroPointY;
                    break;

                case PropertyId.MatrixTrayFeederType_CarrierOffsetZ1:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldCarrierOffsetZ1 + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpCarrierOffsetZ1 = this._fieldCarrierOffsetZ1;
                    this._fieldCarrierOffsetZ1 = (double)orgValue;
                    orgValue = tmpCarrierOffsetZ1;
                    break;

                case PropertyId.MatrixTrayFeederType_OffsetZeroPointZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldOffsetZeroPointZ + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpOffsetZeroPointZ = this._fieldOffsetZeroPointZ;
                    this._fieldOffsetZeroPointZ = (double)orgValue;
                    orgValue = tmpOffsetZeroPointZ;
                    break;

                case PropertyId.MatrixTrayFeederType_CarrierOffsetX2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldCarrierOffsetX2 + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpCarrierOffsetX2 = this._fieldCarrierOffsetX2;
                    this._fieldCarrierOffsetX2 = (double)orgValue;
                    orgValue = tmpCarrierOffsetX2;
                    break;

                case PropertyId.MatrixTrayFeederType_CarrierOffsetY2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldCarrierOffsetY2 + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpCarrierOffsetY2 = this._fieldCarrierOffsetY2;
                    this._fieldCarrierOffsetY2 = (double)orgValue;
                    orgValue = tmpCarrierOffsetY2;
                    break;

                case PropertyId.MatrixTrayFeederType_HasTrackStep:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldHasTrackStep + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpHasTrackStep = this._fieldHasTrackStep;
                    this._fieldHasTrackStep = (bool)orgValue;
                    orgValue = tmpHasTrackStep;
                    break;

                case PropertyId.MatrixTrayFeederType_Color:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldColor + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpColor = this._fieldColor;
                    // Color is a struct, so a null in the undo record cannot be unboxed and throws
                    // here, even though the property's DefaultValue is null.
                    this._fieldColor = (Color)orgValue;
                    orgValue = tmpColor;
                    break;

                case PropertyId.MatrixTrayFeederType_CarrierOffsetZ2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldCarrierOffsetZ2 + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpCarrierOffsetZ2 = this._fieldCarrierOffsetZ2;
                    this._fieldCarrierOffsetZ2 = (double)orgValue;
                    orgValue = tmpCarrierOffsetZ2;
                    break;

                case PropertyId.MatrixTrayFeederType_DefaultYAcceleration2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldDefaultYAcceleration2 + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpDefaultYAcceleration2 = this._fieldDefaultYAcceleration2;
                    this._fieldDefaultYAcceleration2 = (double)orgValue;
                    orgValue = tmpDefaultYAcceleration2;
                    break;

                case PropertyId.MatrixTrayFeederType_Supports0201:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldSupports0201 + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpSupports0201 = this._fieldSupports0201;
                    this._fieldSupports0201 = (bool)orgValue;
                    orgValue = tmpSupports0201;
                    break;

                case PropertyId.MatrixTrayFeederType_DefaultZAcceleration2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldDefaultZAcceleration2 + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpDefaultZAcceleration2 = this._fieldDefaultZAcceleration2;
                    this._fieldDefaultZAcceleration2 = (double)orgValue;
                    orgValue = tmpDefaultZAcceleration2;
                    break;

                case PropertyId.MatrixTrayFeederType_FeederGroup:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldFeederGroup + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpFeederGroup = this._fieldFeederGroup;
                    this._fieldFeederGroup = (int)orgValue;
                    orgValue = tmpFeederGroup;
                    break;

                case PropertyId.MatrixTrayFeederType_DistanceCarrierToCarrier2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldDistanceCarrierToCarrier2 + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpDistanceCarrierToCarrier2 = this._fieldDistanceCarrierToCarrier2;
                    this._fieldDistanceCarrierToCarrier2 = (double)orgValue;
                    orgValue = tmpDistanceCarrierToCarrier2;
                    break;

                case PropertyId.MatrixTrayFeederType_DeviceSpecies:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldDeviceSpecies + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpDeviceSpecies = this._fieldDeviceSpecies;
                    this._fieldDeviceSpecies = (DeviceSpecies)orgValue;
                    orgValue = tmpDeviceSpecies;
                    break;

                case PropertyId.MatrixTrayFeederType_UsableCarrierHeadRoom2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldUsableCarrierHeadRoom2 + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpUsableCarrierHeadRoom2 = this._fieldUsableCarrierHeadRoom2;
                    this._fieldUsableCarrierHeadRoom2 = (double)orgValue;
                    orgValue = tmpUsableCarrierHeadRoom2;
                    break;

                case PropertyId.MatrixTrayFeederType_FeederGeneration:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldFeederGeneration + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpFeederGeneration = this._fieldFeederGeneration;
                    this._fieldFeederGeneration = (FeederGeneration)orgValue;
                    orgValue = tmpFeederGeneration;
                    break;

                case PropertyId.MatrixTrayFeederType_ChangeTimeOneCarrier2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldChangeTimeOneCarrier2 + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpChangeTimeOneCarrier2 = this._fieldChangeTimeOneCarrier2;
                    this._fieldChangeTimeOneCarrier2 = (int)orgValue;
                    orgValue = tmpChangeTimeOneCarrier2;
                    break;

                case PropertyId.MatrixTrayFeederType_StaticCollisionBorderZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldStaticCollisionBorderZ + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpStaticCollisionBorderZ = this._fieldStaticCollisionBorderZ;
                    this._fieldStaticCollisionBorderZ = (double)orgValue;
                    orgValue = tmpStaticCollisionBorderZ;
                    break;

                case PropertyId.MatrixTrayFeederType_MaxCarriersCount2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldMaxCarriersCount2 + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpMaxCarriersCount2 = this._fieldMaxCarriersCount2;
                    this._fieldMaxCarriersCount2 = (int)orgValue;
                    orgValue = tmpMaxCarriersCount2;
                    break;

                case PropertyId.MatrixTrayFeederType_AllowSetupByOptimizer:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldAllowSetupByOptimizer + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpAllowSetupByOptimizer = this._fieldAllowSetupByOptimizer;
                    this._fieldAllowSetupByOptimizer = (bool)orgValue;
                    orgValue = tmpAllowSetupByOptimizer;
                    break;

                case PropertyId.MatrixTrayFeederType_MaxCarriersPerBoxCount2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldMaxCarriersPerBoxCount2 + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpMaxCarriersPerBoxCount2 = this._fieldMaxCarriersPerBoxCount2;
                    this._fieldMaxCarriersPerBoxCount2 = (int)orgValue;
                    orgValue = tmpMaxCarriersPerBoxCount2;
                    break;

                case PropertyId.MatrixTrayFeederType_Supports01005:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldSupports01005 + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpSupports01005 = this._fieldSupports01005;
                    this._fieldSupports01005 = (bool)orgValue;
                    orgValue = tmpSupports01005;
                    break;

                case PropertyId.MatrixTrayFeederType_VelocityY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldVelocityY + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpVelocityY = this._fieldVelocityY;
                    this._fieldVelocityY = (double)orgValue;
                    orgValue = tmpVelocityY;
                    break;

                case PropertyId.MatrixTrayFeederType_BlockedTracksRight:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldBlockedTracksRight + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpBlockedTracksRight = this._fieldBlockedTracksRight;
                    this._fieldBlockedTracksRight = (int)orgValue;
                    orgValue = tmpBlockedTracksRight;
                    break;

                case PropertyId.MatrixTrayFeederType_VelocityZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldVelocityZ + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpVelocityZ = this._fieldVelocityZ;
                    this._fieldVelocityZ = (double)orgValue;
                    orgValue = tmpVelocityZ;
                    break;

                case PropertyId.MatrixTrayFeederType_Supports03015:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldSupports03015 + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpSupports03015 = this._fieldSupports03015;
                    this._fieldSupports03015 = (bool)orgValue;
                    orgValue = tmpSupports03015;
                    break;

                case PropertyId.MatrixTrayFeederType_SupportsIdenticalTowerSetup:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldSupportsIdenticalTowerSetup + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpSupportsIdenticalTowerSetup = this._fieldSupportsIdenticalTowerSetup;
                    this._fieldSupportsIdenticalTowerSetup = (bool)orgValue;
                    orgValue = tmpSupportsIdenticalTowerSetup;
                    break;

                case PropertyId.MatrixTrayFeederType_PickupSequenceHandling:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldPickupSequenceHandling + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpPickupSequenceHandling = this._fieldPickupSequenceHandling;
                    this._fieldPickupSequenceHandling = (PickupSequenceHandling)orgValue;
                    orgValue = tmpPickupSequenceHandling;
                    break;

                case PropertyId.MatrixTrayFeederType_VelocityY2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldVelocityY2 + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpVelocityY2 = this._fieldVelocityY2;
                    this._fieldVelocityY2 = (double)orgValue;
                    orgValue = tmpVelocityY2;
                    break;

                case PropertyId.MatrixTrayFeederType_VelocityZ2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldVelocityZ2 + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpVelocityZ2 = this._fieldVelocityZ2;
                    this._fieldVelocityZ2 = (double)orgValue;
                    orgValue = tmpVelocityZ2;
                    break;

                case PropertyId.MatrixTrayFeederType_CarrierTravelDistanceY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldCarrierTravelDistanceY + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpCarrierTravelDistanceY = this._fieldCarrierTravelDistanceY;
                    this._fieldCarrierTravelDistanceY = (double)orgValue;
                    orgValue = tmpCarrierTravelDistanceY;
                    break;

                case PropertyId.MatrixTrayFeederType_CarrierTravelDistanceY2:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldCarrierTravelDistanceY2 + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpCarrierTravelDistanceY2 = this._fieldCarrierTravelDistanceY2;
                    this._fieldCarrierTravelDistanceY2 = (double)orgValue;
                    orgValue = tmpCarrierTravelDistanceY2;
                    break;

                case PropertyId.MatrixTrayFeederType_BaseTypeID:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldBaseTypeID + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpBaseTypeID = this._fieldBaseTypeID;
                    this._fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)orgValue;
                    orgValue = tmpBaseTypeID;
                    break;

                case PropertyId.MatrixTrayFeederType_MaxComponentAndTrayHeight:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + oid + "] Value ] [" + _fieldMaxComponentAndTrayHeight + "] Orig Value = [" + orgValue + "].", "Undo");
                    object tmpMaxComponentAndTrayHeight = this._fieldMaxComponentAndTrayHeight;
                    this._fieldMaxComponentAndTrayHeight = (double)orgValue;
                    orgValue = tmpMaxComponentAndTrayHeight;
                    break;

                // Property ids not handled in this switch go to OnCustomUndo, and its return value
                // becomes the value saved for the next swap.
                default:
                    orgValue = OnCustomUndo(oid, orgValue);
                    break;
            }

            // This is written even in the default case, so the record always holds whatever value
            // the switch left behind.
            undoProperty.Value = orgValue;
        }
        #endregion

        #region IServerObject Members
        /// <summary>
        /// Use the OID (Internal key) to find any object. This will start searching from the
        /// class that you call this function from. First the class will be checked if it's
        /// the class you are searching for, if not it will be checked if this object contains
        /// the object to find.
        /// </summary>
        /// <param name="nOid">The OID (Internal key normally used by the proxy) of the desired object
        /// an example for a default implementation is: DefaultSystem.GetByOid(Object.OID_Long)
        /// </param>
        /// <returns>The found object or null if no object was found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Use the OID (Internal key) to find any object. This will start searching from the
        /// class that you call this function from. First the class will be checked if it's
        /// the class you are searching for, if not it will be checked if this object contains
        /// the object to find.
        /// </summary>
        /// <param name="nOid">The OID (Internal key normally used by the proxy) of the desired object
        /// an example for a default implementation is: DefaultSystem.GetByOid(Object.OID_Long)
        /// </param>
        /// <returns>The found object or null if no object was found</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // Only this object and its three lists are searched. OIDs of items inside the
                // lists are left to InternalFindSubObject.
                if (OID_Long == nOid)
                {
                    return this;
                }

                return InternalFindSubObject(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Use the OID (Internal key) to find any object. This will start searching from the
        /// class that you call this function from. First the class will be checked if it's
        /// the class you are searching for, if not it will be checked if this object contains
        /// the object to find. Using this method will also search for the object in any contained
        /// collections.
        /// </summary>
        /// <param name="nOid">The OID (Internal key normally used by the proxy) of the desired object
        /// an example for a default implementation is: DefaultSystem.GetByOid(Object.OID_Long)
        /// </param>
        /// <returns>The found object or null if no object was found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Use the OID (Internal key) to find any object. This will start searching from the
        /// class that you call this function from. First the class will be checked if it's
        /// the class you are searching for, if not it will be checked if this object contains
        /// the object to find. Using this method will also search for the object in any contained
        /// collections.
        /// </summary>
        /// <param name="nOid">The OID (Internal key normally used by the proxy) of the desired object
        /// an example for a default implementation is: DefaultSystem.GetByOid(Object.OID_Long)
        /// </param>
        /// <returns>The found object or null if no object was found</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // The search order is fixed: this object, then Fiducials, Tower1CarrierTypes and
                // Tower2CarrierTypes, then the extension hook. The first match wins, so a
                // duplicate OID resolves to the earlier list.
                IObject foundObject = null;
                if (OID_Long == nOid)
                {
                    return this;
                }

                if(this._fieldFiducials != null)
                {
                    // Each list is itself addressable by its own OID, and that is checked before
                    // its contents are searched.
                    if (this._fieldFiducials.OID_Long == nOid)
                        return _fieldFiducials;

                    foundObject = ((InternalIObject)_fieldFiducials).InternalFindObjectDeep(nOid);
                    if(foundObject != null)
                    {
                        return foundObject;
                    }
                }if(this._fieldTower1CarrierTypes != null)
                {
                    if (this._fieldTower1CarrierTypes.OID_Long == nOid)
                        return _fieldTower1CarrierTypes;

                    foundObject = ((InternalIObject)_fieldTower1CarrierTypes).InternalFindObjectDeep(nOid);
                    if(foundObject != null)
                    {
                        return foundObject;
                    }
                }if(this._fieldTower2CarrierTypes != null)
                {
                    if (this._fieldTower2CarrierTypes.OID_Long == nOid)
                        return _fieldTower2CarrierTypes;

                    foundObject = ((InternalIObject)_fieldTower2CarrierTypes).InternalFindObjectDeep(nOid);
                    if(foundObject != null)
                    {
                        return foundObject;
                    }
                }

                // This is reached only when no list matched. Its result, which may be null, is
                // returned unchanged.
                foundObject = OnInternalFindObjectDeep(nOid);

                return foundObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region IInternalServerObject Members
        /// <summary>
        /// Use the ServerObject OID (Internal key) to find any server object.
        /// </summary>
        /// <param name="nServerObjectId">ServerObject OID (Internal key) of the desired object</param>
        /// <returns>The found server obejct or null if no server object was found</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Use the ServerObject OID (Internal key) to find any server object.
        /// </summary>
        /// <param name="nServerObjectId">ServerObject OID (Internal key) of the desired object</param>
        /// <returns>The found server obejct or null if no server object was found</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject foundObject = null;
                // Unlike the deep search, the list objects' own OIDs are not compared here. Only
                // what each list reports as a server object can match.
                if (OID_Long == nServerObjectId) //check if this object is the server object
                {
                    return this;
                }

                if(this._fieldFiducials != null)
                {
                    foundObject = ((InternalIObject)_fieldFiducials).InternalFindServerObject(nServerObjectId);
                    if(foundObject != null)
                    {
                        return foundObject;
                    }
                }if(this._fieldTower1CarrierTypes != null)
                {
                    foundObject = ((InternalIObject)_fieldTower1CarrierTypes).InternalFindServerObject(nServerObjectId);
                    if(foundObject != null)
                    {
                        return foundObject;
                    }
                }if(this._fieldTower2CarrierTypes != null)
                {
                    foundObject = ((InternalIObject)_fieldTower2CarrierTypes).InternalFindServerObject(nServerObjectId);
                    if(foundObject != null)
                    {
                        return foundObject;
                    }
                }
                // Nothing in the lists matched, so the hook has the final say and may return null.
                foundObject = OnInternalFindServerObject(nServerObjectId);

                return foundObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Use this method to get all ChildObjects that this object has
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Only find objects in the cache cannot go down/up on the proxies</param>
        /// <param name="nHierarchyLevel">How many hierarchy should be as depth</param>
        /// <param name="dictServerObjects">A dictionary where all objects found will be added to</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }

        /// <summary>
        /// Use this method to get all ChildObjects that this object has
        /// </summary>
        /// <param name="childObjects">The list the child objects are added to</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }
        #endregion
        #region IInternalNonserverObject Members

        /// <summary>
        /// This method will lookup the hierarchy to check if the given object is part of our hierarchy.
        /// </summary>
        /// <param name="nOid">The OID we are looking for in the hierarchy</param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// This method will lookup the hierarchy to check if the given object is part of our hierarchy.
        /// </summary>
        /// <param name="nOid">The OID we are looking for in the hierarchy</param>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // The same order as the deep search applies: the first list that reports the OID
                // ends the search with true.
                if(OID_Long == nOid)
                {
                    return true;
                }

                if(this._fieldFiducials != null)
                {
                    if(this._fieldFiducials.OID_Long == nOid)
                    {
                        return true;
                    }

                    if(((InternalIObject)this._fieldFiducials).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }if(this._fieldTower1CarrierTypes != null)
                {
                    if(this._fieldTower1CarrierTypes.OID_Long == nOid)
                    {
                        return true;
                    }

                    if(((InternalIObject)this._fieldTower1CarrierTypes).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }if(this._fieldTower2CarrierTypes != null)
                {
                    if(this._fieldTower2CarrierTypes.OID_Long == nOid)
                    {
                        return true;
                    }

                    if(((InternalIObject)this._fieldTower2CarrierTypes).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // False is returned only if this hook also reports no reference.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("MatrixTrayFeederType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion

        #region IDeserializationCallback Members
        /// <summary>
        /// Called during Deserialization and used to
        /// add this deserialized ServerObject to the session objectcache (so you cannot get duplicate ServerObjects and also sets the sessionobjects on the objects)
        /// also sets the parents for the sub objects
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // set the session instance
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // add it to the object cache if this is a static object
            if (this._session != null && IsResourceObject)
            {
                // Only resource objects go into the static cache, and only when a session was set.
                // Other deserialized instances stay out of it.
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            // set the parents
            SetParentsAfterDeserialization();
        }
        #endregion
    }
}

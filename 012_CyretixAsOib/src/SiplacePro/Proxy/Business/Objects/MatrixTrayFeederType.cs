/*
 * Keeps a client-side, read-only copy of one feeder-type record supplied by a remote service.
 * Every constructor except the parameterless one can reach LoadData, which under a lock copies
 * each scalar into a private field, rebuilds three child lists, registers the instance in the
 * session cache and only then marks it loaded. Getters return those cached fields, while the five
 * Get methods ask the service on every call through the same retry loop that Load and Reload use.
 * Retry limit, service-alive flag, OID map and cache belong to the shared session; Undo swaps
 * single fields, and the Find methods walk the three lists in a fixed order.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System.Collections.Generic;
    
    
    /// <summary>
    /// Represents a specific matrix tray changer.
    /// </summary>
    [System.SerializableAttribute()]
    public sealed class MatrixTrayFeederType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.StaticObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IMatrixTrayFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// Holds the species as an enum value cast from the integer in the contract data. A C# enum
        /// cast does not check that the integer names a member, so an unknown code from the service
        /// is kept as it is and simply has no name when printed. The field keeps its default until
        /// LoadData runs, and Undo can later swap it with a stored value.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies _fieldSpecies;
        
        /// <summary>
        /// Stays null on an instance made by the parameterless constructor. LoadData puts a new
        /// list here on every full load, and the Find and IsReferenced methods test it for null
        /// before they use it.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Fiducial> _fieldFiducials;
        
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass _fieldSubclass;
        
        /// <summary>
        /// Limits that have a tower-two twin come in pairs: the plain field is the first tower's
        /// value and the field ending in 2, here _fieldMaxCarriersCount2, is the second tower's.
        /// LoadData fills both from matching contract members, and each has its own Undo case, so
        /// changing one never touches the other.
        /// </summary>
        private int _fieldMaxCarriersCount;
        
        private int _fieldCode;
        
        private int _fieldMaxCarriersPerBoxCount;
        
        private int _fieldTrackStep;
        
        private int _fieldChangeTimeOneCarrier;
        
        private int _fieldTowerCount;
        
        private double _fieldOffsetHole1Hole2X;
        
        private double _fieldDefaultYAcceleration;
        
        private double _fieldOffsetHole1Hole2Y;
        
        private double _fieldDefaultZAcceleration;
        
        private double _fieldSizeY;
        
        private double _fieldDistanceCarrierToCarrier;
        
        private double _fieldSizeZ;
        
        private double _fieldUsableCarrierHeadRoom;
        
        /// <summary>
        /// First tower's carrier types. LoadData rebuilds this list from the contract on every full
        /// load, and every Find and IsReferenced walk searches it after Fiducials but before the
        /// second tower's list, so an OID present in both tower lists is reported from here.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<CarrierType> _fieldTower1CarrierTypes;
        
        private double _fieldSizeX;
        
        /// <summary>
        /// Second tower's carrier types, built exactly like the first tower's list but from
        /// Tower2CarrierTypes. It is the last list searched, after Fiducials and the first tower,
        /// before the OnInternal hooks get a turn.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<CarrierType> _fieldTower2CarrierTypes;
        
        private double _fieldCarrierOffsetX1;
        
        private double _fieldCarrierOffsetY1;
        
        private double _fieldOffsetZeroPointX;
        
        private double _fieldOffsetZeroPointY;
        
        private double _fieldCarrierOffsetZ1;
        
        private double _fieldOffsetZeroPointZ;
        
        private double _fieldCarrierOffsetX2;
        
        private double _fieldCarrierOffsetY2;
        
        private bool _fieldHasTrackStep;
        
        /// <summary>
        /// System.Drawing.Color is a struct, so before any load this field holds its default value,
        /// which equals Color.Empty rather than a visible colour. The property's
        /// DefaultValueAttribute(null) is metadata only and does not change what the field holds.
        /// </summary>
        private System.Drawing.Color _fieldColor;
        
        private double _fieldCarrierOffsetZ2;
        
        private double _fieldDefaultYAcceleration2;
        
        private bool _fieldSupports0201;
        
        private double _fieldDefaultZAcceleration2;
        
        private int _fieldFeederGroup;
        
        private double _fieldDistanceCarrierToCarrier2;
        
        private double _fieldUsableCarrierHeadRoom2;
        
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration _fieldFeederGeneration;
        
        private int _fieldChangeTimeOneCarrier2;
        
        private double _fieldStaticCollisionBorderZ;
        
        private int _fieldMaxCarriersCount2;
        
        private int _fieldMaxCarriersPerBoxCount2;
        
        private bool _fieldSupports01005;
        
        private double _fieldVelocityY;
        
        private int _fieldBlockedTracksRight;
        
        private double _fieldVelocityZ;
        
        private bool _fieldSupports03015;
        
        private bool _fieldSupportsIdenticalTowerSetup;
        
        private double _fieldVelocityY2;
        
        private double _fieldVelocityZ2;
        
        private double _fieldCarrierTravelDistanceY;
        
        private double _fieldCarrierTravelDistanceY2;
        
        /// <summary>
        /// Cast from the contract's BaseTypeID_Int like the other enum fields, with no range check,
        /// so the stored value is whatever integer the service sent, named member or not.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs _fieldBaseTypeID;
        
        private double _fieldMaxComponentAndTrayHeight;
        
        /// <summary>
        /// Fixed to false for this type; nothing in this class changes it, so every instance
        /// reports itself as a non-custom object.
        /// </summary>
        public bool IsCustomObject {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Returns null for every instance, so any caller that asks this feeder type for a reserve
        /// type through the interface must be ready for a null result rather than an object.
        /// </summary>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType ToReserveType() {
            return null;
        }
        
        /// <summary>
        /// Runs after the object graph has been deserialized. It first binds the instance to the
        /// session set aside for deserialization, because the check below reads _session and must
        /// therefore follow SetSessionInstance; the parent fixup comes last, after the cache step.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // A resource object is entered into the cache only when a deserialization session
            // exists; with no session the instance stays out of the cache but its parent links are
            // still restored below. Registration here uses AddStaticObject, whereas LoadData
            // registers through AddNamedObject.
            if (((_session != null) 
                        && this.IsResourceObject)) {
                this._session.ObjectCache.AddStaticObject(this.OID_Long, this);
            }
            // Runs whether or not the cache step above happened, so parent links are restored even
            // for an instance that was not cached.
            this.SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// Starts at 6, matching the property's DefaultValueAttribute(6). Field initializers run in
        /// every constructor before its body, so a parameterless instance reports 6, while LoadData
        /// overwrites it with the service's value, even when that value is 0.
        /// </summary>
        private int _fieldTrackCount = 6;
        
        /// <summary>
        /// Starts as DeviceSpecies.Feeder, matching the property's default attribute, until
        /// LoadData replaces it with the cast of DeviceSpecies_Int from the contract.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies _fieldDeviceSpecies = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies.Feeder;
        
        /// <summary>
        /// Starts as true, the only boolean field here with a true default; LoadData copies
        /// AllowSetupByOptimizer over it, so a loaded instance reports exactly what the service
        /// sent.
        /// </summary>
        private bool _fieldAllowSetupByOptimizer = true;
        
        /// <summary>
        /// Starts as FixByOptimizer, matching the property's default attribute; LoadData replaces
        /// it with the cast of PickupSequenceHandling_Int.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling _fieldPickupSequenceHandling = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling.FixByOptimizer;
        
        /// <summary>
        /// Builds an instance with no service call and declares it loaded at once, so getters
        /// return field defaults: 6 tracks, device species Feeder, optimizer setup allowed, pickup
        /// handling FixByOptimizer, every other number 0, and null Fiducials and tower lists.
        /// LoadData skips its work only when IsLoaded and IsResourceObject are both true, so a
        /// later LoadData can still fill such an instance unless it already counts as a resource
        /// object.
        /// </summary>
        public MatrixTrayFeederType() {
            base.IsLoaded = true;
        }
        
        /// <summary>
        /// Fetches the record by its numeric OID through Load, after the base constructor has
        /// stored the session from which Load reads the retry limit and channel. If every attempt
        /// fails with a communication or socket error, Load returns without calling LoadData, so
        /// the object exists with its field defaults and no child lists.
        /// </summary>
        internal MatrixTrayFeederType(long nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            Load(nOid);
        }
        
        /// <summary>
        /// Same as the OID constructor but looks the record up by its path string. Load(string)
        /// skips the service-alive check that Load(long) makes, so each attempt goes straight to
        /// the channel.
        /// </summary>
        internal MatrixTrayFeederType(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            Load(strPath);
        }
        
        /// <summary>
        /// Fills the instance from contract data already in hand, with no service call. The base
        /// constructor stores the session first, which LoadData needs for the OID map, the cache
        /// and the child lists.
        /// </summary>
        internal MatrixTrayFeederType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            LoadData(data);
        }
        
        /// <summary>
        /// Accepts the general named-object contract type and casts it to this type's contract with
        /// an explicit cast, which throws InvalidCastException when data is some other subtype;
        /// LoadDataFromBase instead uses as and ignores a mismatch. A null data passes the cast and
        /// then fails in LoadData when its OID is read for the log line.
        /// </summary>
        internal MatrixTrayFeederType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            LoadData(((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType)(data)));
        }
        
        /// <summary>
        /// Loads data into the object from Contract with the OID specified.
        /// </summary>
        /// <param name="nOid">The OID of the object to load</param>
        private void Load(long nOid) {
            // Counts attempts for the loop below. The loop body never increments it itself; only
            // the helper calls that receive it by reference can change it.
            int nNbrAttempts = 0;
            // Ends either through break after a successful load or once the counter reaches the
            // session's MaxNumberOfRetryAttempts. In the second case the method returns normally,
            // without loading anything and without throwing, so the caller cannot tell from the
            // return alone that nothing was loaded.
            while ((nNbrAttempts < SessionInstance.MaxNumberOfRetryAttempts)) {
                try
                {
                    // Talks to the service only while the session reports it alive or is still
                    // initializing; otherwise ForceCheckAlive below runs with the counter and the
                    // loop comes round again.
                    if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                    {
                        // Fetches the contract object for this OID over a freshly resolved channel
                        // and applies it at once; an exception thrown inside LoadData reaches the
                        // same catch blocks as one raised by the channel.
                        LoadData(GetChannel().LoadNi_Long(nOid));
                        // Marks the shared session alive after a success, so later calls from any
                        // proxy using this session take the direct branch instead of
                        // ForceCheckAlive.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    // Reached only when the session is neither alive nor initializing; the helper
                    // gets the counter by reference, so it decides how this pass counts toward the
                    // limit.
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNbrAttempts);
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    // Communication failures are treated as retryable: the helper receives the
                    // counter, the exception and the session, and the loop continues without
                    // rethrowing here.
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbrAttempts, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    // Socket failures get the same retry treatment as communication failures,
                    // through the same helper.
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbrAttempts, ex, SessionInstance);
                }
                catch (System.Exception ex)
                {
                    // Any other exception type ends the loop at once: it is logged as an error
                    // naming this overload and rethrown unchanged, so no retry happens for it.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeederType.Load(long nOid): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Loads data into the object from Contract into the object with the specified path.
        /// </summary>
        /// <param name="strPath">The path to the object to Load.</param>
        private void Load(string strPath) {
            // Unlike Load(long), this loop does not test IsServiceAlive or IsInitializing and
            // never calls ForceCheckAlive, so each pass goes straight to the channel; the counter
            // changes only through HandleCommunicationError, and exhausting it returns silently.
            int nNbrAttempts = 0;
            while ((nNbrAttempts < SessionInstance.MaxNumberOfRetryAttempts)) {
                try
                {
                    // Fetches by path with LoadNi and applies the result; success marks the
                    // session alive and leaves the loop.
                    LoadData(GetChannel().LoadNi(strPath));
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    // Same retry handling as in Load(long): communication and socket errors go to
                    // the helper with the counter, and any other exception is logged and rethrown
                    // below.
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbrAttempts, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbrAttempts, ex, SessionInstance);
                }
                catch (System.Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeederType.Load(string strPath): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Entry point for callers holding only the base contract type. The as cast yields null for
        /// any other contract type, and such data, or null data, is ignored without error, leaving
        /// the instance exactly as it was.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType fromData = (data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType);
            if ((fromData != null)) {
                LoadData(fromData);
            }
        }
        
        /// <summary>
        /// Applies one contract object to this instance. The steps run in a fixed order: log, skip
        /// if already a loaded resource object, clear IsLoaded, resolve the OID, let the base class
        /// load its part, copy scalars, mark as resource and cache, rebuild the three lists, set
        /// the object type, run the completion hook, and only then set IsLoaded again.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType data) {
            // Holds LockObject for the whole load, so a second thread calling LoadData on the same
            // instance waits until fields, lists and IsLoaded are consistent; the getters read
            // fields without taking this lock.
            lock (LockObject) {
                // Logged before the guard below, so even a call that changes nothing leaves a log
                // entry with the incoming OID.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading MatrixTrayFeederType with OID: {0}", data.OID_Long);
                
                // Once an instance is loaded and counts as a resource object, this returns and
                // every field, list and cache entry stays as it is. If SetAsResourceObject further
                // down makes IsResourceObject true, a second LoadData or a Reload on the same
                // instance fetches data without applying it.
                if ((this.IsLoaded && this.IsResourceObject)) {
                    return;
                }
                
                // Cleared before any field changes, so code reading IsLoaded during the load sees
                // false. If an exception leaves this method early, IsLoaded stays false, because
                // the final assignment is never reached.
                IsLoaded = false;
                
                // A negative OID whose key is in the session's MapOids is replaced by the mapped
                // value before use; for example, with MapOids holding -7 mapped to 1042, data
                // arriving with -7 is stored as 1042. This writes into the incoming data object
                // too, and a negative OID with no entry is used unchanged.
                if (((data.OID_Long < 0) 
                            && SessionInstance.MapOids.ContainsKey(data.OID_Long))) {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // Takes the possibly remapped OID, so the cache key and every later service call
                // made with OID_Long use the mapped value rather than the negative one.
                SetOid(data.OID_Long);
                
                // Lets the base class load its own part of the contract before the fields of this
                // type are copied.
                base.LoadData(data);
                
                // Integer members of the contract become enums by plain casts here and for
                // Subclass, DeviceSpecies, FeederGeneration, PickupSequenceHandling and
                // BaseTypeID; no value is checked, so an integer with no named member is stored as
                // it is.
                this._fieldSpecies = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies)(data.Species_Int));
                this._fieldSubclass = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass)(data.Subclass_Int));
                this._fieldMaxCarriersCount = data.MaxCarriersCount;
                this._fieldCode = data.Code;
                this._fieldMaxCarriersPerBoxCount = data.MaxCarriersPerBoxCount;
                this._fieldTrackStep = data.TrackStep;
                this._fieldChangeTimeOneCarrier = data.ChangeTimeOneCarrier;
                // Overwrites the initial 6 with the service value; a record carrying 0 leaves
                // TrackCount at 0, not at the attribute default.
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
                this._fieldDeviceSpecies = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies)(data.DeviceSpecies_Int));
                this._fieldUsableCarrierHeadRoom2 = data.UsableCarrierHeadRoom2;
                this._fieldFeederGeneration = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration)(data.FeederGeneration_Int));
                this._fieldChangeTimeOneCarrier2 = data.ChangeTimeOneCarrier2;
                this._fieldStaticCollisionBorderZ = data.StaticCollisionBorderZ;
                this._fieldMaxCarriersCount2 = data.MaxCarriersCount2;
                // Replaces the true default with the contract value, so a record holding false
                // turns optimizer setup off for this instance.
                this._fieldAllowSetupByOptimizer = data.AllowSetupByOptimizer;
                this._fieldMaxCarriersPerBoxCount2 = data.MaxCarriersPerBoxCount2;
                this._fieldSupports01005 = data.Supports01005;
                this._fieldVelocityY = data.VelocityY;
                this._fieldBlockedTracksRight = data.BlockedTracksRight;
                this._fieldVelocityZ = data.VelocityZ;
                this._fieldSupports03015 = data.Supports03015;
                this._fieldSupportsIdenticalTowerSetup = data.SupportsIdenticalTowerSetup;
                this._fieldPickupSequenceHandling = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling)(data.PickupSequenceHandling_Int));
                this._fieldVelocityY2 = data.VelocityY2;
                this._fieldVelocityZ2 = data.VelocityZ2;
                this._fieldCarrierTravelDistanceY = data.CarrierTravelDistanceY;
                this._fieldCarrierTravelDistanceY2 = data.CarrierTravelDistanceY2;
                this._fieldBaseTypeID = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)(data.BaseTypeID_Int));
                this._fieldMaxComponentAndTrayHeight = data.MaxComponentAndTrayHeight;
                
                // Called on every full load, before the instance is cached and before the child
                // lists and IsLoaded are set.
                SetAsResourceObject();
                // Registers this instance under its OID in the session cache as a named object.
                // This happens before the child lists are rebuilt below, so for a moment the
                // cached instance still carries the lists from the previous load, or null on a
                // first load.
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                // Creates a fresh list each time, so members of an earlier load are dropped rather
                // than merged; the list is tied to this session and to this instance as its owner.
                this._fieldFiducials = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Fiducial>(this.SessionInstance, this, false, false);
                // A null Fiducials member in the contract leaves the new list empty instead of
                // failing, and the same holds for both tower lists below.
                if ((data.Fiducials != null)) {
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial memberData in data.Fiducials) {
                        // Each contract fiducial is turned into a proxy through the shared helper,
                        // which receives the session, the contract member and the owning list and
                        // returns the proxy added next.
                        Fiducial member = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Fiducial, Fiducial>(this.SessionInstance, memberData, this._fieldFiducials);
                        // Members are handed over one at a time in the order the contract
                        // enumerates them, each with -1 as the position argument.
                        this._fieldFiducials.AddInternal(member, -1);
                    }
                }
                // Same pattern for the first tower, using CarrierType contracts and the same
                // helper; the list is replaced even when the contract carries no tower-one data.
                this._fieldTower1CarrierTypes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<CarrierType>(this.SessionInstance, this, false, false);
                if ((data.Tower1CarrierTypes != null)) {
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CarrierType memberData in data.Tower1CarrierTypes) {
                        CarrierType member = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CarrierType, CarrierType>(this.SessionInstance, memberData, this._fieldTower1CarrierTypes);
                        this._fieldTower1CarrierTypes.AddInternal(member, -1);
                    }
                }
                // Same pattern for the second tower; a record whose contract has no
                // Tower2CarrierTypes ends up with an empty but non-null list here.
                this._fieldTower2CarrierTypes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<CarrierType>(this.SessionInstance, this, false, false);
                if ((data.Tower2CarrierTypes != null)) {
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CarrierType memberData in data.Tower2CarrierTypes) {
                        CarrierType member = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CarrierType, CarrierType>(this.SessionInstance, memberData, this._fieldTower2CarrierTypes);
                        this._fieldTower2CarrierTypes.AddInternal(member, -1);
                    }
                }
                // Records the concrete object type only after every field and list is in place.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.MatrixTrayFeederType);
                
                // Runs the completion hook with the same contract object while IsLoaded is still
                // false, so the hook sees a filled instance that is not yet flagged as loaded.
                OnLoadDataComplete(data);
                // Set last, so true here means every earlier step finished without throwing.
                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Force a query to the sestion in order to reload all the objects properties to the proxy without checking if they have been loaded first.
        /// </summary>
        public override void Reload() {
            // Same retry loop as Load(long), but the OID comes from the instance itself. Because
            // LoadData returns early for an instance that is loaded and a resource object, whether
            // the fetched data is actually applied depends on that guard, not on this method.
            int nNbrAttempts = 0;
            while ((nNbrAttempts < SessionInstance.MaxNumberOfRetryAttempts)) {
                try
                {
                    if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                    {
                        // Fetches by the current OID_Long, which is the value after any MapOids
                        // remapping done at the first load.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.MatrixTrayFeederType loadedData = GetChannel().LoadNi_Long(OID_Long);
                        LoadData(loadedData);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNbrAttempts);
                }
                catch (System.ServiceModel.CommunicationException ex)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbrAttempts, ex, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException ex)
                {
                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbrAttempts, ex, SessionInstance);
                }
                catch (System.Exception ex)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeederType.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Read-only.  Categorization of feeder types that subdivides SubClass.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies.Undefined)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Read-only.  Categorization of feeder types that subdivides SubClass.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies Species {
            get {
                return this._fieldSpecies;
            }
        }

        
        /// <summary>
        /// Read only.  Link to system-defined collection of fiducials (track-teaching or feeder).
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Read only.  Link to system-defined collection of fiducials (track-teaching or feeder).")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute("Fiducial", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Fiducial> Fiducials {
            get {
                // Returns the live list object, not a copy. It is null before the first LoadData,
                // and a later load replaces it rather than clearing it, so a caller that kept the
                // old reference keeps the old members.
                return this._fieldFiducials;
            }
        }

        
        /// <summary>
        /// Read only. Generic category of available feeder, which is further subdivided by Species.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass.Undefined)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Read only. Generic category of available feeder, which is further subdivided by Spec" +
            "ies.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass Subclass {
            get {
                return this._fieldSubclass;
            }
        }

        
        /// <summary>
        /// Read only.  Maximum number of carriers (or levels) per tower.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Read only.  Maximum number of carriers (or levels) per tower.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int MaxCarriersCount {
            get {
                return this._fieldMaxCarriersCount;
            }
        }

        
        /// <summary>
        /// Read-only.  Required for backward compatibility with the Line Computer.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Read-only.  Required for backward compatibility with the Line Computer.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int Code {
            get {
                return this._fieldCode;
            }
        }

        
        /// <summary>
        /// Read only.  Maximum number of carriers per box. (e.g., 10).
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Read only.  Maximum number of carriers per box. (e.g., 10).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int MaxCarriersPerBoxCount {
            get {
                return this._fieldMaxCarriersPerBoxCount;
            }
        }

        
        /// <summary>
        /// Read-only.  Different feeders have different widths and, therefore, require differ
        /// ent feeder track steps when placing a feeder on a table.  For instance, a 12mm fee
        /// der is 6-tracks wide and has a track step of &apos;6&apos; while a 24mm feeder is 9-tracks
        /// wide and has a track step of &apos;3.&apos;Used to prevent feeders from being installed on inco
        /// mpatible tracks.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Read-only.  Different feeders have different widths and, therefore, require differ" +
            "ent feeder track steps when placing a feeder on a table.  For instance, a 12mm fee" +
            "der is 6-tracks wide and has a track step of \'6\' while a 24mm feeder is 9-tracks w" +
            "ide and has a track step of \'3.\'Used to prevent feeders from being installed on inco" +
            "mpatible tracks.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int TrackStep {
            get {
                return this._fieldTrackStep;
            }
        }

        
        /// <summary>
        /// Read only.  The time required to move the carrier stack vertically from one carrie
        /// r (e.g, level) to the next, up or down.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Read only.  The time required to move the carrier stack vertically from one ca" +
            "rrier (e.g, level) to the next, up or down.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int ChangeTimeOneCarrier {
            get {
                return this._fieldChangeTimeOneCarrier;
            }
        }

        
        /// <summary>
        /// Total number of tracks the feeder will take
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 120)]
        [System.ComponentModel.DefaultValueAttribute(6)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Total number of tracks the feeder will take")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int TrackCount {
            get {
                // The RangeValueAttribute(0, 120) and the default of 6 are metadata only; this
                // getter returns the field unchecked, and LoadData copies any integer the service
                // sends, such as 150, without clamping.
                return this._fieldTrackCount;
            }
        }

        
        /// <summary>
        /// Read only.  Returns how many towers make up a matrix tray feeder
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Read only.  Returns how many towers make up a matrix tray feeder")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int TowerCount {
            get {
                return this._fieldTowerCount;
            }
        }

        
        /// <summary>
        /// Read-only x values that depend on the physical characteristics of the feeder and p
        /// rovide the feeder origin necessary when calculating pickup positions (PUPS) for pa
        /// rticular components.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Read-only x values that depend on the physical characteristics of the feeder and p" +
            "rovide the feeder origin necessary when calculating pickup positions (PUPS) for pa" +
            "rticular components.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetHole1Hole2X {
            get {
                return this._fieldOffsetHole1Hole2X;
            }
        }

        
        /// <summary>
        /// The default acceleration in y-direction
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("The default acceleration in y-direction")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double DefaultYAcceleration {
            get {
                return this._fieldDefaultYAcceleration;
            }
        }

        
        /// <summary>
        /// Read-only Y values that depend on the physical characteristics of the feeder and p
        /// rovide the feeder origin necessary when calculating pickup positions (PUPS) for pa
        /// rticular components.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Read-only Y values that depend on the physical characteristics of the feeder and" +
            " provide the feeder origin necessary when calculating pickup positions (PUPS) for" +
            " particular components.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetHole1Hole2Y {
            get {
                return this._fieldOffsetHole1Hole2Y;
            }
        }

        
        /// <summary>
        /// The default acceleration in z-direction
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("The default acceleration in z-direction")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double DefaultZAcceleration {
            get {
                return this._fieldDefaultZAcceleration;
            }
        }

        
        /// <summary>
        /// Y dimension (e.g., width) of an object (in mm&apos;s).
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Y dimension (e.g., width) of an object (in mm\'s).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double SizeY {
            get {
                return this._fieldSizeY;
            }
        }

        
        /// <summary>
        /// The distance from carrier to carrier
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("The distance from carrier to carrier")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double DistanceCarrierToCarrier {
            get {
                return this._fieldDistanceCarrierToCarrier;
            }
        }

        
        /// <summary>
        /// Read only. Z dimensions (height) of an object.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Read only. Z dimensions (height) of an object.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double SizeZ {
            get {
                return this._fieldSizeZ;
            }
        }

        
        /// <summary>
        /// The distance from carrier surface to bottom of next carrier above minus safety dis
        /// tance
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("The distance from carrier surface to bottom of next carrier above minus safety di" +
            "stance")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double UsableCarrierHeadRoom {
            get {
                return this._fieldUsableCarrierHeadRoom;
            }
        }

        
        /// <summary>
        /// Read only.  A list of CarrierTypes (levels) associated with the first tower of a m
        /// atrix tray changer.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Read only.  A list of CarrierTypes (levels) associated with the first tower of a m" +
            "atrix tray changer.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute("CarrierType", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<CarrierType> Tower1CarrierTypes {
            get {
                // Like Fiducials, returns the live list for tower one; a caller holding it across
                // a reload keeps the list from the earlier load.
                return this._fieldTower1CarrierTypes;
            }
        }

        
        /// <summary>
        /// X dimension of an object (in mm&apos;s).
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("X dimension of an object (in mm\'s).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double SizeX {
            get {
                return this._fieldSizeX;
            }
        }

        
        /// <summary>
        /// Read only.  A list of CarrierTypes (levels) associated with the first tower of a m
        /// atrix tray changer. (for Tower II)
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Read only.  A list of CarrierTypes (levels) associated with the first tower of a m" +
            "atrix tray changer. (for Tower II)")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute("CarrierType", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<CarrierType> Tower2CarrierTypes {
            get {
                return this._fieldTower2CarrierTypes;
            }
        }

        
        /// <summary>
        /// Offset X (mm) from feeder pin1 to zero point of level upper left corner
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Offset X (mm) from feeder pin1 to zero point of level upper left corner")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double CarrierOffsetX1 {
            get {
                return this._fieldCarrierOffsetX1;
            }
        }

        
        /// <summary>
        /// Offset Y (mm) from feeder pin1 to zero point of level upper left corner
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Offset Y (mm) from feeder pin1 to zero point of level upper left corner")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double CarrierOffsetY1 {
            get {
                return this._fieldCarrierOffsetY1;
            }
        }

        
        /// <summary>
        /// Offset X vector from object&apos;s origin to zero point of its current position. For
        /// example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for
        ///  drawing and positioning purposes.  The ZeroPointX Offset is the vector from that 
        /// origin to the x coordinate to the lower-left corner of the actual waffle pack tray
        ///  (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptac
        /// le, and ITrayReserveType only (mm&apos;s).
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Offset X vector from object\'s origin to zero point of its current position. For" +
            " example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin fo" +
            "r drawing and positioning purposes.  The ZeroPointX Offset is the vector from th" +
            "at origin to the x coordinate to the lower-left corner of the actual waffle pack" +
            " tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IR" +
            "eceptacle, and ITrayReserveType only (mm\'s).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetZeroPointX {
            get {
                return this._fieldOffsetZeroPointX;
            }
        }

        
        /// <summary>
        /// Offset Y vector from object&apos;s origin to 0 point of current position. For exampl
        /// e, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawi
        /// ng and positioning purposes.  The ZeroPointY Offset is the vector from that origi
        /// n to the X coordinate to the lower-left corner of the actual waffle pack tray (or 
        /// tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle,
        ///  and ITrayReserveType only (mm&apos;s).
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Offset Y vector from object\'s origin to 0 point of current position. For examp" +
            "le, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for draw" +
            "ing and positioning purposes.  The ZeroPointY Offset is the vector from that origi" +
            "n to the X coordinate to the lower-left corner of the actual waffle pack tray (or" +
            " tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacl" +
            "e, and ITrayReserveType only (mm\'s).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetZeroPointY {
            get {
                return this._fieldOffsetZeroPointY;
            }
        }

        
        /// <summary>
        /// Offset Z (mm) from feeder pin1 to zero point of level upper left corner
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Offset Z (mm) from feeder pin1 to zero point of level upper left corner")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double CarrierOffsetZ1 {
            get {
                return this._fieldCarrierOffsetZ1;
            }
        }

        
        /// <summary>
        /// Offset X vector from object&apos;s origin to 0 point of current position. For examp
        /// le, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for draw
        /// ing and positioning purposes.  The ZeroPointZ Offset is the vector from that origi
        /// n to the Z coordinate to the lower-left corner of the actual waffle pack tray (or 
        /// tray reserve).  This property is user-defined for Receptacle only. Refer to online
        ///  help for more extensive offset information.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Offset X vector from object\'s origin to 0 point of current position. For examp" +
            "le, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for draw" +
            "ing and positioning purposes.  The ZeroPointZ Offset is the vector from that origi" +
            "n to the Z coordinate to the lower-left corner of the actual waffle pack tray (or" +
            " tray reserve).  This property is user-defined for Receptacle only. Refer to onlin" +
            "e help for more extensive offset information.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OffsetZeroPointZ {
            get {
                return this._fieldOffsetZeroPointZ;
            }
        }

        
        /// <summary>
        /// Offset X (mm) from feeder pin1 to zero point of level upper left corner
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Offset X (mm) from feeder pin1 to zero point of level upper left corner")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double CarrierOffsetX2 {
            get {
                return this._fieldCarrierOffsetX2;
            }
        }

        
        /// <summary>
        /// Offset Y (mm) from feeder pin1 to zero point of level upper left corner
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Offset Y (mm) from feeder pin1 to zero point of level upper left corner")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double CarrierOffsetY2 {
            get {
                return this._fieldCarrierOffsetY2;
            }
        }

        
        /// <summary>
        /// Read-only.  True indicates if the feeder is assigned a track step, which is based 
        /// on feeder width and assists with positioning a feeder on a table.  Default value: F
        /// alse.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Read-only.  True indicates if the feeder is assigned a track step, which is based " +
            "on feeder width and assists with positioning a feeder on a table.  Default value: F" +
            "alse.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool HasTrackStep {
            get {
                return this._fieldHasTrackStep;
            }
        }

        
        /// <summary>
        /// Changes an object&apos;s color in SIPLACE Pro Desk.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Changes an object\'s color in SIPLACE Pro Desk.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public System.Drawing.Color Color {
            get {
                // Returns the struct by value, so changing the returned copy has no effect on this
                // instance.
                return this._fieldColor;
            }
        }

        
        /// <summary>
        /// Offset Z (mm) from feeder pin1 to zero point of level upper left corner
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Offset Z (mm) from feeder pin1 to zero point of level upper left corner")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double CarrierOffsetZ2 {
            get {
                return this._fieldCarrierOffsetZ2;
            }
        }

        
        /// <summary>
        /// The default acceleration in y-direction (for Tower II)
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("The default acceleration in y-direction (for Tower II)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double DefaultYAcceleration2 {
            get {
                return this._fieldDefaultYAcceleration2;
            }
        }

        
        /// <summary>
        /// Returns &apos;True&apos; if the feeder/nozzle/vision system/camera works with 201 component
        /// s.  Default: False Notes:   Currently, only nozzles with a length ) 16.5 mm  suppor
        /// t 0201 components.    Only MVS 340 supports 0201 components at this time.   DCA Came
        /// ras are 0201 capable.   Currently, only feeder 3x8_0201 supports 0201 components.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Returns \'True\' if the feeder/nozzle/vision system/camera works with 201 component" +
            "s.  Default: False Notes:   Currently, only nozzles with a length ) 16.5 mm  suppor" +
            "t 0201 components.    Only MVS 340 supports 0201 components at this time.   DCA Came" +
            "ras are 0201 capable.   Currently, only feeder 3x8_0201 supports 0201 components.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Supports0201 {
            get {
                return this._fieldSupports0201;
            }
        }

        
        /// <summary>
        /// The default acceleration in z-direction (for Tower II)
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("The default acceleration in z-direction (for Tower II)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double DefaultZAcceleration2 {
            get {
                return this._fieldDefaultZAcceleration2;
            }
        }

        
        /// <summary>
        /// Determines the group of alternative feeders
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Determines the group of alternative feeders")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int FeederGroup {
            get {
                return this._fieldFeederGroup;
            }
        }

        
        /// <summary>
        /// The distance from carrier to carrier (for Tower II)
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("The distance from carrier to carrier (for Tower II)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double DistanceCarrierToCarrier2 {
            get {
                return this._fieldDistanceCarrierToCarrier2;
            }
        }

        
        [System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies.Feeder)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies DeviceSpecies {
            get {
                // Starts as Feeder and is replaced by the cast of DeviceSpecies_Int on load; Undo
                // can swap it like any other scalar.
                return this._fieldDeviceSpecies;
            }
        }

        
        /// <summary>
        /// The distance from carrier surface to bottom of next carrier above minus safety dis
        /// tance (for Tower II)
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("The distance from carrier surface to bottom of next carrier above minus safety di" +
            "stance (for Tower II)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double UsableCarrierHeadRoom2 {
            get {
                return this._fieldUsableCarrierHeadRoom2;
            }
        }

        
        /// <summary>
        /// Read-only.  Feeder generation
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration.Standard)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Read-only.  Feeder generation")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration FeederGeneration {
            get {
                return this._fieldFeederGeneration;
            }
        }

        
        /// <summary>
        /// Read only.  The time required to move the carrier stack vertically from one carrie
        /// r (e.g, level) to the next, up or down. (for Tower II)
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Read only.  The time required to move the carrier stack vertically from one ca" +
            "rrier (e.g, level) to the next, up or down. (for Tower II)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int ChangeTimeOneCarrier2 {
            get {
                return this._fieldChangeTimeOneCarrier2;
            }
        }

        
        /// <summary>
        /// Border which the feeder is standing into the machine in mm&apos;s.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValueAttribute(0, 500)]
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Border which the feeder is standing into the machine in mm\'s.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double StaticCollisionBorderZ {
            get {
                // The 0 to 500 range attribute is not enforced here; the getter returns whatever
                // LoadData or Undo last stored.
                return this._fieldStaticCollisionBorderZ;
            }
        }

        
        /// <summary>
        /// Read only.  Maximum number of carriers (or levels) per tower.  (for Tower II)
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Read only.  Maximum number of carriers (or levels) per tower.  (for Tower II)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int MaxCarriersCount2 {
            get {
                return this._fieldMaxCarriersCount2;
            }
        }

        
        /// <summary>
        /// Defines that the optimizer is allowed to setup a feeder automatically during a fre
        /// e optimization in case its needed to supply a component
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Defines that the optimizer is allowed to setup a feeder automatically during a fre" +
            "e optimization in case its needed to supply a component")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool AllowSetupByOptimizer {
            get {
                // Reads true on a parameterless instance because of the field initializer, and the
                // contract value after a load.
                return this._fieldAllowSetupByOptimizer;
            }
        }

        
        /// <summary>
        /// Read only.  Maximum number of carriers per box. (e.g., 10).   (for Tower II)
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Read only.  Maximum number of carriers per box. (e.g., 10).   (for Tower II)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int MaxCarriersPerBoxCount2 {
            get {
                return this._fieldMaxCarriersPerBoxCount2;
            }
        }

        
        /// <summary>
        /// Marks a Feeder Type as part of the 01005 advanced technology
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Marks a Feeder Type as part of the 01005 advanced technology")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Supports01005 {
            get {
                return this._fieldSupports01005;
            }
        }

        
        /// <summary>
        /// Maximum velocity of the specified axis of a matrix tray changer.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Maximum velocity of the specified axis of a matrix tray changer.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double VelocityY {
            get {
                return this._fieldVelocityY;
            }
        }

        
        /// <summary>
        /// Count of tracks, which are additional to the track count blocked on the right side
        ///  of the feeder.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Count of tracks, which are additional to the track count blocked on the right side" +
            " of the feeder.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int BlockedTracksRight {
            get {
                return this._fieldBlockedTracksRight;
            }
        }

        
        /// <summary>
        /// Maximum velocity of the specified axis of a matrix tray changer.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Maximum velocity of the specified axis of a matrix tray changer.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double VelocityZ {
            get {
                return this._fieldVelocityZ;
            }
        }

        
        /// <summary>
        /// Marks a Feeder Type as part of the 03015 advanced technology
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Marks a Feeder Type as part of the 03015 advanced technology")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool Supports03015 {
            get {
                return this._fieldSupports03015;
            }
        }

        
        /// <summary>
        /// Specifies that the towers can be setup indentically by the optimizer.  Default val
        /// ue: False.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Specifies that the towers can be setup indentically by the optimizer.  Default val" +
            "ue: False.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool SupportsIdenticalTowerSetup {
            get {
                return this._fieldSupportsIdenticalTowerSetup;
            }
        }

        
        /// <summary>
        /// Determines how the station handles the pickup sequence given by the optimizer. (e.
        /// g. can be changed locally at station or not)
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling.FixByOptimizer)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Determines how the station handles the pickup sequence given by the optimizer. (" +
            "e.g. can be changed locally at station or not)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling PickupSequenceHandling {
            get {
                // Returns FixByOptimizer until a load replaces it with the cast contract value.
                return this._fieldPickupSequenceHandling;
            }
        }
        
        /// <summary>
        /// The maximum velocity of the second tower in Y direction.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("The maximum velocity of the second tower in Y direction.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double VelocityY2 {
            get {
                return this._fieldVelocityY2;
            }
        }

        
        /// <summary>
        /// The maximum velocity of the second tower in Z direction.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("The maximum velocity of the second tower in Z direction.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double VelocityZ2 {
            get {
                return this._fieldVelocityZ2;
            }
        }

        
        /// <summary>
        /// The distanance a carrier travels from its position in the first tower, to the posi
        /// tion, from which the head picks up the components.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("The distanance a carrier travels from its position in the first tower, to the posi" +
            "tion, from which the head picks up the components.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double CarrierTravelDistanceY {
            get {
                return this._fieldCarrierTravelDistanceY;
            }
        }

        
        /// <summary>
        /// The distanance a carrier travels from its position in the second tower, to the pos
        /// ition, from which the head picks up the components.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("The distanance a carrier travels from its position in the second tower, to the pos" +
            "ition, from which the head picks up the components.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double CarrierTravelDistanceY2 {
            get {
                return this._fieldCarrierTravelDistanceY2;
            }
        }

        
        /// <summary>
        /// BaseTypeID
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs.Undefined)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("BaseTypeID")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs BaseTypeID {
            get {
                return this._fieldBaseTypeID;
            }
        }

        
        /// <summary>
        /// Determines the maximum height of a component and its tray, which can be produced b
        /// y the MTC in mm&apos;s.
        /// </summary>
        [System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.DocumentationAttribute("Determines the maximum height of a component and its tray, which can be produced b" +
            "y the MTC in mm\'s.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.ModelAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoTypeAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double MaxComponentAndTrayHeight {
            get {
                return this._fieldMaxComponentAndTrayHeight;
            }
        }
        
        /// <summary>
        /// Get the Offset for Carrier 1 on the Tower 1
        /// </summary>
        /// <param name="pdX">(Returned) Offset in X</param>
        /// <param name="pdY">(Returned) Offset in Y</param>
        /// <param name="pdZ">(Returned) Offset in Z</param>
        public void GetCarrierOffset1(out double pdX, out double pdY, out double pdZ) {
            // Asks the service for tower one's carrier offset on every call instead of returning
            // the cached CarrierOffsetX1, Y1 and Z1 fields, so the two can differ if the record
            // changed on the server since the last load. The outer try only logs and rethrows what
            // the retry loop lets through.
            try
            {
                // These locals receive the channel's out values; they start at 0, which is what
                // the caller receives if no channel call ever assigns them.
                double dX = 0;
                double dY = 0;
                double dZ = 0;
                
                // The out parameters are set here and again from the locals after the loop; the
                // caller only ever sees the final copies.
                pdX = 0;
                pdY = 0;
                pdZ = 0;
                int nNbrAttempts = 0;
                // Same retry shape as Load: ends on success or when the shared counter reaches the
                // session limit, and running out of attempts is silent, with no exception.
                while ((nNbrAttempts < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try
                    {
                        if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                        {
                            // Sends the stored OID_Long with three out arguments; a successful
                            // call marks the session alive and breaks out of the loop.
                            GetChannel().GetCarrierOffset1_Long(OID_Long, out dX, out dY, out dZ);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        // Reached when the session is neither alive nor initializing; the counter
                        // goes to the helper by reference.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNbrAttempts);
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        // Only communication and socket failures are retried here; any other
                        // exception leaves the loop and reaches the outer catch.
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbrAttempts, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbrAttempts, ex, SessionInstance);
                    }
                }
                // Copies the locals to the caller in X, Y, Z order; the cached CarrierOffset
                // fields are not written, so their getters still show the last loaded values.
                pdX = dX;
                pdY = dY;
                pdZ = dZ;
            }
            catch (System.Exception ex)
            {
                // Logs with the method name and rethrows with throw;, which keeps the original
                // stack trace, for any exception that is neither a communication nor a socket
                // exception.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeederType.GetCarrierOffset1(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Get the Offset for Carrier 1 on the Tower 2
        /// </summary>
        /// <param name="pdX">(Returned) Offset in X</param>
        /// <param name="pdY">(Returned) Offset in Y</param>
        /// <param name="pdZ">(Returned) Offset in Z</param>
        public void GetCarrierOffset2(out double pdX, out double pdY, out double pdZ) {
            // Same flow as GetCarrierOffset1 but calls GetCarrierOffset2_Long, for tower two; the
            // cached CarrierOffsetX2, Y2 and Z2 fields are neither read nor updated.
            try
            {
                double dX = 0;
                double dY = 0;
                double dZ = 0;
                
                pdX = 0;
                pdY = 0;
                pdZ = 0;
                int nNbrAttempts = 0;
                while ((nNbrAttempts < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try
                    {
                        if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                        {
                            // Each call of this method is a round trip to the service, and
                            // GetChannel resolves the channel again on every pass of the loop.
                            GetChannel().GetCarrierOffset2_Long(OID_Long, out dX, out dY, out dZ);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNbrAttempts);
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbrAttempts, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbrAttempts, ex, SessionInstance);
                    }
                }
                pdX = dX;
                pdY = dY;
                pdZ = dZ;
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeederType.GetCarrierOffset2(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Retrieves the Size of the feeder in mm
        /// </summary>
        /// <param name="pdX">(Returned) The feeder?s X size in mm</param>
        /// <param name="pdY">(Returned) The feeder?s Y size in mm</param>
        /// <param name="pdZ">(Returned) The feeder?s Z size in mm</param>
        public void GetSize(out double pdX, out double pdY, out double pdZ) {
            // Fetches the size from the service on each call, separate from the cached SizeX,
            // SizeY and SizeZ fields, with the same retry rules and zero-initialized outputs as
            // the offset methods.
            try
            {
                double dX = 0;
                double dY = 0;
                double dZ = 0;
                
                pdX = 0;
                pdY = 0;
                pdZ = 0;
                int nNbrAttempts = 0;
                while ((nNbrAttempts < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try
                    {
                        if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                        {
                            // The three out arguments come back in X, Y, Z order and are handed to
                            // the caller in the same order after the loop.
                            GetChannel().GetSize_Long(OID_Long, out dX, out dY, out dZ);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNbrAttempts);
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbrAttempts, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbrAttempts, ex, SessionInstance);
                    }
                }
                pdX = dX;
                pdY = dY;
                pdZ = dZ;
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeederType.GetSize(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// X and Y offset from hole 1 to hole 2
        /// </summary>
        /// <param name="pdX">(Returned) Offset in X</param>
        /// <param name="pdY">(Returned) Offset in Y</param>
        public void GetOffsetHole1Hole2(out double pdX, out double pdY) {
            // Same pattern with only two outputs, X and Y; the cached OffsetHole1Hole2X and
            // OffsetHole1Hole2Y fields are left untouched.
            try
            {
                double dX = 0;
                double dY = 0;
                
                pdX = 0;
                pdY = 0;
                int nNbrAttempts = 0;
                while ((nNbrAttempts < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try
                    {
                        if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                        {
                            GetChannel().GetOffsetHole1Hole2_Long(OID_Long, out dX, out dY);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNbrAttempts);
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbrAttempts, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbrAttempts, ex, SessionInstance);
                    }
                }
                pdX = dX;
                pdY = dY;
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeederType.GetOffsetHole1Hole2(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Offset from origin the (0,0) corner of the matrix tray in X, Y, Z in mm
        /// </summary>
        /// <param name="pdX">(Returned) Offset in X</param>
        /// <param name="pdY">(Returned) Offset in Y</param>
        /// <param name="pdZ">(Returned) Offset in Z</param>
        public void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ) {
            // Same pattern for the zero-point offset on three axes; the cached OffsetZeroPointX, Y
            // and Z fields come from the last load and are not refreshed here.
            try
            {
                double dX = 0;
                double dY = 0;
                double dZ = 0;
                
                pdX = 0;
                pdY = 0;
                pdZ = 0;
                int nNbrAttempts = 0;
                while ((nNbrAttempts < SessionInstance.MaxNumberOfRetryAttempts)) {
                    try
                    {
                        if ((SessionInstance.IsServiceAlive || SessionInstance.IsInitializing))
                        {
                            GetChannel().GetOffsetZeroPoint_Long(OID_Long, out dX, out dY, out dZ);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nNbrAttempts);
                    }
                    catch (System.ServiceModel.CommunicationException ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbrAttempts, ex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException ex)
                    {
                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nNbrAttempts, ex, SessionInstance);
                    }
                }
                pdX = dX;
                pdY = dY;
                pdZ = dZ;
            }
            catch (System.Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeederType.GetOffsetZeroPoint(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Resolves the service contract for this type by its interface name string and the
        /// session. Load, Reload and every Get method call it once per attempt, and this class
        /// keeps no channel in a field.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IMatrixTrayFeederType GetChannel() {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IMatrixTrayFeederType>("IMatrixTrayFeederType", SessionInstance);
        }
        
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            // Exposes the same channel through the IProxy interface, typed as object; each call
            // resolves it again through GetChannel.
            return GetChannel();
        }
        #region extra methods
            // Extra methods

        /// <summary>
        /// Finds the specified Object by OID.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
            // Kept for callers using int OIDs; the int widens to long without loss, so 42 becomes
            // 42L and takes the same path as the long overload.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Finds the specified Object by OID.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid) {
            // Wraps InternalFindObject with logging: a start entry only when debug is enabled, an
            // error entry plus rethrow on failure, and a result entry from the finally block in
            // every case.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            // The debug check guards only the start message; the messages in the finally block
            // below go through DoLog without that check.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            }
            try {
                foundObject = InternalFindObject(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeederType.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                // Runs after the result is known and also after an exception, when foundObject is
                // still null, so a failed search is logged as not found before the error
                // propagates.
                if (foundObject != null) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.ToString());
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Deep Finds the specified Object by OID.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            // Int overload kept for older callers; it widens and defers to the long version.
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Deep Finds the specified Object by OID.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid) {
            // Same logging wrapper as FindObject but around the deep search, which also looks
            // through the Fiducials list and both tower lists.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            }
            try {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeederType.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if (foundObject != null) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.ToString());
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Recursively Gets all Server Proxy objects for current object
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            // Rejects a null dictionary before any logging or work, because the finally block
            // below reads its Count.
            if (dictServerObjects == null) {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }
            try {
                // For this type the internal method has an empty body, so the dictionary comes
                // back exactly as it was passed in; the wrapper still logs entry and count.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeederType.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                // Logs the dictionary's Count after the call, including entries the caller put
                // there beforehand, so the number is the total size, not how many this call added.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Recursively Gets all SubObjects for the current object
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            // Checked first because the internal call receives this list directly.
            if (childObjects == null) {
                throw new System.ArgumentNullException("childObjects");
            }
            try {
                // Delegates to the empty override further down, so childObjects is returned
                // unchanged.
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeederType.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Searches the instance Tree for a Server Object and returns it
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            // Int overload for older callers; it widens and delegates to the long search.
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches the instance Tree for a Server Object and returns it
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) {
            // Logging wrapper around InternalFindServerObject, with the same start, error and
            // finally messages as FindObject.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            }
            try {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeederType.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if (foundObject != null) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.ToString());
                }
                else {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }
            return foundObject;
        }
        
        /// <summary>
        /// Determines whether the object with the given OID is referenced by a child
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            // Int overload; it widens and delegates to the long check.
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Determines whether the object with the given OID is referenced by a child
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            // Starts at false so that, if the internal check throws, the finally message reports
            // false before the exception propagates.
            bool boolRetVal = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            }
            try {
                boolRetVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeederType.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                // Logged for every call, success or failure, with the value the caller receives on
                // success.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, boolRetVal, this.ToString());
            }
            return boolRetVal;
        }

        #endregion
        
        #region explicit interface implementations
            // Explicit interface implementations
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
            // Only the first property of the operation is read. It carries both the id that
            // selects a field and the boxed value to put back into that field.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty currentProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id = currentProperty.Id;
            // Held as object because the cases below unbox it to int, double, bool, Color or one
            // of the enum types. Unboxing to a different value type than the one boxed throws
            // InvalidCastException, so a boxed int cannot fill a double field.
            object origValue = currentProperty.Value;
            // Each case names one scalar field; ids not listed here, including any for the three
            // lists, reach the default branch.
            switch(id) {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_Species:
                    // Every case follows the same steps: log the current and stored values under
                    // the Undo category, keep the current field value in a local, write the stored
                    // value into the field, then put the kept value into origValue for the
                    // write-back after the switch.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldSpecies + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue1 = _fieldSpecies;
                    _fieldSpecies = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies)(origValue));
                    origValue = savedValue1;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_Subclass:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldSubclass + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue2 = _fieldSubclass;
                    _fieldSubclass = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass)(origValue));
                    origValue = savedValue2;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_MaxCarriersCount:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldMaxCarriersCount + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue3 = _fieldMaxCarriersCount;
                    // Unboxes to int; a boxed long or double in the undo property would throw
                    // InvalidCastException here instead of being converted.
                    _fieldMaxCarriersCount = ((int)(origValue));
                    origValue = savedValue3;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_Code:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldCode + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue4 = _fieldCode;
                    _fieldCode = ((int)(origValue));
                    origValue = savedValue4;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_MaxCarriersPerBoxCount:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldMaxCarriersPerBoxCount + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue5 = _fieldMaxCarriersPerBoxCount;
                    _fieldMaxCarriersPerBoxCount = ((int)(origValue));
                    origValue = savedValue5;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_TrackStep:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldTrackStep + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue6 = _fieldTrackStep;
                    _fieldTrackStep = ((int)(origValue));
                    origValue = savedValue6;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_ChangeTimeOneCarrier:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldChangeTimeOneCarrier + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue7 = _fieldChangeTimeOneCarrier;
                    _fieldChangeTimeOneCarrier = ((int)(origValue));
                    origValue = savedValue7;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_TrackCount:
                    // Worked example: the field holds 8 and the property holds 6; after this case
                    // the field is 6 and origValue is 8, which goes back into the property, so
                    // running the same operation again sets the field to 8.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldTrackCount + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue8 = _fieldTrackCount;
                    _fieldTrackCount = ((int)(origValue));
                    origValue = savedValue8;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_TowerCount:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldTowerCount + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue9 = _fieldTowerCount;
                    _fieldTowerCount = ((int)(origValue));
                    origValue = savedValue9;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_OffsetHole1Hole2X:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldOffsetHole1Hole2X + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue10 = _fieldOffsetHole1Hole2X;
                    // Double fields unbox only from a boxed double; the same number stored as a
                    // boxed int, such as 5 instead of 5.0, would fail here.
                    _fieldOffsetHole1Hole2X = ((double)(origValue));
                    origValue = savedValue10;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_DefaultYAcceleration:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldDefaultYAcceleration + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue11 = _fieldDefaultYAcceleration;
                    _fieldDefaultYAcceleration = ((double)(origValue));
                    origValue = savedValue11;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_OffsetHole1Hole2Y:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldOffsetHole1Hole2Y + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue12 = _fieldOffsetHole1Hole2Y;
                    _fieldOffsetHole1Hole2Y = ((double)(origValue));
                    origValue = savedValue12;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_DefaultZAcceleration:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldDefaultZAcceleration + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue13 = _fieldDefaultZAcceleration;
                    _fieldDefaultZAcceleration = ((double)(origValue));
                    origValue = savedValue13;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_SizeY:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldSizeY + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue14 = _fieldSizeY;
                    _fieldSizeY = ((double)(origValue));
                    origValue = savedValue14;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_DistanceCarrierToCarrier:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldDistanceCarrierToCarrier + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue15 = _fieldDistanceCarrierToCarrier;
                    _fieldDistanceCarrierToCarrier = ((double)(origValue));
                    origValue = savedValue15;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_SizeZ:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldSizeZ + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue16 = _fieldSizeZ;
                    _fieldSizeZ = ((double)(origValue));
                    origValue = savedValue16;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_UsableCarrierHeadRoom:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldUsableCarrierHeadRoom + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue17 = _fieldUsableCarrierHeadRoom;
                    _fieldUsableCarrierHeadRoom = ((double)(origValue));
                    origValue = savedValue17;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_SizeX:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldSizeX + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue18 = _fieldSizeX;
                    _fieldSizeX = ((double)(origValue));
                    origValue = savedValue18;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_CarrierOffsetX1:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldCarrierOffsetX1 + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue19 = _fieldCarrierOffsetX1;
                    _fieldCarrierOffsetX1 = ((double)(origValue));
                    origValue = savedValue19;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_CarrierOffsetY1:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldCarrierOffsetY1 + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue20 = _fieldCarrierOffsetY1;
                    _fieldCarrierOffsetY1 = ((double)(origValue));
                    origValue = savedValue20;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_OffsetZeroPointX:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldOffsetZeroPointX + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue21 = _fieldOffsetZeroPointX;
                    _fieldOffsetZeroPointX = ((double)(origValue));
                    origValue = savedValue21;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_OffsetZeroPointY:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldOffsetZeroPointY + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue22 = _fieldOffsetZeroPointY;
                    _fieldOffsetZeroPointY = ((double)(origValue));
                    origValue = savedValue22;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_CarrierOffsetZ1:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldCarrierOffsetZ1 + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue23 = _fieldCarrierOffsetZ1;
                    _fieldCarrierOffsetZ1 = ((double)(origValue));
                    origValue = savedValue23;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_OffsetZeroPointZ:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldOffsetZeroPointZ + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue24 = _fieldOffsetZeroPointZ;
                    _fieldOffsetZeroPointZ = ((double)(origValue));
                    origValue = savedValue24;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_CarrierOffsetX2:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldCarrierOffsetX2 + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue25 = _fieldCarrierOffsetX2;
                    _fieldCarrierOffsetX2 = ((double)(origValue));
                    origValue = savedValue25;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_CarrierOffsetY2:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldCarrierOffsetY2 + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue26 = _fieldCarrierOffsetY2;
                    _fieldCarrierOffsetY2 = ((double)(origValue));
                    origValue = savedValue26;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_HasTrackStep:
                    // The bool cases call ToString explicitly in the log text, while the other
                    // cases rely on string concatenation; both give the same text.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldHasTrackStep.ToString() + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue27 = _fieldHasTrackStep;
                    _fieldHasTrackStep = ((bool)(origValue));
                    origValue = savedValue27;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_Color:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldColor + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue28 = _fieldColor;
                    // Color is a struct, so the kept local is a boxed copy, and writing the stored
                    // value back replaces the whole colour at once.
                    _fieldColor = ((System.Drawing.Color)(origValue));
                    origValue = savedValue28;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_CarrierOffsetZ2:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldCarrierOffsetZ2 + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue29 = _fieldCarrierOffsetZ2;
                    _fieldCarrierOffsetZ2 = ((double)(origValue));
                    origValue = savedValue29;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_DefaultYAcceleration2:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldDefaultYAcceleration2 + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue30 = _fieldDefaultYAcceleration2;
                    _fieldDefaultYAcceleration2 = ((double)(origValue));
                    origValue = savedValue30;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_Supports0201:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldSupports0201.ToString() + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue31 = _fieldSupports0201;
                    _fieldSupports0201 = ((bool)(origValue));
                    origValue = savedValue31;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_DefaultZAcceleration2:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldDefaultZAcceleration2 + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue32 = _fieldDefaultZAcceleration2;
                    _fieldDefaultZAcceleration2 = ((double)(origValue));
                    origValue = savedValue32;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_FeederGroup:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldFeederGroup + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue33 = _fieldFeederGroup;
                    _fieldFeederGroup = ((int)(origValue));
                    origValue = savedValue33;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_DistanceCarrierToCarrier2:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldDistanceCarrierToCarrier2 + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue34 = _fieldDistanceCarrierToCarrier2;
                    _fieldDistanceCarrierToCarrier2 = ((double)(origValue));
                    origValue = savedValue34;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_DeviceSpecies:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldDeviceSpecies + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue35 = _fieldDeviceSpecies;
                    // The log line before prints the enum's name for the current value, or its
                    // number when the value has no named member.
                    _fieldDeviceSpecies = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies)(origValue));
                    origValue = savedValue35;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_UsableCarrierHeadRoom2:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldUsableCarrierHeadRoom2 + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue36 = _fieldUsableCarrierHeadRoom2;
                    _fieldUsableCarrierHeadRoom2 = ((double)(origValue));
                    origValue = savedValue36;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_FeederGeneration:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldFeederGeneration + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue37 = _fieldFeederGeneration;
                    _fieldFeederGeneration = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration)(origValue));
                    origValue = savedValue37;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_ChangeTimeOneCarrier2:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldChangeTimeOneCarrier2 + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue38 = _fieldChangeTimeOneCarrier2;
                    _fieldChangeTimeOneCarrier2 = ((int)(origValue));
                    origValue = savedValue38;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_StaticCollisionBorderZ:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldStaticCollisionBorderZ + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue39 = _fieldStaticCollisionBorderZ;
                    _fieldStaticCollisionBorderZ = ((double)(origValue));
                    origValue = savedValue39;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_MaxCarriersCount2:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldMaxCarriersCount2 + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue40 = _fieldMaxCarriersCount2;
                    _fieldMaxCarriersCount2 = ((int)(origValue));
                    origValue = savedValue40;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_AllowSetupByOptimizer:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldAllowSetupByOptimizer.ToString() + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue41 = _fieldAllowSetupByOptimizer;
                    _fieldAllowSetupByOptimizer = ((bool)(origValue));
                    origValue = savedValue41;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_MaxCarriersPerBoxCount2:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldMaxCarriersPerBoxCount2 + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue42 = _fieldMaxCarriersPerBoxCount2;
                    _fieldMaxCarriersPerBoxCount2 = ((int)(origValue));
                    origValue = savedValue42;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_Supports01005:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldSupports01005.ToString() + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue43 = _fieldSupports01005;
                    _fieldSupports01005 = ((bool)(origValue));
                    origValue = savedValue43;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_VelocityY:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldVelocityY + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue44 = _fieldVelocityY;
                    _fieldVelocityY = ((double)(origValue));
                    origValue = savedValue44;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_BlockedTracksRight:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldBlockedTracksRight + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue45 = _fieldBlockedTracksRight;
                    _fieldBlockedTracksRight = ((int)(origValue));
                    origValue = savedValue45;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_VelocityZ:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldVelocityZ + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue46 = _fieldVelocityZ;
                    _fieldVelocityZ = ((double)(origValue));
                    origValue = savedValue46;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_Supports03015:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldSupports03015.ToString() + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue47 = _fieldSupports03015;
                    _fieldSupports03015 = ((bool)(origValue));
                    origValue = savedValue47;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_SupportsIdenticalTowerSetup:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldSupportsIdenticalTowerSetup.ToString() + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue48 = _fieldSupportsIdenticalTowerSetup;
                    _fieldSupportsIdenticalTowerSetup = ((bool)(origValue));
                    origValue = savedValue48;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_PickupSequenceHandling:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldPickupSequenceHandling + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue49 = _fieldPickupSequenceHandling;
                    _fieldPickupSequenceHandling = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling)(origValue));
                    origValue = savedValue49;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_VelocityY2:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldVelocityY2 + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue50 = _fieldVelocityY2;
                    _fieldVelocityY2 = ((double)(origValue));
                    origValue = savedValue50;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_VelocityZ2:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldVelocityZ2 + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue51 = _fieldVelocityZ2;
                    _fieldVelocityZ2 = ((double)(origValue));
                    origValue = savedValue51;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_CarrierTravelDistanceY:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldCarrierTravelDistanceY + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue52 = _fieldCarrierTravelDistanceY;
                    _fieldCarrierTravelDistanceY = ((double)(origValue));
                    origValue = savedValue52;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_CarrierTravelDistanceY2:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldCarrierTravelDistanceY2 + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue53 = _fieldCarrierTravelDistanceY2;
                    _fieldCarrierTravelDistanceY2 = ((double)(origValue));
                    origValue = savedValue53;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_BaseTypeID:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldBaseTypeID + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue54 = _fieldBaseTypeID;
                    _fieldBaseTypeID = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)(origValue));
                    origValue = savedValue54;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.MatrixTrayFeederType_MaxComponentAndTrayHeight:
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + this._fieldMaxComponentAndTrayHeight + "] Orig Value = [" + origValue + "].", "Undo");
                    object savedValue55 = _fieldMaxComponentAndTrayHeight;
                    _fieldMaxComponentAndTrayHeight = ((double)(origValue));
                    origValue = savedValue55;
                    break;
                default:
                   // Ids without a case here go to OnCustomUndo with the stored value, and
                   // whatever it returns is written back to the property after the switch, just as
                   // in the listed cases.
                   origValue = OnCustomUndo(id, origValue);
                   break;
            }

            // Now save the current value to the undo property as the undo operation can be revertible
            currentProperty.Value = origValue;
        }
        #endregion

        #region implicit interface implementations
        // Implicit interface implementations
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            // Int overload; it widens and delegates to the long search.
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Shallow search: the instance itself first, then InternalFindSubObject; this method does
        /// not walk the Fiducials or tower lists itself.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid) {
            try {
                // A match on this instance's own OID ends the search before any child is looked
                // at.
                if ((OID_Long == nOid)) {
                    return this;
                }
                // Any exception from the sub-object search is logged with this method's name and
                // rethrown by the catch below.
                return InternalFindSubObject(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeederType.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Deep search order is fixed: this instance, then the Fiducials list itself and its
        /// contents, then tower one, then tower two, and finally the OnInternalFindObjectDeep hook.
        /// The first match wins, so an OID present in two places is reported from the earliest.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid) {
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                if ((OID_Long == nOid)) {
                    return this;
                }
                // A list is skipped while still null, which is the case on an instance that never
                // went through LoadData.
                if ((_fieldFiducials != null))
                {
                    // The list object has its own OID and can itself be the target, in which case
                    // the list is returned rather than one of its members.
                    if ((_fieldFiducials.OID_Long == nOid))
                    {
                        return _fieldFiducials;
                    }
                    // Casts the list to InternalIObject to reach its internal deep search; a null
                    // result means the walk continues with the next list.
                    foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldFiducials)).InternalFindObjectDeep(nOid);
                    if ((foundObject != null))
                    {
                        return foundObject;
                    }
                }
                // Same two checks for the first tower list, reached only when nothing in Fiducials
                // matched.
                if ((_fieldTower1CarrierTypes != null))
                {
                    if ((_fieldTower1CarrierTypes.OID_Long == nOid))
                    {
                        return _fieldTower1CarrierTypes;
                    }
                    foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldTower1CarrierTypes)).InternalFindObjectDeep(nOid);
                    if ((foundObject != null))
                    {
                        return foundObject;
                    }
                }
                // Same two checks for the second tower list, the last list searched before the
                // hook.
                if ((_fieldTower2CarrierTypes != null))
                {
                    if ((_fieldTower2CarrierTypes.OID_Long == nOid))
                    {
                        return _fieldTower2CarrierTypes;
                    }
                    foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldTower2CarrierTypes)).InternalFindObjectDeep(nOid);
                    if ((foundObject != null))
                    {
                        return foundObject;
                    }
                }
                // Hook for anything this class does not search itself; its result, null included,
                // is returned as it is.
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeederType.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Checks this instance, then asks each list to search, in the same order as the deep
        /// search, and then the hook. It does not compare the lists' own OIDs here; whether a list
        /// can match is left to that list's own search.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
                if ((OID_Long == nServerObjectId)) {
                    return this;
                }
                if ((_fieldFiducials != null))
                {
                    foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldFiducials)).InternalFindServerObject(nServerObjectId);
                    if ((foundObject != null))
                    {
                        return foundObject;
                    }
                }
                if ((_fieldTower1CarrierTypes != null))
                {
                    foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldTower1CarrierTypes)).InternalFindServerObject(nServerObjectId);
                    if ((foundObject != null))
                    {
                        return foundObject;
                    }
                }
                if ((_fieldTower2CarrierTypes != null))
                {
                    foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldTower2CarrierTypes)).InternalFindServerObject(nServerObjectId);
                    if ((foundObject != null))
                    {
                        return foundObject;
                    }
                }
                // Reached only when neither this instance nor any list matched; the hook's result
                // is returned unchanged.
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeederType.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Adds nothing; both bOnlyIncludeLoaded and nHierarchyLevel are accepted and ignored, so
        /// they have no effect for this type.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase,int> dictServerObjects) {
        }

        /// <summary>
        /// Adds nothing to childObjects, so no Fiducials or tower members are gathered through this
        /// method for this type.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
        }

        /// <summary>
        /// Int overload; the int widens to long and the long check runs.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns true when the OID is this instance, one of the three lists, or found inside
        /// them, checked in the same order as the deep search before falling back to the hook;
        /// exceptions are logged and rethrown.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                // Check each direct child object if it is the searched object (recursive)
                if ((OID_Long == nOid)) {
                    // An instance counts as referenced within its own hierarchy, so passing this
                    // object's OID yields true.
                    return true;
                }
                if ((_fieldFiducials != null))
                {
                    if ((_fieldFiducials.OID_Long == nOid))
                    {
                        return true;
                    }
                    // Each list's own internal check is asked next, and a true answer stops the
                    // walk.
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldFiducials)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if ((_fieldTower1CarrierTypes != null))
                {
                    if ((_fieldTower1CarrierTypes.OID_Long == nOid))
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldTower1CarrierTypes)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if ((_fieldTower2CarrierTypes != null))
                {
                    if ((_fieldTower2CarrierTypes.OID_Long == nOid))
                    {
                        return true;
                    }
                    if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldTower2CarrierTypes)).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // With no match in the lists, the hook decides, and its answer is returned
                // unchanged.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("MatrixTrayFeederType.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}

/*
 * Client-side proxy that mirrors one server record of a processing feeder type in read-only fields
 * and keeps the session cache and undo history in step with it. The constructors that take an OID
 * or a path call a retrying Load, which fetches a data object over a service channel and passes it
 * to LoadData. LoadData copies every value under LockObject, rebuilds the processing-division
 * list, reuses or replaces the electrical measuring capabilities child, and registers the instance
 * in the session's object cache. The get/set methods and FitPinToHole go straight to the service
 * inside a TransactionScope; the setters and FitPinToHole then call BusinessRuleReload instead of
 * writing the cached fields. The find and reference methods walk this object, its division list
 * and its capabilities child, then fall back to On... hooks, and IUndo.Undo swaps a recorded value
 * back into its field.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;

using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;

using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

using ProxyBizTypes = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using DTypes = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rest;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Marked serializable so instances can be stored and rebuilt. After deserialization,
    /// IDeserializationCallback.OnDeserialization sets the session, the cache entry and the parent
    /// links again.
    /// </summary>
    [Serializable]
    public sealed class ProcessingFeederType : StaticObjectBase, IFeederType, IRestrictionObjectBase, IObject, IDeserializationCallback, IProxy, IUndo
    {
        // Fields
        private ListProxy<FixedProcessingFeederDivision> _fieldProcessingDivisions;

        /// <summary>
        /// Stored exactly as received. This class never reads the individual bits: a value of 5
        /// only means that bits 0 and 2 are set, and nothing here checks or masks them.
        /// </summary>
        private System.Int32 _fieldSupportedProcessMaterialSubclasses = 0;

        /// <summary>
        /// Filled only by LoadData and Undo. No method in this class computes it, so it always
        /// reflects the last snapshot or the last undone change.
        /// </summary>
        private System.Double _fieldOffsetTrayTeachingToolY = 0;

        /// <summary>
        /// Child object. It is null whenever the loaded data carries no measuring capabilities.
        /// LoadData reloads the existing instance in place when the OID and the object type match,
        /// and replaces it otherwise.
        /// </summary>
        private ElectricalMeasuringCapabilities _fieldElectricalMeasuringCapabilities;

        /// <summary>
        /// The initial values below apply only to an instance built with the public constructor.
        /// Each LoadData overwrites every one of them and casts the service's integer codes to
        /// these enums without a range check, so a code that the enum does not define is kept as a
        /// raw enum value.
        /// </summary>
        private ProxyBizTypes.ResourceIDs _fieldBaseTypeID = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs.Undefined;
        /// <summary>
        /// Species starts as Processing and DeviceSpecies starts as Feeder. BaseTypeID and Subclass
        /// start as Undefined until data arrives.
        /// </summary>
        private ProxyBizTypes.FeederSpecies _fieldSpecies = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies.Processing;
        private ProxyBizTypes.FeederSubclass _fieldSubclass = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass.Undefined;
        private System.Int32 _fieldCode = 0;
        /// <summary>
        /// TrackStep and TrackCount start at 1, not 0, which matches the DefaultValue attributes on
        /// their properties.
        /// </summary>
        private System.Int32 _fieldTrackStep = 1;
        private System.Int32 _fieldTrackCount = 1;

        /// <summary>
        /// The hole offsets, sizes and zero-point offsets are cached copies. The matching Get
        /// methods ask the service instead, so the two can differ between a Set call and the next
        /// load.
        /// </summary>
        private System.Double _fieldOffsetHole1Hole2X = 0;

        private System.Double _fieldOffsetHole1Hole2Y = 0;

        private System.Double _fieldSizeY = 0;

        private System.Double _fieldSizeZ = 0;

        private System.Double _fieldSizeX = 0;

        private System.Double _fieldOffsetZeroPointX = 0;

        private System.Double _fieldOffsetZeroPointY = 0;

        private System.Double _fieldOffsetZeroPointZ = 0;

        /// <summary>
        /// HasTrackStep and TrackStep are separate fields. Neither one is derived from the other
        /// anywhere in this class.
        /// </summary>
        private System.Boolean _fieldHasTrackStep = false;

        /// <summary>
        /// Holds default(Color), which is Color.Empty, until LoadData copies data.Color.
        /// </summary>
        private System.Drawing.Color _fieldColor;

        private System.Boolean _fieldSupports0201 = false;

        private System.Int32 _fieldFeederGroup = 0;
        private ProxyBizTypes.DeviceSpecies _fieldDeviceSpecies = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies.Feeder;
        private ProxyBizTypes.FeederGeneration _fieldFeederGeneration = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration.Standard;

        private System.Double _fieldStaticCollisionBorderZ = 0;

        /// <summary>
        /// The only boolean field that starts as true. The DefaultValue(true) on
        /// AllowSetupByOptimizer agrees with it.
        /// </summary>
        private System.Boolean _fieldAllowSetupByOptimizer = true;

        private System.Boolean _fieldSupports01005 = false;

        /// <summary>
        /// Kept apart from TrackCount. This class never adds the two together, so any combined
        /// track width is computed elsewhere.
        /// </summary>
        private System.Int32 _fieldBlockedTracksRight = 0;

        private System.Boolean _fieldSupports03015 = false;

        private ProxyBizTypes.PickupSequenceHandling _fieldPickupSequenceHandling = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling.FixByOptimizer;

        /// <summary>
        /// Creates a detached instance: IsLoaded is true at once although no data was read. The
        /// fields keep their declared defaults, ProcessingDivisions stays null, and the constructor
        /// that takes a session is not used.
        /// </summary>
        public ProcessingFeederType()
        {
            IsLoaded = true;
        }

        /// <summary>
        /// The session goes to the base constructor before Load runs, because Load reads
        /// SessionInstance and obtains the channel through it.
        /// </summary>
        internal ProcessingFeederType(System.Int32 nOid, Session session)
            : base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Loads by path string. Unlike the OID constructor, Load(string) calls the channel without
        /// first checking whether the service is alive.
        /// </summary>
        internal ProcessingFeederType(System.String strPath, Session session)
            : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// Builds the proxy from a data object already in hand, so no service call is made and no
        /// retry loop runs.
        /// </summary>
        internal ProcessingFeederType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType data, Session session)
            : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// Takes the general base type and casts it directly. A data object of another type throws
        /// InvalidCastException. A null passes the cast and then fails inside LoadData when
        /// data.OID is read.
        /// </summary>
        internal ProcessingFeederType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
            : base(session)
        {
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType)data);
        }

        /// <summary>
        /// Every service call in this class uses the same retry form. tryCount is passed by
        /// reference to ReliableChannelHelper, the only code that can advance it, so the loop ends
        /// on break after success or once the helper has raised the count to
        /// MaxNumberOfRetryAttempts. If the loop runs out, the method returns without loading and
        /// raises nothing itself.
        /// </summary>
        private void Load(System.Int32 nOid)
        {
            var tryCount = 0;

            while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // While the session is marked dead and not initializing, the channel call is
                    // skipped. ForceCheckAlive probes the service and receives tryCount by
                    // reference, and continue goes back to the loop condition, so the probes count
                    // against the same attempt limit.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                        continue;
                    }

                    // A new channel is obtained for each attempt, because GetChannel asks
                    // SessionManager on every call.
                    var data = GetChannel().LoadNi(nOid);

                    LoadData(data);
                    // The session is marked alive only after LoadData has finished, so an
                    // exception while copying leaves the flag unchanged.
                    SessionInstance.IsServiceAlive = true;

                    break;
                }
                catch (System.ServiceModel.CommunicationException commEx)
                {
                    // Communication and socket failures are handed to the helper, which decides
                    // whether the loop tries again. No other handling happens here.
                    ReliableChannelHelper.HandleCommunicationError(ref tryCount, commEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
                }                    
                catch (Exception exc)
                {
                    // Any other exception is logged with the method name and rethrown unchanged,
                    // so the constructor that called Load fails with it.
                    Logger.DoLog("ProcessingFeederType.Load(int nOid): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Same retry loop as Load(int), keyed by path. There is no alive check here, so every
        /// attempt calls the channel directly and relies on the exception handlers to count
        /// failures.
        /// </summary>
        private void Load(System.String strPath)
        {
            var tryCount = 0;
            while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    var data = GetChannel().LoadNi(strPath);

                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;

                    break;
                }
                catch (System.ServiceModel.CommunicationException commEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref tryCount, commEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
                }                    
                catch (Exception exc)
                {
                    Logger.DoLog("ProcessingFeederType.Load(string strPath): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Entry point used by shared base-class code. Because it uses 'as', a data object of
        /// another type does nothing, unlike the casting constructor, which throws.
        /// </summary>
        internal override void LoadDataFromBase(ObjectBase data)
        {
            var data_ = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType;
            if (data_ != null)
            {
                LoadData(data_);
            }
        }

        /// <summary>
        /// Copies one server snapshot into this proxy. It holds LockObject for the whole copy, so
        /// two LoadData calls on the same instance never interleave their writes.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ProcessingFeederType data)
        {
            lock (LockObject)
            {
                // Logged before any check, so a call that is then skipped because the object is a
                // resource object still appears in the log.
                Logger.DoLog("Loading ProcessingFeederType with OID: {0}", data.OID);

                // Resource objects load only once. When both flags are set, the call returns
                // before changing any field, so Reload then fetches from the service but leaves
                // this instance unchanged.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // IsLoaded is false for the whole copy and becomes true only at the very end. If
                // any step below throws, the instance stays marked as not loaded.
                IsLoaded = false;

                // A negative OID is mapped through MapOids when the session has an entry, and the
                // mapped value is also written back into data. For example, data.OID -7 with
                // MapOids[-7] = 1520 becomes 1520. A negative OID without an entry is kept as it
                // is.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // SetOid runs before cache registration, because AddNamedObject below is keyed on
                // OID and must receive the mapped value.
                SetOid(data.OID);

                // The base-class fields load before the type-specific ones.
                base.LoadData(data);

                _fieldSupportedProcessMaterialSubclasses = data.SupportedProcessMaterialSubclasses;
                _fieldOffsetTrayTeachingToolY = data.OffsetTrayTeachingToolY;
                // Enum values arrive as *_Int integers and are cast back. C# accepts any integer
                // in such a cast, so an unknown code is stored rather than rejected.
                _fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)data.BaseTypeID_Int;
                _fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies)data.Species_Int;
                _fieldSubclass = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass)data.Subclass_Int;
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
                _fieldDeviceSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies)data.DeviceSpecies_Int;
                _fieldFeederGeneration = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration)data.FeederGeneration_Int;
                _fieldStaticCollisionBorderZ = data.StaticCollisionBorderZ;
                _fieldAllowSetupByOptimizer = data.AllowSetupByOptimizer;
                _fieldSupports01005 = data.Supports01005;
                _fieldBlockedTracksRight = data.BlockedTracksRight;
                _fieldSupports03015 = data.Supports03015;
                _fieldPickupSequenceHandling = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling)data.PickupSequenceHandling_Int;
                // Called on every load that gets this far, before the instance is added to the
                // cache.
                SetAsResourceObject();

                // The instance is registered under its final OID before the division and
                // capability helpers run, so the cache already holds it while the children are
                // created.
                SessionInstance.ObjectCache.AddNamedObject(OID, this);

                // A fresh list is built on each load, with this instance as its owner. A null
                // ProcessingDivisions in the data leaves the list empty rather than null.
                _fieldProcessingDivisions = new ListProxy<FixedProcessingFeederDivision>(SessionInstance, this, false, false);
                if (data.ProcessingDivisions != null)
                {
                    foreach (var loadData in data.ProcessingDivisions)
                    {
						// Each division is obtained from the session or created by the helper,
						// with the new list passed as its owner, and is then added through
						// AddInternal.
						var stObj = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.FixedProcessingFeederDivision, FixedProcessingFeederDivision>(SessionInstance, loadData, _fieldProcessingDivisions);
                        _fieldProcessingDivisions.AddInternal(stObj, -1);
                    }
                }
                if (data.ElectricalMeasuringCapabilities != null)
                {
                    // An existing child is reused only when both its OID and its object type code
                    // match the incoming data. It is then reloaded in place, so references to it
                    // stay valid. Otherwise, including when no child exists yet,
                    // GetOrCreateNonserver supplies an instance with this object as its parent.
                    if (_fieldElectricalMeasuringCapabilities != null && _fieldElectricalMeasuringCapabilities.OID == data.ElectricalMeasuringCapabilities.OID && (int)_fieldElectricalMeasuringCapabilities.ObjectType == data.ElectricalMeasuringCapabilities.ObjectType_Int)
                    {
						_fieldElectricalMeasuringCapabilities.LoadData(data.ElectricalMeasuringCapabilities);
                    }
                    else
                    {
						_fieldElectricalMeasuringCapabilities = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ElectricalMeasuringCapabilities, ElectricalMeasuringCapabilities>(SessionInstance, data.ElectricalMeasuringCapabilities, this, false);
                    }
                }
                else
                {
                    // Data without capabilities clears the child, so the
                    // ElectricalMeasuringCapabilities property returns null.
                    _fieldElectricalMeasuringCapabilities = null;
                }

                // The object type is set only after all fields and children are in place, and
                // OnLoadDataComplete then receives the same data with the copy finished.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.ProcessingFeederType);

                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Fetches a fresh snapshot by the current OID using the same retry loop as Load(int).
        /// LoadData's resource-object check decides whether the fetched data changes anything.
        /// </summary>
        public override void Reload()
        {
            var tryCount = 0;

            while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                        continue;
                    }

                    // OID is read on every attempt, so a remap done by a previous LoadData is the
                    // key used here.
                    var data = GetChannel().LoadNi(OID);

                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;

                    break;
                }
                catch (System.ServiceModel.CommunicationException commEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref tryCount, commEx, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException sockEx)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
                }                    
                catch (Exception exc)
                {
                    Logger.DoLog("ProcessingFeederType.Reload(): Got exception!", Logger.LogLevel.Error, exc);
                    throw;
                }
            }
        }

        /// <summary>
        /// Each model property in this class is a getter over the field that LoadData or Undo last
        /// wrote. None of them calls the service, and the Range and Default attributes are metadata
        /// that the getters do not enforce.
        /// </summary>
        [Documentation("Bit field which codes process material types, which are compatible with this device")]
        [DefaultValue(0)]
        [PropertyStereoType(DTypes.PropertyType.Primitive)]
		[Model(true)]
		public System.Int32 SupportedProcessMaterialSubclasses
		{
			get { return _fieldSupportedProcessMaterialSubclasses; }
        }

        [Documentation("Contains the processing divisions of the device")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [CollectionType("FixedProcessingFeederDivision", CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
        [PropertyStereoType(DTypes.PropertyType.Collection)]
		[Model(true)]
		public ListProxy<FixedProcessingFeederDivision> ProcessingDivisions
		{
			get { return _fieldProcessingDivisions; }
        }

        [Documentation("Calculates a pickup location y value relative to feeder origin")]
        [DefaultValue(0)]
        [PropertyStereoType(DTypes.PropertyType.Primitive)]
		[Model(true)]
		public System.Double OffsetTrayTeachingToolY
		{
			get { return _fieldOffsetTrayTeachingToolY; }
        }

        /// <summary>
        /// Null when the last loaded data had no capabilities. Undo can also restore or clear it.
        /// </summary>
        [Documentation("Capabilities of the electrical measuring. (null if not possible)")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PropertyStereoType(DTypes.PropertyType.Aggregate)]
		[Model(true)]
		public ElectricalMeasuringCapabilities ElectricalMeasuringCapabilities
		{
			get { return _fieldElectricalMeasuringCapabilities; }
        }

        [Documentation("Base ResourceID, System resource identifier for an original nozzletype (e.g., 412 PP)  or an original feeder type on which a user-defined nozzle or a user-defined feeder is based.")]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs.Undefined)]
		[Model(true)]
		public ProxyBizTypes.ResourceIDs BaseTypeID
		{
			get { return _fieldBaseTypeID; }
        }

        [Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSpecies.Processing)]
		[Model(true)]
		public ProxyBizTypes.FeederSpecies Species
		{
			get { return _fieldSpecies; }
        }

        [Documentation("Read only. Generic category of available feeder, which is further subdivided by Species.")]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSubclass.Undefined)]
		[Model(true)]
		public ProxyBizTypes.FeederSubclass Subclass
		{
			get { return _fieldSubclass; }
        }

        [Documentation("Read-only.  Required for backward compatibility with the Line Computer.")]
        [DefaultValue(0)]
        [PropertyStereoType(DTypes.PropertyType.Primitive)]
		[Model(true)]
		public System.Int32 Code
		{
			get { return _fieldCode; }
        }

        [Documentation("Read-only.  Different feeders have different widths and, therefore, require different feeder track steps when placing a feeder on a table.  For instance, a 12mm feeder is 6-tracks wide and has a track step of '6' while a 24mm feeder is 9-tracks wide and has a track step of '3.'Used to prevent feeders from being installed on incompatible tracks.")]
        [DefaultValue(1)]
        [PropertyStereoType(DTypes.PropertyType.Primitive)]
		[Model(true)]
		public System.Int32 TrackStep
		{
			get { return _fieldTrackStep; }
        }

        /// <summary>
        /// The declared range of 1 to 999 is not enforced: neither this getter nor LoadData clamps
        /// the value, so a server value outside the range is returned unchanged.
        /// </summary>
        [Documentation("Read only. Number of tracks that the feeder will occupy.")]
        [DefaultValue(1)]
        [PropertyStereoType(DTypes.PropertyType.Primitive)]
        [RangeValue(1, 999)]
		[Model(true)]
		public System.Int32 TrackCount
		{
			get { return _fieldTrackCount; }
        }

        [Documentation("Read-only x values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
        [DefaultValue(0)]
        [PropertyStereoType(DTypes.PropertyType.Primitive)]
		[Model(true)]
		public System.Double OffsetHole1Hole2X
		{
			// Cached value. GetOffsetHole1Hole2 reads the same quantity from the service instead.
			get { return _fieldOffsetHole1Hole2X; }
        }

        [Documentation("Read-only Y values that depend on the physical characteristics of the feeder and provide the feeder origin necessary when calculating pickup positions (PUPS) for particular components.")]
        [DefaultValue(0)]
        [PropertyStereoType(DTypes.PropertyType.Primitive)]
		[Model(true)]
		public System.Double OffsetHole1Hole2Y
		{
			get { return _fieldOffsetHole1Hole2Y; }
        }

        [Documentation("Y dimension (e.g., width) of an object (in mm's).")]
        [PropertyStereoType(DTypes.PropertyType.Primitive)]
        [DefaultValue(0)]
		[Model(true)]
		public System.Double SizeY
		{
			// SizeX, SizeY and SizeZ are the cached values. SetSize does not update them, so they
			// change only through a load or an undo.
			get { return _fieldSizeY; }
        }

        [Documentation("Read only. Z dimensions (height) of an object.")]
        [PropertyStereoType(DTypes.PropertyType.Primitive)]
        [DefaultValue(0)]
		[Model(true)]
		public System.Double SizeZ
		{
			get { return _fieldSizeZ; }
        }

        [Documentation("X dimension of an object (in mm's).")]
        [PropertyStereoType(DTypes.PropertyType.Primitive)]
        [DefaultValue(0)]
		[Model(true)]
		public System.Double SizeX
		{
			get { return _fieldSizeX; }
        }

        [Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [PropertyStereoType(DTypes.PropertyType.Primitive)]
        [DefaultValue(0)]
		[Model(true)]
		public System.Double OffsetZeroPointX
		{
			// The zero-point getters return cached values. SetOffsetZeroPoint writes to the
			// service and leaves them alone.
			get { return _fieldOffsetZeroPointX; }
        }

        [Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [PropertyStereoType(DTypes.PropertyType.Primitive)]
        [DefaultValue(0)]
		[Model(true)]
		public System.Double OffsetZeroPointY
		{
			get { return _fieldOffsetZeroPointY; }
        }

        [Documentation("Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.")]
        [PropertyStereoType(DTypes.PropertyType.Primitive)]
        [DefaultValue(0)]
		[Model(true)]
		public System.Double OffsetZeroPointZ
		{
			get { return _fieldOffsetZeroPointZ; }
        }

        [Documentation("Read-only.  True indicates if the feeder is assigned a track step, which is based on feeder width and assists with positioning a feeder on a table.  Default value: False.")]
        [DefaultValue(false)]
        [PropertyStereoType(DTypes.PropertyType.Primitive)]
		[Model(true)]
		public System.Boolean HasTrackStep
		{
			get { return _fieldHasTrackStep; }
        }

        [Documentation("Changes an object's color in SIPLACE Pro Desk.")]
        [PropertyStereoType(DTypes.PropertyType.Primitive)]
        [DefaultValue(null)]
		[Model(true)]
		public System.Drawing.Color Color
		{
			get { return _fieldColor; }
        }

        [Documentation("Returns 'True' if the feeder/nozzle/vision system/camera works with 201 components.  Default: False Notes:   Currently, only nozzles with a length ) 16.5 mm  support 0201 components.    Only MVS 340 supports 0201 components at this time.   DCA Cameras are 0201 capable.   Currently, only feeder 3x8_0201 supports 0201 components.")]
        [DefaultValue(false)]
        [PropertyStereoType(DTypes.PropertyType.Primitive)]
		[Model(true)]
		public System.Boolean Supports0201
		{
			get { return _fieldSupports0201; }
        }

        [Documentation("Determines the group of alternative feeders")]
        [DefaultValue(0)]
        [PropertyStereoType(DTypes.PropertyType.Primitive)]
		[Model(true)]
		public System.Int32 FeederGroup
		{
			get { return _fieldFeederGroup; }
        }

        [Documentation("")]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.DeviceSpecies.Feeder)]
		[Model(true)]
		public ProxyBizTypes.DeviceSpecies DeviceSpecies
		{
			get { return _fieldDeviceSpecies; }
        }

        [Documentation("Read-only.  Feeder generation")]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration.Standard)]
		[Model(true)]
		public ProxyBizTypes.FeederGeneration FeederGeneration
		{
			get { return _fieldFeederGeneration; }
        }

        [Documentation("Border which the feeder is standing into the machine in mm's.")]
        [DefaultValue(0)]
        [PropertyStereoType(DTypes.PropertyType.Primitive)]
        [RangeValue(0, 500)]
		[Model(true)]
		public System.Double StaticCollisionBorderZ
		{
			// The declared range of 0 to 500 is not checked here. The stored double is returned
			// exactly as loaded.
			get { return _fieldStaticCollisionBorderZ; }
        }

        [Documentation("Defines that the optimizer is allowed to setup a feeder automatically during a free optimization in case its needed to supply a component")]
        [DefaultValue(true)]
        [PropertyStereoType(DTypes.PropertyType.Primitive)]
		[Model(true)]
		public System.Boolean AllowSetupByOptimizer
		{
			get { return _fieldAllowSetupByOptimizer; }
        }

        [Documentation("Marks a Feeder Type as part of the 01005 advanced technology")]
        [DefaultValue(false)]
        [PropertyStereoType(DTypes.PropertyType.Primitive)]
		[Model(true)]
		public System.Boolean Supports01005
		{
			get { return _fieldSupports01005; }
        }

        [Documentation("Count of tracks, which are additional to the track count blocked on the right side of the feeder.")]
        [DefaultValue(0)]
        [PropertyStereoType(DTypes.PropertyType.Primitive)]
		[Model(true)]
		public System.Int32 BlockedTracksRight
		{
			get { return _fieldBlockedTracksRight; }
        }

        [Documentation("Marks a Feeder Type as part of the 03015 advanced technology")]
        [DefaultValue(false)]
        [PropertyStereoType(DTypes.PropertyType.Primitive)]
		[Model(true)]
		public System.Boolean Supports03015
		{
			get { return _fieldSupports03015; }
        }

        [Documentation("Determines how the station handles the pickup sequence given by the optimizer. (e.g. can be changed locally at station or not)")]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickupSequenceHandling.FixByOptimizer)]
		[Model(true)]
		public ProxyBizTypes.PickupSequenceHandling PickupSequenceHandling
		{
			get { return _fieldPickupSequenceHandling; }
        }

        /// <summary>
        /// Not cached: each read is a service round trip under the retry loop. It returns false if
        /// the loop ends without a successful call. Any exception other than a communication error
        /// is logged and rethrown.
        /// </summary>
        [Model(false)]
        public System.Boolean IsCustomObject
        {
            get
            {
                var returnValue = false;

				var tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
							continue;
						}

						// Keyed by OID, so an instance that has never been loaded asks the service
						// about whatever OID the base class holds.
						returnValue = GetChannel().get_IsCustomObject(OID);

						SessionInstance.IsServiceAlive = true;

						break;
					}
					catch (System.ServiceModel.CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, commEx, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
					}                    
                    catch (Exception exc)
                    {
                        Logger.DoLog("ProcessingFeederType:bool IsCustomObject: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }

                return returnValue;
            }
        }

        // Properties : Server Property        
        [Model(false)]
        public ProxyBizTypes.ResourceIDs BaseResourceObjectId
        {
            // Read live from the service on each access, unlike the cached BaseTypeID property.
            // The integer reply is cast to ResourceIDs, and Undefined is returned if no attempt
            // succeeds.
            get
            {
                var returnValue = ProxyBizTypes.ResourceIDs.Undefined;

				var tryCount = 0;
				while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
							ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
							continue;
						}

						returnValue = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)GetChannel().get_BaseResourceObjectId_Int(OID);

						SessionInstance.IsServiceAlive = true;

						break;
					}
					catch (System.ServiceModel.CommunicationException commEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, commEx, SessionInstance);
					}
					catch (System.Net.Sockets.SocketException sockEx)
					{
						ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
					}                    
                    catch (Exception exc)
                    {
                        Logger.DoLog("ProcessingFeederType:ProxyBizTypes.ResourceIDs BaseResourceObjectId: Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                    }
                }

                return returnValue;
			}
		}
		
        // Getter/Setter methods
        public void GetSize(out System.Double pdX, out System.Double pdY, out System.Double pdZ)
        {
            // Reads the dimensions from the service rather than from the Size fields, so the
            // result can differ from SizeX, SizeY and SizeZ until the next load. The out values
            // are set to 0 first and copied from the locals after the loop.
            try
            {
                var ptdX = default(System.Double);
                var ptdY = default(System.Double);
                var ptdZ = default(System.Double);
                pdX = default(System.Double);
                pdY = default(System.Double);
                pdZ = default(System.Double);

                // The channel call runs inside a TransactionScope on this session. Commit is
                // reached only after the values have been copied, so an exception leaves the using
                // block and disposes the scope without committing.
                using (var trans = new TransactionScope(SessionInstance))
                {
                    // Only communication and socket errors are retried inside this loop. Any other
                    // exception leaves both the loop and the transaction and reaches the outer
                    // catch, which logs and rethrows it.
                    var tryCount = 0;
                    while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }

                            GetChannel().GetSize(OID, out ptdX, out ptdY, out ptdZ);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
                        }
                    }

                    // If the loop ends without a successful call, the locals still hold 0, so the
                    // caller receives 0, 0, 0.
                    pdX = ptdX;
                    pdY = ptdY;
                    pdZ = ptdZ;

                    trans.Commit();
                }
            }
            catch(Exception exc)
            {
                Logger.DoLog("ProcessingFeederType.GetSize(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Sends new dimensions to the service inside a transaction and calls the business-rule
        /// hook only afterwards. The cached Size fields are not written here.
        /// </summary>
        public void SetSize( System.Double dX, System.Double dY, System.Double dZ)
        {
            try
            {
                var ptdX = dX;
                var ptdY = dY;
                var ptdZ = dZ;
                using (var trans = new TransactionScope(SessionInstance))
                {
                    var tryCount = 0;
                    while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }

                            // The parameters are copied into locals first and the locals are sent.
                            // The hook below receives the original arguments.
                            GetChannel().SetSize(OID, ptdX, ptdY, ptdZ);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
                        }
                    }

                    // Commit is reached even when every attempt failed, because the loop ends on
                    // the count without an exception.
                    trans.Commit();
                }
                // Runs after the using block, so the transaction is already committed and disposed
                // when BusinessRuleReload runs. It is skipped if any earlier step throws.
                OnSetSizeBusinessRuleCheck(dX, dY, dZ);
            }
            catch(Exception exc)
            {
                Logger.DoLog("ProcessingFeederType.SetSize(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Same flow as GetSize for the two hole offsets, read from the service rather than from
        /// OffsetHole1Hole2X and OffsetHole1Hole2Y.
        /// </summary>
        public void GetOffsetHole1Hole2(out System.Double pdX, out System.Double pdY)
        {
            try
            {
                var ptdX = default(System.Double);
                var ptdY = default(System.Double);
                pdX = default(System.Double);
                pdY = default(System.Double);

                using (var trans = new TransactionScope(SessionInstance))
                {
                    var tryCount = 0;
                    while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }

                            GetChannel().GetOffsetHole1Hole2(OID, out ptdX, out ptdY);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
                        }
                    }

                    pdX = ptdX;
                    pdY = ptdY;

                    trans.Commit();
                }
            }
            catch(Exception exc)
            {
                Logger.DoLog("ProcessingFeederType.GetOffsetHole1Hole2(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Same flow as SetSize: a service write in a transaction, then the business-rule hook with
        /// the caller's values.
        /// </summary>
        public void SetOffsetHole1Hole2( System.Double dX, System.Double dY)
        {
            try
            {
                var ptdX = dX;
                var ptdY = dY;
                using (var trans = new TransactionScope(SessionInstance))
                {
                    var tryCount = 0;
                    while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }

                            GetChannel().SetOffsetHole1Hole2(OID, ptdX, ptdY);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
                        }
                    }

                    trans.Commit();
                }
                OnSetOffsetHole1Hole2BusinessRuleCheck(dX, dY);
            }
            catch(Exception exc)
            {
                Logger.DoLog("ProcessingFeederType.SetOffsetHole1Hole2(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Reads the three zero-point offsets live from the service, with the same transaction and
        /// retry flow as GetSize.
        /// </summary>
        public void GetOffsetZeroPoint(out System.Double pdX, out System.Double pdY, out System.Double pdZ)
        {
            try
            {
                var ptdX = default(System.Double);
                var ptdY = default(System.Double);
                var ptdZ = default(System.Double);
                pdX = default(System.Double);
                pdY = default(System.Double);
                pdZ = default(System.Double);

                using (var trans = new TransactionScope(SessionInstance))
                {
                    var tryCount = 0;
                    while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }

                            GetChannel().GetOffsetZeroPoint(OID, out ptdX, out ptdY, out ptdZ);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
                        }
                    }

                    pdX = ptdX;
                    pdY = ptdY;
                    pdZ = ptdZ;

                    trans.Commit();
                }
            }
            catch(Exception exc)
            {
                Logger.DoLog("ProcessingFeederType.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Writes the zero-point offsets through the service. The OffsetZeroPoint fields keep their
        /// cached values until the object is refreshed.
        /// </summary>
        public void SetOffsetZeroPoint( System.Double dX, System.Double dY, System.Double dZ)
        {
            try
            {
                var ptdX = dX;
                var ptdY = dY;
                var ptdZ = dZ;
                using (var trans = new TransactionScope(SessionInstance))
                {
                    var tryCount = 0;
                    while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }

                            GetChannel().SetOffsetZeroPoint(OID, ptdX, ptdY, ptdZ);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
                        }
                    }

                    trans.Commit();
                }
                OnSetOffsetZeroPointBusinessRuleCheck(dX, dY, dZ);
            }
            catch(Exception exc)
            {
                Logger.DoLog("ProcessingFeederType.SetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        // Operations
        public System.Boolean FitPinToHole( System.Double dDistLeft, System.Double dDistRight, out ProxyBizTypes.FeederHoleNumber pnHole)
        {
            // Asks the service which feeder hole fits the two pin distances. The service returns a
            // boolean and puts the hole in an integer out value. Both are copied after the loop
            // and then passed through the business-rule hook.
            try
            {
                var dist_left = (System.Double) dDistLeft;
                var dist_right = (System.Double) dDistRight;
                var hole = default(System.Int32);
                // pnHole starts as Undefined and is replaced after the loop by the cast of hole.
                // When no attempt succeeds, hole is still 0, so the caller gets
                // (FeederHoleNumber)0 and false.
                pnHole = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederHoleNumber.Undefined;
                var proxyReturn = false;
                var pItoReturn = default(System.Boolean);

                using (var trans = new TransactionScope(SessionInstance))
                {
                    var tryCount = 0;
                    while (tryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref tryCount);
                                continue;
                            }

                            pItoReturn = GetChannel().FitPinToHole_Int(OID, dist_left, dist_right, out hole);

                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException commEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, commEx, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sockEx)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref tryCount, sockEx, SessionInstance);
                        }
                    }

                    // The service answers with a plain integer. The cast does not check that the
                    // value is a defined FeederHoleNumber.
                    pnHole = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederHoleNumber)(hole);
                    proxyReturn = pItoReturn;

                    trans.Commit();
                }

                // The hook runs outside the transaction and could change both the result and
                // pnHole. In this class it only triggers BusinessRuleReload and returns
                // proxyReturn unchanged.
                proxyReturn = OnFitPinToHole_IntBusinessRuleCheck(proxyReturn, dDistLeft, dDistRight, ref pnHole);
                return proxyReturn;
            }
            catch(Exception exc)
            {
                Logger.DoLog("ProcessingFeederType.FitPinToHole_Int(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        
        // Channel creation
        private IProcessingFeederType GetChannel()
        {
            // A channel is requested from SessionManager on every call, keyed by the interface
            // name string and this session. Nothing is stored in the instance, so each retry
            // attempt obtains the channel again.
            var channel = SessionManager.GetChannel<IProcessingFeederType>("IProcessingFeederType", SessionInstance);
            return channel;
        }        

        /// <summary>
        /// Exposes the same channel through IProxy for callers that need the raw service interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Logging wrapper around InternalFindObject. The start is logged only at debug level, but
        /// the outcome is always logged in the finally block. When the search throws, the error is
        /// logged and the finally block still writes "did not find" before the exception continues.
        /// </summary>
        public override IObject FindObject(Int32 nOid)
        {
            IObject retVal = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());

            try
            {
                retVal = InternalFindObject(nOid);
            }
            catch(Exception exc)
            {
                Logger.DoLog("ProcessingFeederType.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (retVal != null)
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, ToString());
                else
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
            }
            return retVal;
        }

        /// <summary>
        /// Same wrapper for the deep search, which also looks inside the division list and the
        /// capabilities child.
        /// </summary>
        public override IObject FindObjectDeep(Int32 nOid)
        {
            IObject retVal = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());

            try
            {
                retVal = InternalFindObjectDeep(nOid);
            }
            catch(Exception exc)
            {
                Logger.DoLog("ProcessingFeederType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (retVal != null)
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, ToString());
                else
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
            }
            return retVal;
        }

        /// <summary>
        /// dictServerObjects is checked first because the finally block reads its Count.
        /// InternalGetChildServerObjects adds nothing for this type, so the logged count is the
        /// number of entries the caller passed in.
        /// </summary>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception exc)
            {
                Logger.DoLog("ProcessingFeederType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// The null check matches GetChildServerObjects. The internal override is empty, so the
        /// list comes back unchanged.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch(Exception exc)
            {
                Logger.DoLog("ProcessingFeederType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Server-object search with the same logging pattern as FindObject.
        /// </summary>
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            IObject retVal = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());

            try
            {
                retVal = InternalFindServerObject(nServerObjectId);
            }
            catch(Exception exc)
            {
                Logger.DoLog("ProcessingFeederType.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                if (retVal != null)
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, ToString());
                else
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
            }
            return retVal;
        }

        /// <summary>
        /// Reference test wrapper. The finally block logs the result, which is still false when the
        /// internal call threw.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            Boolean bRetVal = false;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());

            try
            {
                bRetVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception exc)
            {
                Logger.DoLog("ProcessingFeederType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, ToString());
            }
            return bRetVal;
        }

        // Rollback functionality
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first recorded property in the operation is used. Its Id selects the field,
            // and its Value holds the value to restore.
            var childProperty = operation[0];
            var id = childProperty.Id;
            var originalValue = childProperty.Value;
            switch (id)
            {
                // Each case swaps values. For example, a field holding 5 with a recorded value of
                // 3 ends with the field at 3 and the operation holding 5.
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_SupportedProcessMaterialSubclasses:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSupportedProcessMaterialSubclasses + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueSupportedProcessMaterialSubclasses = _fieldSupportedProcessMaterialSubclasses;
                    // The cast unboxes, so the recorded object must be a boxed Int32. A boxed
                    // value of any other numeric type throws InvalidCastException.
                    _fieldSupportedProcessMaterialSubclasses = (System.Int32)(originalValue);
                    originalValue = valueSupportedProcessMaterialSubclasses;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_OffsetTrayTeachingToolY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetTrayTeachingToolY + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueOffsetTrayTeachingToolY = _fieldOffsetTrayTeachingToolY;
                    // The same rule holds for doubles: only a boxed Double unboxes here. A boxed
                    // integer recorded for this property would throw.
                    _fieldOffsetTrayTeachingToolY = (System.Double)(originalValue);
                    originalValue = valueOffsetTrayTeachingToolY;
                    break;
                // Child objects need cache and parent upkeep as well as the field swap. The
                // outgoing child is detached, and the incoming one is attached to this instance.
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_ElectricalMeasuringCapabilities:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldElectricalMeasuringCapabilities + "] Orig Value = [" + originalValue + "].", "Undo");
                    // The current child is detached only when it differs from the one being
                    // restored, so restoring the same instance keeps its cache entries.
                    if (_fieldElectricalMeasuringCapabilities != null && _fieldElectricalMeasuringCapabilities != (ElectricalMeasuringCapabilities)originalValue)
                    {
                        _fieldElectricalMeasuringCapabilities.RemoveFromSubObjectCacheAndSetParentNull();
                    }

                    var valueElectricalMeasuringCapabilities = _fieldElectricalMeasuringCapabilities;
                    _fieldElectricalMeasuringCapabilities = (ElectricalMeasuringCapabilities)originalValue;

                    // A null restored value leaves the property null and skips the parent and
                    // cache steps.
                    if (_fieldElectricalMeasuringCapabilities != null)
                    {
                        _fieldElectricalMeasuringCapabilities.SetParent(this, false, true);
                        _fieldElectricalMeasuringCapabilities.AddToServerObjectSubObjectCache(this);
                    }

                    originalValue = valueElectricalMeasuringCapabilities;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_BaseTypeID:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldBaseTypeID + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueBaseTypeID = _fieldBaseTypeID;
                    _fieldBaseTypeID = (ProxyBizTypes.ResourceIDs)(originalValue);
                    originalValue = valueBaseTypeID;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_Species:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSpecies + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueSpecies = _fieldSpecies;
                    _fieldSpecies = (ProxyBizTypes.FeederSpecies)(originalValue);
                    originalValue = valueSpecies;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_Subclass:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSubclass + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueSubclass = _fieldSubclass;
                    _fieldSubclass = (ProxyBizTypes.FeederSubclass)(originalValue);
                    originalValue = valueSubclass;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_Code:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldCode + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueCode = _fieldCode;
                    _fieldCode = (System.Int32)(originalValue);
                    originalValue = valueCode;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_TrackStep:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldTrackStep + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueTrackStep = _fieldTrackStep;
                    _fieldTrackStep = (System.Int32)(originalValue);
                    originalValue = valueTrackStep;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_TrackCount:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldTrackCount + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueTrackCount = _fieldTrackCount;
                    _fieldTrackCount = (System.Int32)(originalValue);
                    originalValue = valueTrackCount;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_OffsetHole1Hole2X:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetHole1Hole2X + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueOffsetHole1Hole2X = _fieldOffsetHole1Hole2X;
                    _fieldOffsetHole1Hole2X = (System.Double)(originalValue);
                    originalValue = valueOffsetHole1Hole2X;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_OffsetHole1Hole2Y:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetHole1Hole2Y + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueOffsetHole1Hole2Y = _fieldOffsetHole1Hole2Y;
                    _fieldOffsetHole1Hole2Y = (System.Double)(originalValue);
                    originalValue = valueOffsetHole1Hole2Y;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_SizeY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueSizeY = _fieldSizeY;
                    _fieldSizeY = (System.Double)(originalValue);
                    originalValue = valueSizeY;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_SizeZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSizeZ + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueSizeZ = _fieldSizeZ;
                    _fieldSizeZ = (System.Double)(originalValue);
                    originalValue = valueSizeZ;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_SizeX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueSizeX = _fieldSizeX;
                    _fieldSizeX = (System.Double)(originalValue);
                    originalValue = valueSizeX;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_OffsetZeroPointX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueOffsetZeroPointX = _fieldOffsetZeroPointX;
                    _fieldOffsetZeroPointX = (System.Double)(originalValue);
                    originalValue = valueOffsetZeroPointX;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_OffsetZeroPointY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueOffsetZeroPointY = _fieldOffsetZeroPointY;
                    _fieldOffsetZeroPointY = (System.Double)(originalValue);
                    originalValue = valueOffsetZeroPointY;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_OffsetZeroPointZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetZeroPointZ + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueOffsetZeroPointZ = _fieldOffsetZeroPointZ;
                    _fieldOffsetZeroPointZ = (System.Double)(originalValue);
                    originalValue = valueOffsetZeroPointZ;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_HasTrackStep:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldHasTrackStep.ToString() + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueHasTrackStep = _fieldHasTrackStep;
                    _fieldHasTrackStep = (System.Boolean)(originalValue);
                    originalValue = valueHasTrackStep;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_Color:
                    // Color is a struct, so the recorded object must be a boxed Color for this
                    // unboxing cast to succeed.
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldColor + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueColor = _fieldColor;
                    _fieldColor = (System.Drawing.Color)(originalValue);
                    originalValue = valueColor;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_Supports0201:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSupports0201.ToString() + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueSupports0201 = _fieldSupports0201;
                    _fieldSupports0201 = (System.Boolean)(originalValue);
                    originalValue = valueSupports0201;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_FeederGroup:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldFeederGroup + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueFeederGroup = _fieldFeederGroup;
                    _fieldFeederGroup = (System.Int32)(originalValue);
                    originalValue = valueFeederGroup;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_DeviceSpecies:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldDeviceSpecies + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueDeviceSpecies = _fieldDeviceSpecies;
                    _fieldDeviceSpecies = (ProxyBizTypes.DeviceSpecies)(originalValue);
                    originalValue = valueDeviceSpecies;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_FeederGeneration:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldFeederGeneration + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueFeederGeneration = _fieldFeederGeneration;
                    _fieldFeederGeneration = (ProxyBizTypes.FeederGeneration)(originalValue);
                    originalValue = valueFeederGeneration;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_StaticCollisionBorderZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldStaticCollisionBorderZ + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueStaticCollisionBorderZ = _fieldStaticCollisionBorderZ;
                    _fieldStaticCollisionBorderZ = (System.Double)(originalValue);
                    originalValue = valueStaticCollisionBorderZ;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_AllowSetupByOptimizer:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldAllowSetupByOptimizer.ToString() + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueAllowSetupByOptimizer = _fieldAllowSetupByOptimizer;
                    _fieldAllowSetupByOptimizer = (System.Boolean)(originalValue);
                    originalValue = valueAllowSetupByOptimizer;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_Supports01005:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSupports01005.ToString() + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueSupports01005 = _fieldSupports01005;
                    _fieldSupports01005 = (System.Boolean)(originalValue);
                    originalValue = valueSupports01005;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_BlockedTracksRight:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldBlockedTracksRight + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueBlockedTracksRight = _fieldBlockedTracksRight;
                    _fieldBlockedTracksRight = (System.Int32)(originalValue);
                    originalValue = valueBlockedTracksRight;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_Supports03015:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldSupports03015.ToString() + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valueSupports03015 = _fieldSupports03015;
                    _fieldSupports03015 = (System.Boolean)(originalValue);
                    originalValue = valueSupports03015;
                    break;
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.ProcessingFeederType_PickupSequenceHandling:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + id + "] Value ] [" + _fieldPickupSequenceHandling + "] Orig Value = [" + originalValue + "].", "Undo");
                    var valuePickupSequenceHandling = _fieldPickupSequenceHandling;
                    _fieldPickupSequenceHandling = (ProxyBizTypes.PickupSequenceHandling)(originalValue);
                    originalValue = valuePickupSequenceHandling;
                    break;
                // Ids that this switch does not handle go to OnCustomUndo. Its return value
                // becomes the value stored back into the operation.
                default:
                    originalValue = OnCustomUndo(id, originalValue);
                    break;
            }
            // Writing the replaced value back into the operation lets the same operation be
            // applied again to swap the values the other way.
            childProperty.Value = originalValue;
            
            }                                

		#region Internal Find, GetObjects, IsReferenced
                          
        /// <summary>
        /// Matches this instance or defers to InternalFindSubObject. Unlike the deep search, it
        /// does not walk ProcessingDivisions or the capabilities child here.
        /// </summary>
        public override IObject InternalFindObject(Int32 nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }
                
                return InternalFindSubObject(nOid);
            }
            catch(Exception exc)
            {
                Logger.DoLog("ProcessingFeederType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Search order is this instance, inside the division list, the list object by its own OID,
        /// inside the capabilities child, the child by its OID, then OnInternalFindObjectDeep. The
        /// first hit wins, so an OID found in two places returns the earlier one.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            try
            {
                IObject objFound = null;

                if (OID == nOid)
                {
                    return this;
                }
                // The null check matters for an instance from the public constructor, whose list
                // is never created until a load.
                if (_fieldProcessingDivisions != null)
                {
                    objFound = _fieldProcessingDivisions.InternalFindObjectDeep(nOid);
                    if (objFound != null)
                    {
                        return objFound;
                    }
                    if (_fieldProcessingDivisions.OID == nOid)
                    {
                        return _fieldProcessingDivisions;
                    }
                }
                if (_fieldElectricalMeasuringCapabilities != null)
                {
                    objFound = _fieldElectricalMeasuringCapabilities.InternalFindObjectDeep(nOid);
                    if (objFound != null)
                    {
                        return objFound;
                    }
                    if (_fieldElectricalMeasuringCapabilities.OID == nOid)
                    {
                        return _fieldElectricalMeasuringCapabilities;
                    }
                }

                objFound = OnInternalFindObjectDeep(nOid);
                return objFound;
            }
            catch(Exception exc)
            {
                Logger.DoLog("ProcessingFeederType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Checks this instance, then the division list's and the capabilities child's own server
        /// searches, then the hook. Unlike the deep search, it does not compare the list's own OID.
        /// </summary>
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            try
            {
                IObject retVal = null;
                if (OID == nServerObjectId)
                {
                    return this;
                }
                if ( _fieldProcessingDivisions != null)
                {
                    retVal = _fieldProcessingDivisions.InternalFindServerObject(nServerObjectId);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }
                if ( _fieldElectricalMeasuringCapabilities != null)
                {
                    retVal = _fieldElectricalMeasuringCapabilities.InternalFindServerObject(nServerObjectId);
                    if (retVal != null)
                    {
                        return retVal;
                    }
                }

                retVal = OnInternalFindServerObject(nServerObjectId);
                return retVal;
            }
            catch(Exception exc)
            {
                Logger.DoLog("ProcessingFeederType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Empty override, so this type adds no child server objects at any hierarchy level.
        /// </summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
        }
                          
        /// <summary>
        /// Also empty: no sub-objects are listed, not even the divisions or the capabilities child.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }
                
        /// <summary>
        /// Returns true on the first match, in the same order as the deep find: self, inside the
        /// divisions, the list's OID, inside the capabilities child, its OID, then the hook.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return true;
                }
                if (_fieldProcessingDivisions != null)
                {
                    if (_fieldProcessingDivisions.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldProcessingDivisions.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldElectricalMeasuringCapabilities != null)
                {
                    if (_fieldElectricalMeasuringCapabilities.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldElectricalMeasuringCapabilities.OID == nOid)
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception exc)
            {
                Logger.DoLog("ProcessingFeederType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }        

		#endregion          
    
        // Business rule callbacks 
        private void OnSetSizeBusinessRuleCheck(double dX, double dY, double dZ)
        {
            // Every setter and FitPinToHole ends in BusinessRuleReload. The argument values reach
            // these hooks but are not used by them.
            BusinessRuleReload();
        }
              
        private void OnSetOffsetHole1Hole2BusinessRuleCheck(double dX, double dY)
        {
            // Same reload for the hole-offset setter. It runs only after a committed transaction
            // and only if nothing threw earlier.
            BusinessRuleReload();
        }
              
        private void OnSetOffsetZeroPointBusinessRuleCheck(double dX, double dY, double dZ)
        {
            // Zero-point setter hook. Like the other two setter hooks, it ignores its arguments.
            BusinessRuleReload();
        }
              
        /// <summary>
        /// Returns proxyReturn unchanged and leaves pnHole as FitPinToHole set it, even though the
        /// signature would allow changing both.
        /// </summary>
        private Boolean OnFitPinToHole_IntBusinessRuleCheck(Boolean proxyReturn, double dDistLeft, double dDistRight, ref ProxyBizTypes.FeederHoleNumber pnHole)
        {
            BusinessRuleReload();
            return proxyReturn;
        }

        /// <summary>
        /// Always returns null for this type. Callers of ToReserveType must handle a null result.
        /// </summary>
        public IReserveType ToReserveType()
        {
            return null;
        }

        /// <summary>
        /// Restores the session wiring after deserialization. The session is taken from the static
        /// Session.InitializingSessionForDeserialization, which must already be set when the
        /// runtime calls this callback.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Cache registration happens only when _session is non-null and the object is a
            // resource object. It uses AddStaticObject, while LoadData uses AddNamedObject.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID, this);
            }

            // Parent links are rebuilt last, after the session and the cache entry are in place.
            SetParentsAfterDeserialization();
        }
    }
}

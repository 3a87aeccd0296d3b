#region using

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Windows.Forms;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Enums;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Validation;
using DataTableType = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TableType;


#endregion using

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// This class represents a TableType type.
    /// </summary>
    [Serializable]
    public sealed class TableType : StaticObjectBase,
                                    IDeserializationCallback,
                                    IProxy,
                                    IUndo
    {
        /// <summary>
        /// Represents the TableType PinWidth field.
        /// </summary>
        private double _fieldPinWidth = 31;

        /// <summary>
        /// Represents the TableType TableLocations field.
        /// </summary>
        private ListProxy<TableLocation> _fieldTableLocations;

        /// <summary>
        /// Represents the TableType DefaultFeederTracks field.
        /// </summary>
        private int _fieldDefaultFeederTracks = 6;

        /// <summary>
        /// Represents the TableType TrackCount field.
        /// </summary>
        private int _fieldTrackCount = 0;

        /// <summary>
        /// Represents the TableType ID field.
        /// </summary>
        private DataTableType _fieldID = DataTableType.Undefined;

        /// <summary>
        /// Represents the TableType SizeX field.
        /// </summary>
        private double _fieldSizeX = 0;

        /// <summary>
        /// Represents the TableType SizeY field.
        /// </summary>
        private double _fieldSizeY = 0;

        /// <summary>
        /// Represents the TableType SizeZ field.
        /// </summary>
        private double _fieldSizeZ = 0;

        /// <summary>
        /// Represents the TableType OffsetZeroPointX field.
        /// </summary>
        private double _fieldOffsetZeroPointX = 0;

        /// <summary>
        /// Represents the TableType OffsetZeroPointY field.
        /// </summary>
        private double _fieldOffsetZeroPointY = 0;

        /// <summary>
        /// Represents the TableType OffsetZeroPointZ field.
        /// </summary>
        private double _fieldOffsetZeroPointZ = 0;

        /// <summary>
        /// Represents the TableType DrawPoints field.
        /// </summary>
        private DictionaryProxy<int, Point3d> _fieldDrawPoints;

        /// <summary>
        /// Represents the TableType AllowedFeederTypes field.
        /// </summary>
        private DictionaryProxy<ResourceIDs, StartEndTrackArea> _fieldAllowedFeederTypes;

        /// <summary>
        /// Represents the TableType OffsetPinOneX field.
        /// </summary>
        private double _fieldOffsetPinOneX = 0;

        /// <summary>
        /// Represents the TableType OffsetPinOneY field.
        /// </summary>
        private double _fieldOffsetPinOneY = 0;

        /// <summary>
        /// Represents the TableType SupportedFeederGeneration field.
        /// </summary>
        private FeederGeneration _fieldSupportedFeederGeneration = FeederGeneration.Standard;

        /// <summary>
        /// Represents the TableType BaseTypeID field.
        /// </summary>
        private ResourceIDs _fieldBaseTypeID = ResourceIDs.Undefined;

        /// <summary>
        /// Represents the TableType StationDeviceId field.
        /// </summary>
        private int _fieldStationDeviceId = 0;

        /// <summary>
        /// Represents the TableType SupportsSplitTableMode field.
        /// </summary>
        private bool _fieldSupportsSplitTableMode = false;

        /// <summary>
        /// Represents the TableType MinimumFeederTrackStep field.
        /// </summary>
        private int _fieldMinimumFeederTrackStep = 1;

        /// <summary>
        /// Represents the TableType TrackPinOffset field.
        /// </summary>
        private int _fieldTrackPinOffset = 0;

        /// <summary>
        /// Represents the TableType OffsetPinToTrackEdge field.
        /// </summary>
        private double _fieldOffsetPinToTrackEdge = 0;

        /// <summary>
        /// Represents the TableType FixedAssembled field.
        /// </summary>
        private bool _fieldFixedAssembled = false;

        /// <summary>
        /// Initializes a new instance of the TableType class.
        /// </summary>
        public TableType() : base()
        {
            // A parameterless instance is marked as loaded without any server call. Its fields
            // keep their initializers: PinWidth 31, DefaultFeederTracks 6, MinimumFeederTrackStep
            // 1, everything else zero, false or Undefined, and the three collections null. These
            // initializers match the DefaultValue attributes on the properties, which
            // ComponentModel tools compare against, so change both together.
            IsLoaded = true;
        }

        /// <summary>
        /// Initializes a new instance of the TableType class. DO NOT USE! This constructor is for the framework use only!
        /// </summary>
        /// <param name="nOid">The requested OID.</param>
        /// <param name="session">The session of the object.</param>
        /// <exception cref="System.ServiceModel.CommunicationException"></exception>
        /// <exception cref="System.Net.Sockets.SocketException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        /// <exception cref="System.ServiceModel.FaultException{ProcessFault}"></exception>
        internal TableType(int nOid, Session session) : base(session)
        {
            // The load runs inside the constructor. Any exception that is not handled as a
            // communication error therefore leaves the constructor itself.
            Load(nOid);
        }

        /// <summary>
        /// Initializes a new instance of the TableType class. DO NOT USE! This constructor is for the framework use only!
        /// </summary>
        /// <param name="strPath">The path of the object.</param>
        /// <param name="session">The session of the object.</param>
        /// <exception cref="System.ServiceModel.CommunicationException"></exception>
        /// <exception cref="System.Net.Sockets.SocketException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        /// <exception cref="System.ServiceModel.FaultException{ProcessFault}"></exception>
        internal TableType(string strPath, Session session) : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// Initializes a new instance of the TableType class. DO NOT USE! This constructor is for the framework use only!
        /// </summary>
        /// <param name="data">The datacontact.</param>
        /// <param name="session">The session of the object.</param>
        internal TableType(Contracts.Data.Business.Objects.TableType data, Session session) : base(session)
        {
            // data must not be null, because LoadData reads data.OID before any other check.
            LoadData(data);
        }

        /// <summary>
        /// Initializes a new instance of the TableType class. DO NOT USE! This constructor is for the framework use only!
        /// </summary>
        /// <param name="data">The datacontact.</param>
        /// <param name="session">The session of the object.</param>
        internal TableType(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
        {
            // The explicit cast throws InvalidCastException when data is a NamedObjectBase of
            // another contract type. Unlike LoadDataFromBase, nothing is skipped silently here.
            LoadData((Contracts.Data.Business.Objects.TableType)data);
        }

        /// <summary>
        /// Populates the members of TableType class with values of the other TableType object.
        /// </summary>
        /// <param name="nOid">The requested OID.</param>
        /// <exception cref="System.ServiceModel.CommunicationException"></exception>
        /// <exception cref="System.Net.Sockets.SocketException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        /// <exception cref="System.ServiceModel.FaultException{ProcessFault}"></exception>
        private void Load(int nOid)
        {
            // lCount is the retry budget for this call. ForceCheckAlive and
            // HandleCommunicationError both receive it by reference, so they decide how quickly
            // the loop ends. For example, if each handled failure raises it by one and
            // MaxNumberOfRetryAttempts is 3, the third failure in a row ends the loop. With a
            // limit of zero or less, the body never runs and nothing is requested from the server.
            int lCount = 0;
            while (lCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // If the service is not known to be alive and the session is not initializing,
                    // this pass only probes the service and makes no load request; the load is
                    // tried again on a later pass. While the session is initializing, the request
                    // is made even if the service is flagged as not alive.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCount);
                    }
                    else
                    {
                        LoadData(GetChannel().LoadNi(nOid));
                        // A successful call sets the alive flag on the session. Other calls
                        // sharing this session then skip the probe branch.
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (CommunicationException e)
                {
                    // In WCF, FaultException and FaultException<T> derive from
                    // CommunicationException. Faults returned by the server therefore also go
                    // through HandleCommunicationError and count against the retry budget; they do
                    // not reach the general handler below.
                    ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                }
                // Customer charges IOException to be not a CommunicationException thus we need to manually catch SocketException
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                }
                catch (Exception e)
                {
                    // Any exception that is neither a CommunicationException nor a SocketException
                    // is logged and rethrown at once, with no further attempt.
                    Logger.DoLog("TableType.Load(int nOid): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// Populates the members of TableType class with values of the other TableType object.
        /// </summary>
        /// <param name="strPath">The path of the requested object.</param>
        /// <exception cref="System.ServiceModel.CommunicationException"></exception>
        /// <exception cref="System.Net.Sockets.SocketException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        /// <exception cref="System.ServiceModel.FaultException{ProcessFault}"></exception>
        private void Load(string strPath)
        {
            // Unlike Load(int), this loop has no alive check and sends the request on every pass.
            // Only HandleCommunicationError moves lCount here.
            int lCount = 0;
            while (lCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // The contract is fetched by path; LoadData then takes the OID from the
                    // returned data, including any negative-OID mapping.
                    LoadData(GetChannel().LoadNi(strPath));
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                }
                // Customer charges IOException to be not a CommunicationException thus we need to manually catch SocketException
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("TableType.Load(string strPath): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        /// <summary>
        /// LoadData from base - before this derived class is loaded.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other contract type, or null, is ignored without error, because the as
            // test keeps a failed cast from throwing here.
            if (data as Contracts.Data.Business.Objects.TableType != null)
            {
                LoadData((Contracts.Data.Business.Objects.TableType)data);
            }
        }

        /// <summary>
        /// Populates the members of TableType with values of the TableType data contract.
        /// </summary>
        /// <param name="data">The TableType data contract.</param>
        internal void LoadData(Contracts.Data.Business.Objects.TableType data)
        {
            // The whole fill runs under LockObject, so two loads of the same object cannot
            // interleave their field writes.
            lock (LockObject)
            {
                // This line runs before the OID mapping below, so it logs the OID exactly as
                // received. data must not be null, because data.OID is read here first.
                Logger.DoLog("Loading TableType with OID: {0}", data.OID);


                // Once this object has been loaded and marked through SetAsResourceObject,
                // IsResourceObject is expected to report true, and every later call returns here
                // before any field is touched, including the call made by Reload. In that case
                // only the first load fills the fields. This return also comes before IsLoaded is
                // cleared, so the object stays marked as loaded.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // IsLoaded stays false for the rest of the fill and only becomes true on the last
                // line of this block. If any step below throws, the object is left marked as not
                // loaded. Some fields will then already hold the new values while the rest still
                // hold earlier ones.
                IsLoaded = false;


                // Negative OIDs are remapped only when the session holds an entry for them; a
                // negative OID without a mapping is kept as it is. The contract object itself is
                // changed, so base.LoadData and everything after it see the mapped value. For
                // example, if the session maps -5 to 1200, the object is given OID 1200 and cached
                // under 1200.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // The OID is set before base.LoadData and before the cache registration below, so
                // both of them use the mapped OID and never a temporary negative one that has a
                // mapping.
                SetOid(data.OID);
                base.LoadData(data);

                _fieldPinWidth = data.PinWidth;
                _fieldDefaultFeederTracks = data.DefaultFeederTracks;
                _fieldTrackCount = data.TrackCount;
                // Casting an int to an enum does not check that a matching member exists. An
                // ID_Int of 999 with no named member still becomes a DataTableType with value 999.
                // The same holds for the feeder generation, the base type ID, and the
                // AllowedFeederTypes keys below.
                _fieldID = (DataTableType)data.ID_Int;
                _fieldSizeX = data.SizeX;
                _fieldSizeY = data.SizeY;
                _fieldSizeZ = data.SizeZ;
                _fieldOffsetZeroPointX = data.OffsetZeroPointX;
                _fieldOffsetZeroPointY = data.OffsetZeroPointY;
                _fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
                _fieldOffsetPinOneX = data.OffsetPinOneX;
                _fieldOffsetPinOneY = data.OffsetPinOneY;
                _fieldSupportedFeederGeneration = (Types.FeederGeneration)data.SupportedFeederGeneration_Int;
                _fieldBaseTypeID = (ResourceIDs)data.BaseTypeID_Int;
                _fieldStationDeviceId = data.StationDeviceId;
                _fieldSupportsSplitTableMode = data.SupportsSplitTableMode;
                _fieldMinimumFeederTrackStep = data.MinimumFeederTrackStep;
                _fieldTrackPinOffset = data.TrackPinOffset;
                _fieldOffsetPinToTrackEdge = data.OffsetPinToTrackEdge;
                _fieldFixedAssembled = data.FixedAssembled;

                // The object is marked as a resource object and put into the session cache under
                // its OID before the three collections are rebuilt. Together with the check at the
                // top of this method, this marking is what makes later LoadData calls on the same
                // object return early.
                SetAsResourceObject();
                SessionInstance.ObjectCache.AddNamedObject(OID, this);

                // Every load builds new collection instances. A caller that kept the collection
                // from an earlier load still holds the old instance, not this one. A null list in
                // the contract leaves an empty collection, so after LoadData these fields are
                // never null.
                _fieldTableLocations = new ListProxy<TableLocation>(SessionInstance, this, false, false);
                if (data.TableLocations != null)
                {
                    foreach (Contracts.Data.Business.Objects.TableLocation d in data.TableLocations)
                    {
                        // Take notice that we may need to update the object from the cache.
                        TableLocation staticValue =
                            ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.
                                TableLocation, TableLocation>(SessionInstance, d, _fieldTableLocations);
                        // Items are added with AddInternal in the order the contract lists them,
                        // and the new collection is passed as their owner.
                        _fieldTableLocations.AddInternal(staticValue);
                    }
                }

                // Each dictionary gets its own one-element list holding false as its last
                // constructor argument; the list is not shared between DrawPoints and
                // AllowedFeederTypes.
                var IncludeScreenCoordinates = new List<bool>();
                IncludeScreenCoordinates.Add(false);
                _fieldDrawPoints = new DictionaryProxy<int, Point3d>(SessionInstance, this, false, IncludeScreenCoordinates);
                if (data.DrawPoints != null)
                {
                    foreach (KeyValuePair<int, Contracts.Data.Business.Objects.Point3d> x in data.DrawPoints)
                    {
                        // DrawPoints keys are copied unchanged; only the AllowedFeederTypes keys
                        // below are converted to an enum.
                        Int32 OriginalKey = x.Key;
                        int actualKey = OriginalKey;
                        Contracts.Data.Business.Objects.Point3d originalValue = x.Value;
                        // Draw points are created through GetOrCreateNonserver with an extra false
                        // argument. Table locations and allowed feeder types use
                        // GetOrCreateStaticNonserver instead. Keep this split if the loops are
                        // merged.
                        Point3d value = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, originalValue, _fieldDrawPoints, false);
                        _fieldDrawPoints.AddInternal(actualKey, value);
                    }
                }

                var IncludeScreenCoordinates2 = new List<bool>();
                IncludeScreenCoordinates2.Add(false);
                _fieldAllowedFeederTypes = new DictionaryProxy<ResourceIDs, StartEndTrackArea>(SessionInstance, this, false, IncludeScreenCoordinates2);
                if (data.AllowedFeederTypes_Int != null)
                {
                    foreach (KeyValuePair<int, Contracts.Data.Business.Objects.StartEndTrackArea> x in data.AllowedFeederTypes_Int)
                    {
                        Int32 OriginalKey = x.Key;
                        // The server sends these keys as plain ints in AllowedFeederTypes_Int.
                        // They are cast to ResourceIDs here without a range check, the same way as
                        // the scalar enum fields above.
                        ResourceIDs actualKey = (ResourceIDs)OriginalKey;
                        Contracts.Data.Business.Objects.StartEndTrackArea originalValue = x.Value;
                        StartEndTrackArea value = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.StartEndTrackArea, StartEndTrackArea>(SessionInstance, originalValue, _fieldAllowedFeederTypes);
                        _fieldAllowedFeederTypes.AddInternal(actualKey, value);
                    }
                }

                // The object type is set before OnLoadDataComplete runs, so that hook already sees
                // ObjectType.TableType. IsLoaded is still false while the hook runs.
                UpdateObjectType(ObjectType.TableType);


                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads a collection of the TableType type object from the server.
        /// </summary>
        /// <exception cref="System.ServiceModel.CommunicationException"></exception>
        /// <exception cref="System.Net.Sockets.SocketException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        /// <exception cref="System.ServiceModel.FaultException{ProcessFault}"></exception>
        public override void Reload()
        {
            // This uses the same retry pattern as Load(int), keyed by the current OID. Because
            // LoadData returns early for a loaded resource object, the fetched data replaces
            // fields only when that early return does not apply.
            int lCount = 0;
            while (lCount < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCount);
                    }
                    else
                    {
                        // The data is fetched into a local first, and LoadData runs only after the
                        // server call has returned.
                        Contracts.Data.Business.Objects.TableType data = GetChannel().LoadNi(OID);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                }
                // Customer charges IOException to be not a CommunicationException thus we need to manually catch SocketException
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                }
                catch (Exception e)
                {
                    Logger.DoLog("TableType.Reload(): Got exception!", Logger.LogLevel.Error, e);
                    throw;
                }
            }
        }

        #region Properties

        /// <summary>
        /// Read only.  Link to collection of TableLocations.  Required for backward-compatability with the Line Computer.Note: TableLocations are not related to StationLocation or Location objects.
        /// </summary>
        [Documentation("Read only.  Link to collection of TableLocations.  Required for backward-compatability with the Line Computer.Note: TableLocations are not related to StationLocation or Location objects.")]
        [CollectionType("TableLocation", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.StaticObject)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        public ListProxy<TableLocation> TableLocations
        {
            // This is null on an instance built with the parameterless constructor until LoadData
            // runs; after any LoadData it is a collection, possibly empty.
            get { return _fieldTableLocations; }
        }

        /// <summary>
        /// Read only.  Distance between two feeder-mounting pins (mm) on a table.
        /// </summary>
        [DefaultValue(31)]
        [Documentation("Read only.  Distance between two feeder-mounting pins (mm) on a table.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public double PinWidth
        {
            // PinWidth is in millimetres, while DefaultFeederTracks, TrackCount,
            // MinimumFeederTrackStep and TrackPinOffset count tracks; keep the units apart.
            get { return _fieldPinWidth; }
        }

        /// <summary>
        /// Read only.  Track distance between pins (default feeder width in tracks -- not mm's)
        /// </summary>
        [DefaultValue(6)]
        [Documentation("Read only.  Track distance between pins (default feeder width in tracks -- not mm's)")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public int DefaultFeederTracks
        {
            get { return _fieldDefaultFeederTracks; }
        }

        /// <summary>
        /// Read only. Number of tracks that the feeder will occupy.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Read only. Number of tracks that the feeder will occupy.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public int TrackCount
        {
            get { return _fieldTrackCount; }
        }

        /// <summary>
        /// Read-only.  Identifies type equipment for download purposes.  For internal use.
        /// </summary>
        [DefaultValue(DataTableType.Undefined)]
        [Documentation("Read-only.  Identifies type equipment for download purposes.  For internal use.")]
        [Model(true)]
        public DataTableType ID
        {
            get { return _fieldID; }
        }

        /// <summary>
        /// X dimension of an object (in mm's).
        /// </summary>
        [DefaultValue(0)]
        [Documentation("X dimension of an object (in mm's).")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public double SizeX
        {
            get { return _fieldSizeX; }
        }

        /// <summary>
        /// The overall y dimension of the clear (e.g., not filled with solder paste) area of the stencil aperture. Default: 0.0
        /// </summary>
        [DefaultValue(0)]
        [Documentation("The overall y dimension of the clear (e.g., not filled with solder paste) area of the stencil aperture. Default: 0.0")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public double SizeY
        {
            get { return _fieldSizeY; }
        }

        /// <summary>
        /// Read only. Z dimensions (height) of an object.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Read only. Z dimensions (height) of an object.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public double SizeZ
        {
            get { return _fieldSizeZ; }
        }

        /// <summary>
        /// Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public double OffsetZeroPointX
        {
            get { return _fieldOffsetZeroPointX; }
        }

        /// <summary>
        /// Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public double OffsetZeroPointY
        {
            get { return _fieldOffsetZeroPointY; }
        }

        /// <summary>
        /// Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public double OffsetZeroPointZ
        {
            get { return _fieldOffsetZeroPointZ; }
        }

        /// <summary>
        /// Read only.  Additional drawing points to display referenced object in SIPLACE Pro Desk.
        /// </summary>
        [Documentation("Read only.  Additional drawing points to display referenced object in SIPLACE Pro Desk.")]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
        [CollectionType("Point3d", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        public DictionaryProxy<Int32, Point3d> DrawPoints
        {
            get { return _fieldDrawPoints; }
        }

        /// <summary>
        /// Read only.  List of allowable Feeder Types
        /// </summary>
        [Documentation("Read only.  List of allowable Feeder Types")]
        [CollectionType("ResourceIDs", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum)]
        [CollectionType("StartEndTrackArea", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.StaticObject)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        public DictionaryProxy<ResourceIDs, StartEndTrackArea> AllowedFeederTypes
        {
            // Keys are ResourceIDs cast from the server's int keys without a range check. Values
            // are StartEndTrackArea objects created through GetOrCreateStaticNonserver.
            get { return _fieldAllowedFeederTypes; }
        }

        /// <summary>
        /// Offset of the first pin of the track area relative to the table origin.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset of the first pin of the track area relative to the table origin.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public double OffsetPinOneX
        {
            get { return _fieldOffsetPinOneX; }
        }

        /// <summary>
        /// Offset of the first pin of the track area relative to the table origin.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset of the first pin of the track area relative to the table origin.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public double OffsetPinOneY
        {
            get { return _fieldOffsetPinOneY; }
        }

        /// <summary>
        /// Read-only.  Feeder generation
        /// </summary>
        [DefaultValue(FeederGeneration.Standard)]
        [Documentation("Read-only.  Feeder generation")]
        [Model(true)]
        public FeederGeneration SupportedFeederGeneration
        {
            get { return _fieldSupportedFeederGeneration; }
        }

        /// <summary>
        /// BaseTypeID
        /// </summary>
        [DefaultValue(ResourceIDs.Undefined)]
        [Documentation("BaseTypeID")]
        [Model(true)]
        public ResourceIDs BaseTypeID
        {
            get { return _fieldBaseTypeID; }
        }

        /// <summary>
        /// The device Id of the table, that is used on the station software
        /// </summary>
        [DefaultValue(0)]
        [Documentation("The device Id of the table, that is used on the station software")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public int StationDeviceId
        {
            get { return _fieldStationDeviceId; }
        }

        /// <summary>
        /// Determines whether the split table mode can be selected for this table type.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Determines whether the split table mode can be selected for this table type.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public bool SupportsSplitTableMode
        {
            get { return _fieldSupportsSplitTableMode; }
        }

        /// <summary>
        /// The minimum amount of tracks a feeder can be shifted between two tracks, in case the feeder supports a trackstep. This means the amount of tracks where a new feeder can be setup. On X-Tables this is usually 1 track, on the DX Tables this are 2 tracks and on the S-Table this are 3 tracks..
        /// </summary>
        [DefaultValue(1)]
        [Documentation("The minimum amount of tracks a feeder can be shifted between two tracks, in case the feeder supports a trackstep. This means the amount of tracks where a new feeder can be setup. On X-Tables this is usually 1 track, on the DX Tables this are 2 tracks and on the S-Table this are 3 tracks..")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public int MinimumFeederTrackStep
        {
            get { return _fieldMinimumFeederTrackStep; }
        }

        /// <summary>
        /// The offset of the feeder pin in track count. S-Table 3, X-Table 0, Manual X-Table 1.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("The offset of the feeder pin in track count. S-Table 3, X-Table 0, Manual X-Table 1.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public int TrackPinOffset
        {
            get { return _fieldTrackPinOffset; }
        }

        /// <summary>
        /// Read only.   Distance between the feeder pin and the left track outline in millimeters.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Read only.   Distance between the feeder pin and the left track outline in millimeters.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public double OffsetPinToTrackEdge
        {
            get { return _fieldOffsetPinToTrackEdge; }
        }

        /// <summary>
        /// Determines if the table is a fixed assembled one or a removable one like a change over table.
        /// </summary>
        [DefaultValue(false)]
        [Documentation("Determines if the table is a fixed assembled one or a removable one like a change over table.")]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        public bool FixedAssembled
        {
            get { return _fieldFixedAssembled; }
        }
        #endregion

        #region Functions

        /// <summary>
        /// Retrieves the outline size of a rectangular board .
        /// You can set these values with the Size property.
        /// </summary>
        /// <param name="pdX">An outbound x size of the table (drawing area).</param>
        /// <param name="pdY">An outbound y size of the table (drawing area).</param>
        /// <param name="pdZ">An outbound z size of the table (drawing area).</param>
        /// <exception cref="System.ServiceModel.CommunicationException"></exception>
        /// <exception cref="System.Net.Sockets.SocketException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        /// <exception cref="System.ServiceModel.FaultException{ProcessFault}"></exception>
        public void GetSize(out double pdX, out double pdY, out double pdZ)
        {
            // The outer try only logs and rethrows; all retrying happens in the inner loop.
            try
            {
                double dX = 0;
                double dY = 0;
                double dZ = 0;

                pdX = 0;
                pdY = 0;
                pdZ = 0;
                // The server call runs inside a TransactionScope bound to this session. Commit is
                // reached only when the loop ends normally. An exception that is not a
                // communication error leaves the using block without Commit and reaches the outer
                // catch.
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int lCount = 0;
                    while (lCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCount);
                            }
                            else
                            {
                                // The size comes from the server on every call; it is not read
                                // from the SizeX, SizeY and SizeZ fields filled by LoadData. The
                                // channel writes into locals, and the out parameters receive those
                                // values only after the loop has ended.
                                GetChannel().GetSize(OID, out dX, out dY, out dZ);
                                SessionInstance.IsServiceAlive = true;
                                // This is a break, not a return, so the copy into the out
                                // parameters and Commit below still run.
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                        }
                        // Customer charges IOException to be not a CommunicationException thus we need to manually catch SocketException
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                        }
                    }
                    // If the loop ended without a successful call, these are the zeros the locals
                    // started with.
                    pdX = dX;
                    pdY = dY;
                    pdZ = dZ;

                    // Commit comes after the out values are set, so a failure in Commit still
                    // propagates with the out values assigned.
                    transactionScope.Commit();
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("TableType.GetSize(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Retrieves the Zero Offset of the table.
        /// You can set these value by openinig the desk.
        /// </summary>
        /// <param name="pdX">An outbound Offset X.</param>
        /// <param name="pdY">An outbound Offset y.</param>
        /// <param name="pdZ">An outbound Offset z.</param>
        /// <exception cref="System.ServiceModel.CommunicationException"></exception>
        /// <exception cref="System.Net.Sockets.SocketException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        /// <exception cref="System.ServiceModel.FaultException{ProcessFault}"></exception>
        public void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ)
        {
            // This has the same structure as GetSize. The values come from the server, not from
            // the OffsetZeroPoint fields filled by LoadData.
            try
            {
                double dX = 0;
                double dY = 0;
                double dZ = 0;

                pdX = 0;
                pdY = 0;
                pdZ = 0;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int lCount = 0;
                    while (lCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCount);
                            }
                            else
                            {
                                GetChannel().GetOffsetZeroPoint(OID, out dX, out dY, out dZ);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                        }
                        // Customer charges IOException to be not a CommunicationException thus we need to manually catch SocketException
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                        }
                    }
                    pdX = dX;
                    pdY = dY;
                    pdZ = dZ;

                    transactionScope.Commit();
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("TableType.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Retrieves the Pin One Offset of the table (offset of the first pin of the track area relative to table origin.
        /// You can set these value when you edit the value in Linebootstrap database.
        /// </summary>
        /// <param name="pdOffsetX">The pin one X offset of the table.</param>
        /// <param name="pdOffsetY">The pin one Y offset of the table.</param>
        /// <exception cref="System.ServiceModel.CommunicationException"></exception>
        /// <exception cref="System.Net.Sockets.SocketException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        /// <exception cref="System.ServiceModel.FaultException{ProcessFault}"></exception>
        public void GetOffsetPinOne(out double pdOffsetX, out double pdOffsetY)
        {
            // This has the same structure as GetSize. The offsets come from the server, not from
            // the OffsetPinOneX and OffsetPinOneY fields.
            try
            {
                double dOffsetX = 0;
                double dOffsetY = 0;

                pdOffsetX = 0;
                pdOffsetY = 0;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int lCount = 0;
                    while (lCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCount);
                            }
                            else
                            {
                                GetChannel().GetOffsetPinOne(OID, out dOffsetX, out dOffsetY);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                        }
                        // Customer charges IOException to be not a CommunicationException thus we need to manually catch SocketException
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                        }
                    }
                    pdOffsetX = dOffsetX;
                    pdOffsetY = dOffsetY;

                    transactionScope.Commit();
                }
            }
            catch (Exception e)
            {
                Logger.DoLog("TableType.GetOffsetPinOne(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Retrieves the distance between the two parallel rails in mm of one track
        /// </summary>
        /// <returns>The track width in millimeter (distance between the two parallel rails).</returns>
        /// <exception cref="System.ServiceModel.CommunicationException"></exception>
        /// <exception cref="System.Net.Sockets.SocketException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        /// <exception cref="System.ServiceModel.FaultException{ProcessFault}"></exception>
        public double GetTrackWidth()
        {
            try
            {
                // No field holds the track width, so every call goes to the server. The result
                // stays zero if no pass reached the server.
                double dTrackWidth = 0;
                double dRetval = 0;

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int lCount = 0;
                    while (lCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCount);
                            }
                            else
                            {
                                dRetval = GetChannel().GetTrackWidth(OID);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                        }
                        // Customer charges IOException to be not a CommunicationException thus we need to manually catch SocketException
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                        }
                    }
                    dTrackWidth = dRetval;
                    transactionScope.Commit();
                }

                // The value is returned only after the scope has been committed and disposed.
                return dTrackWidth;
            }
            catch (Exception e)
            {
                Logger.DoLog("TableType.GetTrackWidth(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Retrieves the Nearest Free Pin next to given track
        /// </summary>
        /// <param name="lStartTrack">Track number to start search from.</param>
        /// <param name="plNearestPin">Nearest free pin below or above the A-Axis picking position of the start track indicated. (First pin =1)</param>
        /// <returns>True indicates ok, false indicates any errors occurred.</returns>
        /// <exception cref="System.ServiceModel.CommunicationException"></exception>
        /// <exception cref="System.Net.Sockets.SocketException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        /// <exception cref="System.ServiceModel.FaultException{ProcessFault}"></exception>
        public bool GetNearestPin(int lStartTrack, out int plNearestPin)
        {
            try
            {
                int _lStartTrack = lStartTrack;
                int lOutPin = 0;

                plNearestPin = 0;
                bool retVal = false;
                bool retBool = false;

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int lCount = 0;
                    while (lCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCount);
                            }
                            else
                            {
                                // The bool result and the pin number come from the same server
                                // call. plNearestPin is taken from it whatever the bool says; per
                                // the parameter description, pins are counted from 1.
                                retBool = GetChannel().GetNearestPin(OID, _lStartTrack, out lOutPin);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                        }
                        // Customer charges IOException to be not a CommunicationException thus we need to manually catch SocketException
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                        }
                    }
                    plNearestPin = lOutPin;
                    retVal = retBool;

                    transactionScope.Commit();
                }
                return retVal;
            }
            catch (Exception e)
            {
                Logger.DoLog("TableType.GetNearestPin(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Calculates the Start Track. Make use of table type to get the pin width.
        /// </summary>
        /// <param name="lPinNumber">Pin number adjacent to the desired start track.</param>
        /// <returns>Start track number.</returns>
        /// <exception cref="System.ServiceModel.CommunicationException"></exception>
        /// <exception cref="System.Net.Sockets.SocketException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        /// <exception cref="System.ServiceModel.FaultException{ProcessFault}"></exception>
        public int PinToTrack(int lPinNumber)
        {
            try
            {
                int _lPinNumber = lPinNumber;
                int retVal = 0;
                int retInt = 0;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int lCount = 0;
                    while (lCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCount);
                            }
                            else
                            {
                                retInt = GetChannel().PinToTrack(OID, _lPinNumber);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                        }
                        // Customer charges IOException to be not a CommunicationException thus we need to manually catch SocketException
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                        }
                    }
                    retVal = retInt;

                    transactionScope.Commit();
                }
                // The business rule check runs after the scope has been committed, outside the
                // retry loop. An exception from it is still logged by the catch below.
                retVal = OnPinToTrackBusinessRuleCheck(retVal, lPinNumber);
                return retVal;
            }
            catch (Exception e)
            {
                Logger.DoLog("TableType.PinToTrack(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        private static int OnPinToTrackBusinessRuleCheck(int nPinOutput, int nPinInput)
        {
            return nPinOutput;
        }

        /// <summary>
        /// Check to see if a table accepts a specific start track for a feeder. The method checks if the the feeders user data flag is set and also the feeding tape ID and tape length.
        /// </summary>
        /// <param name="pFeederType">Type of the feeder.</param>
        /// <param name="lStartTrack">The start track.</param>
        /// <returns>If true, table accepts a specific start track for a feeder. If false, table does not accept a specific start track for a feeder.</returns>
        /// <exception cref="System.ServiceModel.CommunicationException"></exception>
        /// <exception cref="System.Net.Sockets.SocketException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        /// <exception cref="System.ServiceModel.FaultException{ProcessFault}"></exception>
        public bool AcceptStartTrack(IFeederType pFeederType, int lStartTrack)
        {
            try
            {
                // pFeederType is dereferenced before the scope opens. A null argument throws
                // NullReferenceException, which the catch below logs and rethrows. Only the feeder
                // type's OID is sent to the server.
                int _FeederTypeOID = pFeederType.OID;
                int _lStartTrack = lStartTrack;
                bool retVal = false;
                bool retBool = false;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int lCount = 0;
                    while (lCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCount);
                            }
                            else
                            {
                                retBool = GetChannel().AcceptStartTrack(OID, _FeederTypeOID, _lStartTrack);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                        }
                        // Customer charges IOException to be not a CommunicationException thus we need to manually catch SocketException
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                        }
                    }
                    retVal = retBool;

                    transactionScope.Commit();
                }
                return retVal;
            }
            catch (Exception e)
            {
                Logger.DoLog("TableType.AcceptStartTrack(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Calculates the real minimum amount of tracks between the start tracks of two feeders.
        /// This minimum distance might be zero if an odd track count is defined for this table type or the MinimumFeederTrackStep property. Otherwise the calculated minogram value, is the returned value of the MinimumFeederTrackStep if the table manufcatures support a defined interger TrackOffset-property.
        /// If the TrackOffset-property of the manufacturers table data is not a Type of integer the function will always return zero.
        /// </summary>
        /// <param name="feederType">Type of the feeder.</param>
        /// <returns>Amount of tracks.</returns>
        /// <exception cref="System.ServiceModel.CommunicationException"></exception>
        /// <exception cref="System.Net.Sockets.SocketException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        /// <exception cref="System.ServiceModel.FaultException{ProcessFault}"></exception>
        public int GetEffectiveTrackStep(IFeederType feederType)
        {
            try
            {
                // As in AcceptStartTrack, feederType must not be null, and only its OID is sent.
                int _FeederTypeOID = feederType.OID;
                int retVal = 0;
                int retInt = 0;
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int lCount = 0;
                    while (lCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCount);
                            }
                            else
                            {
                                retInt = GetChannel().GetEffectiveTrackStep(OID, _FeederTypeOID);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                        }
                        // Customer charges IOException to be not a CommunicationException thus we need to manually catch SocketException
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                        }
                    }

                    retVal = retInt;

                    transactionScope.Commit();
                }
                // The rule check receives the committed server value and the original feeder type,
                // outside the transaction scope.
                retVal = OnGetEffectiveTrackStepBusinessRuleCheck(retVal, feederType);
                return retVal;
            }
            catch (Exception e)
            {
                Logger.DoLog("TableType.GetEffectiveTrackStep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        private static int OnGetEffectiveTrackStepBusinessRuleCheck(int nTrackStepOut, IFeederType feederType)
        {
            return nTrackStepOut;
        }

        /// <summary>
        /// Check to see if a table model accepts a specific feeder type
        /// </summary>
        /// <param name="feederType">Type of the feeder.</param>
        /// <returns>If true, A feeder of the specific feedertype can be placed on that table. If false, A feeder of the specific feedertype is not allowed on that table.</returns>
        /// <exception cref="System.ServiceModel.CommunicationException"></exception>
        /// <exception cref="System.Net.Sockets.SocketException"></exception>
        /// <exception cref="System.IO.IOException"></exception>
        /// <exception cref="System.ServiceModel.FaultException{ProcessFault}"></exception>
        public bool IsFeederTypeAllowed(IFeederType feederType)
        {
            try
            {
                // The answer comes from the server, not from the AllowedFeederTypes dictionary
                // filled by LoadData, so the two are not required to agree.
                int _FeederTypeOID = feederType.OID;
                bool retVal = false;
                bool retBool = false;

                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int lCount = 0;
                    while (lCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref lCount);
                            }
                            else
                            {
                                retBool = GetChannel().IsFeederTypeAllowed(OID, _FeederTypeOID);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                        }
                        // Customer charges IOException to be not a CommunicationException thus we need to manually catch SocketException
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref lCount, e, SessionInstance);
                        }
                    }

                    retVal = retBool;

                    transactionScope.Commit();
                }

                return retVal;
            }
            catch (Exception e)
            {
                Logger.DoLog("TableType.IsFeederTypeAllowed(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region Channel Helper Methods

        /// <summary>
        /// This method returns the server channel for the object.
        /// </summary>
        /// <returns>An ITableType channel.</returns>
        private ITableType GetChannel()
        {
            // The channel is looked up by the name "ITableType" each time. Because the retry loops
            // call GetChannel inside every pass, each attempt asks the session manager again.
            return SessionManager.GetChannel<ITableType>("ITableType", SessionInstance);
        }

        /// <summary>This will return the handle to the service.</summary>
        /// <returns>The handle to the service to use.</returns>
        object IProxy.GetProxy()
        {
            // IProxy callers receive the same kind of channel that the query methods above use.
            return GetChannel();
        }
        #endregion


        #region Traversal Methods


        /// <summary>
        /// Searches the (sub)objects for the object with the provided OID.
        /// </summary>
        /// <param name="nOid">The object identifier of the requested object.</param>
        /// <returns>Returns the object, if written in the Framework, or null.</returns>
        public override IObject FindObject(int nOid)
        {
            IObject retValue = null;

            // The start entry is written only at debug level, but the result entry in the finally
            // block is logged on every call.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }
            try
            {
                retValue = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("TableType.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The finally block also runs when InternalFindObject throws. retValue is then
                // still null, so the not-found line follows the error entry.
                if (retValue != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retValue.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
            return retValue;
        }

        /// <summary>
        /// Searches the (sub)objects for the object with the provided OID.
        /// </summary>
        /// <param name="nOid">The object identifier of the requested object.</param>
        /// <returns>Returns the object, if written in the Framework, or null.</returns>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject retValue = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }
            try
            {
                retValue = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("TableType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (retValue != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retValue.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
            return retValue;
        }

        /// <summary>
        /// Adds all referenced ServerObjects to the dictionary.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true, only objects which are already in memory are included.</param>
        /// <param name="nHierarchyLevel">The current hierarchy level.</param>
        /// <param name="dictServerObjects">A dictionary of all referenced ServerObjects.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check stays outside the try, because the finally block below reads
            // dictServerObjects.Count. It also keeps the ArgumentNullException out of the error
            // log.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("TableType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Adds all contained objects to the objects list.
        /// </summary>
        /// <param name="childObjects">List containing the child objects.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // This check is outside the try, so the ArgumentNullException is thrown without being
            // logged.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("TableType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Searches the referenced ServerObjects for the provided ID.
        /// </summary>
        /// <param name="nServerObjectId">The ServerObject's ID to search for.</param>
        /// <returns>Returns the object with the provided ID, or null if the rquested object is not found.</returns>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject retValue = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }
            try
            {
                retValue = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("TableType.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (retValue != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retValue.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
            return retValue;
        }

        /// <summary>
        /// Searches for the provided ID in the current OID's sub ServerObject IDs.
        /// </summary>
        /// <param name="nOid">The ServerObject`s to search for.</param>
        /// <returns>Returns true, if the provided OID is referenced.</returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool retValue = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }
            try
            {
                retValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("TableType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The result is logged on every call, and it is also logged as false when the
                // search threw.
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retValue, ToString());
            }
            return retValue;
        }

        #endregion

        #region IUndo Members

        /// <summary>
        /// This method will execute an undo operation of a single property.
        /// </summary>
        /// <param name="operation">The undo property to be executed.</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first entry of the operation is read; an operation is expected to carry one
            // property.
            UndoProperty prop = operation[0];
            PropertyId NamedId = prop.Id;
            // origValue starts as the value to restore and ends as the value being replaced, which
            // is then written back at the end.
            object origValue = prop.Value;

            switch (NamedId)
            {
                case PropertyId.TableType_PinWidth:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + NamedId + "] Value ] [" + _fieldPinWidth + "] Orig Value = [" + origValue + "].", "Undo");
                    object tempPinWidth = _fieldPinWidth;
                    // Unboxing needs the exact type, so prop.Value must hold a boxed double here.
                    // A boxed int, such as 30 instead of 30.0, throws InvalidCastException. The
                    // same rule applies to every case: the stored object must have the field's own
                    // type.
                    _fieldPinWidth = (double)origValue;
                    // The field's previous value goes back into the undo property, so applying the
                    // same operation again reverses this one. For example, with PinWidth 31 and a
                    // stored value of 30, Undo sets the field to 30 and stores 31; a second Undo
                    // sets it back to 31. Every case below follows this swap pattern.
                    origValue = tempPinWidth;
                    break;
                case PropertyId.TableType_DefaultFeederTracks:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + NamedId + "] Value ] [" + _fieldDefaultFeederTracks + "] Orig Value = [" + origValue + "].", "Undo");
                    object tempDefaultFeederTracks = _fieldDefaultFeederTracks;
                    _fieldDefaultFeederTracks = (int)origValue;
                    origValue = tempDefaultFeederTracks;
                    break;
                case PropertyId.TableType_TrackCount:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + NamedId + "] Value ] [" + _fieldTrackCount + "] Orig Value = [" + origValue + "].", "Undo");
                    object tempTrackCount = _fieldTrackCount;
                    _fieldTrackCount = (int)origValue;
                    origValue = tempTrackCount;
                    break;
                case PropertyId.TableType_ID:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + NamedId + "] Value ] [" + _fieldID + "] Orig Value = [" + origValue + "].", "Undo");
                    object tempID = _fieldID;
                    _fieldID = (DataTableType)origValue;
                    origValue = tempID;
                    break;
                case PropertyId.TableType_SizeX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + NamedId + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + origValue + "].", "Undo");
                    object tempSizeX = _fieldSizeX;
                    _fieldSizeX = (double)origValue;
                    origValue = tempSizeX;
                    break;
                case PropertyId.TableType_SizeY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + NamedId + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + origValue + "].", "Undo");
                    object tempSizeY = _fieldSizeY;
                    _fieldSizeY = (double)origValue;
                    origValue = tempSizeY;
                    break;
                case PropertyId.TableType_SizeZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + NamedId + "] Value ] [" + _fieldSizeZ + "] Orig Value = [" + origValue + "].", "Undo");
                    object tempSizeZ = _fieldSizeZ;
                    _fieldSizeZ = (double)origValue;
                    origValue = tempSizeZ;
                    break;
                case PropertyId.TableType_OffsetZeroPointX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + NamedId + "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = [" + origValue + "].", "Undo");
                    object tempOffsetZeroPointX = _fieldOffsetZeroPointX;
                    _fieldOffsetZeroPointX = (double)origValue;
                    origValue = tempOffsetZeroPointX;
                    break;
                case PropertyId.TableType_OffsetZeroPointY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + NamedId + "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = [" + origValue + "].", "Undo");
                    object tempOffsetZeroPointY = _fieldOffsetZeroPointY;
                    _fieldOffsetZeroPointY = (double)origValue;
                    origValue = tempOffsetZeroPointY;
                    break;
                case PropertyId.TableType_OffsetZeroPointZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + NamedId + "] Value ] [" + _fieldOffsetZeroPointZ + "] Orig Value = [" + origValue + "].", "Undo");
                    object tempOffsetZeroPointZ = _fieldOffsetZeroPointZ;
                    _fieldOffsetZeroPointZ = (double)origValue;
                    origValue = tempOffsetZeroPointZ;
                    break;
                case PropertyId.TableType_OffsetPinOneX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + NamedId + "] Value ] [" + _fieldOffsetPinOneX + "] Orig Value = [" + origValue + "].", "Undo");
                    object tempOffsetPinOneX = _fieldOffsetPinOneX;
                    _fieldOffsetPinOneX = (double)origValue;
                    origValue = tempOffsetPinOneX;
                    break;
                case PropertyId.TableType_OffsetPinOneY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + NamedId + "] Value ] [" + _fieldOffsetPinOneY + "] Orig Value = [" + origValue + "].", "Undo");
                    object tempOffsetPinOneY = _fieldOffsetPinOneY;
                    _fieldOffsetPinOneY = (double)origValue;
                    origValue = tempOffsetPinOneY;
                    break;
                case PropertyId.TableType_SupportedFeederGeneration:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + NamedId + "] Value ] [" + _fieldSupportedFeederGeneration + "] Orig Value = [" + origValue + "].", "Undo");
                    object tempSupportedFeederGeneration = _fieldSupportedFeederGeneration;
                    _fieldSupportedFeederGeneration = (Types.FeederGeneration)origValue;
                    origValue = tempSupportedFeederGeneration;
                    break;
                case PropertyId.TableType_BaseTypeID:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + NamedId + "] Value ] [" + _fieldBaseTypeID + "] Orig Value = [" + origValue + "].", "Undo");
                    object tempBaseTypeID = _fieldBaseTypeID;
                    _fieldBaseTypeID = (ResourceIDs)origValue;
                    origValue = tempBaseTypeID;
                    break;
                case PropertyId.TableType_StationDeviceId:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + NamedId + "] Value ] [" + _fieldStationDeviceId + "] Orig Value = [" + origValue + "].", "Undo");
                    object tempStationDeviceId = _fieldStationDeviceId;
                    _fieldStationDeviceId = (int)origValue;
                    origValue = tempStationDeviceId;
                    break;
                case PropertyId.TableType_SupportsSplitTableMode:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + NamedId + "] Value ] [" + _fieldSupportsSplitTableMode.ToString() + "] Orig Value = [" + origValue + "].", "Undo");
                    object tempSupportsSplitTableMode = _fieldSupportsSplitTableMode;
                    _fieldSupportsSplitTableMode = (bool)origValue;
                    origValue = tempSupportsSplitTableMode;
                    break;
                case PropertyId.TableType_MinimumFeederTrackStep:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + NamedId + "] Value ] [" + _fieldMinimumFeederTrackStep + "] Orig Value = [" + origValue + "].", "Undo");
                    object tempMinimumFeederTrackStep = _fieldMinimumFeederTrackStep;
                    _fieldMinimumFeederTrackStep = (int)origValue;
                    origValue = tempMinimumFeederTrackStep;
                    break;
                case PropertyId.TableType_TrackPinOffset:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + NamedId + "] Value ] [" + _fieldTrackPinOffset + "] Orig Value = [" + origValue + "].", "Undo");
                    object tempTrackPinOffset = _fieldTrackPinOffset;
                    _fieldTrackPinOffset = (int)origValue;
                    origValue = tempTrackPinOffset;
                    break;
                case PropertyId.TableType_OffsetPinToTrackEdge:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + NamedId + "] Value ] [" + _fieldOffsetPinToTrackEdge + "] Orig Value = [" + origValue + "].", "Undo");
                    object tempOffsetPinToTrackEdge = _fieldOffsetPinToTrackEdge;
                    _fieldOffsetPinToTrackEdge = (double)origValue;
                    origValue = tempOffsetPinToTrackEdge;
                    break;
                case PropertyId.TableType_FixedAssembled:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + NamedId + "] Value ] [" + _fieldFixedAssembled.ToString() + "] Orig Value = [" + origValue + "].", "Undo");
                    object tempFixedAssembled = _fieldFixedAssembled;
                    _fieldFixedAssembled = (bool)origValue;
                    origValue = tempFixedAssembled;
                    break;
                default:
                    // Property IDs with no case here, including any for the three collections, go
                    // to OnCustomUndo. Its return value is stored back the same way as a swapped
                    // field value.
                    origValue = OnCustomUndo(NamedId, origValue);
                    break;
            }
            // This write-back runs for every case, including the default branch.
            prop.Value = origValue;
        }

        #endregion IUndo Members

        #region Finding methods

        /// <summary>
        /// Searches the (sub)objects for the object with the provided OID.
        /// </summary>
        /// <param name="nOid">The object identifier of the requested object.</param>
        /// <returns>Returns the object, if written in the Framework, or null.</returns>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }

                // The object's own OID is checked first. Sub-objects are then searched through
                // InternalFindSubObject, not through the collection walk used by
                // InternalFindObjectDeep.
                return InternalFindSubObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("TableType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Searches the (sub)objects for the object with the provided OID.
        /// </summary>
        /// <param name="nOid">The object identifier of the requested object.</param>
        /// <returns>Returns the object, if written in the Framework, or null.</returns>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject retValue = null;

                if (OID == nOid)
                {
                    return this;
                }

                // Collections are searched in a fixed order, TableLocations, DrawPoints, then
                // AllowedFeederTypes, and the first match wins. Within each collection, the
                // contents are searched before the collection's own OID is compared. The null
                // checks matter for instances built with the parameterless constructor, where the
                // collections are never created.
                if (_fieldTableLocations != null)
                {
                    retValue = (_fieldTableLocations as InternalIObject).InternalFindObjectDeep(nOid);
                    if (retValue != null)
                    {
                        return retValue;
                    }
                    if (_fieldTableLocations.OID == nOid)
                    {
                        return _fieldTableLocations;
                    }
                }
                if (_fieldDrawPoints != null)
                {
                    retValue = (_fieldDrawPoints as InternalIObject).InternalFindObjectDeep(nOid);
                    if (retValue != null)
                    {
                        return retValue;
                    }
                    if (_fieldDrawPoints.OID == nOid)
                    {
                        return _fieldDrawPoints;
                    }
                }

                if (_fieldAllowedFeederTypes != null)
                {
                    retValue = (_fieldAllowedFeederTypes as InternalIObject).InternalFindObjectDeep(nOid);
                    if (retValue != null)
                    {
                        return retValue;
                    }
                    if (_fieldAllowedFeederTypes.OID == nOid)
                    {
                        return _fieldAllowedFeederTypes;
                    }
                }

                // OnInternalFindObjectDeep is asked only when nothing above matched.
                retValue = OnInternalFindObjectDeep(nOid);
                return retValue;
            }
            catch (Exception e)
            {
                Logger.DoLog("TableType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Searches the referenced ServerObjects for the provided ID.
        /// </summary>
        /// <param name="nServerObjectId">The ServerObject's ID to search for.</param>
        /// <returns>Returns the object with the provided ID, or null if the rquested object is not found.</returns>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject retValue = null;

                if (OID == nServerObjectId)
                {
                    return this;
                }


                // Unlike the deep search, this does not compare the collections' own OIDs. Only
                // what each collection reports as a server object counts.
                if (_fieldTableLocations != null)
                {
                    retValue = (_fieldTableLocations as InternalIObject).InternalFindServerObject(nServerObjectId);
                    if (retValue != null) { return retValue; }
                }
                if (_fieldDrawPoints != null)
                {
                    retValue = (_fieldDrawPoints as InternalIObject).InternalFindServerObject(nServerObjectId);
                    if (retValue != null) { return retValue; }
                }

                if (_fieldAllowedFeederTypes != null)
                {
                    retValue = (_fieldAllowedFeederTypes as InternalIObject).InternalFindServerObject(nServerObjectId);
                    if (retValue != null) { return retValue; }
                }

                retValue = OnInternalFindServerObject(nServerObjectId);
                return retValue;
            }
            catch (Exception e)
            {
                Logger.DoLog("TableType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion


        #region Object Hierarchy Methods

        /// <summary>
        /// Adds all referenced ServerObjects to the dictionary.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true, only objects which are already in memory are included.</param>
        /// <param name="nHierarchyLevel">The current hierarchy level.</param>
        /// <param name="dictServerObjects">A dictionary of all referenced ServerObjects.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }

        /// <summary>
        /// Adds all contained objects to the objects list.
        /// </summary>
        /// <param name="childObjects">List containing the child objects.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }

        /// <summary>
        /// Searches for the provided ID in the current OID's sub ServerObject IDs.
        /// </summary>
        /// <param name="nOid">The ServerObject`s to search for.</param>
        /// <returns>Returns true, if the provided OID is referenced.</returns>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return true;
                }

                // This uses the same order and the same two checks per collection as
                // InternalFindObjectDeep. Keep the two methods in step, so that an object the deep
                // search finds is also reported as referenced.
                if (_fieldTableLocations != null)
                {
                    if ((_fieldTableLocations as InternalIObject).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldTableLocations.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldDrawPoints != null)
                {
                    if ((_fieldDrawPoints as InternalIObject).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldDrawPoints.OID == nOid)
                    {
                        return true;
                    }
                }

                if (_fieldAllowedFeederTypes != null)
                {
                    if ((_fieldAllowedFeederTypes as InternalIObject).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldAllowedFeederTypes.OID == nOid)
                    {
                        return true;
                    }
                }

                // OnInternalIsReferencedInHierarchy decides only when neither this object nor any
                // collection matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("TableType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion


        #region Methods: IDeserializationCallback Members

        /// <summary>
        /// Sets the static session for inheritigators.
        /// </summary>
        /// <param name="sender">The sender of the call.</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session comes from Session.InitializingSessionForDeserialization. It must be set
            // before _session is read on the next line.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are put back into the cache, and they are added as static
            // objects, whereas LoadData registers them with AddNamedObject.
            if ((_session != null) && this.IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID, this);
            }

            // Parent links are restored last, after the session is set and the object is back in
            // the cache.
            SetParentsAfterDeserialization();
        }
        #endregion
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
/// <summary>
/// Reserve type of a tape feeder with a fixed reserve.
/// </summary>
    [Serializable]
    public sealed class TapeFixedReserveType : StaticObjectBase, IReserveType
    {
        /// <summary>
        /// Storage for the ReceptacleMatrix property
        /// </summary>
        private ReceptacleMatrix _fieldReceptacleMatrix;
        /// <summary>
        /// Storage for the BaseTypeID property
        /// </summary>
        private ResourceIDs _fieldBaseTypeID = ResourceIDs.Undefined;
        /// <summary>
        /// Storage for the FeederSpeedProfileAdaptations property
        /// </summary>
        private DictionaryProxy<KeyValuePair<ResourceIDs, int>, int> _fieldFeederSpeedProfileAdaptations;
        /// <summary>
        /// Storage for the Species property
        /// </summary>
        private ReserveSpecies _fieldSpecies = ReserveSpecies.Undefined;
        /// <summary>
        /// Storage for the PickUpPlaceY property
        /// </summary>
        private PickUpPlaceY _fieldPickUpPlaceY = PickUpPlaceY.Undefined;
        /// <summary>
        /// Storage for the PickUpPlaceYRules property
        /// </summary>
        private DictionaryProxy<KeyValuePair<OperatorPickUpPlaceY, double>, double> _fieldPickUpPlaceYRules;
        /// <summary>
        /// Storage for the CycleTime property
        /// </summary>
        private int _fieldCycleTime;
        /// <summary>
        /// Storage for the HeadWaitTime property
        /// </summary>
        private int _fieldHeadWaitTime;
        /// <summary>
        /// Storage for the SizeX property
        /// </summary>
        private double _fieldSizeX;
        /// <summary>
        /// Storage for the SizeY property
        /// </summary>
        private double _fieldSizeY;
        /// <summary>
        /// Storage for the OffsetZeroPointX property
        /// </summary>
        private double _fieldOffsetZeroPointX;
        /// <summary>
        /// Storage for the OffsetZeroPointY property
        /// </summary>
        private double _fieldOffsetZeroPointY;
        /// <summary>
        /// Storage for the Color property
        /// </summary>
        private Color _fieldColor;
        /// <summary>
        /// Storage for the ConsiderComponentHeight property
        /// </summary>
        private bool _fieldConsiderComponentHeight;
        /// <summary>
        /// Storage for the DefaultFeederSpeedProfile property
        /// </summary>
        private int _fieldDefaultFeederSpeedProfile;
        /// <summary>
        /// Storage for the PickUpPlaceX property
        /// </summary>
        private PickUpPlaceX _fieldPickUpPlaceX = PickUpPlaceX.Normal;
        /// <summary>
        /// Default constructor.
        /// This constructor only works when connecting to one SPI adapter.
        /// Please use TapeFixedReserveType(ProxyArch.Session session) if you are connecting to more than one adapter.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use TapeFixedReserveType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public TapeFixedReserveType()
        {
            // Nothing is fetched. The object counts as loaded from the start, while the two
            // collection fields and FeederSpeedProfiles stay null until LoadData runs.
            IsLoaded = true;
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="session">The SiplacePro Session</param>
        public TapeFixedReserveType(Session session)
            : base(session)
        {
            // The same applies as for the parameterless constructor. No remote load happens, and
            // the collections are null until LoadData.
            IsLoaded = true;
        }
        /// <summary>
        /// Constructor reading data from database by OID
        /// </summary>
        /// <param name="nOid">ID in the database. Type-unique ID or resource identifier.</param>
        /// <param name="session">The SiplacePro Session</param>
        internal TapeFixedReserveType(int nOid, Session session)
            : base(session)
        {
            // If the retry limit is reached, the constructor returns without any data having been
            // loaded.
            Load(nOid);
        }
        /// <summary>
        /// Constructor reading data from database from path
        /// </summary>
        /// <param name="strPath">XPath-like instance access path</param>
        /// <param name="session">The SiplacePro Session</param>
        internal TapeFixedReserveType(string strPath, Session session)
            : base(session)
        {
            Load(strPath);
        }
        /// <summary>
        /// Constructor reading data from database with necessary parent
        /// </summary>
        /// <param name="data">The object to be copied from</param>
        /// <param name="parent">The parent of this object</param>
        /// <param name="session">The SiplacePro Session</param>
        internal TapeFixedReserveType(Contracts.Data.Business.Objects.TapeFixedReserveType data, IObject parent, Session session)
            : base(session)
        {
            // The data must not be null, because LoadData reads data.OID first.
            LoadData(data);
        }
        internal TapeFixedReserveType(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session)
            : base(session)
        {
            // This is a direct cast, so another data type throws InvalidCastException. Null passes
            // the cast and then fails inside LoadData on data.OID.
            LoadData((Contracts.Data.Business.Objects.TapeFixedReserveType)data);
        }
        /// <summary>
        /// Loads object from database.
        /// </summary>
        /// <param name="nOid">Type-unique ID or resource identifier.</param>
        private void Load(int nOid)
        {
            // Tries to create SIPLACE Pro instance.
            int retry = 0;

            // Only the error helpers change retry, through ref. A successful load leaves the loop
            // with break.
            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // check first whether the CORBA object is alive
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        // After continue, the loop only moves on if ForceCheckAlive raises retry
                        // or the service becomes alive. Otherwise the same check repeats.
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        continue;
                    }

                    // GetChannel sits inside the try, so a failure while getting the channel is
                    // retried like a failed call.
                    LoadData(GetChannel().LoadNi(nOid));
                    // The service is marked alive after a success, so the next call skips the
                    // liveness check.
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException e)
                {
                    // Only CommunicationException and SocketException are retried.
                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Any other exception, including one thrown by LoadData itself, is logged and
                    // rethrown without a retry.
                    Logger.DoLog("TapeFixedReserveType.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Loads object from database.
        /// </summary>
        /// <param name="strPath">XPath-like instance access path</param>
        private void Load(string strPath)
        {
            // Tries to create SIPLACE Pro instance.
            int retry = 0;

            // This loop has no liveness check, so a dead service shows up only through the
            // exception handlers.
            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    LoadData(GetChannel().LoadNi(strPath));
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TapeFixedReserveType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Loads the data from another object.
        /// </summary>
        /// <param name="data">The object to be copied from</param>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other type is ignored without error, because the as-cast yields null.
            Contracts.Data.Business.Objects.TapeFixedReserveType derivedData = data as Contracts.Data.Business.Objects.TapeFixedReserveType;
            if (derivedData != null)
            {
                LoadData(derivedData);
            }
        }
        /// <summary>
        /// Loads the data from another object.
        /// </summary>
        /// <param name="data">The object to be copied from</param>
        internal void LoadData(Contracts.Data.Business.Objects.TapeFixedReserveType data)
        {
            // Locks current object during writing state variables.
            lock (LockObject)
            {
                // Writes invocation in log file
                Logger.DoLog("Loading TapeFixedReserveType with OID: {0}", data.OID);

                // Prevents reading of out-of-date information.
                if (IsLoaded && IsResourceObject) { return; }
                // Cleared while the fields below are rewritten and set again only at the very end,
                // so if anything below throws, the object stays marked as not loaded. The early
                // return just above means a resource object that is already loaded is never
                // overwritten, so Reload and later LoadData calls leave such an object unchanged.
                IsLoaded = false;
                // In case new objects are created by client code, the OID is set to -1 and the object is added to the ObjectCache at offset -1.
                // Here we take care that the temporary ID (-1) is replaced by the real ID from the database and add the object to the ObjectCache
                // at the real ID offset.

                if (data.OID < 0)
                {
                    // A negative OID is a temporary client-side id. It is swapped for the real id
                    // only when the session has a mapping for it. Otherwise the negative value is
                    // kept and the object is cached under it. For example, MapOids[-1] = 250 makes
                    // this object register under 250.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        // This writes the mapped id back into the data object itself, so the
                        // caller's data instance carries the real OID after this call.
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID has to be set before base.LoadData and before cache registration,
                // because AddNamedObject uses the OID property rather than data.OID.
                SetOid(data.OID);
                base.LoadData(data);
                SessionInstance.ObjectCache.AddNamedObject(OID, this);

                #region primitive Value Types

                // The casts from the _Int fields are unchecked enum casts, so integers with no
                // named member are stored silently.
                _fieldBaseTypeID = (ResourceIDs)data.BaseTypeID_Int;
                _fieldSpecies = (ReserveSpecies)data.Species_Int;
                _fieldPickUpPlaceY = (PickUpPlaceY)data.PickUpPlaceY_Int;
                _fieldCycleTime = data.CycleTime;
                _fieldHeadWaitTime = data.HeadWaitTime;
                _fieldSizeX = data.SizeX;
                _fieldSizeY = data.SizeY;
                _fieldOffsetZeroPointX = data.OffsetZeroPointX;
                _fieldOffsetZeroPointY = data.OffsetZeroPointY;
                _fieldColor = data.Color;
                _fieldConsiderComponentHeight = data.ConsiderComponentHeight;
                _fieldDefaultFeederSpeedProfile = data.DefaultFeederSpeedProfile;
                _fieldPickUpPlaceX = (PickUpPlaceX)data.PickUpPlaceX_Int;

                #endregion

                #region Composite Properties

                // ReceptacleMatrix
                if (data.ReceptacleMatrix != null)
                {
                    // The existing instance is reused when both OID and object type match, so
                    // references callers already hold stay the same object and only get refreshed.
                    if (_fieldReceptacleMatrix != null &&
                        _fieldReceptacleMatrix.OID == data.ReceptacleMatrix.OID &&
                        _fieldReceptacleMatrix.ObjectType == (ObjectType)data.ReceptacleMatrix.ObjectType_Int)
                    {
                        _fieldReceptacleMatrix.LoadData(data.ReceptacleMatrix);
                    }
                    else
                    {
                        // A different OID or type means a different object, which is fetched or
                        // created through the helper and replaces the reference.
                        _fieldReceptacleMatrix = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.ReceptacleMatrix, ReceptacleMatrix>(SessionInstance, data.ReceptacleMatrix, this, false);
                    }
                }
                else
                {
                    // A null matrix in the data clears the link.
                    _fieldReceptacleMatrix = null;
                }

                #endregion

                #region Collection Properties

                // A new dictionary is built on every load. A reference taken earlier from
                // FeederSpeedProfileAdaptations keeps pointing at the old instance and does not
                // see the reloaded entries.
                List<bool> FeederSpeedProfileAdaptationsLocks = new List<bool>();
                FeederSpeedProfileAdaptationsLocks.Add(false);
                FeederSpeedProfileAdaptationsLocks.Add(false);
                _fieldFeederSpeedProfileAdaptations = new DictionaryProxy<KeyValuePair<ResourceIDs, int>, int>(SessionInstance, this, false, FeederSpeedProfileAdaptationsLocks);
                // A null collection in the data yields an empty dictionary, never null, once
                // LoadData has run.
                if (data.FeederSpeedProfileAdaptations_Int != null)
                {
                    foreach (KeyValuePair<KeyValuePair<int, int>, int> dictpair in data.FeederSpeedProfileAdaptations_Int)
                    {
                        // The int key part is cast to ResourceIDs without a check, so undefined
                        // values are stored as they are.
                        _fieldFeederSpeedProfileAdaptations.AddInternal(new KeyValuePair<ResourceIDs, int>((ResourceIDs)dictpair.Key.Key, dictpair.Key.Value), dictpair.Value, -1);
                    }
                }

                List<bool> PickUpPlaceYRulesLocks = new List<bool>();
                PickUpPlaceYRulesLocks.Add(false);
                PickUpPlaceYRulesLocks.Add(false);
                // This is rebuilt on each load in the same way as the adaptations, so earlier
                // references go stale.
                _fieldPickUpPlaceYRules = new DictionaryProxy<KeyValuePair<OperatorPickUpPlaceY, double>, double>(SessionInstance, this, false, PickUpPlaceYRulesLocks);
                if (data.PickUpPlaceYRules_Int != null)
                {
                    foreach (KeyValuePair<KeyValuePair<int, double>, double> dictpair in data.PickUpPlaceYRules_Int)
                    {
                        // Each entry's key pair is converted element-wise. For example, ((2, 0.5),
                        // 1.0) becomes key ((OperatorPickUpPlaceY)2, 0.5) with value 1.0.
                        _fieldPickUpPlaceYRules.AddInternal(new KeyValuePair<OperatorPickUpPlaceY, double>((OperatorPickUpPlaceY)dictpair.Key.Key, dictpair.Key.Value), dictpair.Value, -1);
                    }
                }

                #endregion

                // The completion hook runs while IsLoaded is still false. The flag turns true only
                // after it returns.
                UpdateObjectType(ObjectType.TapeFixedReserveType);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        /// <summary>
        /// Loads the additional data of this object.
        /// </summary>
        /// <param name="dataObjectBase">The object to be copied from</param>
        protected override void OnLoadData(Contracts.Data.Architecture.BaseClasses.ObjectBase dataObjectBase)
        {
            // This is a direct cast, so data of another type throws InvalidCastException here,
            // unlike LoadDataFromBase.
            Contracts.Data.Business.Objects.TapeFixedReserveType data = (Contracts.Data.Business.Objects.TapeFixedReserveType)dataObjectBase;
            List<bool> FeederSpeedProfilesLocks = new List<bool>() { false };
            // FeederSpeedProfiles is filled here instead of in LoadData, and it is replaced by a
            // new instance each time. No notification or undo path in this class touches it.
            FeederSpeedProfiles = new DictionaryProxy<int, int>(SessionInstance, this, false, FeederSpeedProfilesLocks);
            // Null gives an empty dictionary.
            if (data.FeederSpeedProfiles != null)
            {
                foreach (KeyValuePair<int, int> dictpair in data.FeederSpeedProfiles)
                {
                    FeederSpeedProfiles.AddInternal(dictpair.Key, dictpair.Value, -1);
                }
            }
        }
        /// <summary>
        /// Reloads object from database.
        /// </summary>
        public override void Reload()
        {
            // Tries to create SIPLACE Pro instance.
            int retry = 0;

            while (retry < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // check first whether the CORBA object is alive
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                        continue;
                    }

                    // This reloads by the current OID. For a resource object that is already
                    // loaded, LoadData returns early, so only the round trip happens.
                    Contracts.Data.Business.Objects.TapeFixedReserveType data = GetChannel().LoadNi(OID);
                    LoadData(data);
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("TapeFixedReserveType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// Object property to link to ReceptacleMatrix object, which stores the matrix's size and the separation distance between columns and rows.
        /// </summary>
        [Documentation("Links to a specified ReceptacleMatrix object, which stores the matrix's size and the separation distance between columns and rows.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public ReceptacleMatrix ReceptacleMatrix
        {
            get { return _fieldReceptacleMatrix; }
        }
        /// <summary>
        /// Base ResourceID, System resource identifier for an original nozzletype (e.g., 412 PP)  or an original feeder type on which a user-defined nozzle or a user-defined feeder is based.
        /// </summary>
        [Documentation("Base ResourceID, System resource identifier for an original nozzletype (e.g., 412 PP)  or an original feeder type on which a user-defined nozzle or a user-defined feeder is based.")]
        [DefaultValue(ResourceIDs.Undefined)]
        [Model(true)]
        public ResourceIDs BaseTypeID
        {
            get { return _fieldBaseTypeID; }
        }
        /// <summary>
        /// Contains special feeder speed profile adaptations, according used head type, software version und user feeder speed profile
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("Contains special feeder speed profile adaptations, according used head type, software version und user feeder speed profile")]
        [Model(true)]
        [CollectionType("ResourceIDs", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.Int)]
        [CollectionType("int", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Int)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<KeyValuePair<ResourceIDs, int>, int> FeederSpeedProfileAdaptations
        {
            // This is null until LoadData has run, for example right after a public constructor.
            get { return _fieldFeederSpeedProfileAdaptations; }
        }
        /// <summary>
        /// Read-only.  Categorization of feeder types that subdivides SubClass.
        /// </summary>
        [Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
        [DefaultValue(ReserveSpecies.Undefined)]
        [Model(true)]
        public ReserveSpecies Species
        {
            get { return _fieldSpecies; }
        }
        /// <summary>
        /// Rules required to pickup and place components based on their length (Y dimensions).
        /// </summary>
        [Documentation("Rules required to pickup and place components based on their length (Y dimensions).")]
        [DefaultValue(PickUpPlaceY.Undefined)]
        [Model(true)]
        public PickUpPlaceY PickUpPlaceY
        {
            get { return _fieldPickUpPlaceY; }
        }
        /// <summary>
        /// Object property to link to PickUpPlaceYRuleCollection, which holds the rules required to pickup and place components based on their length (Y dimensions).
        /// </summary>
        [Documentation("Object property to link to PickUpPlaceYRuleCollection, which holds the rules required to pickup and place components based on their length (Y dimensions).")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("OperatorPickUpPlaceY", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum)]
        [CollectionType("double", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.Double)]
        [CollectionType("double", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Double)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<KeyValuePair<OperatorPickUpPlaceY, double>, double> PickUpPlaceYRules
        {
            get { return _fieldPickUpPlaceYRules; }
        }
        /// <summary>
        /// Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.
        /// </summary>
        [Documentation("Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.")]
        [RangeValue(0, 360000)]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int CycleTime
        {
            // The range attribute is not enforced in this class. The value comes from the service
            // unchanged.
            get { return _fieldCycleTime; }
        }
        /// <summary>
        /// Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.
        /// </summary>
        [Documentation("Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int HeadWaitTime
        {
            get { return _fieldHeadWaitTime; }
        }
        /// <summary>
        /// X dimension of an object (in mm's).
        /// </summary>
        [Documentation("X dimension of an object (in mm's).")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeX
        {
            get { return _fieldSizeX; }
        }
        /// <summary>
        /// Y dimension (e.g., width) of an object (in mm's).
        /// </summary>
        [Documentation("Y dimension (e.g., width) of an object (in mm's).")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeY
        {
            get { return _fieldSizeY; }
        }
        /// <summary>
        /// Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
        /// </summary>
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
        /// </summary>
        [Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointY
        {
            get { return _fieldOffsetZeroPointY; }
        }
        /// <summary>
        /// Changes an object's color in SIPLACE Pro Desk.
        /// </summary>
        [Documentation("Changes an object's color in SIPLACE Pro Desk.")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Color Color
        {
            get { return _fieldColor; }
        }
        /// <summary>
        /// Read only for ILinearReserveType and  ITapeFixedReserveType.  'True' indicates if the height of a component factors into the z axis of its pick-up coordinates.   For instance, if a component would normally be picked up at x1, y1, and z1 in a feeder's reserve and ConsiderComponentHeight is True, the new pick-up coordinates are (x1,y1,z1+ the height of the component). Default: False.
        /// </summary>
        [Documentation("Read only for ILinearReserveType and  ITapeFixedReserveType.  'True' indicates if the height of a component factors into the z axis of its pick-up coordinates.   For instance, if a component would normally be picked up at x1, y1, and z1 in a feeder's reserve and ConsiderComponentHeight is True, the new pick-up coordinates are (x1,y1,z1+ the height of the component). Default: False.")]
        [DefaultValue(false)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool ConsiderComponentHeight
        {
            get { return _fieldConsiderComponentHeight; }
        }
        /// <summary>
        /// Always 0 one case of old feeders --) will be named 'default' in guiProbably 2 in case of x feeders medium
        /// </summary>
        [Documentation("Always 0 one case of old feeders --) will be named 'default' in guiProbably 2 in case of x feeders medium")]
        [RangeValue(0, 100)]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int DefaultFeederSpeedProfile
        {
            // The range 0 to 100 is not enforced here either. LoadData copies the value as it is.
            get { return _fieldDefaultFeederSpeedProfile; }
        }
        /// <summary>
        /// Rules required to pickup and place components based on their width (X dimensions).
        /// </summary>
        [Documentation("Rules required to pickup and place components based on their width (X dimensions).")]
        [DefaultValue(PickUpPlaceX.Normal)]
        [Model(true)]
        public PickUpPlaceX PickUpPlaceX
        {
            get { return _fieldPickUpPlaceX; }
        }
        /// <summary>
        /// Available feeder speed profiles/ wait times for this reserve type.
        /// </summary>
        [Documentation("Available feeder speed profiles/ wait times for this reserve type.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        public DictionaryProxy<int, int> FeederSpeedProfiles
        {
            // This is null until OnLoadData has run.
            get;
            private set;
        }
        /// <summary>
        /// Check all possible values of PickUpPositions. The function PickUpPositionToUI2No() will map them to the transfer
        /// variables: 42138309 UI2 Component PickUpPositions.
        /// A extension of this possible values will also be shown in 42100473.
        /// </summary>
        [Model(false)]
        public ArrayList SupportedPickUpPositionValues
        {
            get
            {
                // This stays null if the retries run out. Nothing is cached, so every read of the
                // property is a remote call.
                ArrayList returnValue = null;
                int retry = 0;

                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // check first whether the CORBA object is alive
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }

                        returnValue = GetChannel().get_SupportedPickUpPositionValues(OID);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("TapeFixedReserveType:System.Collections.ArrayList SupportedPickUpPositionValues: Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
                return returnValue;
            }
        }

        /// <summary>
        /// Read the PUPY offset of a TapeReserve. A transaction is not neccessary but helps to decrease communication time if oib has to
        /// read more values from object afterwards.
        /// </summary>
        /// <param name="dComponentWidthInTape">Y-width of the component in tape</param>
        public double GetPUPYOffset(double dComponentWidthInTape)
        {
            try
            {
                double inParamComponentWidthInTape = (double)dComponentWidthInTape;
                double outPUPYOffset = 0;

                double returnValue = 0;
                // The query runs inside a transaction, and Commit is reached even when the retries
                // run out.
                using (TransactionScope oTransaction = new TransactionScope(SessionInstance))
                {
                    int retry = 0;

                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check first whether the CORBA object is alive
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                continue;
                            }

                            outPUPYOffset = GetChannel().GetPUPYOffset(OID, inParamComponentWidthInTape);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                    }
                    // If the retries run out, outPUPYOffset is still 0, so 0 is returned and
                    // committed, indistinguishable from a real zero offset.
                    returnValue = (double)outPUPYOffset;
                    oTransaction.Commit();
                }
                return returnValue;

            }
            catch (Exception ex)
            {
                // The inner loop catches only communication errors. Any other exception leaves the
                // using block before Commit and is logged and rethrown here.
                Logger.DoLog("TapeFixedReserveType.GetPUPYOffset(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }




        /// <summary>
        /// Gets the recommended pitch value for components over a specified dimension in the direction of the feeding. Recommended means:
        /// 1) if PUPPosition= fixed0PointD then Pitch = dComponentSizeAlongFeedingDirection + DefaultSafetyDistance(Feeder Type specific)
        /// 2) if PUPPosition= oscillated0PointD then Pitch = dComponentSizeAlongFeedingDirection + 0.5
        /// If pDefaultPitchAdaptation!=NULL the default adaptation will be written into it otherwise it will be ignored
        /// if one of both values is interesting for the caller
        /// </summary>
        /// <param name="dComponentWidthInTape">Value which should be used for the determination of the pitch</param>
        public int GetDefaultPitch(double dComponentWidthInTape)
        {
            try
            {
                double inParamComponentWidthInTape = (double)dComponentWidthInTape;

                int outDefaultSafetyDistance = 0;
                int returnValue = 0;

                using (TransactionScope oTransaction = new TransactionScope(SessionInstance))
                {
                    int retry = 0;

                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check first whether the CORBA object is alive
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                continue;
                            }

                            // The service's pitch result is stored in this variable and returned
                            // unchanged.
                            outDefaultSafetyDistance = GetChannel().GetDefaultPitch(OID, inParamComponentWidthInTape);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                    }
                    // The result is 0 when the retries run out.
                    returnValue = outDefaultSafetyDistance;
                    oTransaction.Commit();
                }
                return returnValue;

            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserveType.GetDefaultPitch(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }




        /// <summary>
        /// Computes the minimal cycle time for a given pitch and speed profile according to the Z-kinematic and the curvature of the trajectory.
        /// </summary>
        /// <param name="lFeederSpeedProfile">Speed profile of the feeder</param>
        /// <param name="lTapePitch">Tape pitch of the feeder</param>
        public int GetFeederCycleTime(int lFeederSpeedProfile, int lTapePitch)
        {
            try
            {
                int inlFeederSpeedProfile = lFeederSpeedProfile;

                int inlTapePitch = lTapePitch;

                int outCycleTime = 0;
                int returnValue = 0;

                using (TransactionScope oTransaction = new TransactionScope(SessionInstance))
                {
                    int retry = 0;

                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check first whether the CORBA object is alive
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                continue;
                            }

                            // Both arguments are passed to the service unchanged, with no range
                            // check on this side.
                            outCycleTime = GetChannel().GetFeederCycleTime(OID, inlFeederSpeedProfile, inlTapePitch);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                    }
                    // The result is 0 when the retries run out.
                    returnValue = outCycleTime;
                    oTransaction.Commit();
                }
                return returnValue;

            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserveType.GetFeederCycleTime(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }




        /// <summary>
        /// read the dimensions of the basezone of Traywafflereserve
        /// </summary>
        /// <param name="pdX">Size X to be read</param>
        /// <param name="pdY">Size Y to be read</param>
        public void GetSize(out double pdX, out double pdY)
        {
            try
            {
                double outSizeX = 0;
                double outSizeY = 0;
                // The out values start at zero, so 0, 0 is what comes back if the retries run out.
                pdX = 0;
                pdY = 0;

                using (TransactionScope oTransaction = new TransactionScope(SessionInstance))
                {
                    int retry = 0;

                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check first whether the CORBA object is alive
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                continue;
                            }

                            // The size is read from the service, not from the cached SizeX and
                            // SizeY fields.
                            GetChannel().GetSize(OID, out outSizeX, out outSizeY);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                    }
                    pdX = outSizeX;
                    pdY = outSizeY;
                    oTransaction.Commit();
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserveType.GetSize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }




        /// <summary>
        /// read the zero point offset of the reserve
        /// </summary>
        /// <param name="pdX">Zero Point Offset X to be read</param>
        /// <param name="pdY">Zero Point Offset Y to be read</param>
        public void GetOffsetZeroPoint(out double pdX, out double pdY)
        {
            try
            {
                double outOffsetZeroPointX = 0;
                double outOffsetZeroPointY = 0;
                // The out values start at zero, so 0, 0 is returned if the retries run out.
                pdX = 0;
                pdY = 0;

                using (TransactionScope oTransaction = new TransactionScope(SessionInstance))
                {
                    int retry = 0;

                    while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // check first whether the CORBA object is alive
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                                continue;
                            }

                            // The offsets are read from the service, not from the cached
                            // OffsetZeroPointX and OffsetZeroPointY fields.
                            GetChannel().GetOffsetZeroPoint(OID, out outOffsetZeroPointX, out outOffsetZeroPointY);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                        }
                    }
                    pdX = outOffsetZeroPointX;
                    pdY = outOffsetZeroPointY;
                    oTransaction.Commit();
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserveType.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Reads the pickup value for a component of the given length.
        /// </summary>
        /// <param name="nOid">Object identifier</param>
        /// <param name="dComponentLenght">Length of the component</param>
        public int GetPUPValue(int nOid, double dComponentLenght)
        {
            try
            {
                int returnValue = 0;
                // Unlike the other queries, this one runs without a TransactionScope.
                int retry = 0;

                while (retry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // check first whether the CORBA object is alive
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retry);
                            continue;
                        }

                        returnValue = GetChannel().GetPUPValue(OID, dComponentLenght);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref retry, e, SessionInstance);
                    }
                }
                // The result is 0 when the retries run out.
                return returnValue;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserveType:GetPUPValue(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the tape feeder type with the same name as this reserve type.
        /// </summary>
        /// <returns>The matching feeder type</returns>
        public IFeederType ToFeederType()
        {
            // The feeder type is looked up by path built from this object's name. For example,
            // Name "T8" gives "TapeFeederType:T8". A null result stays null, while an object of
            // another type throws InvalidCastException.
            return (IFeederType)SessionInstance.GetObject("TapeFeederType:" + Name);
        }

        /// <summary>
        /// Returns the WCF channel for the CORBA object.
        /// </summary>
        /// <returns>The WCF channel for the CORBA object</returns>
        private Contracts.Service.Business.Objects.ITapeFixedReserveType GetChannel()
        {
            // The channel is fetched again on every call, including each retry.
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.ITapeFixedReserveType>("ITapeFixedReserveType", SessionInstance);
        }
        /// <summary>
        /// Returns the WCF channel for the CORBA object.
        /// </summary>
        /// <returns>The WCF channel for the CORBA object</returns>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        /// <summary>
        /// Passes notification data to the BaseClasses.ObjectBase.Notify() method for generic processing.
        /// Is only overloaded by classes which are controlled by an Conductor.
        /// For other classes this method makes no sense and must do nothing.
        /// </summary>
        /// <param name="notificationCreate">The notification data for the created object</param>
        internal override void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // The association id arrives as an int. Ids with no case go to the custom hook.
            switch ((AssociationId)notificationCreate.AID_Int)
            {
            case AssociationId.TapeFixedReserveType_m_spReceptacleMatrix:
                // A matrix that already has a non-zero OID is kept, so a repeated create
                // notification does not replace it. OID 0 is treated as not yet assigned.
                if (_fieldReceptacleMatrix == null ||
                    _fieldReceptacleMatrix.OID == 0)
                {
                    _fieldReceptacleMatrix = ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<ReceptacleMatrix>(SessionInstance, notificationCreate, this);
                }

                break;
            case AssociationId.TapeFixedReserveType_m_spFeederSpeedProfileAdaptations:
                // This needs LoadData to have run, because the collection fields are assigned only
                // there. After the public constructors they are still null.
                _fieldFeederSpeedProfileAdaptations.ProcessCreateNotification(notificationCreate);
                break;
            case AssociationId.TapeFixedReserveType_m_spPickUpPlaceYRules:
                _fieldPickUpPlaceYRules.ProcessCreateNotification(notificationCreate);
                break;
            default:
                OnCustomProcessCreateNotification(notificationCreate);
                break;
            }
        }








        /// <summary>
        /// This Method removes all SubObjects from this object if reqeusted by a DeleteSubObject Notification
        /// </summary>
        /// <param name="nDeleteSubObjectOid">The OID of the object to find</param>
        /// <returns>True if the Object has been found and removed from any ServerList otherwise false</returns>
        internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid)
        {
            // The matrix is checked before the collections, and a match returns at once.
            if (_fieldReceptacleMatrix != null &&
                _fieldReceptacleMatrix.OID == nDeleteSubObjectOid)
            {
                // The matrix is detached from the server parent before the reference is dropped.
                if (ServerParentNamed != null)
                {
                    ServerParentNamed.RemoveSubObject(_fieldReceptacleMatrix);
                }

                _fieldReceptacleMatrix = null;
                return true;
            }

            // The same rule applies here. The first collection that claims the OID ends the
            // search.
            if (_fieldFeederSpeedProfileAdaptations.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            else if (_fieldPickUpPlaceYRules.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }

        /// <summary>
        /// Processes an update notification for the entire object by refreshing values of data members.
        /// Is only overloaded by entities. For all other objects this method must do nothing.
        /// </summary>
        ///<param name="notificationUpdate">The notification data for the updated object</param>
        internal override void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Packets are applied in order, so a later packet for the same property wins as far as
            // SetVersionAndUpdate lets it.
            foreach (Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
            {
                int packetVersion = packet.Version;

                switch ((PropertyId)packet.PropertyId_Int)
                {
                case PropertyId.TapeFixedReserveType_ReceptacleMatrix:
                    // This is a reference cast, so a null NewValue clears the matrix.
                    SetVersionAndUpdate(PropertyId.TapeFixedReserveType_ReceptacleMatrix, packetVersion, ref _fieldReceptacleMatrix, (ReceptacleMatrix)packet.NewValue);
                    break;
                case PropertyId.TapeFixedReserveType_BaseTypeID:
                    SetVersionAndUpdate(PropertyId.TapeFixedReserveType_BaseTypeID, packetVersion, ref _fieldBaseTypeID, (ResourceIDs)packet.NewValue);
                    break;
                case PropertyId.TapeFixedReserveType_Species:
                    SetVersionAndUpdate(PropertyId.TapeFixedReserveType_Species, packetVersion, ref _fieldSpecies, (ReserveSpecies)packet.NewValue);
                    break;
                case PropertyId.TapeFixedReserveType_PickUpPlaceY:
                    SetVersionAndUpdate(PropertyId.TapeFixedReserveType_PickUpPlaceY, packetVersion, ref _fieldPickUpPlaceY, (PickUpPlaceY)packet.NewValue);
                    break;
                case PropertyId.TapeFixedReserveType_CycleTime:
                    SetVersionAndUpdate(PropertyId.TapeFixedReserveType_CycleTime, packetVersion, ref _fieldCycleTime, (int)packet.NewValue);
                    break;
                case PropertyId.TapeFixedReserveType_HeadWaitTime:
                    SetVersionAndUpdate(PropertyId.TapeFixedReserveType_HeadWaitTime, packetVersion, ref _fieldHeadWaitTime, (int)packet.NewValue);
                    break;
                case PropertyId.TapeFixedReserveType_SizeX:
                    // This is an unboxing cast, so NewValue must be boxed as a double. A boxed int
                    // here throws InvalidCastException and stops the remaining packets.
                    SetVersionAndUpdate(PropertyId.TapeFixedReserveType_SizeX, packetVersion, ref _fieldSizeX, (double)packet.NewValue);
                    break;
                case PropertyId.TapeFixedReserveType_SizeY:
                    SetVersionAndUpdate(PropertyId.TapeFixedReserveType_SizeY, packetVersion, ref _fieldSizeY, (double)packet.NewValue);
                    break;
                case PropertyId.TapeFixedReserveType_OffsetZeroPointX:
                    SetVersionAndUpdate(PropertyId.TapeFixedReserveType_OffsetZeroPointX, packetVersion, ref _fieldOffsetZeroPointX, (double)packet.NewValue);
                    break;
                case PropertyId.TapeFixedReserveType_OffsetZeroPointY:
                    SetVersionAndUpdate(PropertyId.TapeFixedReserveType_OffsetZeroPointY, packetVersion, ref _fieldOffsetZeroPointY, (double)packet.NewValue);
                    break;
                case PropertyId.TapeFixedReserveType_Color:
                    // Color skips SetVersionAndUpdate. It has no version check, takes
                    // packet.ColorValue instead of NewValue, and is applied whatever the packet
                    // version is.
                    _fieldColor = packet.ColorValue;
                    break;
                case PropertyId.TapeFixedReserveType_ConsiderComponentHeight:
                    SetVersionAndUpdate(PropertyId.TapeFixedReserveType_ConsiderComponentHeight, packetVersion, ref _fieldConsiderComponentHeight, (bool)packet.NewValue);
                    break;
                case PropertyId.TapeFixedReserveType_DefaultFeederSpeedProfile:
                    SetVersionAndUpdate(PropertyId.TapeFixedReserveType_DefaultFeederSpeedProfile, packetVersion, ref _fieldDefaultFeederSpeedProfile, (int)packet.NewValue);
                    break;
                case PropertyId.TapeFixedReserveType_PickUpPlaceX:
                    SetVersionAndUpdate(PropertyId.TapeFixedReserveType_PickUpPlaceX, packetVersion, ref _fieldPickUpPlaceX, (PickUpPlaceX)packet.NewValue);
                    break;
                default:
                    // Collection properties and any unknown property id go to the custom hook,
                    // since there is no case for them here.
                    OnCustomProcessUpdateNotification(packet);
                    break;
                }
            }
        }

        /// <summary>
        /// Finds Objects in SubObject-Hierarchy or Server-Hierarchy using an recursive top-down search algorithm
        /// </summary>
        /// <param name="nOid">The OID of the object to find</param>
        /// <returns>Returns object with this OID</returns>
        public override IObject FindObject(int nOid)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this);
            }

            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserveType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block also runs when an exception is thrown, so "did not find" is
                // logged before the rethrow.
                if (foundObject != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this);
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this);
                }
            }

            return foundObject;
        }

        /// <summary>
        /// Finds own Objects or Subobjects in subObject hierarchy or Server-Objects using a top-down search algorithm. Is called from InternalFindObject.
        /// </summary>
        /// <param name="nOid">The OID of the object to find</param>
        /// <returns>Returns object with this OID</returns>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // This checks only itself and InternalFindSubObject. The member fields are
                // searched only by the deep variant.
                if (OID == nOid)
                {
                    // Look into own Data
                    return this;
                }
                // Look into SubObjects
                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserveType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds dependent subObjects in the entire object hierarchy.
        /// </summary>
        /// <param name="nOid">OID of the object to find</param>
        /// <returns>The object with this OID or null</returns>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this);
            }

            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserveType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this);
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this);
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Finds dependent subObjects according object hierarchy recursively. Is called from FindObjectDeep.
        /// </summary>
        /// <param name="nOid">OID of the object to find</param>
        /// <returns>The object with this OID or null</returns>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject foundObject = null;
                if (OID == nOid)
                {
                    return this;
                }
                if (_fieldReceptacleMatrix != null)
                {
                    // Each child's own subtree is searched before its OID is compared. The order
                    // is matrix, adaptations, rules, then the hook, and the first hit wins.
                    foundObject = _fieldReceptacleMatrix.InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    if (_fieldReceptacleMatrix.OID == nOid)
                    {
                        return _fieldReceptacleMatrix;
                    }
                }
                if (_fieldFeederSpeedProfileAdaptations != null)
                {
                    foundObject = _fieldFeederSpeedProfileAdaptations.InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    if (_fieldFeederSpeedProfileAdaptations.OID == nOid)
                    {
                        return _fieldFeederSpeedProfileAdaptations;
                    }
                }
                if (_fieldPickUpPlaceYRules != null)
                {
                    foundObject = _fieldPickUpPlaceYRules.InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                    if (_fieldPickUpPlaceYRules.OID == nOid)
                    {
                        return _fieldPickUpPlaceYRules;
                    }
                }
                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserveType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds serverObjects referenced from own serverObjects by traversing down the hierarchy recursively
        /// </summary>
        /// <param name="nServerObjectId">The OID to be found</param>
        /// <returns>Returns the found Object or null</returns>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject foundObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this);
            }

            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserveType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this);
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this);
                }
            }

            return foundObject;
        }

        /// <summary>
        /// Finds serverObject in Server-Hierarchy downwards. Is called from FindServerObject.
        /// </summary>
        /// <param name="nServerObjectId">The id to be found</param>
        /// <returns>Returns the found ServerObject or null</returns>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject foundObject = null;
                if (OID == nServerObjectId)
                {
                    return this;
                }
                if (_fieldReceptacleMatrix != null)
                {
                    // The server search recurses into each child but does not compare the child's
                    // own OID, unlike the deep search.
                    foundObject = _fieldReceptacleMatrix.InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (_fieldFeederSpeedProfileAdaptations != null)
                {
                    foundObject = _fieldFeederSpeedProfileAdaptations.InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                if (_fieldPickUpPlaceYRules != null)
                {
                    foundObject = _fieldPickUpPlaceYRules.InternalFindServerObject(nServerObjectId);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                foundObject = OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserveType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Recursively fills a Dictionary with the ServerChildren of this object and its SubObject hierarchy
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true adds only children which are currently loaded client side but are not resources</param>
        /// <param name="nHierarchyLevel">The hierarchy level of the children.</param>
        /// <param name="dictServerObjects">a dictionary that stores objects and their hierarchy level relative to the top level object.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                // The null check comes before the try, so the count logged in finally never
                // dereferences null.
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserveType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count is logged even on failure and includes entries that were already in
                // the dictionary before the call.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Recursively fills a Dictionary with the ServerChildren of this object and its SubObject hierarchy according to the hierarchy level.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true adds only children which are currently loaded client side but are not resources</param>
        /// <param name="nHierarchyLevel">The hierarchy level of the children.</param>
        /// <param name="dictServerObjects">a dictionary that stores objects and their hierarchy level relative to the top level object.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            try
            {
                // The level is raised once before descending. When called with 0, the matrix and
                // both collections receive level 1.
                nHierarchyLevel++;

                // Resource objects and everything below them are skipped.
                if (_fieldReceptacleMatrix != null && !_fieldReceptacleMatrix.IsResourceObject)
                {
                    _fieldReceptacleMatrix.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldFeederSpeedProfileAdaptations != null && !_fieldFeederSpeedProfileAdaptations.IsResourceObject)
                {
                    _fieldFeederSpeedProfileAdaptations.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if (_fieldPickUpPlaceYRules != null && !_fieldPickUpPlaceYRules.IsResourceObject)
                {
                    _fieldPickUpPlaceYRules.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserveType.InternalGetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Recursively fills a Dictionary with the SubChildren of this object and its SubObject hierarchy
        /// </summary>
        /// <param name="childObjects">The list of SubObjects</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserveType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Recursively fills a Dictionary with the SubObjects of this object and its SubObject hierarchy
        /// </summary>
        /// <param name="childObjects">The list of Child SubObjects</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {

                // Resource objects and named objects are skipped, and this object does not add
                // itself.
                if (_fieldReceptacleMatrix != null && !_fieldReceptacleMatrix.IsResourceObject && !_fieldReceptacleMatrix.IsNamedObject)
                {
                    _fieldReceptacleMatrix.InternalGetChildSubObjects(childObjects);
                }
                if (_fieldFeederSpeedProfileAdaptations != null && !_fieldFeederSpeedProfileAdaptations.IsResourceObject && !_fieldFeederSpeedProfileAdaptations.IsNamedObject)
                {
                    _fieldFeederSpeedProfileAdaptations.InternalGetChildSubObjects(childObjects);
                }
                if (_fieldPickUpPlaceYRules != null && !_fieldPickUpPlaceYRules.IsResourceObject && !_fieldPickUpPlaceYRules.IsNamedObject)
                {
                    _fieldPickUpPlaceYRules.InternalGetChildSubObjects(childObjects);
                }
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserveType.InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Determines whether a serverObject or a contained Object is referenced in this object hierarchy or not
        /// </summary>
        /// <param name="nOid">The object to be found</param>
        /// <returns>True if within the object hierarchy otherwise false</returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool referenced = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this);
            }

            try
            {
                referenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserveType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This logs false when the search threw.
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, referenced, this);
            }

            return referenced;
        }

        /// <summary>
        /// Determines whether a serverObject or the Object is referenced in the object hierarchy or not
        /// </summary>
        /// <param name="nOid">The object to be found</param>
        /// <returns>True if within the object hierarchy otherwise false</returns>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return true;
                }
                if (_fieldReceptacleMatrix != null)
                {
                    if (_fieldReceptacleMatrix.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    // A child matches either through its subtree or through its own OID.
                    if (_fieldReceptacleMatrix.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldFeederSpeedProfileAdaptations != null)
                {
                    if (_fieldFeederSpeedProfileAdaptations.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldFeederSpeedProfileAdaptations.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldPickUpPlaceYRules != null)
                {
                    if (_fieldPickUpPlaceYRules.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldPickUpPlaceYRules.OID == nOid)
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("TapeFixedReserveType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Undo an operation.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is applied, and any further entries are
            // ignored here.
            UndoProperty undoProperty = operation[0];
            PropertyId undoPropertyId = undoProperty.Id;
            object value = undoProperty.Value;
            switch (undoPropertyId)
            {
            case PropertyId.TapeFixedReserveType_Species:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + undoPropertyId + "] Value ] [" + _fieldSpecies + "] Orig Value = [" + value + "].", "Undo");
                // Undo swaps values instead of only restoring one. The current field value is
                // saved, the field takes the stored value, and the saved value goes back into the
                // UndoProperty at the end, so replaying the same property reverses the undo.
                // Example: CycleTime 100 with stored value 50 leaves the field at 50 and the
                // property holding 100.
                object resultTmp3874 = _fieldSpecies;
                _fieldSpecies = (ReserveSpecies)value;
                value = resultTmp3874;
                break;
            case PropertyId.TapeFixedReserveType_PickUpPlaceY:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + undoPropertyId + "] Value ] [" + _fieldPickUpPlaceY + "] Orig Value = [" + value + "].", "Undo");
                object resultTmp3880 = _fieldPickUpPlaceY;
                _fieldPickUpPlaceY = (PickUpPlaceY)value;
                value = resultTmp3880;
                break;
            case PropertyId.TapeFixedReserveType_CycleTime:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + undoPropertyId + "] Value ] [" + _fieldCycleTime + "] Orig Value = [" + value + "].", "Undo");
                object resultTmp3884 = _fieldCycleTime;
                _fieldCycleTime = (int)value;
                value = resultTmp3884;
                break;
            case PropertyId.TapeFixedReserveType_HeadWaitTime:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + undoPropertyId + "] Value ] [" + _fieldHeadWaitTime + "] Orig Value = [" + value + "].", "Undo");
                object resultTmp3892 = _fieldHeadWaitTime;
                _fieldHeadWaitTime = (int)value;
                value = resultTmp3892;
                break;
            case PropertyId.TapeFixedReserveType_SizeX:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + undoPropertyId + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + value + "].", "Undo");
                object resultTmp3900 = _fieldSizeX;
                // This is an unboxing cast, so the stored value must be a boxed double. A boxed
                // int would throw InvalidCastException.
                _fieldSizeX = (double)value;
                value = resultTmp3900;
                break;
            case PropertyId.TapeFixedReserveType_SizeY:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + undoPropertyId + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + value + "].", "Undo");
                object resultTmp3906 = _fieldSizeY;
                _fieldSizeY = (double)value;
                value = resultTmp3906;
                break;
            case PropertyId.TapeFixedReserveType_OffsetZeroPointX:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + undoPropertyId + "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = [" + value + "].", "Undo");
                object resultTmp3912 = _fieldOffsetZeroPointX;
                _fieldOffsetZeroPointX = (double)value;
                value = resultTmp3912;
                break;
            case PropertyId.TapeFixedReserveType_OffsetZeroPointY:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + undoPropertyId + "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = [" + value + "].", "Undo");
                object resultTmp3918 = _fieldOffsetZeroPointY;
                _fieldOffsetZeroPointY = (double)value;
                value = resultTmp3918;
                break;
            case PropertyId.TapeFixedReserveType_Color:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + undoPropertyId + "] Value ] [" + _fieldColor + "] Orig Value = [" + value + "].", "Undo");
                object resultTmp3924 = _fieldColor;
                _fieldColor = (Color)value;
                value = resultTmp3924;
                break;
            case PropertyId.TapeFixedReserveType_ConsiderComponentHeight:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + undoPropertyId + "] Value ] [" + _fieldConsiderComponentHeight.ToString() + "] Orig Value = [" + value + "].", "Undo");
                object resultTmp3928 = _fieldConsiderComponentHeight;
                _fieldConsiderComponentHeight = (bool)value;
                value = resultTmp3928;
                break;
            case PropertyId.TapeFixedReserveType_DefaultFeederSpeedProfile:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + undoPropertyId + "] Value ] [" + _fieldDefaultFeederSpeedProfile + "] Orig Value = [" + value + "].", "Undo");
                object resultTmp3936 = _fieldDefaultFeederSpeedProfile;
                _fieldDefaultFeederSpeedProfile = (int)value;
                value = resultTmp3936;
                break;
            case PropertyId.TapeFixedReserveType_PickUpPlaceX:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + undoPropertyId + "] Value ] [" + _fieldPickUpPlaceX + "] Orig Value = [" + value + "].", "Undo");
                object resultTmp3942 = _fieldPickUpPlaceX;
                _fieldPickUpPlaceX = (PickUpPlaceX)value;
                value = resultTmp3942;
                break;
            default:
                // Ids without a case here, such as ReceptacleMatrix and BaseTypeID, go to the
                // hook, and its return value becomes the stored value.
                value = OnCustomUndo(undoPropertyId, value);
                break;
            }
            // Writing the swapped value back is what makes the same operation usable as its own
            // redo.
            undoProperty.Value = value;
        }
        #region Serialization

        #region Deserialization

        /// <summary>
        /// IDeserializationCallback implementation
        /// </summary>
        /// <param name="sender">The deserialization context</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be set first, because the cache registration below goes through
            // _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are registered, and only when a session is available.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(OID, this);
            }
            // Parents are restored after the cache registration.
            SetParentsAfterDeserialization();
        }

        #endregion

        #endregion
    }
}

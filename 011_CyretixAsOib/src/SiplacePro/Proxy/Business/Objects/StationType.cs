namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.BusinessObjects.Base;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Proxy.Constants;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.Net.Sockets;
    using System.ComponentModel;


    /// <summary>
    /// A station in a production line process cell.  A station represents a machine incorporating all the attachments necessary to perform its manufacturing function.  A station is a Management Level object and contains a transport system and its management methods, an optional machine control to control subordinate automation components, and a runtime database server to save runtime data.
    /// </summary>
#pragma warning disable 1591
    [Serializable]
    public sealed class StationType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.StaticObjectBase,
                               Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionTargetBase,
                               Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject,
                               System.Runtime.Serialization.IDeserializationCallback,
                               Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy,
                               Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
#pragma warning restore 1591
    {
        /// <summary>
        /// A dictionary of the current restriction sets for this station, mapped by software version.
        /// </summary>
        private Dictionary<string, Dictionary<StationTopologyConfiguration, Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>>>> _newRestrictions = null;
        /// <summary>
        /// _restrictions is the topology-independent view built alongside _newRestrictions: version
        /// → source element → matching element → ConfigureType. Both stay null until
        /// PolupateRestrictions succeeds.
        /// </summary>
        private Dictionary<string, Dictionary<Types.StationRestrictionElements, Dictionary<Types.StationRestrictionElements, ConfigureType>>> _restrictions = null;
        /// <summary>
        /// A constant: SWPlatform returns Undef for every instance, and LoadData never sets it.
        /// </summary>
        private const SWPlatform _fieldSWPlatform = SWPlatform.Undef;
        private ListProxy<PlacingArea> _fieldPlacingAreas;
        private ListProxy<Option> _fieldOptions;
        private DictionaryProxy<int, Point3d> _fieldDrawPoints;
        private ListProxy<StaticVisionSystem> _fieldStaticVisionSystems;
        private ListProxy<Scanner> _fieldBarcodeSystems;
        private DictionaryProxy<int, double> _fieldVisionAnalysisTypeHardwareFactors;
        private StreamWrapper _fieldHTMData;
        private ListProxy<HardwareConfiguration> _fieldStaticHardwareConfigurations;
        private ListProxy<StaticStationConveyorSystem> _fieldStaticConveyorSystems;
        private StaticConveyorShuttleOption _fieldOptionalInputConveyorShuttle;
        private StaticConveyorShuttleOption _fieldOptionalOutputConveyorShuttle;
        private double _fieldSizeX = 0d;
        private double _fieldSizeY = 0d;
        private double _fieldSizeZ = 0d;
        private double _fieldOffsetZeroPointX = 0d;
        private double _fieldOffsetZeroPointY = 0d;
        private double _fieldOffsetZeroPointZ = 0d;
        private double _fieldOffsetMachineOriginToZeroPointX = 0d;
        private double _fieldOffsetMachineOriginToZeroPointY = 0d;
        private string _fieldDefaultStationSoftwareVersion = "";
        private StationTopologyConfiguration _fieldDefaultStationTopologyConfiguration = StationTopologyConfiguration.Standard;
        private bool _fieldSupportsSetupwiseStationTopologySelection = false;

        #region Public Properties
        /// <summary>
        /// Returns the number of different locations.
        /// </summary>
        public int LocationCount
        {
            get 
            {
                // Counts distinct LocationType values across all gantries of all placing areas,
                // not the locations themselves. Example: two gantries, each holding one location
                // of type A and one of type B, give 2.
                List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Location> locationTypes = new List<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.Location>();
                foreach (PlacingArea placingArea in PlacingAreas)
                {
                    foreach(Gantry gantry in placingArea.Gantrys)
                    {
                        foreach(Location location in gantry.Locations)
                        {
                            if (!locationTypes.Contains(location.LocationType))
                            {
                                locationTypes.Add(location.LocationType);
                            }
                        }
                    }
                }
                return locationTypes.Count; 
            }
        }

        /// <summary>
        /// Gets the dictionary of all the restrictions for the versions of this station type, defined in the restriction table.  
        /// Note that the restrictions per station type software version map the StationRestrictionElements of the source 
        /// objects and target objects to hardware configurations (StationRestrictionElements here).
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>>> Restrictions
         {
             // The first read may contact the server through PolupateRestrictions. The cached
             // dictionary itself is returned, not a copy.
             get 
             {
                 PolupateRestrictions();
                 return _restrictions;

             }
         }

        /// <summary>
        /// Software platform of a placement machine.
        /// </summary>
        [
        DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SWPlatform.Undef),
        Documentation("Software platform of a placement machine."),
        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
        ]
        public SWPlatform SWPlatform { get { return _fieldSWPlatform; } }

        #endregion

        #region Software Version Dependent "Loaders"

        /// <summary>
        /// A dictionary of all the allowed feeder types for this station, mapped by software version.
        /// </summary>
        public Dictionary<string, List<ResourceIDs>> VersionDependentAllowedFeederTypes { get; } = new Dictionary<string, List<ResourceIDs>>();

        /// <summary>
        /// A dictionary containing lists of the different velocity profile types that are valid for this version
        /// of the station type.
        /// </summary>
        public Dictionary<string, Dictionary<VelocityProfileType, List<VelocityProfile>>> VersionDependentVelocityProfiles { get; } = new Dictionary<string, Dictionary<VelocityProfileType, List<VelocityProfile>>>();

        #endregion

        #region Business Rules

        /// <summary>
        /// Hook between the server's answer and the caller. Returning proxyReturn unchanged passes
        /// the server value straight through.
        /// </summary>
        private ConveyorWideness OnGetConveyorWideness_IntBusinessRuleCheck(ConveyorWideness proxyReturn, int laneCount, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FixedConveyorRailOrientation railOrient, int laneId, double fixedRailPosition, bool bIsFlexible, bool bIsChuck)
        {
            return proxyReturn;

        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Gets a collection of defined 3D points which represent the vertex of stop edges for the specified fixed rail orientation based on station type
        /// and PIIPCBStopSYstemType.
        /// </summary>
        /// <param name="nFixedRailOrientation">- fixed rail orientation</param>
        /// <returns>Array of 3D points in machine coordinate system defining parts of the stop edges for a station type</returns>
        public Point3d[] GetPIIPCBStopEdges(FixedConveyorRailOrientation nFixedRailOrientation)
        {

            List<Point3d> result = new List<Point3d>();
            // Retries here go through ReliableChannelHelper.ExecuteDelegate instead of the
            // explicit loop the other server calls use. The rail orientation is sent as its int
            // value.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d[] stoppers = ReliableChannelHelper.ExecuteDelegate<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d[], int, int>(this, SessionInstance, GetChannel().GetPIIPCBStopEdges_Int, OID, (int)nFixedRailOrientation);
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d stopper in stoppers)
            {
                // Each returned point becomes a static proxy parented to this station type. The
                // order of the server array is kept in the result.
                Point3d pstopper = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, stopper, this);
                result.Add(pstopper);
            }
            return result.ToArray();

        }
        #endregion

        #region Proxy Framework

        /// <summary>
        /// Called upon caller request to synchronize software version dependent lists.
        /// </summary>
        /// <param name="dataContractInstance">The data contract instance.</param>
        internal override void OnLoadDataComplete(object dataContractInstance)
        {

            // Data of another type is ignored. A null section of the data leaves the matching
            // dictionary as it is.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType dataStationType = dataContractInstance as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType;

            if (dataStationType != null)
            {

                if (dataStationType.VersionDependentVelocityProfiles != null)
                {
                    // Each version gets its own nested dictionary, profile type → profiles. Int
                    // type keys are cast to VelocityProfileType without checks.
                    foreach (KeyValuePair<string, Dictionary<int, List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VelocityProfile>>> profilesForAVersion in dataStationType.VersionDependentVelocityProfiles)
                    {
                        Dictionary<VelocityProfileType, List<VelocityProfile>> velocityProfileDictionary = new Dictionary<VelocityProfileType, List<VelocityProfile>>();
                        foreach (KeyValuePair<int, List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VelocityProfile>> profileTypeAndList in profilesForAVersion.Value)
                        {
                            List<VelocityProfile> profiles = new List<VelocityProfile>();
                            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VelocityProfile dataProfile in profileTypeAndList.Value)
                            {
                                // Each profile becomes a static proxy with this station type as
                                // parent, kept in the server's order.
                                VelocityProfile profile = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.VelocityProfile, VelocityProfile>(SessionInstance, dataProfile, this);
                                profiles.Add(profile);
                            }
                            velocityProfileDictionary.Add((VelocityProfileType)profileTypeAndList.Key, profiles);
                        }
                        // Dictionary.Add throws on a version key that is already present, and
                        // these dictionaries are never cleared. A second run with the same
                        // versions would throw; LoadData returns early for loaded resource objects
                        // before it reaches this hook.
                        VersionDependentVelocityProfiles.Add(profilesForAVersion.Key, velocityProfileDictionary);
                    }
                }

                if (dataStationType.VersionDependentAllowedFeederTypes != null)
                {
                    foreach (KeyValuePair<string, List<int>> pair in dataStationType.VersionDependentAllowedFeederTypes)
                    {
                        List<ResourceIDs> types = new List<ResourceIDs>();
                        foreach (int id in pair.Value)
                        {
                            // Feeder ids are cast to ResourceIDs without checks, keeping list
                            // order and any repeated ids.
                            types.Add((ResourceIDs)id);
                        }
                        VersionDependentAllowedFeederTypes.Add(pair.Key, types);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the restrictions for a specific software version.
        /// </summary>
        /// <param name="strSoftwareVersion">Station SoftwareVersion</param>
        /// <param name="stationTopologyConfiguration"></param>
        /// <returns>This version's restriction collection.</returns>
        /// <exception cref="ClientException">A connection has not yet been established with the system.</exception>
        /// <remarks>Please see the SIPLACE Pro Messages Reference for a full listing of possible Siplace Pro errors, including the applicable parameters and a description of the problem.</remarks>
        public Dictionary<Types.StationRestrictionElements, Dictionary<Types.StationRestrictionElements, ConfigureType>> GetRestrictionCollection(string strSoftwareVersion, StationTopologyConfiguration stationTopologyConfiguration)
        {
            try
            {
                PolupateRestrictions();
                // Reads the cache for the given topology; a topology not listed under the version
                // falls back to the topology-independent cache. A software version with no entry
                // gives null rather than an exception.
                Dictionary<StationTopologyConfiguration, Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>>> topologies;
                if (_newRestrictions.TryGetValue(strSoftwareVersion, out topologies) && topologies.ContainsKey(stationTopologyConfiguration))
                    return topologies[stationTopologyConfiguration];
                if (_restrictions.ContainsKey(strSoftwareVersion))
                    return _restrictions[strSoftwareVersion];
                else
                    return null;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StationType:GetRestrictionCollection(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns the full cache, which is also keyed by topology. The caller receives the cache
        /// object itself, so changing it changes what later calls return.
        /// </summary>
        public Dictionary<string, Dictionary<StationTopologyConfiguration, Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>>>> GetStationConfigurations()
        {
            PolupateRestrictions();
            return _newRestrictions;
        }

        /// <summary>
        /// Builds both restriction caches on first use and afterwards does nothing.
        /// _newRestrictions serves as the flag, so both caches are filled together or both stay
        /// null. The server sends every level as ints: software version → topology configuration →
        /// source element → matching element → ConfigureType.
        /// </summary>
        private void PolupateRestrictions()
        {
            // Every reader reaches the caches through this method and this lock. No caller gets
            // the dictionaries while they are still being filled, and only one thread fetches at a
            // time.
            lock (LockObject)
            {
                // Null means either nothing has been fetched yet or the last fetch produced
                // nothing. Both cases ask the server again.
                if (_newRestrictions == null)
                {
                    Dictionary<string, Dictionary<int, Dictionary<int, Dictionary<int, int>>>> result = null;
                    int retryCount = 0;
                    // Only CommunicationException and SocketException are retried, and
                    // HandleCommunicationError advances retryCount. Any other exception leaves the
                    // lock and reaches the caller with both caches still null.
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            result = GetChannel().GetStationConfigurations_Int(OID);
                            break;
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, se, SessionInstance);
                        }
                    }
                    // A null result leaves both caches null, and so does a loop that ends without
                    // a successful call. Restrictions and GetStationConfigurations then return
                    // null, and the next call tries the server again.
                    if (result != null)
                    {
                        // Both dictionaries are created only after a non-null result. A failed
                        // fetch therefore never leaves an empty cache that would stop later calls
                        // from fetching again.
                        _newRestrictions = new Dictionary<string, Dictionary<StationTopologyConfiguration, Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>>>>();
                        _restrictions = new Dictionary<string, Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>>>();
                        foreach (KeyValuePair<string, Dictionary<int, Dictionary<int, Dictionary<int, int>>>> pairForSWVersion in result)
                        {
                            string swVersion = pairForSWVersion.Key;
                            Dictionary<StationTopologyConfiguration, Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>>> topConfigForVersion = new Dictionary<StationTopologyConfiguration, Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>>>();
                            Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>> restrictionsForVersion = new Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>>();
                            foreach (KeyValuePair<int, Dictionary<int, Dictionary<int, int>>> pairSectionForConfig in pairForSWVersion.Value)
                            {
                                // Ints are cast to the enums without range checks. A number the
                                // enum does not name is kept as that number.
                                StationTopologyConfiguration topologyConfig = (StationTopologyConfiguration)pairSectionForConfig.Key;
                                Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>> restrictionsForTopologyConfig = new Dictionary<StationRestrictionElements, Dictionary<StationRestrictionElements, ConfigureType>>();

                                foreach (KeyValuePair<int, Dictionary<int, int>> pairForSourceElement in pairSectionForConfig.Value)
                                {
                                    StationRestrictionElements sourceElement = (StationRestrictionElements)pairForSourceElement.Key;
                                    Dictionary<StationRestrictionElements, ConfigureType> otherElementsForSourceElement = new Dictionary<StationRestrictionElements, ConfigureType>();
                                    foreach (KeyValuePair<int, int> pairForMatchingElement in pairForSourceElement.Value)
                                    {
                                        StationRestrictionElements matchingElement = (StationRestrictionElements)pairForMatchingElement.Key;
                                        ConfigureType configType = (ConfigureType)pairForMatchingElement.Value;
                                        // Keys come from a server dictionary, and distinct ints
                                        // cast to distinct enum values. So this Add, and the ones
                                        // for topology, source element and version, never meet a
                                        // duplicate key.
                                        otherElementsForSourceElement.Add(matchingElement, configType);
                                        //Note that this result is independent of StationTopologyConfigInstance, so we only need to add the first instance of a source element restricted to a matching element.
                                    }
                                    // The same inner dictionary instance goes into both caches. A
                                    // change made through one cache is therefore visible through
                                    // the other.
                                    restrictionsForTopologyConfig.Add(sourceElement, otherElementsForSourceElement);
                                    // The topology-independent view keeps only the first topology
                                    // configuration, in enumeration order, that lists this source
                                    // element. Later topologies with the same source element are
                                    // not merged in. Example: topology A maps S to {T1} and
                                    // topology B maps S to {T2}; if A comes first, _restrictions
                                    // for that version holds S → {T1} only.
                                    if (!restrictionsForVersion.ContainsKey(sourceElement))
                                    {
                                        restrictionsForVersion.Add(sourceElement, otherElementsForSourceElement);
                                    }
                                }
                                topConfigForVersion.Add(topologyConfig, restrictionsForTopologyConfig);
                            }
                            _newRestrictions.Add(swVersion, topConfigForVersion);
                            _restrictions.Add(swVersion, restrictionsForVersion);
                        }
                    }
                }
            }
        }

        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The instance is attached to the session used for deserialization before anything
            // else, because the cache registration below goes through _session.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Without a session the instance is not cached, but parents are still restored below.
            if (_session != null)
            {
                if (IsResourceObject)
                {
                    // A deserialized instance is registered as a static object, whereas LoadData
                    // registers it with AddNamedObject.
                    _session.ObjectCache.AddStaticObject(OID, this);
                }
            }

            // Runs last so that the session is already set when parents are restored.
            SetParentsAfterDeserialization();
        }
        #endregion

        /// <summary>
        /// Constructor for a non-served object.
        /// </summary>
        public StationType()
        {
            // Built without a session-backed load, the instance counts as loaded at once. Its
            // collections stay null until LoadData runs.
            IsLoaded = true;
        }

        internal StationType(int nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Loads from the server during construction, using the retries in Load. An error other
            // than a communication or socket error propagates out of the constructor.
            Load(nOid);
        }

        internal StationType(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            Load(strPath);
        }

        internal StationType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            LoadData(data);
        }

        internal StationType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // The cast throws InvalidCastException when data is some other NamedObjectBase type.
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType)data);
        }

        #region Loading
        private void Load(int nOid)
        {
            int currentRetryAttempts = 0;
            {
                // Retry pattern shared by the server calls in this class. If the session reports
                // the service as down and is not initializing, ForceCheckAlive runs instead of the
                // call and may advance the counter. Communication and socket errors go to
                // HandleCommunicationError, and any other exception is logged and rethrown. When
                // the counter reaches MaxNumberOfRetryAttempts, the loop ends without loading.
                while (currentRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryAttempts);
                        }
                        else
                        {
                            // IsServiceAlive is set only after LoadData returns. An exception
                            // inside LoadData does not mark the service as alive.
                            LoadData(GetChannel().LoadNi(nOid));
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                    }
                    catch (CommunicationException ce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, SessionInstance);
                    }
                    catch (SocketException se)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, se, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("StationType.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        private void Load(string strPath)
        {
            int currentRetryAttempts = 0;
            // Unlike Load(int), this skips the service-alive check and calls the server directly
            // on every attempt.
            while (currentRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    LoadData(GetChannel().LoadNi(strPath));
                    SessionInstance.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, SessionInstance);
                    continue;
                }
                catch (SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, se, SessionInstance);
                    continue;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("StationType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType StationTypeData =
                data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType;

            // Data of any other type is ignored without an error, unlike the NamedObjectBase
            // constructor, which casts.
            if (StationTypeData != null)
            {
                LoadData(StationTypeData);
            }
        }

        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType data)
        {
            // Uses the same LockObject as PolupateRestrictions, so a load and a first restriction
            // fetch never run at the same time on one instance.
            lock (LockObject)
            {
                Logger.DoLog("Loading StationType with OID: {0}", data.OID);
                // Once IsLoaded and IsResourceObject are both true, later calls return here
                // without touching any field. That includes the calls made by Reload and by the
                // constructors.
                if (IsLoaded && IsResourceObject)
                    return;
                // IsLoaded stays false while the fields are rebuilt and turns true only at the
                // end. An exception part way through leaves it false.
                IsLoaded = false;

                // Handle commited new objects
                if (data.OID < 0)
                {
                    // A negative OID marks a new object. If the session has a mapping for it, the
                    // data object is rewritten to the mapped OID before SetOid and the cache
                    // registration use it. Example: data.OID -7 mapped to 1203 registers this
                    // instance under 1203.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // SetOid comes before AddNamedObject, so the cache entry is keyed by the mapped
                // OID and not the negative one.
                SetOid(data.OID);
                base.LoadData(data);
                _fieldSizeX = data.SizeX;
                _fieldSizeY = data.SizeY;
                _fieldSizeZ = data.SizeZ;
                _fieldOffsetZeroPointX = data.OffsetZeroPointX;
                _fieldOffsetZeroPointY = data.OffsetZeroPointY;
                _fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
                _fieldOffsetMachineOriginToZeroPointX = data.OffsetMachineOriginToZeroPointX;
                _fieldOffsetMachineOriginToZeroPointY = data.OffsetMachineOriginToZeroPointY;
                _fieldDefaultStationSoftwareVersion = data.DefaultStationSoftwareVersion;
                _fieldDefaultStationTopologyConfiguration = (StationTopologyConfiguration)data.DefaultStationTopologyConfiguration_Int;
                _fieldSupportsSetupwiseStationTopologySelection = data.SupportsSetupwiseStationTopologySelection;
                SetAsResourceObject();
                SessionInstance.ObjectCache.AddNamedObject(OID, this);

                //parent objects
				_fieldPlacingAreas = new ListProxy<PlacingArea>(SessionInstance, this, false, false);
                // Each list proxy is replaced on every load rather than merged. With no data the
                // list is empty, not null, and the same holds for the lists below.
                if (data.PlacingAreas != null)
                {
                    foreach (var item in data.PlacingAreas)
                    {
                        PlacingArea proxyItem = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.PlacingArea, PlacingArea>(SessionInstance, item, _fieldPlacingAreas);
                        _fieldPlacingAreas.AddInternal(proxyItem, -1);
                    }
                }

				_fieldOptions = new ListProxy<Option>(SessionInstance, this, false, false);
                if (data.Options != null)
                {
                    foreach (var item in data.Options)
                    {
                        Option proxyItem = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Option, Option>(SessionInstance, item, _fieldOptions);
                        _fieldOptions.AddInternal(proxyItem, -1);
                    }
                }

				
				List<bool> isPersistent = new List<bool>(); isPersistent.Add(false);_fieldDrawPoints = new DictionaryProxy<int, Point3d>(SessionInstance, this, false, isPersistent);
                if (data.DrawPoints != null)
                {
                    foreach (KeyValuePair<int, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d> item in data.DrawPoints)
                    {
                        var key = item.Key;
                        var proxykey = key;
                        var dataValue = item.Value;
                        // Draw points are created with GetOrCreateNonserver and the dictionary
                        // proxy as parent, unlike the list items, which use
                        // GetOrCreateStaticNonserver.
                        var proxyValue = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, dataValue, _fieldDrawPoints, false);
                        _fieldDrawPoints.AddInternal(proxykey, proxyValue, -1);
                    }
                }

                _fieldStaticVisionSystems = new ListProxy<StaticVisionSystem>(SessionInstance, this, false, false);
                if (data.StaticVisionSystems != null)
                {
                    foreach (var item in data.StaticVisionSystems)
                    {
                        StaticVisionSystem proxyItem = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticVisionSystem, StaticVisionSystem>(SessionInstance, item, _fieldStaticVisionSystems);
                        _fieldStaticVisionSystems.AddInternal(proxyItem, -1);
                    }
                }

                _fieldBarcodeSystems = new ListProxy<Scanner>(SessionInstance, this, false, false);
                if (data.BarcodeSystems != null)
                {
                    foreach (var item in data.BarcodeSystems)
                    {
                        Scanner proxyItem = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Scanner, Scanner>(SessionInstance, item, _fieldBarcodeSystems);
                        _fieldBarcodeSystems.AddInternal(proxyItem, -1);
                    }
                }

				List<bool> isPersistent3 = new List<bool>(); isPersistent3.Add(false);_fieldVisionAnalysisTypeHardwareFactors = new DictionaryProxy<int, double>(SessionInstance, this, false, isPersistent3);
                if (data.VisionAnalysisTypeHardwareFactors != null)
                {
                    foreach (KeyValuePair<int, double> item in data.VisionAnalysisTypeHardwareFactors)
                    {
                        var key = item.Key;
                        var proxykey = key;
                        var dataValue = item.Value;
                        // The cast changes nothing; the factors are copied by value under their
                        // int keys.
                        var proxyValue = (double)dataValue;
                        _fieldVisionAnalysisTypeHardwareFactors.AddInternal(proxykey, proxyValue, -1);
                    }
                }

                if (data.HTMData != null)
                {
                    // An existing HTMData proxy with the same OID and object type is reloaded in
                    // place, so references to it held elsewhere see the new data. Otherwise the
                    // field takes the instance returned by GetOrCreateNonserver, and null data
                    // clears it.
                    if (_fieldHTMData != null && _fieldHTMData.OID == data.HTMData.OID && (int)_fieldHTMData.ObjectType == data.HTMData.ObjectType_Int)
                    {
                        _fieldHTMData.LoadData(data.HTMData);
                    }
                    else
                    {
                        _fieldHTMData = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StreamWrapper, StreamWrapper>(SessionInstance, data.HTMData, this, false);
                    }
                }
                else
                {
                    _fieldHTMData = null;
                }

                _fieldStaticHardwareConfigurations = new ListProxy<HardwareConfiguration>(SessionInstance, this, false, false);
                if (data.StaticHardwareConfigurations != null)
                {
                    foreach (var item in data.StaticHardwareConfigurations)
                    {
                        HardwareConfiguration proxyItem = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.HardwareConfiguration, HardwareConfiguration>(SessionInstance, item, _fieldStaticHardwareConfigurations);
                        _fieldStaticHardwareConfigurations.AddInternal(proxyItem, -1);
                    }
                }

                _fieldStaticConveyorSystems = new ListProxy<StaticStationConveyorSystem>(SessionInstance, this, false, false);
                if (data.StaticConveyorSystems != null)
                {
                    foreach (var item in data.StaticConveyorSystems)
                    {
                        StaticStationConveyorSystem proxyItem = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticStationConveyorSystem, StaticStationConveyorSystem>(SessionInstance, item, _fieldStaticConveyorSystems);
                        _fieldStaticConveyorSystems.AddInternal(proxyItem, -1);
                    }
                }

                if (data.OptionalInputConveyorShuttle != null)
                {
                    // The input shuttle follows the same in-place reload rule as HTMData. An
                    // absent shuttle sets the field to null.
                    if (_fieldOptionalInputConveyorShuttle != null && _fieldOptionalInputConveyorShuttle.OID == data.OptionalInputConveyorShuttle.OID && (int)_fieldOptionalInputConveyorShuttle.ObjectType == data.OptionalInputConveyorShuttle.ObjectType_Int)
                    {
                        _fieldOptionalInputConveyorShuttle.LoadData(data.OptionalInputConveyorShuttle);
                    }
                    else
                    {
                        _fieldOptionalInputConveyorShuttle = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticConveyorShuttleOption, StaticConveyorShuttleOption>(SessionInstance, data.OptionalInputConveyorShuttle, this, false);
                    }
                }
                else
                {
                    _fieldOptionalInputConveyorShuttle = null;
                }

                if (data.OptionalOutputConveyorShuttle != null)
                {
                    // Same in-place reload rule for the output shuttle.
                    if (_fieldOptionalOutputConveyorShuttle != null && _fieldOptionalOutputConveyorShuttle.OID == data.OptionalOutputConveyorShuttle.OID && (int)_fieldOptionalOutputConveyorShuttle.ObjectType == data.OptionalOutputConveyorShuttle.ObjectType_Int)
                    {
                        _fieldOptionalOutputConveyorShuttle.LoadData(data.OptionalOutputConveyorShuttle);
                    }
                    else
                    {
                        _fieldOptionalOutputConveyorShuttle = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticConveyorShuttleOption, StaticConveyorShuttleOption>(SessionInstance, data.OptionalOutputConveyorShuttle, this, false);
                    }
                }
                else
                {
                    _fieldOptionalOutputConveyorShuttle = null;
                }

                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.StationType);
                // The version-dependent feeder types and velocity profiles are filled from the
                // same data object before IsLoaded turns true.
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Retrieves the current values from the application.
        /// </summary>
        public override void Reload()
        {
            int currentRetryAttempts = 0;
            while (currentRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryAttempts);
                    }
                    else
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationType dataStationType = GetChannel().LoadNi(OID);
                        // LoadData's early return for an already loaded resource object applies
                        // here as well.
                        LoadData(dataStationType);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException ce)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, SessionInstance);
                }
                catch (SocketException se)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, se, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("StationType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion

        #region Attribute Properties
		
		/// <summary>
		/// Read only.  X dimension of an object (in mm's).
		/// </summary>
		[  
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
		DefaultValue(0),
		Documentation("X dimension of an object (in mm's)."),
		]
        public double SizeX  { get { return _fieldSizeX; } } 
		
		/// <summary>
		/// Read only.  Y dimension (e.g., width) of an object (in mm's).
		/// </summary>
		[  
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
		DefaultValue(0),
		Documentation("Y dimension (e.g., width) of an object (in mm's)."),
		]
        public double SizeY  { get { return _fieldSizeY; } } 
		
		/// <summary>
		/// Read only.  Z dimensions (height) of an object.
		/// </summary>
		[  
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
		DefaultValue(0),
		Documentation("Read only. Z dimensions (height) of an object."),
		]
        public double SizeZ  { get { return _fieldSizeZ; } } 
		
		/// <summary>
		/// Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
		/// </summary>
		[  
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
		DefaultValue(0),
		Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's)."),
		]
        public double OffsetZeroPointX  { get { return _fieldOffsetZeroPointX; } } 
		
		/// <summary>
		/// Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
		/// </summary>
		[  
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
		DefaultValue(0),
		Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's)."),
		]
        public double OffsetZeroPointY  { get { return _fieldOffsetZeroPointY; } } 
		
		/// <summary>
		/// Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.
		/// </summary>
		[  
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
		DefaultValue(0),
		Documentation("Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only."),
		]
        public double OffsetZeroPointZ  { get { return _fieldOffsetZeroPointZ; } } 
		
		/// <summary>
		/// Read only.  List of all placing areas (area where a head can place components).
		/// </summary>
		[  
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		CollectionType("PlacingArea", CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject),
		PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection),
		Documentation("Read only.  List of all placing areas (area where a head can place components)."),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
        public ListProxy<PlacingArea> PlacingAreas  { get { return _fieldPlacingAreas; } } 
		
		/// <summary>
		/// Provides access to station conveyor configuration options.
		/// </summary>
		[  
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		CollectionType("Option", CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject),
		PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection),
		Documentation("Provides access to station conveyor configuration options."),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
        public ListProxy<Option> Options  { get { return _fieldOptions; } } 
		
		/// <summary>
		/// Read only.  Additional drawing points to display referenced object in SIPLACE Pro Desk.
		/// </summary>
		[  
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int),
		CollectionType("Point3d", CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object),
		PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection),
		Documentation("Read only.  Additional drawing points to display referenced object in SIPLACE Pro Desk."),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
        public DictionaryProxy<int, Point3d> DrawPoints  { get { return _fieldDrawPoints; } } 
		
		/// <summary>
		/// Read only.  Associated collection of the vision systems per StationType.
		/// </summary>
		[  
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		CollectionType("StaticVisionSystem", CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject),
		PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection),
		Documentation("Read only.  Associated collection of the vision systems per StationType."),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
        public ListProxy<StaticVisionSystem> StaticVisionSystems  { get { return _fieldStaticVisionSystems; } } 
		
		/// <summary>
		/// Read-only x values of the station origin based on station type.
		/// </summary>
		[  
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
		DefaultValue(0),
		Documentation("Read-only x values of the station origin based on station type."),
		]
        public double OffsetMachineOriginToZeroPointX  { get { return _fieldOffsetMachineOriginToZeroPointX; } } 
		
		/// <summary>
		/// Read-only Y values of the station origin based on station type.
		/// </summary>
		[  
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
		DefaultValue(0),
		Documentation("Read-only Y values of the station origin based on station type."),
		]
        public double OffsetMachineOriginToZeroPointY  { get { return _fieldOffsetMachineOriginToZeroPointY; } } 
		
		/// <summary>
		/// This property links to a system-defined read-only collection that lists the types of barcode readers available for use for traceability purposes.
		/// </summary>
		[  
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		CollectionType("Scanner", CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject),
		PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection),
		Documentation("This property links to a system-defined read-only collection that lists the types of barcode readers available for use for traceability purposes."),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
        public ListProxy<Scanner> BarcodeSystems  { get { return _fieldBarcodeSystems; } } 
		
		/// <summary>
		/// Lists all vision hardware factors, which are used to calculate the measuring times of SIPLACE Vision.
		/// </summary>
		[  
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int),
		CollectionType("double", CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Double),
		PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection),
		Documentation("Lists all vision hardware factors, which are used to calculate the measuring times of SIPLACE Vision."),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
        public DictionaryProxy<int, double> VisionAnalysisTypeHardwareFactors  { get { return _fieldVisionAnalysisTypeHardwareFactors; } } 
		
		/// <summary>
		/// Holds the Head Time Model data for a station type
		/// </summary>
		[  
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite),
		Documentation("Holds the Head Time Model data for a station type"),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
        public StreamWrapper HTMData  { get { return _fieldHTMData; } } 
		
		/// <summary>
		/// This property links to a system-defined read-only collection that lists the types of possible hardware configurations of the station. The members of this collections are restricted in usage by the restriction table for each station software version, via the SubIDs.
		/// </summary>
		[  
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		CollectionType("HardwareConfiguration", CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject),
		PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection),
		Documentation("This property links to a system-defined read-only collection that lists the types of possible hardware configurations of the station. The members of this collections are restricted in usage by the restriction table for each station software version, via the SubIDs."),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
        public ListProxy<HardwareConfiguration> StaticHardwareConfigurations  { get { return _fieldStaticHardwareConfigurations; } } 
		
		/// <summary>
		/// A collection of all configurable conveyor systems.
		/// </summary>
		[  
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		CollectionType("StaticStationConveyorSystem", CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject),
		PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection),
		Documentation("A collection of all configurable conveyor systems."),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
        public ListProxy<StaticStationConveyorSystem> StaticConveyorSystems  { get { return _fieldStaticConveyorSystems; } } 
		
		/// <summary>
		/// The station software version which is set in the station when it?s newly created.
		/// </summary>
		[  
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
        RangeValue(50),
		DefaultValue(""),
		Documentation("The station software version which is set in the station when it?s newly created."),
		]
        public string DefaultStationSoftwareVersion  { get { return _fieldDefaultStationSoftwareVersion; } } 
		
		/// <summary>
		/// The station topology configuration  that is selected when a station is newly created
		/// </summary>
		[  
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		DefaultValue(StationTopologyConfiguration.Standard),
		Documentation("The station topology configuration  that is selected when a station is newly created"),
		]
        public StationTopologyConfiguration DefaultStationTopologyConfiguration  { get { return _fieldDefaultStationTopologyConfiguration; } } 
		
		/// <summary>
		/// Specifies whether a station topology configuration can be changed in the setup. E.g. used for the SX for gantry modularity
		/// </summary>
		[  
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive),
		DefaultValue(false),
		Documentation("Specifies whether a station topology configuration can be changed in the setup. E.g. used for the SX for gantry modularity"),
		]
        public bool SupportsSetupwiseStationTopologySelection  { get { return _fieldSupportsSetupwiseStationTopologySelection; } } 
		
		/// <summary>
		/// Defines an optional shuttle extension of the input conveyor.
		/// </summary>
		[  
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate),
		Documentation("Defines an optional shuttle extension of the input conveyor."),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
        public StaticConveyorShuttleOption OptionalInputConveyorShuttle  { get { return _fieldOptionalInputConveyorShuttle; } } 
		
		/// <summary>
		/// Defines an optional shuttle extension of the output conveyor.
		/// </summary>
		[  
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true),
		PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate),
		Documentation("Defines an optional shuttle extension of the output conveyor."),
		TypeConverter(typeof(ExpandableObjectConverter))
		]
        public StaticConveyorShuttleOption OptionalOutputConveyorShuttle  { get { return _fieldOptionalOutputConveyorShuttle; } } 
		#endregion

        #region Attribute Methods

        /// <summary>
        /// Returns the overall size of a station.
        /// </summary>
        /// <param name="pdX">XSize out parameter (Processing System coordinates, in mm's)</param>
        /// <param name="pdY">YSize out parameter (Processing System coordinates, in mm's)</param>
        /// <param name="pdZ">ZSize parameter (Processing System coordinates, in mm's)</param>
        /// <exception cref="ClientException">A connection has not yet been established with the system.</exception>
        /// <remarks>Please see the SIPLACE Pro Messages Reference for a full listing of possible Siplace Pro errors, including the applicable parameters and a description of the problem.</remarks>        
        public void GetSize(out double pdX, out double pdY, out double pdZ)
        {
            try
            {
                // Results pass through locals, so the out parameters change only after the retry
                // loop. If the loop ends without a successful call, all three come back as 0.
                double local_pdX = 0.0;
                double local_pdY = 0.0;
                double local_pdZ = 0.0;
                pdX = 0.0;
                pdY = 0.0;
                pdZ = 0.0;

                // The server call runs inside a TransactionScope. Commit is reached only when no
                // exception has left the retry loop.
                using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
                {
                    int currentRetryAttempts = 0;
                    while (currentRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryAttempts);
                            }
                            else
                            {
                                // Asks the server on every call. SizeX, SizeY and SizeZ instead
                                // return the values cached at load.
                                GetChannel().GetSize(OID, out local_pdX, out local_pdY, out local_pdZ);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, SessionInstance);
                        }
                        catch (SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, se, SessionInstance);
                        }
                    }
                    pdX = local_pdX;
                    pdY = local_pdY;
                    pdZ = local_pdZ;
                    transactionScope.Commit();
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("StationType.GetSize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
		
		/// <summary>
		/// Get Offset Zero Point.
		/// </summary>
		/// <param name="pdX">Offset zero point x value.</param>
		/// <param name="pdY">Offset zero point y value.</param>
		/// <param name="pdZ">Offset zero point z value.</param>
		/// <exception cref="ClientException">A connection has not yet been established with the system.</exception>
		/// <remarks>Please see the SIPLACE Pro Messages Reference for a full listing of possible Siplace Pro errors, including the applicable parameters and a description of the problem.</remarks>        
		public void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ)
		{
			try
			{
				// Same rule as GetSize: if no call succeeds, all three results are 0.
				double local_pdX = 0.0;
				double local_pdY = 0.0;
				double local_pdZ = 0.0;
				pdX = 0.0;
				pdY = 0.0;
				pdZ = 0.0;
				
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int currentRetryAttempts = 0;
					while (currentRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryAttempts);
							}
							else
							{
								// Asks the server on every call. OffsetZeroPointX/Y/Z return the
								// values cached at load.
								GetChannel().GetOffsetZeroPoint(OID, out local_pdX, out local_pdY, out local_pdZ);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, SessionInstance);
						}
						catch (SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, se, SessionInstance);
						}
					}
					pdX = local_pdX;
					pdY = local_pdY;
					pdZ = local_pdZ;
					transactionScope.Commit();
				}
            }
            catch (Exception ex)
            {
                Logger.DoLog("StationType.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
		/// <summary>
		/// Gets the X and Y offset vector from zero point of the machine to zero point of the station.  This method only calls the server if the vector has not been retrieved before.
		/// </summary>
		/// <param name="pdX">X-axis trans-slot station origin (in mm’s)</param>
		/// <param name="pdY">Y-axis trans-slot station origin (in mm’s)</param>
		/// <exception cref="ClientException">A connection has not yet been established with the system.</exception>
		/// <remarks>Please see the SIPLACE Pro Messages Reference for a full listing of possible Siplace Pro errors, including the applicable parameters and a description of the problem.</remarks>        
		public void GetOffsetMachineOriginToZeroPoint(out double pdX, out double pdY)
		{
			try
			{
				// If no call succeeds, both results are 0.
				double local_pdX = 0.0;
				double local_pdY = 0.0;
				pdX = 0.0;
				pdY = 0.0;
				
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int currentRetryAttempts = 0;
					while (currentRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryAttempts);
							}
							else
							{
								// Every call reaches the server, and no value is kept between
								// calls. The cached OffsetMachineOriginToZeroPointX/Y properties
								// come from the loaded data instead.
								GetChannel().GetOffsetMachineOriginToZeroPoint(OID, out local_pdX, out local_pdY);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, SessionInstance);
						}
						catch (SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, se, SessionInstance);
						}
					}
					pdX = local_pdX;
					pdY = local_pdY;
					transactionScope.Commit();
				}
            }
            catch (Exception ex)
            {
                Logger.DoLog("StationType.GetOffsetMachineOriginToZeroPoint(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
		/// <summary>
		/// Returns option object associated with the station for a given support pin module.
		/// </summary>
		/// <param name="supportPinModuleType">Support pin type</param>
		/// <exception cref="ClientException">A connection has not yet been established with the system.</exception>
		/// <remarks>Please see the SIPLACE Pro Messages Reference for a full listing of possible Siplace Pro errors, including the applicable parameters and a description of the problem.</remarks>        
		public Option GetSupportPinModuleOption(SupportPinModuleType supportPinModuleType)
		{
			try
			{
				// The enum is sent to the server as its int value.
				int nSupportPinModuleType = (int)supportPinModuleType;
				Option Option = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Option dataOption = null;
				
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int currentRetryAttempts = 0;
					while (currentRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryAttempts);
							}
							else
							{
								dataOption = GetChannel().GetSupportPinModuleOption_Int(OID, nSupportPinModuleType);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, SessionInstance);
						}
						catch (SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, se, SessionInstance);
						}
					}
					// Null comes back when the server returns no option or when no call succeeded.
					// Otherwise the option is wrapped as a proxy with this station type as parent.
					if (dataOption != null)
					{
						Option = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Option, Option>(SessionInstance, dataOption, this, true);
					}
					transactionScope.Commit();
				}
				return Option;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StationType.GetSupportPinModuleOption_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
		/// <summary>
		/// Gets the conveyor wideness specified by number of lanes, fixed rail position and stopper position.
		/// </summary>
		/// <param name="laneCount">Number of lanes</param>
		/// <param name="railOrient">Fixed rail orientation</param>
		/// <param name="laneId">Lane id of the conveyor for which the wideness should be retrieved.</param>
		/// <param name="fixedRailPosition">Fixed rail position (in mm).</param>
		/// <param name="bIsFlexible">Specifies if it is Flexible Feeding Device</param>
		/// <param name="bIsChuck">Specifies if it is Component Changing System</param>
		/// <exception cref="ClientException">A connection has not yet been established with the system.</exception>
		/// <remarks>Please see the SIPLACE Pro Messages Reference for a full listing of possible Siplace Pro errors, including the applicable parameters and a description of the problem.</remarks>        
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorWideness GetConveyorWideness(int laneCount, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FixedConveyorRailOrientation railOrient, int laneId, double fixedRailPosition, bool bIsFlexible, bool bIsChuck)
		{
			try
			{
				int nLaneCount = laneCount;
				// Enum arguments travel as ints; the other copies pass the caller's values
				// unchanged.
				int nRailOrient = (int)railOrient;
				int nLaneId = laneId;
				double dFixedRailPosition = fixedRailPosition;
				bool bIsFlexibleCopy = bIsFlexible;
				bool bIsChuckCopy = bIsChuck;
				Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorWideness Wideness = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorWideness.Undefined;
				// The result starts at 0. If no call succeeds, the cast below turns 0 into a
				// ConveyorWideness, replacing the Undefined initial value.
				int result = 0;
				
				using (TransactionScope transactionScope = new TransactionScope(SessionInstance))
				{
					int currentRetryAttempts = 0;
					while (currentRetryAttempts < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
								ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref currentRetryAttempts);
							}
							else
							{
								result = GetChannel().GetConveyorWideness_Int(OID, nLaneCount, nRailOrient, nLaneId, dFixedRailPosition, bIsFlexibleCopy, bIsChuckCopy);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (CommunicationException ce)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, ce, SessionInstance);
						}
						catch (SocketException se)
						{
							ReliableChannelHelper.HandleCommunicationError(ref currentRetryAttempts, se, SessionInstance);
						}
					}
					Wideness = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorWideness)result;
					transactionScope.Commit();
				}
				// The business-rule hook runs after the transaction has committed and receives the
				// caller's original arguments. Whatever it returns is the final answer.
				Wideness = OnGetConveyorWideness_IntBusinessRuleCheck(Wideness, laneCount, railOrient, laneId, fixedRailPosition, bIsFlexible, bIsChuck);
				return Wideness;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StationType.GetConveyorWideness_Int(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region Interface Implementations
        /// <summary>
        /// Return the reference to the instance of type Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationType (used internally by the proxy framework).
        /// </summary>
        /// <returns>Instance of type Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationType.</returns>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationType GetChannel()
        {
            // The channel is looked up from SessionManager by the "IStationType" key on every
            // call. Each retry attempt therefore uses whatever channel the session holds at that
            // moment.
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationType>("IStationType", SessionInstance);
        }

        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        
        /// <summary>
        /// Find a specific Station Type by its OID
        /// </summary>
        /// <param name="nOid">OID of object to be found</param>
        /// <returns>The object or null if not found</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            // The start message depends on debug logging. The result message in the finally block
            // is written on every call.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            }

            try
            {
                result = InternalFindObject(nOid);
            }
            catch(Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationType.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block also runs when InternalFindObject throws. Result is then null,
                // so "did not find" is logged before the exception reaches the caller.
                if (result != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, result.GetType().Name, this.ToString());
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }
            return result;
        }
        
        /// <summary>
        /// Find a specific Station Type by its OID
        /// </summary>
        /// <param name="nOid">OID of object to be found</param>
        /// <returns>The object or null if not found</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            }

            try
            {
                result = InternalFindObjectDeep(nOid);
            }
            catch(Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationType.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, this.ToString());
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }
            return result;
        }
        
        /// <summary>
        /// This method populates dictServerObjects dictionary.  
        /// dictServerObjects is a dictionary of all child ServerObjects of Station with a key being ServerObject and value being hierarchy level relative to root (the grandparent).
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Flag indicating if only load child ServerObjects should be returned or all (in most cases only loaded ServerObjects are included)</param>
        /// <param name="nHierarchyLevel">One level lower in hierarchy than the current level</param>
        /// <param name="dictServerObjects">Dictionary to be populated with the results</param>
        /// <exception cref="System.ArgumentNullException">Thrown when a required argument is null</exception>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // This null check must stay before the try. The finally block reads
            // dictServerObjects.Count and would otherwise throw a second time.
            if (dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }

            try
            {
                // InternalGetChildServerObjects adds nothing for this type, so the dictionary
                // comes back as the caller passed it.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch(Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationType.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.",
                    bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
        }
        
		/// <summary>
		/// This method populates childObjects list.  
		/// childObjects is a list of all child Physical objects.
		/// </summary>
		/// <param name="childObjects">List to be populated with the results</param>
		/// <exception cref="System.ArgumentNullException">Thrown when a required argument is null</exception>
		public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			if(childObjects == null) throw new System.ArgumentNullException("childObjects");

			try
			{
				// InternalGetChildSubObjects adds nothing for this type, so the list comes back as
				// the caller passed it.
				InternalGetChildSubObjects(childObjects);
			}
			catch(Exception ex)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationType.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
				throw;
			}
		}

        /// <summary>
        /// Finds an aggregate child ServerObject of Station by OID
        /// </summary>
        /// <param name="nServerObjectId">OID of ServerObject to be found</param>
        /// <returns>The ServerObject with the specified OID or null if not found under this Station</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            }

            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch(Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationType.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}",
                        nServerObjectId, result.GetType().Name, this.ToString());
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }

            return result;
        }
        
        /// <summary>
        /// This method returns true if an object is referenced in the hierarchy of the Station
        /// </summary>
        /// <param name="nOid">OID of object which is to be tested for its presence in a hierarchy</param>
        /// <returns>True if Station contains Child with nOID.</returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool result = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            }

            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationType.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, this.ToString());
            }

            return result;
        }

        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
        {
             //By default, we undo the last change only.  
            UndoProperty undoPropInstance = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = undoPropInstance.Id;
            object value = undoPropInstance.Value;

            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId PropertyIdDisp = propertyId;
            
            // Nothing on this instance is set here. Only the undo entry's value is replaced with
            // what OnCustomUndo returns.
            value = OnCustomUndo(propertyId, value);

            // Restore property
            undoPropInstance.Value = value;
           
        }
        
        /// <summary>
        /// This method finds proxy object for a given OID if it is part of hierarchy of the StationType
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>The object with the given OID in use if it is part of a hierarchy, or caled object if is not</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }
                // Checks only this instance and then InternalFindSubObject. The child collections
                // are walked only by InternalFindObjectDeep.
                return InternalFindSubObject(nOid);
            }
            catch(Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationType.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// This method finds proxy object for a given OID if it is part of hierarchy of the StationType
        /// </summary>
        /// <param name="nOid">OID to find</param>
        /// <returns>The object with the given OID in use if it is part of a hierarchy, or caled object if is not.  This function is expensive so it should only be called in rare circumstances (if you know the value, its very fast)</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retObject = null; //Temp object used for recursion
                // Search order: this instance, then each child collection in field order, then
                // both shuttle options, then OnInternalFindObjectDeep; the first match wins.
                // Within each child, its descendants are searched before the child's own OID is
                // compared.
                if (OID == nOid)
                {
                    return this;
                }
                // Search in parent object Station PlacingAreas by this StationType.
                if (_fieldPlacingAreas != null)
                {
                    retObject = ((InternalIObject)_fieldPlacingAreas).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                   	if (_fieldPlacingAreas.OID == nOid)
                    {
						return _fieldPlacingAreas;
                    }
                }
                // Search in parent object Station Options by this StationType.
                if (_fieldOptions != null)
                {
                    retObject = ((InternalIObject)_fieldOptions).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                   	if (_fieldOptions.OID == nOid)
                    {
						return _fieldOptions;
                    }
                }
                // Search in parent object Station DrawPoints by this StationType.
                if (_fieldDrawPoints != null)
                {
                    retObject = ((InternalIObject)_fieldDrawPoints).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                   	if (_fieldDrawPoints.OID == nOid)
                    {
						return _fieldDrawPoints;
                    }
                }
                // Search in parent object Station StaticVisionSystems by this StationType.
                if (_fieldStaticVisionSystems != null)
                {
                    retObject = ((InternalIObject)_fieldStaticVisionSystems).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                   	if (_fieldStaticVisionSystems.OID == nOid)
                    {
						return _fieldStaticVisionSystems;
                    }
                }
                // Search in parent object Station BarcodeSystems by this StationType.
                if (_fieldBarcodeSystems != null)
                {
                    retObject = ((InternalIObject)_fieldBarcodeSystems).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                   	if (_fieldBarcodeSystems.OID == nOid)
                    {
						return _fieldBarcodeSystems;
                    }
                }
                // Search in parent object Station VisionAnalysisTypeHardwareFactors by this StationType.
                if (_fieldVisionAnalysisTypeHardwareFactors != null)
                {
                    retObject = ((InternalIObject)_fieldVisionAnalysisTypeHardwareFactors).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                   	if (_fieldVisionAnalysisTypeHardwareFactors.OID == nOid)
                    {
						return _fieldVisionAnalysisTypeHardwareFactors;
                    }
                }
                // Search in parent object Station HTMData by this StationType.
                if (_fieldHTMData != null)
                {
                    retObject = ((InternalIObject)_fieldHTMData).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                   	if (_fieldHTMData.OID == nOid)
                    {
						return _fieldHTMData;
                    }
                }
                // Search in parent object Station StaticHardwareConfigurations by this StationType.
                if (_fieldStaticHardwareConfigurations != null)
                {
                    retObject = ((InternalIObject)_fieldStaticHardwareConfigurations).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                   	if (_fieldStaticHardwareConfigurations.OID == nOid)
                    {
						return _fieldStaticHardwareConfigurations;
                    }
                }
                // Search in parent object Station StaticConveyorSystems by this StationType.
                if (_fieldStaticConveyorSystems != null)
                {
                    retObject = ((InternalIObject)_fieldStaticConveyorSystems).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                   	if (_fieldStaticConveyorSystems.OID == nOid)
                    {
						return _fieldStaticConveyorSystems;
                    }
                }
				// Search in parent object Station by this StationType.
                if (_fieldOptionalInputConveyorShuttle != null)
                {
                    retObject = ((InternalIObject)_fieldOptionalInputConveyorShuttle).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                   	if (_fieldOptionalInputConveyorShuttle.OID == nOid)
                    {
						return _fieldOptionalInputConveyorShuttle;
                    }
                }
				// Search in parent object Station by this StationType.
                if (_fieldOptionalOutputConveyorShuttle != null)
                {
                    retObject = ((InternalIObject)_fieldOptionalOutputConveyorShuttle).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                   	if (_fieldOptionalOutputConveyorShuttle.OID == nOid)
                    {
						return _fieldOptionalOutputConveyorShuttle;
                    }
                }
                // Reached only when no child holds the OID.
                retObject = OnInternalFindObjectDeep(nOid);
                return retObject;
            }
            catch(Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationType.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// This method finds ServerObject in StationType hierarchy with a given OID
        /// </summary>
        /// <param name="nServerObjectId">OID of ServerObject to find</param>
        /// <returns>The ServerObject with the given OID in use or null if not found</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retObject = null; //Temp object used for recursion
                // Same order as the deep search, but the children's own OIDs are not compared;
                // only what each child's search returns counts.
                if (OID == nServerObjectId)
                {
                    return this;
                }
                // Search in parent object Station PlacingAreas by this StationType.
                if (_fieldPlacingAreas != null)
                {
                    retObject = ((InternalIObject)_fieldPlacingAreas).InternalFindServerObject(nServerObjectId);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }
                // Search in parent object Station Options by this StationType.
                if (_fieldOptions != null)
                {
                    retObject = ((InternalIObject)_fieldOptions).InternalFindServerObject(nServerObjectId);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }
                // Search in parent object Station DrawPoints by this StationType.
                if (_fieldDrawPoints != null)
                {
                    retObject = ((InternalIObject)_fieldDrawPoints).InternalFindServerObject(nServerObjectId);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }
                // Search in parent object Station StaticVisionSystems by this StationType.
                if (_fieldStaticVisionSystems != null)
                {
                    retObject = ((InternalIObject)_fieldStaticVisionSystems).InternalFindServerObject(nServerObjectId);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }
                // Search in parent object Station BarcodeSystems by this StationType.
                if (_fieldBarcodeSystems != null)
                {
                    retObject = ((InternalIObject)_fieldBarcodeSystems).InternalFindServerObject(nServerObjectId);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }
                // Search in parent object Station VisionAnalysisTypeHardwareFactors by this StationType.
                if (_fieldVisionAnalysisTypeHardwareFactors != null)
                {
                    retObject = ((InternalIObject)_fieldVisionAnalysisTypeHardwareFactors).InternalFindServerObject(nServerObjectId);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }
                // Search in parent object Station HTMData by this StationType.
                if (_fieldHTMData != null)
                {
                    retObject = ((InternalIObject)_fieldHTMData).InternalFindServerObject(nServerObjectId);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }
                // Search in parent object Station StaticHardwareConfigurations by this StationType.
                if (_fieldStaticHardwareConfigurations != null)
                {
                    retObject = ((InternalIObject)_fieldStaticHardwareConfigurations).InternalFindServerObject(nServerObjectId);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }
                // Search in parent object Station StaticConveyorSystems by this StationType.
                if (_fieldStaticConveyorSystems != null)
                {
                    retObject = ((InternalIObject)_fieldStaticConveyorSystems).InternalFindServerObject(nServerObjectId);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }
				// Search in parent object Station by this StationType.
                if (_fieldOptionalInputConveyorShuttle != null)
                {
                    retObject = ((InternalIObject)_fieldOptionalInputConveyorShuttle).InternalFindServerObject(nServerObjectId);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }
				// Search in parent object Station by this StationType.
                if (_fieldOptionalOutputConveyorShuttle != null)
                {
                    retObject = ((InternalIObject)_fieldOptionalOutputConveyorShuttle).InternalFindServerObject(nServerObjectId);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }
                retObject = OnInternalFindServerObject(nServerObjectId);
                return retObject;
            }
            catch(Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationType.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// This recursive method populates dictServerObjects dictionary.  
        /// dictServerObjects is a dictionary of all child ServerObjects of StationType with a key being ServerObject and value being hierarchy level relative to root (the grandparent).
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Flag indicating if only load child ServerObjects should be returned or all (in most cases only loaded ServerObjects are included)</param>
        /// <param name="nHierarchyLevel">One level lower in hierarchy than the current level</param>
        /// <param name="dictServerObjects">Dictionary to be populated with the results</param>
        /// <exception cref="System.ArgumentNullException">Thrown when a required argument is null</exception>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
        }
        
        /// <summary>
        /// This recursive method populates childObjects list.  
        /// childObjects is a list of all object childs of StationType.
        /// </summary>
        /// <param name="childObjects">List to be populated with the results</param>
        /// <exception cref="System.ArgumentNullException">Thrown when a required argument is null</exception>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
        }
                
        /// <summary>
        /// This method returns true if an object is referenced in the hierarchy of the StationType
        /// </summary>
        /// <param name="nOid">OID of object which is to be tested for its presence in a hierarchy</param>
        /// <returns>True if StationType contains Child with nOID.</returns>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // Same order and checks as InternalFindObjectDeep, answering true on the first
                // hit. OnInternalIsReferencedInHierarchy is asked only when nothing matched.
                if (OID == nOid)
                {
                    return true;
                }
                if (_fieldPlacingAreas != null)
                {
                    if (((InternalIObject)_fieldPlacingAreas).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldPlacingAreas.OID == nOid)
                    {
						return true;
                    }
                }
                if (_fieldOptions != null)
                {
                    if (((InternalIObject)_fieldOptions).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldOptions.OID == nOid)
                    {
						return true;
                    }
                }
                if (_fieldDrawPoints != null)
                {
                    if (((InternalIObject)_fieldDrawPoints).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldDrawPoints.OID == nOid)
                    {
						return true;
                    }
                }
                if (_fieldStaticVisionSystems != null)
                {
                    if (((InternalIObject)_fieldStaticVisionSystems).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldStaticVisionSystems.OID == nOid)
                    {
						return true;
                    }
                }
                if (_fieldBarcodeSystems != null)
                {
                    if (((InternalIObject)_fieldBarcodeSystems).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldBarcodeSystems.OID == nOid)
                    {
						return true;
                    }
                }
                if (_fieldVisionAnalysisTypeHardwareFactors != null)
                {
                    if (((InternalIObject)_fieldVisionAnalysisTypeHardwareFactors).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldVisionAnalysisTypeHardwareFactors.OID == nOid)
                    {
						return true;
                    }
                }
                if (_fieldHTMData != null)
                {
                    if (((InternalIObject)_fieldHTMData).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldHTMData.OID == nOid)
                    {
						return true;
                    }
                }
                if (_fieldStaticHardwareConfigurations != null)
                {
                    if (((InternalIObject)_fieldStaticHardwareConfigurations).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldStaticHardwareConfigurations.OID == nOid)
                    {
						return true;
                    }
                }
                if (_fieldStaticConveyorSystems != null)
                {
                    if (((InternalIObject)_fieldStaticConveyorSystems).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldStaticConveyorSystems.OID == nOid)
                    {
						return true;
                    }
                }
                if (_fieldOptionalInputConveyorShuttle != null)
                {
                    if (((InternalIObject)_fieldOptionalInputConveyorShuttle).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldOptionalInputConveyorShuttle.OID == nOid)
                    {
						return true;
                    }
                }
                if (_fieldOptionalOutputConveyorShuttle != null)
                {
                    if (((InternalIObject)_fieldOptionalOutputConveyorShuttle).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldOptionalOutputConveyorShuttle.OID == nOid)
                    {
						return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception ex)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StationType.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
#pragma warning restore 1591
}

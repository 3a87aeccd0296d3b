namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Runtime.Serialization;
	using System.Collections.Generic;
	using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using ProxyArchBaseClasses = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;

	/// <summary>
    /// Defines the type of station defined by its mechanics.
    /// </summary>
    [Serializable()]
    public sealed class StationType : ProxyArchBaseClasses.StaticObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IRestrictionTargetBase, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {

		#region integration rule members
		
		private const Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SWPlatform _fieldSWPlatform = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SWPlatform.Undef;
		private Dictionary<string, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration, Dictionary<Types.StationRestrictionElements, Dictionary<Types.StationRestrictionElements, Types.ConfigureType>>>> _newRestrictions;
		private Dictionary<string, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConfigureType>>> _restrictions;
		

        #endregion

        #region Accessors

		private double _fieldSizeX;

		private double _fieldSizeY;

		private double _fieldSizeZ;

		private double _fieldOffsetZeroPointX;

		private double _fieldOffsetZeroPointY;

		private double _fieldOffsetZeroPointZ;

		private ProxyArch.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea> _fieldPlacingAreas;

		private ProxyArch.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Option> _fieldOptions;

		private ProxyArch.Collections.DictionaryProxy<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Point3d> _fieldDrawPoints;

		private ProxyArch.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticVisionSystem> _fieldStaticVisionSystems;

		/// <summary>
        /// The X val of the machine origin for this station type.
        /// </summary>
		private double _fieldOffsetMachineOriginToZeroPointX;

		/// <summary>
        /// The Y val of the machine origin for this station type.
        /// </summary>
		private double _fieldOffsetMachineOriginToZeroPointY;

		private ProxyArch.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Scanner> _fieldBarcodeSystems;

		private ProxyArch.Collections.DictionaryProxy<int, double> _fieldVisionAnalysisTypeHardwareFactors;

		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StreamWrapper _fieldHTMData;

		/// <summary>
        /// All valid hardware configurations for this station.
        /// </summary>
		private ProxyArch.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.HardwareConfiguration> _fieldStaticHardwareConfigurations;

		/// <summary>
        /// A collection of all configurable conveyor systems.
        /// </summary>
		private ProxyArch.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticStationConveyorSystem> _fieldStaticConveyorSystems;

		/// <summary>
        /// Station  software version for default.
        /// </summary>
		private string _fieldDefaultStationSoftwareVersion = "";

		/// <summary>
        /// StationType stationTopologyConfiguration for default.
        /// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration _fieldDefaultStationTopologyConfiguration;

		private bool _fieldSupportsSetupwiseStationTopologySelection;

		/// <summary>
        /// Defines an optional shuttle extension of the input conveyor.
        /// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticConveyorShuttleOption _fieldOptionalInputConveyorShuttle;

		/// <summary>
        /// Defines an optional shuttle extension of the output conveyor.
        /// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticConveyorShuttleOption _fieldOptionalOutputConveyorShuttle;
		#endregion

	    /// <summary>
	    /// Read only. The number of locations (Components Load Positions) on this StationType.
	    /// </summary>
	    public int LocationCount
	    {
	      // Counts distinct location types across all gantries of all placing areas. The same type
	      // on two gantries counts once. Example: gantry 1 has types {A, B} and gantry 2 has {B,
	      // C}; the count is 3.
	      get
	      {
            // SWSCP-4409 -> It is mandatory that the table names (Locations) are unique throughout the machine configuration!

          List<Types.Location> locations = new List<Types.Location>();
	        // PlacingAreas is null until LoadData has run, so reading this on an object built by
	        // the parameterless constructor throws.
	        foreach (PlacingArea pArea in PlacingAreas)
	          {
	            foreach (Gantry gantry in pArea.Gantrys)
	            {
	              foreach (Location location in gantry.Locations)
	              {
	                // List.Contains makes this quadratic in the number of distinct types.
	                if (!locations.Contains(location.LocationType))
	                {
	                  locations.Add(location.LocationType);
	                }
	              }
	            }
	          }

	        return locations.Count;
	      }
	    }

        /// <summary>
        /// Holds the restrictions by software version ID number and SubVersions. A restriction maps a combination of subversions to values
        /// </summary>
        public Dictionary<string, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConfigureType>>> Restrictions
        {
            get
            {
                // Loads the table on first access, so reading this property may call the server.
                PopulateRestrictions();
                return _restrictions;
            }
        }

		/// <summary>
        /// Software platform of a placement machine.
        /// </summary>
        [ProxyArch.Attributes.Documentation("Software platform of a placement machine.")]
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SWPlatform.Undef)]
        [ProxyArch.Attributes.Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SWPlatform SWPlatform
		{
            // Always Undef, because the backing field is a constant.
            get { return _fieldSWPlatform; }
		}

        #region Business Rules
		
		/// <summary>
		/// The business-rule hook for GetConveyorWideness; it returns the server value unchanged.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorWideness OnGetConveyorWideness_IntBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorWideness proxyReturn, int laneCount, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FixedConveyorRailOrientation railOrient, int laneId, double fixedRailPosition, bool bIsFlexible, bool bIsChuck)
		{
			return proxyReturn;
		}

		#endregion

        #region user-defined Methods
		
		/// <summary>
		/// Read only. Get the list of the edge geometries of the PCB stop and PCB thrust stop for all configurations,
		/// depending on the orientation and direction of the conveyor.
		/// </summary>
		/// <param name="nFixedRailOrientation">The fixed conveyor rail orientation.</param>
		/// <returns>The array of PCB thrust and stop edge geometries.</returns>
        public Point3d[] GetPIIPCBStopEdges(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FixedConveyorRailOrientation nFixedRailOrientation)
        {
            List<Point3d> results = new List<Point3d>();

            // The server call and the conversion into proxy points happen under the object lock,
            // so a concurrent LoadData cannot interleave with it.
            lock (LockObject)
            {
                // Runs through ReliableChannelHelper, which handles the retries. The enum is sent
                // as its int value.
                foreach (Contracts.Data.Business.Objects.Point3d pointdata in ProxyArch.Objects.ReliableChannelHelper.ExecuteDelegate<Contracts.Data.Business.Objects.Point3d[], long, int>(
                    this, SessionInstance, GetChannel().GetPIIPCBStopEdges_Int_Long,
                    OID_Long, (int)nFixedRailOrientation
                ))
                {
                    // Points are static non-server objects owned by this station type, not by the
                    // returned array.
                    Point3d point =
                        ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver
                            <Contracts.Data.Business.Objects.Point3d, Point3d>(
                            SessionInstance, pointdata, this);
                    results.Add(point);
                }
            }

            // Returns an empty array when the server returns no edges.
            return results.ToArray();
        }
		
        #endregion

        #region serialization methods

        /// <summary>
        /// Runs at the end of LoadData, inside its lock, after all the other fields have been set.
        /// </summary>
        internal override void OnLoadDataComplete(object dataContractInstance)
        {
			
			
			// Only the StationType data contract carries the version-dependent tables. Any other
			// input is ignored.
			var data = dataContractInstance as Contracts.Data.Business.Objects.StationType;
            if (data != null)
            {
                if (data.VersionDependentVelocityProfiles != null)
                {
                    foreach (var dicProfiles in data.VersionDependentVelocityProfiles)
                    {
                        // Each call appends with Dictionary.Add. A second load of data containing
                        // a version already present throws, because these dictionaries are never
                        // cleared.
                        Dictionary<Types.VelocityProfileType, List<Business.Objects.VelocityProfile>> dicTypeProfileList = new Dictionary<Types.VelocityProfileType, List<Business.Objects.VelocityProfile>>();
                        foreach (var profiles in dicProfiles.Value)
                        {
                            List<Business.Objects.VelocityProfile> currentList = new List<Business.Objects.VelocityProfile>();
                            foreach (var profile in profiles.Value)
                            {
                                VelocityProfile l_Profile = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.VelocityProfile, Business.Objects.VelocityProfile>(SessionInstance, profile, this);
                                currentList.Add(l_Profile);
                            }
                            // The server key is an int and is cast to VelocityProfileType; unknown
                            // values pass through as undefined enum members.
                            dicTypeProfileList.Add((Types.VelocityProfileType)profiles.Key, currentList);
                        }
                        VersionDependentVelocityProfiles.Add(dicProfiles.Key, dicTypeProfileList);
                    }
                }
                if (data.VersionDependentAllowedFeederTypes != null)
                {
                    foreach (var dicResources in data.VersionDependentAllowedFeederTypes)
                    {
                        List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs> resources = new List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs>();
                        foreach (var resource in dicResources.Value)
                        {
                            resources.Add((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)resource);
                        }
                        // Keyed by software version string. Feeder type ids are cast from their
                        // server ints without range checks.
                        VersionDependentAllowedFeederTypes.Add(dicResources.Key, resources);
                    }
                }
            }
        }

	    public Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationRestrictionElements, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConfigureType>> GetRestrictionCollection(string strSoftwareVersion, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration stationTopologyConfiguration)
	    {
	        try
	        {
	            PopulateRestrictions();
	            // Looks up by software version and topology configuration. A topology not listed
	            // under the version falls back to the flattened table. Returns null when the
	            // version is unknown or the table could not be loaded.
	            Dictionary<Types.StationTopologyConfiguration, Dictionary<Types.StationRestrictionElements, Dictionary<Types.StationRestrictionElements, Types.ConfigureType>>> topologies;
	            Dictionary<Types.StationRestrictionElements, Dictionary<Types.StationRestrictionElements, Types.ConfigureType>> topologyRestrictions;
	            if (_newRestrictions.TryGetValue(strSoftwareVersion, out topologies) && topologies.TryGetValue(stationTopologyConfiguration, out topologyRestrictions))
	            {
	                return topologyRestrictions;
	            }
	            return _restrictions.ContainsKey(strSoftwareVersion) ? _restrictions[strSoftwareVersion] : null;
	        }
	        catch (Exception exc)
	        {
	            Common.Proxy.Logging.Logger.DoLog(
	                "StationType:GetRestrictionCollection(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
	            throw;
	        }
	    }

	    public Dictionary<string, Dictionary<Types.StationTopologyConfiguration, Dictionary<Types.StationRestrictionElements, Dictionary<Types.StationRestrictionElements, Types.ConfigureType>>>> GetStationConfigurations()
	    {
	        // Returns null when the server table could not be fetched; see PopulateRestrictions.
	        PopulateRestrictions();
	        return _newRestrictions;
	    }

        void PopulateRestrictions()
        {

                lock (LockObject)
                {
                    // Built only once per object: the first call that gets a table fills both
                    // caches, and later calls return at once. Both getters go through this, so
                    // neither needs its own fetch.
                    if (_newRestrictions == null)
                    {
                        // The server sends the nested table as plain ints: software version ->
                        // topology configuration -> element -> element -> configure type. The
                        // loops below cast each level to its enum.
                        Dictionary<string, Dictionary<int, Dictionary<int, Dictionary<int, int>>>> restrictions = null;
                        int retryAttemptCounter = 0;
                        // Without a session nothing is fetched, both caches stay null, and the
                        // getters return null.
                        if (SessionInstance != null)
                        {
                            // Retries only on communication and socket errors.
                            // HandleCommunicationError advances the counter, so the loop ends
                            // after MaxNumberOfRetryAttempts failures. Any other exception leaves
                            // this method without filling the caches.
                            while (retryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    restrictions = GetChannel().GetStationConfigurations_Int_Long(OID_Long);
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.
                                        HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.
                                        HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                                }
                            }
                        }

                        // If every attempt failed, _newRestrictions stays null and the next call
                        // tries the server again. Callers get null in the meantime.
                        if (restrictions != null)
                        {

                            _newRestrictions = new Dictionary<string, Dictionary<Types.StationTopologyConfiguration, Dictionary<Types.StationRestrictionElements, Dictionary<Types.StationRestrictionElements, Types.ConfigureType>>>>();
                            _restrictions =

                                new Dictionary<string, Dictionary<Types.StationRestrictionElements, Dictionary<Types.StationRestrictionElements, Types.ConfigureType>>>();

                            foreach (KeyValuePair<string, Dictionary<int, Dictionary<int, Dictionary<int, int>>>> pair in restrictions)
                            {
                                var key = pair.Key;

                                var stationTopologyConfigurationDictionary = new Dictionary<Types.StationTopologyConfiguration, Dictionary<Types.StationRestrictionElements, Dictionary<Types.StationRestrictionElements, Types.ConfigureType>>>();
                                // Holds, per software version, one element table with the topology
                                // level removed. When two topologies list the same first element,
                                // the first one enumerated wins (see the ContainsKey check below).
                                Dictionary<Types.StationRestrictionElements, Dictionary<Types.StationRestrictionElements, Types.ConfigureType>> flattenedList =
                                    new Dictionary<Types.StationRestrictionElements, Dictionary<Types.StationRestrictionElements, Types.ConfigureType>>();

                                foreach (KeyValuePair<int, Dictionary<int, Dictionary<int, int>>> configPair in pair.Value)
                                {
                                    var stationTopologyConfiguration =
                                        (Types.StationTopologyConfiguration)configPair.Key;

                                    var topologyRestrictions = new Dictionary<Types.StationRestrictionElements, Dictionary<Types.StationRestrictionElements, Types.ConfigureType>>();
                                
                                    foreach (KeyValuePair<int, Dictionary<int, int>> pair2 in configPair.Value)
                                    {
                                        var key1 = (Types.StationRestrictionElements)pair2.Key;

                                        var elementConfigureTypes = new Dictionary<Types.StationRestrictionElements, Types.ConfigureType>();
                                        foreach (KeyValuePair<int, int> pair1 in pair2.Value)
                                        {
                                            var key2 = (Types.StationRestrictionElements)pair1.Key;
                                            var value = (Types.ConfigureType)pair1.Value;
                                            elementConfigureTypes.Add(key2, value);
                                        }
                                        topologyRestrictions.Add(key1, elementConfigureTypes);

                                        // Dictionary.Add would throw on a key already taken by an
                                        // earlier topology, so only the first inner table for each
                                        // element is kept. Example: topology A maps element E to
                                        // {F: x} and topology B maps E to {F: y}; the flattened
                                        // table holds {E: {F: x}}.
                                        if (!flattenedList.ContainsKey(key1))
                                        {
                                            // The same inner dictionary instance is shared with
                                            // the per-topology table, so changing one changes the
                                            // other.
                                            flattenedList.Add(key1, elementConfigureTypes);
                                        }

                                    }

                                    stationTopologyConfigurationDictionary.Add(stationTopologyConfiguration, topologyRestrictions);

                                }

                                // Both caches are filled in the same pass and keyed by the same
                                // version strings, so they always hold the same set of versions.
                                _newRestrictions.Add(key, stationTopologyConfigurationDictionary);
                                _restrictions.Add(key, flattenedList);
                            }
                        return;
                        }
                    }
                }
        }




		/// <summary>
		/// Runs after binary deserialization has restored the fields. It rebinds the object to the
		/// session used for deserialization, because the session is not carried in the serialized
		/// state.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// Initialize the session.
			this.SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);
			if (_session != null)
			{
				// Only resource objects are registered in the local cache, matching LoadData,
				// which marks station types as resource objects.
				if (IsResourceObject)
				{
					// Add the object to the local proxy cache.
					_session.ObjectCache.AddStaticObject(this.OID_Long, this);
				}
			}
			// Parent links are restored last, after the session and cache are set.
			SetParentsAfterDeserialization();
		}

		/// <summary>
        /// For the setupwise station topology behavior, the selected feeders that belongs to different software version should be checked by this dictionary
        /// It represents the list of all known orderable and configurable component slot types that station supports per software version.
        ///  Key = SW version, Value = list of type IDs
        /// </summary>
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs>> VersionDependentAllowedFeederTypes { get; } = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs>>();

        /// <summary>
        /// This property contains the versions dependent velocity profiles.
        ///I.This property gets the versions dependent velocity profiles.
        ///It represents the collection of all head group independent velocity profiles grouped by version for this station type under consideration of version dependency.
        ///Dictionary(OF String,Dictionary(OF HeadGroupBasedMovementType,List(OF VelocityProfileWithStationContext))) VersionDependentVelocityProfiles {get;}
        ///II.This Proxy property realizes a time dependent container.
        ///Each value of this container can change over time and refers to the version context stored in key of the container.
        ///Key= assigned version 
        ///Value = list of the valid VelocityProfiles. 
        ///III.The list contains the valid VelocityProfiles in the range of the version &lt;= relevant.
        /// List of valid Profiles is formed at time of called method!
        ///See following example: 
        ///--Given the revision (changed local time)
        ///----4.0
        ///----5.0
        ///----6.0
        ///--Given the VelocityProfiles  for ExporterType epx00500 (id=305)
        ///----0 "Profile0"
        ///----4 "Profile0.4"
        ///----6 "Profile0.6"
        ///--Then the collection contains
        ///  4.0, (Profile0)
        ///  5.0, (Profile0)
        ///  6.0, (Profile0, Profile0.6)
        /// Summary:
        /// Returns a collection to all velocity profiles for all head group independent movements for a version dependent view.
        /// VelocityProfileWithStationContext represents a unique combination consisting of a station setup path and a head group independent Proxy.Types.HeadGroupBasedMovementType.
        /// It represents the unique combination of a certain velocity profile and the components station context.
        /// This means, the velocity profile can be reused in several shape configurations and several setups..
        /// It is an immutable object that can be used in the communication between the client and the server.
        /// </summary>
        [Obsolete("This does not make sense any more, please do not use" +
                  ". Velocity profiles are only used internally and calculated from several parameters of a component shape.")]
        public System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<Types.VelocityProfileType, System.Collections.Generic.List<Objects.VelocityProfile>>> VersionDependentVelocityProfiles { get; } =
            new System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<Types.VelocityProfileType, System.Collections.Generic.List<Objects.VelocityProfile>>>();

        #endregion

		/// <summary>
		/// The parameterless constructor creates an empty object marked as loaded. No collections
		/// are created, so collection properties return null until LoadData runs.
		/// </summary>
		public StationType(): base()
		{
			// Mark this object as loaded.
			this.IsLoaded = true;
		}

		/// <summary>
		/// The constructors that take an OID or a path load synchronously from the server and block
		/// until retries are exhausted.
		/// </summary>
		internal StationType(long nOid, ProxyArch.Objects.Session session): base(session)
		{
			Load(nOid);
		}

		internal StationType(string strPath, ProxyArch.Objects.Session session): base(session)
		{
			Load(strPath);
		}

		internal StationType(Contracts.Data.Business.Objects.StationType data, ProxyArch.Objects.Session session): base(session)
		{
			LoadData(data);
		}

		/// <summary>
		/// Throws InvalidCastException when the data is not a StationType contract.
		/// </summary>
		internal StationType(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Objects.Session session): base(session)
		{
			LoadData((Contracts.Data.Business.Objects.StationType)data);
		}

		/// <summary>
		/// Loads StationType objects from the server. Two lists are given as an input. The first list contains the IDs that shall be requested by the Proxy class.
		/// The second list contains values, which shall be ignored by the Proxy class implementation. The second array is used by the framework for the distribution of objects.
		/// </summary>
		/// <param name="idsOfObjects">Ids of StationType objects to load from server.</param>
		/// <param name="session">Session of all StationType objects/Client.</param>
		/// <returns>Returns all requested StationType objects.</returns>
		internal static System.Collections.Generic.Dictionary<long, Architecture.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, ProxyArch.Objects.Session session)
		{
			// The capacity is taken before cache hits are removed, so the dictionary is sized for
			// the full request.
			Dictionary<long, Architecture.BaseClasses.NamedObjectBase> objects = new Dictionary<long, Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);

			// First check if ObjectCache already holds the requested objects.
			foreach (long id in idsOfObjects)
			{
				Business.Objects.StationType foundObj = session.ObjectCache.GetServerObject(id) as Business.Objects.StationType;
				if (foundObj != null)
				{
					objects.Add(id, foundObj);
				}
			}

			// Remove IDs that have been found in the ObjectCache.
			foreach (KeyValuePair<long, Architecture.BaseClasses.NamedObjectBase> no in objects)
			{
				// Mutates the caller's list: on return it holds only the ids that were not in the
				// cache.
				idsOfObjects.Remove(no.Key);
			}

			// If all IDs have been found in the ObjectCache, return the objects.
			if( idsOfObjects.Count == 0 )
			{
				return objects;
			}

			// If some IDs have not been found, request them from the server.
			Dictionary<long, Contracts.Data.Business.Objects.StationType> serverList = null;
			int retryAttemptCounter = 0;
			while (retryAttemptCounter < session.MaxNumberOfRetryAttempts)
			{
				try
				{
					// When the service is marked down and no session is being initialized, the
					// loop checks whether it is alive before it calls again. ForceCheckAlive also
					// advances the counter, so repeated dead checks use up the retry budget.
					if (!session.IsServiceAlive && !session.IsInitializing)
					{
                        ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref retryAttemptCounter);
					}
					else
					{
                        serverList = ProxyArch.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationType>("IStationType", session).LoadMultiple(idsOfObjects);
                        // Marks the service as alive again after any successful call. Every loader
                        // below does the same.
                        session.IsServiceAlive = true;
						break;
					}
				}
                catch (System.ServiceModel.CommunicationException e)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, session);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, session);
                }
				catch (Exception exc)
				{
					Common.Proxy.Logging.Logger.DoLog("StationType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
					throw;
				}
			}

			// If retries run out, serverList stays null and only the cached objects are returned,
			// with no exception.
			if (serverList != null)
			{
				foreach (KeyValuePair<long, Contracts.Data.Business.Objects.StationType> server in serverList)
				{
					// Ids for which the server returned null are left out of the result, so it may
					// hold fewer entries than were requested.
					if (server.Value != null)
					{
						// Create the appropriate object instances.
						StationType instance = new StationType(server.Value, session);
						objects.Add(server.Key, instance);
					}
				}
			}
			return objects;
		}

		private void Load(long nOid)
		{
            int retryAttemptCounter = 0;
            lock (LockObject)
            {
                // If all attempts fail with communication errors, the loop ends without loading
                // and the object keeps IsLoaded false, with no exception raised.
                while (retryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCounter);
                        }
                        else
                        {
                            // Returns only after LoadData succeeds, so the service is marked alive
                            // only on a full load.
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                    }
                    catch (Exception exc)
                    {
                        Common.Proxy.Logging.Logger.DoLog("StationType.Load(long nOid): Got exception!",
                            Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        throw;
                    }
                }
			}
		}
		
		private void Load(string strPath)
		{
			int retryAttemptCounter = 0;
			lock( LockObject )
			{
				// Unlike the OID overload, this loop does not check whether the service is alive
				// before calling.
				while(retryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
						return;
					}
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                    }
					catch (Exception exc)
					{
						Common.Proxy.Logging.Logger.DoLog("StationType.Load(string strPath): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
						throw;
					}
				}
			}
		}

		internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Silently ignores data of any other contract type.
			Contracts.Data.Business.Objects.StationType instance = data as Contracts.Data.Business.Objects.StationType;
			if (instance != null)
			{
				LoadData(instance);
			}
		}

		internal void LoadData (Contracts.Data.Business.Objects.StationType data)
		{
			// The whole load runs under the object lock, so readers that take the same lock never
			// see a half-loaded object.
			lock( LockObject )
			{	
				// Throws NullReferenceException on null data before any state changes.
				Common.Proxy.Logging.Logger.DoLog("Loading StationType with OID: {0}", data.OID_Long);
				// If the object is already loaded and is a resource object, then it can be left as-is (resource object values can't change).
				if(IsLoaded && IsResourceObject)
				{
					return;
				}
				// Mark the object as not loaded while loading to eliminate the chance of the ProxyArch from calling Load repeatedly.
				IsLoaded = false;

                // This is required for serializing/transferring objects to the client.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                // The OID must be final before the object is cached below, because the cache is
                // keyed by it.
                SetOid(data.OID_Long);
				base.LoadData(data);


				_fieldSizeX = (double)data.SizeX;


				_fieldSizeY = (double)data.SizeY;


				_fieldSizeZ = (double)data.SizeZ;


				_fieldOffsetZeroPointX = (double)data.OffsetZeroPointX;


				_fieldOffsetZeroPointY = (double)data.OffsetZeroPointY;


				_fieldOffsetZeroPointZ = (double)data.OffsetZeroPointZ;


				_fieldOffsetMachineOriginToZeroPointX = (double)data.OffsetMachineOriginToZeroPointX;


				_fieldOffsetMachineOriginToZeroPointY = (double)data.OffsetMachineOriginToZeroPointY;


				_fieldDefaultStationSoftwareVersion = data.DefaultStationSoftwareVersion;


				_fieldDefaultStationTopologyConfiguration = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration)data.DefaultStationTopologyConfiguration_Int;


				_fieldSupportsSetupwiseStationTopologySelection = data.SupportsSetupwiseStationTopologySelection;




				// Update the local cache and the content cache.
				SetAsResourceObject();
				SessionInstance.ObjectCache.AddNamedObject(this.OID_Long, this);
				// Collections are recreated on every load instead of cleared. References to the
				// old collection obtained earlier no longer reflect this object.
				_fieldPlacingAreas = new ProxyArch.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea>(SessionInstance, this, false, false);
				if (data.PlacingAreas != null)
				{
					foreach (Contracts.Data.Business.Objects.PlacingArea Child in data.PlacingAreas)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea currentChild = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.PlacingArea, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea>(SessionInstance, Child, _fieldPlacingAreas);
						_fieldPlacingAreas.AddInternal(currentChild);
					}
				}
				_fieldOptions = new ProxyArch.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Option>(SessionInstance, this, false, false);
				if (data.Options != null)
				{
					foreach (Contracts.Data.Business.Objects.Option Child in data.Options)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Option currentChild = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.Option, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Option>(SessionInstance, Child, _fieldOptions);
						_fieldOptions.AddInternal(currentChild);
					}
				}

				// One flag per dictionary part, here for the value. Its meaning belongs to
				// DictionaryProxy.
				List<bool> constraintsForDictionaryDrawPoints = new List<bool>();
				
				constraintsForDictionaryDrawPoints.Add(false);

				_fieldDrawPoints = new ProxyArch.Collections.DictionaryProxy<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Point3d>(SessionInstance, this, false, constraintsForDictionaryDrawPoints);
				if (data.DrawPoints != null)
				{
					foreach(KeyValuePair<int, Contracts.Data.Business.Objects.Point3d> pair in data.DrawPoints)
					{
						int key = pair.Key;
						Contracts.Data.Business.Objects.Point3d Data = pair.Value;
						// Unlike the list children, draw points use the non-static helper with the
						// dictionary as owner.
						Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Point3d value = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Point3d,Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Point3d>(SessionInstance, Data, _fieldDrawPoints, false);
						_fieldDrawPoints.AddInternal(key, value);
					}
				}
				_fieldStaticVisionSystems = new ProxyArch.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticVisionSystem>(SessionInstance, this, false, false);
				if (data.StaticVisionSystems != null)
				{
					foreach (Contracts.Data.Business.Objects.StaticVisionSystem Child in data.StaticVisionSystems)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticVisionSystem currentChild = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.StaticVisionSystem, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticVisionSystem>(SessionInstance, Child, _fieldStaticVisionSystems);
						_fieldStaticVisionSystems.AddInternal(currentChild);
					}
				}
				_fieldBarcodeSystems = new ProxyArch.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Scanner>(SessionInstance, this, false, false);
				if (data.BarcodeSystems != null)
				{
					foreach (Contracts.Data.Business.Objects.Scanner Child in data.BarcodeSystems)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Scanner currentChild = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.Scanner, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Scanner>(SessionInstance, Child, _fieldBarcodeSystems);
						_fieldBarcodeSystems.AddInternal(currentChild);
					}
				}

				List<bool> constraintsForDictionaryVisionAnalysisTypeHardwareFactors = new List<bool>();
				
				constraintsForDictionaryVisionAnalysisTypeHardwareFactors.Add(false);

				_fieldVisionAnalysisTypeHardwareFactors = new ProxyArch.Collections.DictionaryProxy<int, double>(SessionInstance, this, false, constraintsForDictionaryVisionAnalysisTypeHardwareFactors);
				if (data.VisionAnalysisTypeHardwareFactors != null)
				{
					foreach(KeyValuePair<int, double> pair in data.VisionAnalysisTypeHardwareFactors)
					{
						int key = pair.Key;
						double value = pair.Value;
						_fieldVisionAnalysisTypeHardwareFactors.AddInternal(key, value);
					}
				}
				if (data.HTMData != null)
				{
					// An existing child with the same OID and object type is reloaded in place
					// instead of replaced, so earlier references to it stay current.
					if( _fieldHTMData != null
						&& _fieldHTMData.OID_Long == data.HTMData.OID_Long
						&& _fieldHTMData.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.HTMData.ObjectType_Int )
					{   // Load on existing object reduces local object count and increases performance (esp. GC)
						_fieldHTMData.LoadData(data.HTMData);
					}
					else
					{
						_fieldHTMData = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.StreamWrapper,Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StreamWrapper>(SessionInstance, data.HTMData, this, false);
					}
				}
				else
				{
					// No data means the child is cleared; a stale child is never kept.
					_fieldHTMData = null;
				}
				_fieldStaticHardwareConfigurations = new ProxyArch.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.HardwareConfiguration>(SessionInstance, this, false, false);
				if (data.StaticHardwareConfigurations != null)
				{
					foreach (Contracts.Data.Business.Objects.HardwareConfiguration Child in data.StaticHardwareConfigurations)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.HardwareConfiguration currentChild = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.HardwareConfiguration, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.HardwareConfiguration>(SessionInstance, Child, _fieldStaticHardwareConfigurations);
						_fieldStaticHardwareConfigurations.AddInternal(currentChild);
					}
				}
				_fieldStaticConveyorSystems = new ProxyArch.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticStationConveyorSystem>(SessionInstance, this, false, false);
				if (data.StaticConveyorSystems != null)
				{
					foreach (Contracts.Data.Business.Objects.StaticStationConveyorSystem Child in data.StaticConveyorSystems)
					{
						Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticStationConveyorSystem currentChild = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.StaticStationConveyorSystem, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticStationConveyorSystem>(SessionInstance, Child, _fieldStaticConveyorSystems);
						_fieldStaticConveyorSystems.AddInternal(currentChild);
					}
				}
				if (data.OptionalInputConveyorShuttle != null)
				{
					if( _fieldOptionalInputConveyorShuttle != null
						&& _fieldOptionalInputConveyorShuttle.OID_Long == data.OptionalInputConveyorShuttle.OID_Long
						&& _fieldOptionalInputConveyorShuttle.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.OptionalInputConveyorShuttle.ObjectType_Int )
					{   // Load on existing object reduces local object count and increases performance (esp. GC)
						_fieldOptionalInputConveyorShuttle.LoadData(data.OptionalInputConveyorShuttle);
					}
					else
					{
						_fieldOptionalInputConveyorShuttle = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.StaticConveyorShuttleOption,Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticConveyorShuttleOption>(SessionInstance, data.OptionalInputConveyorShuttle, this, false);
					}
				}
				else
				{
					_fieldOptionalInputConveyorShuttle = null;
				}
				if (data.OptionalOutputConveyorShuttle != null)
				{
					if( _fieldOptionalOutputConveyorShuttle != null
						&& _fieldOptionalOutputConveyorShuttle.OID_Long == data.OptionalOutputConveyorShuttle.OID_Long
						&& _fieldOptionalOutputConveyorShuttle.ObjectType == (Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType)data.OptionalOutputConveyorShuttle.ObjectType_Int )
					{   // Load on existing object reduces local object count and increases performance (esp. GC)
						_fieldOptionalOutputConveyorShuttle.LoadData(data.OptionalOutputConveyorShuttle);
					}
					else
					{
						_fieldOptionalOutputConveyorShuttle = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.StaticConveyorShuttleOption,Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticConveyorShuttleOption>(SessionInstance, data.OptionalOutputConveyorShuttle, this, false);
					}
				}
				else
				{
					_fieldOptionalOutputConveyorShuttle = null;
				}

				// The object type is set before OnLoadDataComplete so that the hook sees a fully
				// typed object.
				this.UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.StationType);

                // Velocity profiles and feeder types are added here, after all fields are set.
                // IsLoaded is set only after this returns; an exception here leaves the object
                // marked as not loaded.
                OnLoadDataComplete(data);

				// Mark the object as loaded.
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Because LoadData returns early for loaded resource objects, this fetches from the server
		/// but changes no fields once the object has been loaded.
		/// </summary>
		public override void Reload()
		{
			int retryAttemptCounter = 0;
			lock( LockObject )
			{
				while(retryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
				{
					try
					{
						if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
						{
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCounter);
						}
						else
						{
							Contracts.Data.Business.Objects.StationType Data = GetChannel().LoadNi_Long(OID_Long);
							LoadData(Data);
							SessionInstance.IsServiceAlive = true;
							return;
						}
					}
                    catch (System.ServiceModel.CommunicationException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
                    }
					catch (Exception exc)
					{
						Common.Proxy.Logging.Logger.DoLog("StationType.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
						throw;
					}
				}
			}
		}

		/// <summary>
		/// X dimension of an object (in mm's).
		/// </summary>
		[ProxyArch.Attributes.Documentation("X dimension of an object (in mm's).")]
        [System.ComponentModel.DefaultValue(0)]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [ProxyArch.Attributes.Model(true)]
		public double SizeX
		{
			get { return _fieldSizeX; }
		}

		/// <summary>
		/// Y dimension (e.g., width) of an object (in mm's).
		/// </summary>
		[ProxyArch.Attributes.Documentation("Y dimension (e.g., width) of an object (in mm's).")]
        [System.ComponentModel.DefaultValue(0)]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [ProxyArch.Attributes.Model(true)]
		public double SizeY
		{
			get { return _fieldSizeY; }
		}

		/// <summary>
		/// Read only. Z dimensions (height) of an object.
		/// </summary>
		[ProxyArch.Attributes.Documentation("Read only. Z dimensions (height) of an object.")]
        [System.ComponentModel.DefaultValue(0)]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [ProxyArch.Attributes.Model(true)]
		public double SizeZ
		{
			get { return _fieldSizeZ; }
		}

		/// <summary>
		/// Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
		/// </summary>
		[ProxyArch.Attributes.Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [System.ComponentModel.DefaultValue(0)]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [ProxyArch.Attributes.Model(true)]
		public double OffsetZeroPointX
		{
			get { return _fieldOffsetZeroPointX; }
		}

		/// <summary>
		/// Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
		/// </summary>
		[ProxyArch.Attributes.Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [System.ComponentModel.DefaultValue(0)]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [ProxyArch.Attributes.Model(true)]
		public double OffsetZeroPointY
		{
			get { return _fieldOffsetZeroPointY; }
		}

		/// <summary>
		/// Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.
		/// </summary>
		[ProxyArch.Attributes.Documentation("Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.")]
        [System.ComponentModel.DefaultValue(0)]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [ProxyArch.Attributes.Model(true)]
		public double OffsetZeroPointZ
		{
			get { return _fieldOffsetZeroPointZ; }
		}

		/// <summary>
		/// Read only.  List of all placing areas (area where a head can place components).
		/// </summary>
		[ProxyArch.Attributes.Documentation("Read only.  List of all placing areas (area where a head can place components).")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[ProxyArch.Attributes.CollectionType("PlacingArea", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
        [ProxyArch.Attributes.Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PlacingArea> PlacingAreas
		{
			get { return _fieldPlacingAreas; }
		}

		/// <summary>
		/// Provides access to station conveyor configuration options.
		/// </summary>
		[ProxyArch.Attributes.Documentation("Provides access to station conveyor configuration options.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[ProxyArch.Attributes.CollectionType("Option", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
        [ProxyArch.Attributes.Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Option> Options
		{
			get { return _fieldOptions; }
		}

		/// <summary>
		/// Read only.  Additional drawing points to display referenced object in SIPLACE Pro Desk.
		/// </summary>
		[ProxyArch.Attributes.Documentation("Read only.  Additional drawing points to display referenced object in SIPLACE Pro Desk.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[ProxyArch.Attributes.CollectionType("int", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int)]
		[ProxyArch.Attributes.CollectionType("Point3d", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        [ProxyArch.Attributes.Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Point3d> DrawPoints
		{
			get { return _fieldDrawPoints; }
		}

		/// <summary>
		/// Read only.  Associated collection of the vision systems per StationType.
		/// </summary>
		[ProxyArch.Attributes.Documentation("Read only.  Associated collection of the vision systems per StationType.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[ProxyArch.Attributes.CollectionType("StaticVisionSystem", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
        [ProxyArch.Attributes.Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticVisionSystem> StaticVisionSystems
		{
			get { return _fieldStaticVisionSystems; }
		}

		/// <summary>
		/// Read-only x values of the station origin based on station type.
		/// </summary>
		[ProxyArch.Attributes.Documentation("Read-only x values of the station origin based on station type.")]
        [System.ComponentModel.DefaultValue(0)]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [ProxyArch.Attributes.Model(true)]
		public double OffsetMachineOriginToZeroPointX
		{
			get { return _fieldOffsetMachineOriginToZeroPointX; }
		}

		/// <summary>
		/// Read-only Y values of the station origin based on station type.
		/// </summary>
		[ProxyArch.Attributes.Documentation("Read-only Y values of the station origin based on station type.")]
        [System.ComponentModel.DefaultValue(0)]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [ProxyArch.Attributes.Model(true)]
		public double OffsetMachineOriginToZeroPointY
		{
			get { return _fieldOffsetMachineOriginToZeroPointY; }
		}

		/// <summary>
		/// This property links to a system-defined read-only collection that lists the types of barcode readers available for use for traceability purposes.
		/// </summary>
		[ProxyArch.Attributes.Documentation("This property links to a system-defined read-only collection that lists the types of barcode readers available for use for traceability purposes.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[ProxyArch.Attributes.CollectionType("Scanner", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
        [ProxyArch.Attributes.Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Scanner> BarcodeSystems
		{
			get { return _fieldBarcodeSystems; }
		}

		/// <summary>
		/// Lists all vision hardware factors, which are used to calculate the measuring times of SIPLACE Vision.
		/// </summary>
		[ProxyArch.Attributes.Documentation("Lists all vision hardware factors, which are used to calculate the measuring times of SIPLACE Vision.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[ProxyArch.Attributes.CollectionType("int", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Int)]
		[ProxyArch.Attributes.CollectionType("double", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Double)]
        [ProxyArch.Attributes.Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, double> VisionAnalysisTypeHardwareFactors
		{
			get { return _fieldVisionAnalysisTypeHardwareFactors; }
		}

		/// <summary>
		/// Holds the Head Time Model data for a station type
		/// </summary>
		[ProxyArch.Attributes.Documentation("Holds the Head Time Model data for a station type")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        [ProxyArch.Attributes.Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StreamWrapper HTMData
		{
			get { return _fieldHTMData; }
		}

		/// <summary>
		/// This property links to a system-defined read-only collection that lists the types of possible hardware
		/// configurations of the station. The members of this collections are restricted in usage by the restriction table
		/// for each station software version, via the SubIDs.
		/// </summary>
		[ProxyArch.Attributes.Documentation("This property links to a system-defined read-only collection that lists the types of possible hardware configurations of the station. The members of this collections are restricted in usage by the restriction table for each station software version, via the SubIDs.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[ProxyArch.Attributes.CollectionType("HardwareConfiguration", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
        [ProxyArch.Attributes.Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.HardwareConfiguration> StaticHardwareConfigurations
		{
			get { return _fieldStaticHardwareConfigurations; }
		}

		/// <summary>
		/// A collection of all configurable conveyor systems.
		/// </summary>
		[ProxyArch.Attributes.Documentation("A collection of all configurable conveyor systems.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
		[ProxyArch.Attributes.CollectionType("StaticStationConveyorSystem", ProxyArch.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
        [ProxyArch.Attributes.Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticStationConveyorSystem> StaticConveyorSystems
		{
			get { return _fieldStaticConveyorSystems; }
		}

		/// <summary>
		/// Station software version for default.
		/// </summary>
		[ProxyArch.Attributes.Documentation("The station software version which is set in the station when it?s newly created.")]
        [System.ComponentModel.DefaultValue("")]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[ProxyArch.Attributes.RangeValue(50)]
        [ProxyArch.Attributes.Model(true)]
		public string DefaultStationSoftwareVersion
		{
			get { return _fieldDefaultStationSoftwareVersion; }
		}

		/// <summary>
		/// The station topology configuration  that is selected when a station is newly created
		/// </summary>
		[ProxyArch.Attributes.Documentation("The station topology configuration  that is selected when a station is newly created")]
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration.Standard)]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [ProxyArch.Attributes.Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StationTopologyConfiguration DefaultStationTopologyConfiguration
		{
			get { return _fieldDefaultStationTopologyConfiguration; }
		}

		/// <summary>
		/// Specifies whether a station topology configuration can be changed in the setup. E.g. used for the SX for gantry modularity
		/// </summary>
		[ProxyArch.Attributes.Documentation("Specifies whether a station topology configuration can be changed in the setup. E.g. used for the SX for gantry modularity")]
        [System.ComponentModel.DefaultValue(false)]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [ProxyArch.Attributes.Model(true)]
		public bool SupportsSetupwiseStationTopologySelection
		{
			get { return _fieldSupportsSetupwiseStationTopologySelection; }
		}

		/// <summary>
		/// Defines an optional shuttle extension of the input conveyor.
		/// </summary>
		[ProxyArch.Attributes.Documentation("Defines an optional shuttle extension of the input conveyor.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        [ProxyArch.Attributes.Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticConveyorShuttleOption OptionalInputConveyorShuttle
		{
			get { return _fieldOptionalInputConveyorShuttle; }
		}

		/// <summary>
		/// Defines an optional shuttle extension of the output conveyor.
		/// </summary>
		[ProxyArch.Attributes.Documentation("Defines an optional shuttle extension of the output conveyor.")]
        [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[ProxyArch.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Aggregate)]
        [ProxyArch.Attributes.Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.StaticConveyorShuttleOption OptionalOutputConveyorShuttle
		{
			get { return _fieldOptionalOutputConveyorShuttle; }
		}

		/// <summary>
		/// Gets the size of the station type.
		/// </summary>
		/// <param name="pdX">out. X size (in mm's).</param>
		/// <param name="pdY">out. Y size (in mm's).</param>
		/// <param name="pdZ">out. Z size (in mm's).</param>
		public void GetSize(out double pdX, out double pdY, out double pdZ)
		{
			try
			{
				// Declare and initialize the out parameters.
				double pdXMemory = 0;
				double pdYMemory = 0;
				double pdZMemory = 0;
				
				pdX = 0d;
				pdY = 0d;
				pdZ = 0d;
				int retryAttemptCounter = 0;
				lock( LockObject )
				{
					while(retryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCounter);
							}
							else
							{
								GetChannel().GetSize_Long(OID_Long, out pdXMemory, out pdYMemory, out pdZMemory);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
						}
					}
				}
				// After exhausted retries this returns zeros with no error, so a zero size cannot
				// be told apart from a failed call.
				pdX = (double)pdXMemory;
				pdY = (double)pdYMemory;
				pdZ = (double)pdZMemory;
			}
			catch (Exception exc)
			{
				Common.Proxy.Logging.Logger.DoLog("StationType.GetSize(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
				throw;
			}
		}
		
		/// <summary>
		/// Calculates the Offset Zeropiont based on the station type definition.
		/// </summary>
		/// <param name="pdX">out. The offset in X direction, in mm's.</param>
		/// <param name="pdY">out. The offset in Y direction, in mm's.</param>
		/// <param name="pdZ">out. The offset in Z direction, in mm's.</param>
		public void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ)
		{
			try
			{
				// Declare and initialize the out parameters.
				double pdXMemory = 0;
				double pdYMemory = 0;
				double pdZMemory = 0;
				
				pdX = 0d;
				pdY = 0d;
				pdZ = 0d;
				int retryAttemptCounter = 0;
				lock( LockObject )
				{
					while(retryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCounter);
							}
							else
							{
								GetChannel().GetOffsetZeroPoint_Long(OID_Long, out pdXMemory, out pdYMemory, out pdZMemory);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
						}
					}
				}
				pdX = (double)pdXMemory;
				pdY = (double)pdYMemory;
				pdZ = (double)pdZMemory;
			}
			catch (Exception exc)
			{
				Common.Proxy.Logging.Logger.DoLog("StationType.GetOffsetZeroPoint(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary>
		/// Calculates the origin offset of a given station type based on the machine origin.
		/// </summary>
		/// <param name="pdX">out. The offset in X direction, in mm's.</param>
		/// <param name="pdY">out. The offset in Y direction, in mm's.</param>
		public void GetOffsetMachineOriginToZeroPoint(out double pdX, out double pdY)
		{
			try
			{
				// Declare and initialize the out parameters.
				double pdXMemory = 0;
				double pdYMemory = 0;
				
				pdX = 0d;
				pdY = 0d;
				int retryAttemptCounter = 0;
				lock( LockObject )
				{
					while(retryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCounter);
							}
							else
							{
								GetChannel().GetOffsetMachineOriginToZeroPoint_Long(OID_Long, out pdXMemory, out pdYMemory);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
						}
					}
				}
				pdX = (double)pdXMemory;
				pdY = (double)pdYMemory;
			}
			catch (Exception exc)
			{
				Common.Proxy.Logging.Logger.DoLog("StationType.GetOffsetMachineOriginToZeroPoint(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary>
		/// Returns the support pin module option based on the support pin option type.
		/// </summary>
		/// <param name="supportPinModuleType">The support pin type to get.</param>
		/// <returns>The support pin module option if supported, otherwise returns null.</returns>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Option GetSupportPinModuleOption(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SupportPinModuleType supportPinModuleType)
		{
			try
			{
				int pSupportPinModuleType = (int)supportPinModuleType;
				Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Option retVal = null;
				Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Option returnedData = null;
				int retryAttemptCounter = 0;
				lock( LockObject )
				{
					while(retryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
					{
						try
						{
							if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
							{
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCounter);
							}
							else
							{
								// The support pin type is sent as its int value.
								returnedData = GetChannel().GetSupportPinModuleOption_Int_Long(OID_Long, pSupportPinModuleType);
								SessionInstance.IsServiceAlive = true;
								break;
							}
						}
						catch (System.ServiceModel.CommunicationException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
						}
						catch (System.Net.Sockets.SocketException e)
						{
							ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
						}
					}
				}
				// Null means either that the station does not support the type or that every retry
				// failed; the caller cannot tell which.
				if (returnedData != null)
				{
					// Created with this station type as owner.
					retVal = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Option,Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Option>(SessionInstance, returnedData, this, true);
				}
				return retVal;
			}
			catch (Exception exc)
			{
				Common.Proxy.Logging.Logger.DoLog("StationType.GetSupportPinModuleOption_Int(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
				throw;
			}
		}

        /// <summary>
        ///	Returns the wideness of a rail
        /// </summary>
        /// <param name="laneCount">on of 1,2,3</param>
        /// <param name="railOrient">one of 1 (Front) or 2 (Rear)</param>
        /// <param name="laneId">One of 1,2,3</param>
        /// <param name="fixedRailPosition">One of {177,182} if given laneCount is 1, no matter whether Front or Rear OR 182 if given laneCount is 3 and railOrient is Front.</param>
        /// <param name="bIsFlexible">Should reflect the value of Conveyor.IsFlexible or adrToolSeries.AutomaticFlexible</param>
        /// <param name="bIsChuck">Chuck flag passed to the server.</param>
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorWideness GetConveyorWideness(int laneCount, Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FixedConveyorRailOrientation railOrient, int laneId, double fixedRailPosition, bool bIsFlexible, bool bIsChuck)
		{
			try
			{
				// Declare and initialize the in parameters.
				int planeCount = laneCount;
				int pnRailOrient = (int)railOrient;
				int planeId = laneId;
				double pfixedRailPosition = (double)fixedRailPosition;
				bool pbIsFlexible = bIsFlexible;
				bool pbIsChuck = bIsChuck;
				
				// Declare and initialize the out and return parameters.
				Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorWideness retVal = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorWideness)Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorWideness.Undefined;
				// Stays 0 when all retries fail, and is then cast to ConveyorWideness like any
				// server value.
				int returnedData = 0;
				// The query runs inside a transaction scope, and the scope is committed even when
				// all retries failed. Leaving the using block without Commit happens only on an
				// exception.
				using (ProxyArch.Objects.TransactionScope CMScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
				{
					int retryAttemptCounter = 0;
					lock( LockObject )
					{
						while(retryAttemptCounter < SessionInstance.MaxNumberOfRetryAttempts)
						{
							try
							{
								if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
								{
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttemptCounter);
								}
								else
								{
									returnedData = GetChannel().GetConveyorWideness_Int_Long( OID_Long, planeCount, pnRailOrient, planeId, pfixedRailPosition, pbIsFlexible, pbIsChuck );
									SessionInstance.IsServiceAlive = true;
									break;
								}
							}
							catch (System.ServiceModel.CommunicationException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
							}
							catch (System.Net.Sockets.SocketException e)
							{
								ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryAttemptCounter, e, SessionInstance);
							}
						}
					}
					// Server ints are cast without validation, so unknown values become undefined
					// enum members.
					retVal = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ConveyorWideness)returnedData;
					CMScope.Commit();
				}
				// The hook receives the caller's original arguments, not the copies sent to the
				// server. It currently passes the value through unchanged.
				retVal = OnGetConveyorWideness_IntBusinessRuleCheck(retVal, laneCount, railOrient, laneId, fixedRailPosition, bIsFlexible, bIsChuck);
				return retVal;
			}
			catch (Exception exc)
			{
				Common.Proxy.Logging.Logger.DoLog("StationType.GetConveyorWideness_Int(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary>
		/// A channel is fetched on every call rather than cached, so each retry gets a fresh
		/// channel from the SessionManager.
		/// </summary>
		private Contracts.Service.Business.Objects.IStationType GetChannel()
		{
            return ProxyArch.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationType>("IStationType", SessionInstance);
		}

	    /// <summary>
		/// Gets the WCF proxy for the object.
		/// </summary>
		/// <returns>The WCF proxy for the object.</returns>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			// Exposes the service channel, not this object.
			return GetChannel();
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
		{
			return FindObject((long)nOid);
		}

		/// <summary>
		/// Finds the given id in the proxy. Only the objects containments and sub
		/// objects will be searched.
		/// </summary>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Uploader.LockedException">If the hierarchy is locked.</exception>
		/// <param name="nOid">The OID to find.</param>
		/// <returns>Null if nothing was found and the object with the given OID otherwise.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;

			// The start message is logged only at debug level, but the result in the finally block
			// is logged unconditionally, including after an exception.
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());

			try
			{
				retVal = InternalFindObject(nOid);
			}
			catch (Exception exc)
			{
				Common.Proxy.Logging.Logger.DoLog("StationType.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (retVal != null)
					Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, this.ToString());
				else
					Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
			}

			return retVal;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Finds the given id in the proxy. The objects containments, sub
		/// objects and association will be searched.
		/// </summary>
		/// <exception cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Uploader.LockedException">If the hierarchy is locked.</exception>
		/// <param name="nOid">The OID to find.</param>
		/// <returns>Null if nothing was found and the object with the given OID otherwise.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());

			try
			{
				retVal = InternalFindObjectDeep(nOid);
			}
			catch (Exception exc)
			{
				Common.Proxy.Logging.Logger.DoLog("StationType.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (retVal != null)
					Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, this.ToString());
				else
					Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
			}

			return retVal;
		}

		/// <summary>
		/// Gets all server objects referenced, contained or associated within the derived proxy class.
		///            Server objects are all objects which can be saved, loaded or returned on behalf of a process or transaction (e.g. ProcessType, TransactionParent).
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">True to only return loaded server objects, false to also return unloaded server objects (DEFAULT).</param>
		/// <param name="nHierarchyLevel">The hierarchy level to start the return at.  (Use 0 to start at current level.  Use 1 to start at the children level.  Use 2 to start at the grandchildren level.)  Use -1 to retrieve all server object children (DEFAULT).</param>
		/// <param name="dictServerObjects">The dicitonary to return the server objects in.  This dictionary passes back the UNIQUE_ID of the server object as the key and the hierarchy level of the server object as the value.</param>
		/// <remarks>Useful when determining if changes to a server object need to be transferred to and from a server or when unloading an object (so that the server objects it references, contains, or associates can also be unloaded).</remarks>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());

			try
			{
				// The internal implementation is empty, so nothing is added and the dictionary
				// comes back unchanged.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				return;
			}
			catch (Exception exc)
			{
				Common.Proxy.Logging.Logger.DoLog("StationType.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				// Reports dictServerObjects.Count, which includes entries the caller passed in,
				// not only those added here.
				Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Gets all sub objects referenced, contained, or associated within the derived proxy class.
		/// </summary>
		/// <param name="childObjects">The dicitonary to return the sub objects in.  This dictionary passes back the UNIQUE_ID of the object as the key and the object itself as the value.</param>
		/// <remarks>Useful when determining if changes to an object need to be transferred to and from a server or when unloading an object that is a child of another object.</remarks>
		public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				// The internal implementation is empty, so the list comes back unchanged.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exc)
			{
				Common.Proxy.Logging.Logger.DoLog("StationType.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Finds the given server object id in the derived proxy.  Only the server objects contained within the object will be searched.
		/// </summary>
		/// <param name="nServerObjectId">The server object Oid to find.</param>
		/// <returns>Null if no server object was found, the server object with the given Oid otherwise.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());

			try
			{
				retVal = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception exc)
			{
				Common.Proxy.Logging.Logger.DoLog("StationType.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (retVal != null)
					Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, this.ToString());
				else
					Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
			}

			return retVal;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Checks internally if the given OID is already referenced.
		/// </summary>
		/// <param name="nOid">OID of object in question.</param>
		/// <returns>True, if it's already referenced, false otherwise.</returns>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool bRetVal = false;

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());

			try
			{
				bRetVal = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exc)
			{
				Common.Proxy.Logging.Logger.DoLog("StationType.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, this.ToString());
			}

			return bRetVal;
		}

		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
			// Only the first property of the operation is undone; other entries are ignored.
			var prop = operation[0];
			Proxy.Types.PropertyId id = prop.Id;
			object value = prop.Value;
			// The custom hook may replace the stored value before it is written back.
			value = this.OnCustomUndo(id, value);
			prop.Value = value;
		}


		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// Internal implementation of FindObject.
		/// </summary>
		/// <param name="nOid">The id to find.</param>
		/// <returns>Null if nothing was found and the object with the the given id otherwise.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{
				// If the id is the same as the current object's id return this.
				if (this.OID_Long == nOid)
				{
					return this;
				}

				// Matches only this object and its sub-objects, not the collections;
				// FindObjectDeep also checks them.
				return this.InternalFindSubObject(nOid);
			}
			catch (Exception exc)
			{
				Common.Proxy.Logging.Logger.DoLog("StationType.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
				throw;
			}
		}

		#region InternalFindObjectDeep
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Internal implementation of FindObjectDeep.
		/// </summary>
		/// <param name="nOid">The OID to find.</param>
		/// <returns>Null if nothing was found and the object with the the given OID otherwise.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
				// If the OID is the same as the current object's OID return this.
				if (this.OID_Long == nOid)
				{
					return this;
				}
				// Children are searched in declaration order, and the first match wins. Each
				// collection's own OID is checked before its contents.
				if (_fieldPlacingAreas != null)
				{
					if (_fieldPlacingAreas.OID_Long == nOid)
					{
						return _fieldPlacingAreas;
					}

					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPlacingAreas).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{
						return retVal;
					}
				}
				if (_fieldOptions != null)
				{
					if (_fieldOptions.OID_Long == nOid)
					{
						return _fieldOptions;
					}

					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldOptions).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{
						return retVal;
					}
				}
				if (_fieldDrawPoints != null)
				{
					if (_fieldDrawPoints.OID_Long == nOid)
					{
						return _fieldDrawPoints;
					}

					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldDrawPoints).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{
						return retVal;
					}
				}
				if (_fieldStaticVisionSystems != null)
				{
					if (_fieldStaticVisionSystems.OID_Long == nOid)
					{
						return _fieldStaticVisionSystems;
					}

					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStaticVisionSystems).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{
						return retVal;
					}
				}
				if (_fieldBarcodeSystems != null)
				{
					if (_fieldBarcodeSystems.OID_Long == nOid)
					{
						return _fieldBarcodeSystems;
					}

					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBarcodeSystems).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{
						return retVal;
					}
				}
				if (_fieldVisionAnalysisTypeHardwareFactors != null)
				{
					if (_fieldVisionAnalysisTypeHardwareFactors.OID_Long == nOid)
					{
						return _fieldVisionAnalysisTypeHardwareFactors;
					}

					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldVisionAnalysisTypeHardwareFactors).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{
						return retVal;
					}
				}
				if (_fieldHTMData != null)
				{
					if (_fieldHTMData.OID_Long == nOid)
					{
						return _fieldHTMData;
					}

					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldHTMData).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{
						return retVal;
					}
				}
				if (_fieldStaticHardwareConfigurations != null)
				{
					if (_fieldStaticHardwareConfigurations.OID_Long == nOid)
					{
						return _fieldStaticHardwareConfigurations;
					}

					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStaticHardwareConfigurations).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{
						return retVal;
					}
				}
				if (_fieldStaticConveyorSystems != null)
				{
					if (_fieldStaticConveyorSystems.OID_Long == nOid)
					{
						return _fieldStaticConveyorSystems;
					}

					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStaticConveyorSystems).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{
						return retVal;
					}
				}
				if (_fieldOptionalInputConveyorShuttle != null)
				{
					if (_fieldOptionalInputConveyorShuttle.OID_Long == nOid)
					{
						return _fieldOptionalInputConveyorShuttle;
					}

					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldOptionalInputConveyorShuttle).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{
						return retVal;
					}
				}
				if (_fieldOptionalOutputConveyorShuttle != null)
				{
					if (_fieldOptionalOutputConveyorShuttle.OID_Long == nOid)
					{
						return _fieldOptionalOutputConveyorShuttle;
					}

					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldOptionalOutputConveyorShuttle).InternalFindObjectDeep(nOid);
					if (retVal != null)
					{
						return retVal;
					}
				}


				// Reached only when no child matched; the hook covers objects outside these
				// fields.
				retVal = this.OnInternalFindObjectDeep(nOid);


				return retVal;
			}
			catch (Exception exc)
			{
				Common.Proxy.Logging.Logger.DoLog("StationType.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
				throw;
			}
		}
	#endregion

		#region InternalFindServerObject
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Internal implementation of FindServerObject.
		/// </summary>
		/// <param name="nServerObjectId">The OID to find.</param>
		/// <returns>Null if nothing was found and the object with the the given OID otherwise.</returns>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject retVal = null;
				// If the OID is the same as the current object's OID return this.
				if (this.OID_Long == nServerObjectId)
				{
					return this;
				}
				// Collections are not matched by their own OID here, only their contents; the deep
				// search differs in this.
				if (_fieldPlacingAreas != null)
				{
					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPlacingAreas).InternalFindServerObject(nServerObjectId);
					if (retVal != null)
					{
						return retVal;
					}
				}
				if (_fieldOptions != null)
				{
					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldOptions).InternalFindServerObject(nServerObjectId);
					if (retVal != null)
					{
						return retVal;
					}
				}
				if (_fieldDrawPoints != null)
				{
					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldDrawPoints).InternalFindServerObject(nServerObjectId);
					if (retVal != null)
					{
						return retVal;
					}
				}
				if (_fieldStaticVisionSystems != null)
				{
					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStaticVisionSystems).InternalFindServerObject(nServerObjectId);
					if (retVal != null)
					{
						return retVal;
					}
				}
				if (_fieldBarcodeSystems != null)
				{
					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBarcodeSystems).InternalFindServerObject(nServerObjectId);
					if (retVal != null)
					{
						return retVal;
					}
				}
				if (_fieldVisionAnalysisTypeHardwareFactors != null)
				{
					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldVisionAnalysisTypeHardwareFactors).InternalFindServerObject(nServerObjectId);
					if (retVal != null)
					{
						return retVal;
					}
				}
				if (_fieldHTMData != null)
				{
					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldHTMData).InternalFindServerObject(nServerObjectId);
					if (retVal != null)
					{
						return retVal;
					}
				}
				if (_fieldStaticHardwareConfigurations != null)
				{
					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStaticHardwareConfigurations).InternalFindServerObject(nServerObjectId);
					if (retVal != null)
					{
						return retVal;
					}
				}
				if (_fieldStaticConveyorSystems != null)
				{
					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStaticConveyorSystems).InternalFindServerObject(nServerObjectId);
					if (retVal != null)
					{
						return retVal;
					}
				}
				if (_fieldOptionalInputConveyorShuttle != null)
				{
					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldOptionalInputConveyorShuttle).InternalFindServerObject(nServerObjectId);
					if (retVal != null)
					{
						return retVal;
					}
				}
				if (_fieldOptionalOutputConveyorShuttle != null)
				{
					retVal = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldOptionalOutputConveyorShuttle).InternalFindServerObject(nServerObjectId);
					if (retVal != null)
					{
						return retVal;
					}
				}


				retVal = this.OnInternalFindServerObject(nServerObjectId);


				return retVal;
			}
			catch (Exception exc)
			{
				Common.Proxy.Logging.Logger.DoLog("StationType.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
				throw;
			}
		}
	#endregion

	#region InternalGetChildServerObjects
		/// <summary>
		/// Internal implementation of GetChildServerObjects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">True to only return loaded server objects, false to also return unloaded server objects (DEFAULT).</param>
		/// <param name="nHierarchyLevel">The hierarchy level to start the return at.  (Use 0 to start at current level.  Use 1 to start at the children level.  Use 2 to start at the grandchildren level.)  Use -1 to retrieve all server object children (DEFAULT).</param>
		/// <param name="dictServerObjects">The dictionary to return the server objects in.  This dictionary passes back the UNIQUE_ID of the server object as the key and the hierarchy level of the server object as the value.</param>
		/// <remarks>Useful when determining if changes to a server object need to be transferred to and from a server or when unloading an object (so that the server objects it references, contains, or associates can also be unloaded).</remarks>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
		}
	#endregion

	#region InternalGetChildSubObjects
		/// <summary>
		/// Internal implementation of GetChildSubObjects.
		/// </summary>
		/// <param name="childObjects">The dicitonary to return the sub objects in.  This dictionary passes back the UNIQUE_ID of the object as the key and the object itself as the value.</param>
		public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
		}
	#endregion

	#region InternalIsReferencedInHierarchy
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Internal implementation of IsReferencedInHierarchy.
		/// </summary>
		/// <param name="nOid">The ID to test.</param>
		/// <returns>True if the ID is referenced, false otherwise.</returns>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// A match on this object, any child collection or its contents counts as
				// referenced; the hook is consulted last.
				if (this.OID_Long == nOid)
				{
					return true;
				}

				if (_fieldPlacingAreas != null)
				{
					if (_fieldPlacingAreas.OID_Long == nOid)
					{
						return true;
					}

					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPlacingAreas).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (_fieldOptions != null)
				{
					if (_fieldOptions.OID_Long == nOid)
					{
						return true;
					}

					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldOptions).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (_fieldDrawPoints != null)
				{
					if (_fieldDrawPoints.OID_Long == nOid)
					{
						return true;
					}

					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldDrawPoints).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (_fieldStaticVisionSystems != null)
				{
					if (_fieldStaticVisionSystems.OID_Long == nOid)
					{
						return true;
					}

					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStaticVisionSystems).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (_fieldBarcodeSystems != null)
				{
					if (_fieldBarcodeSystems.OID_Long == nOid)
					{
						return true;
					}

					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldBarcodeSystems).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (_fieldVisionAnalysisTypeHardwareFactors != null)
				{
					if (_fieldVisionAnalysisTypeHardwareFactors.OID_Long == nOid)
					{
						return true;
					}

					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldVisionAnalysisTypeHardwareFactors).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (_fieldHTMData != null)
				{
					if (_fieldHTMData.OID_Long == nOid)
					{
						return true;
					}

					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldHTMData).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (_fieldStaticHardwareConfigurations != null)
				{
					if (_fieldStaticHardwareConfigurations.OID_Long == nOid)
					{
						return true;
					}

					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStaticHardwareConfigurations).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (_fieldStaticConveyorSystems != null)
				{
					if (_fieldStaticConveyorSystems.OID_Long == nOid)
					{
						return true;
					}

					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldStaticConveyorSystems).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (_fieldOptionalInputConveyorShuttle != null)
				{
					if (_fieldOptionalInputConveyorShuttle.OID_Long == nOid)
					{
						return true;
					}

					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldOptionalInputConveyorShuttle).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}

				if (_fieldOptionalOutputConveyorShuttle != null)
				{
					if (_fieldOptionalOutputConveyorShuttle.OID_Long == nOid)
					{
						return true;
					}

					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldOptionalOutputConveyorShuttle).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
				}


				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception exc)
			{
				Common.Proxy.Logging.Logger.DoLog("StationType.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, exc);
				throw;
			}
		}
	#endregion
    }
}

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using System.ComponentModel;

#pragma warning disable 108, 109

	using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;

	/// <summary>
	/// LinearReserveType
	/// </summary>
	[System.Serializable]
	public sealed class LinearReserveType : StaticObjectBase,
		Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType,
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject,
		System.Runtime.Serialization.IDeserializationCallback,
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy,
		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
        /// <summary>
        /// _fieldColor has no initializer, so it holds default(Color), which is Color.Empty, until
        /// a load or notification sets it.
        /// </summary>
        private ListProxy<Point3d> _fieldReceptacleLocations;		private Receptacle _fieldReceptacle;		private DictionaryProxy<System.Collections.Generic.KeyValuePair<OperatorPickUpPlaceY, double>,
			double> _fieldPickUpPlaceYRules;		private System.Drawing.Color _fieldColor;		/// <summary>
		/// Available feeder speed profiles/ wait times for this reserve type.
		/// </summary>
		[Documentation("Available feeder speed profiles/ wait times for this reserve type.")]		[TypeConverter(typeof(ExpandableObjectConverter))]		[Model(true)]		public DictionaryProxy<int, int> FeederSpeedProfiles { get; private set; }

        /// <summary>
        /// Load additional data specific to LinearReserveType
        /// </summary>
        /// <remarks>Call from LoadData only</remarks>


        protected override void OnLoadData(ObjectBase dataObjectBase)

        {

			// Direct cast: any data object that is not a LinearReserveType throws
			// InvalidCastException.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType data =

				(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)dataObjectBase;

			System.Collections.Generic.List<bool> parentObjectCheck = new System.Collections.Generic.List<bool>();

			parentObjectCheck.Add(false);

			// Rebuilt on every load, so earlier entries never survive a reload. When the source is
			// null, the result is an empty dictionary rather than null.
			FeederSpeedProfiles = new DictionaryProxy<int,int>(SessionInstance, this, false, parentObjectCheck);

			if (data.FeederSpeedProfiles != null)

			{

				// Keys and values are copied unchanged; no range check is made against
				// DefaultFeederSpeedProfile.
				foreach (System.Collections.Generic.KeyValuePair<System.Int32, System.Int32> o in data.FeederSpeedProfiles)

				{

					int key = o.Key;

					int dvKey = key;

					int value = o.Value;

					int dvValue = value;	

					FeederSpeedProfiles.AddInternal(dvKey, dvValue);
				}
			}
        }

		/// <summary>
		/// Returns the feeder type with the same name (if any).
		/// </summary>
		/// <returns>Feeder type with the same name as the reserve type (or null).</returns>
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType ToFeederType()
		{
			// Looks up the feeder type by the key "LinearFeederType:" plus this object's Name. The
			// result is null when nothing is found or when the found object is not an IFeederType.
			return SessionInstance.GetObject("LinearFeederType:" + Name) as Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IFeederType;
		}

		/// <summary>
		/// Restores the session and parent links after deserialization.
		/// </summary>
		/// <param name="sender">Not used.</param>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session must be restored first, because the cache registration below reads
			// _session.
			SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
			// Only resource objects are put back in the static cache. Other objects rely on
			// SetParentsAfterDeserialization alone.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticObject(OID, this);
			}
			// Parent links are restored last, after the object is reachable through its session.
			SetParentsAfterDeserialization();
		}

		private int _fieldReserveWidth = 0;
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs _fieldBaseTypeID = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs.Undefined;
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies _fieldSpecies = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies.Undefined;
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY _fieldPickUpPlaceY = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY.Undefined;
		private int _fieldCycleTime = 0;
		private int _fieldHeadWaitTime = 0;
		private double _fieldSizeX = 0;
		private double _fieldSizeY = 0;
		private double _fieldOffsetZeroPointX = 0;
		private double _fieldOffsetZeroPointY = 0;

		private bool _fieldConsiderComponentHeight = false;

		private int _fieldDefaultFeederSpeedProfile = 0;

		/// <summary>
		/// PickUpPlaceX starts at Normal, while the other enum fields start at Undefined, matching
		/// their DefaultValue attributes.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX _fieldPickUpPlaceX = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX.Normal;

		#region Constructors
		/// <summary>
		/// Constructor for a LinearReserveType with a default session.
		/// 
		/// @deprecated This constructor only works when connecting to ONE SPI adapter.  Use LinearReserveType( ProxyArch.Session session ) for 
		/// all designs that may communicate with more than one SPI adapter, OR in any case where you are already working with
		/// an instance of ProxyArch.Session.
		/// </summary>
		[System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use LinearReserveType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
		public LinearReserveType()
		{
			// Marked loaded without any data, so all fields keep their declared defaults.
			IsLoaded = true;
		}


		/// <summary>
		/// Constructor for a LinearReserveType taking an instance of Proxy.Architecture.Objects.Session
		/// </summary>
		/// <param name="session">The proxy session.</param>
		public LinearReserveType( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
		: base(session)
		{
			IsLoaded = true;
		}

		/// <summary>
		/// Internal constructor for an LinearReserveType load/ reload using an ID.
		/// </summary>
		/// <param name="nOid">OID of the LinearReserveType to load/ reload.</param>
		/// <param name="session">the SessionInstance</param>
		/// <remarks> Load from backend data service using a Load( <<id>> ) operation.</remarks>
		internal LinearReserveType(int nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
		: base(session)
		{
			// Runs the retrying load inside the constructor. A non-communication fault escapes
			// from the constructor after being logged.
			Load(nOid);
		}

		/// <summary>
		/// Internal constructor for an LinearReserveType load using a path.
		/// </summary>
		/// <param name="strPath">Path of the LinearReserveType to load.</param>
		/// <param name="session">the SessionInstance</param>
		/// <remarks> Load from backend data service using a Load( <<path>> ) operation.</remarks>
		internal LinearReserveType(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
		: base(session)
		{
			Load(strPath);
		}

		/// <summary>
		/// Internal constructor, which does not establish communication and instead loads the proxy from data.
		/// </summary>
		/// <param name="data">The data to populate this object with.</param>
		/// <param name="parent">The top down 'style' in-memory parent.</param>
		/// <param name="session">the SessionInstance</param>
		/// <remarks> The dependencies for this method are: LoadData.LoadSubObjects</remarks>
		internal LinearReserveType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType data, 
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Fills the object from the data alone; no service call is made.
			LoadData(data);
		}

		/// <summary>
		/// Internal constructor, which does not establish communication and instead loads the proxy from data.
		/// </summary>
		/// <param name="data">The data to populate this object with.</param>
		/// <param name="session">the SessionInstance</param>
		/// <remarks> The dependencies for this method are: LoadData.LoadSubObjects</remarks>
		internal LinearReserveType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
		{
			// Direct cast: a NamedObjectBase of another type throws InvalidCastException, unlike
			// LoadDataFromBase, which ignores a mismatch.
			LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)data);
		}

		#endregion

		#region Offline Methods


		#region Load/Reload
		/// <summary>
		/// Internal method to load data into the LinearReserveType.
		/// </summary>
		/// <param name="nOid">The OID in core which this LinearReserveType represents.</param>
		/// <remarks>  Load from backend data service using a Load( <<id>> ) operation.</remarks>
		private void Load(int nOid)
		{
			// The counter is only advanced by the helpers, which take it by ref; nothing in this
			// method increments it. If MaxNumberOfRetryAttempts is zero or less, no call is made
			// and the object stays unloaded.
			int retryCount = 0;
			while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					// While the session is initializing, the liveness check is skipped and the
					// service is called directly.
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						// A liveness probe uses up a retry attempt only through the helper. The
						// loop then repeats and tries the load if the service came back.
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
					}
					else
					{
						LoadData(GetChannel().LoadNi(nOid));
						// The service is marked alive only after a load that fully succeeded.
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException e)
				{
					// Only communication and socket faults are retried. Every other exception is
					// logged and rethrown at once.
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
				}
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LinearReserveType.Load(int nOid): Got exception!",
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
			}
        }

		/// <summary>
		/// Internal method to load data into the LinearReserveType.
		/// </summary>
		/// <param name="strPath">The path which this LinearReserveType represents.</param>
		/// <remarks>  Load from backend data service using a Load( <<path>> ) operation.</remarks>
		private void Load(string strPath)
		{
			// Unlike the OID overload, this path makes no liveness check and goes straight to the
			// service on every attempt.
			int retryCount = 0;
			while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
                    // A path that names no object reaches LoadData with whatever the service
                    // returns. A null result throws inside LoadData, and that exception is not
                    // retried.
                    LoadData(GetChannel().LoadNi(strPath));
					SessionInstance.IsServiceAlive = true;
					break;
				}
				catch (System.ServiceModel.CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
				}
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LinearReserveType.Load(string strPath): Got exception!",
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
			}
        }

		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType baseData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType;
			// A null or mismatched data object is ignored without error, and the current state is
			// kept.
			if (baseData != null) {LoadData(baseData);}
		}

		/// <summary>
		/// Internal method to load data into a LinearReserveType.
		/// </summary>
		/// <param name="data">Object containing data to be loaded into the instance.</param>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType data)
		{
			// The whole load happens under LockObject. The property getters do not take this lock.
			lock (LockObject)
			{
				// The log runs before the early return, so skipped loads are logged too. A null
				// data argument throws NullReferenceException here, before any state changes.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading LinearReserveType with OID: {0}",  new object[] { data.OID });
				// Returns before touching any field when the object is already loaded and is a
				// resource object, so a Reload or a repeated LoadData on such an object changes
				// nothing locally. The public constructors set IsLoaded to true with no data, so a
				// resource object built through them keeps its defaults here.
				if (IsLoaded && IsResourceObject) return;


				// IsLoaded stays false until the last step. If any step below throws, the object
				// is left marked unloaded with whatever fields were already copied.
				IsLoaded = false;
				// Negative OIDs are temporary ones that the session may already have mapped to a
				// server OID. The mapped value is written back into the incoming data object.
				// Without a mapping, the negative OID is kept.
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				// The OID must be final before base.LoadData and the cache registration, because
				// the cache is keyed by OID.
				SetOid(data.OID );

				base.LoadData(data);
				// Registered before the fields are copied, so the cache entry exists even if a
				// later step throws.
				SessionInstance.ObjectCache.AddNamedObject(OID, this);

				_fieldReserveWidth = data.ReserveWidth;
				// Casting an int to an enum does no range check. A value the enum does not define
				// is kept as its raw number, and the same applies to Species, PickUpPlaceY and
				// PickUpPlaceX.
				_fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)data.BaseTypeID_Int;
				_fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies)data.Species_Int;
				_fieldPickUpPlaceY = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY)data.PickUpPlaceY_Int;
				_fieldCycleTime = data.CycleTime;
				_fieldHeadWaitTime = data.HeadWaitTime;
				_fieldSizeX = data.SizeX;
				_fieldSizeY = data.SizeY;
				_fieldOffsetZeroPointX = data.OffsetZeroPointX;
				_fieldOffsetZeroPointY = data.OffsetZeroPointY;
				_fieldColor = data.Color;
				_fieldConsiderComponentHeight = data.ConsiderComponentHeight;
				_fieldDefaultFeederSpeedProfile = data.DefaultFeederSpeedProfile;
				_fieldPickUpPlaceX = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX)data.PickUpPlaceX_Int;

				// A fresh collection replaces the old one on every load. Callers still holding the
				// previous ReceptacleLocations instance will not see the reloaded items.
				_fieldReceptacleLocations = new ListProxy<Point3d>(SessionInstance, this, false, false);
				Point3d tempReceptacleLocations;
				if (data.ReceptacleLocations != null)
				{
					foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d item in data.ReceptacleLocations)
					{
						tempReceptacleLocations = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, item, _fieldReceptacleLocations);
						_fieldReceptacleLocations.AddInternal(tempReceptacleLocations);
					}
				}


				if (data.Receptacle != null)
				{
					// The existing receptacle instance is reloaded in place only when both OID and
					// object type match, which keeps references to it valid. Any mismatch creates
					// or fetches a different instance with this object as parent.
					if (_fieldReceptacle != null && _fieldReceptacle.OID == data.Receptacle.OID && _fieldReceptacle.ObjectType == (ObjectType)data.Receptacle.ObjectType_Int)
					{
						_fieldReceptacle.LoadData(data.Receptacle);
					}
					else
					{
						_fieldReceptacle = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Receptacle, Receptacle>(SessionInstance, data.Receptacle, this, false);
					}
				}
				else
				{
					// Missing receptacle data clears the link, so Receptacle becomes null after
					// this load.
					_fieldReceptacle = null;
				}

				// Two flags for the rules dictionary against one for FeederSpeedProfiles; the key
				// here is a pair.
				System.Collections.Generic.List<bool> enumerationListObjectCheckList = new System.Collections.Generic.List<bool>();
				enumerationListObjectCheckList.Add(false);
				enumerationListObjectCheckList.Add(false);
				_fieldPickUpPlaceYRules = new DictionaryProxy<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY, double>, double>(SessionInstance, this, false, enumerationListObjectCheckList );
				if (data.PickUpPlaceYRules_Int != null)
				{
					// Each wire entry is ((int, double), double). For example ((2, 1.5), 0.8)
					// becomes key (OperatorPickUpPlaceY 2, 1.5) with value 0.8. A null source
					// leaves an empty dictionary, not null.
					foreach (System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<System.Int32, System.Double>, System.Double> item in data.PickUpPlaceYRules_Int)
					{
						System.Collections.Generic.KeyValuePair<int,double> enumEntryPair1 = item.Key;
						int key = enumEntryPair1.Key;
						OperatorPickUpPlaceY enumProxy = (OperatorPickUpPlaceY)key;
						enumEntryPair1 = item.Key;
						double listProxy = (double)enumEntryPair1.Value;
						double dvListProxy = (double)listProxy;
						double dvvalue = (double)item.Value;
						double dvValue = (double)dvvalue;
						_fieldPickUpPlaceYRules.AddInternal(new System.Collections.Generic.KeyValuePair<OperatorPickUpPlaceY, double>(enumProxy, dvListProxy), dvValue);
					}
				}

				// OnLoadDataComplete still runs under the lock and before IsLoaded is set, so any
				// hook code sees the object as not yet loaded.
				UpdateObjectType(ObjectType.LinearReserveType);
				OnLoadDataComplete(data);
				IsLoaded = true;
			}
		}

        /// <summary>
        /// Reload data from the backend in an existing LinearReserveType
        /// Will cause backend communication
        /// </summary>
        public override void Reload()
        {
			// Reloads by the current OID. For a loaded resource object, LoadData returns early, so
			// this only refreshes IsServiceAlive.
			int retryCount = 0;
			while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
			{
				try
				{
					if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
					{
						ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
					}
					else
					{
						// LoadData runs outside the retry-protected call's result check. A fault
						// thrown during LoadData itself is also treated as a communication error
						// if it is one of the two caught types.
						Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType data = GetChannel().LoadNi(OID);
						LoadData(data);
						SessionInstance.IsServiceAlive = true;
						break;
					}
				}
				catch (System.ServiceModel.CommunicationException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
				}
				catch (System.Net.Sockets.SocketException e)
				{
					ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
				}
                catch (Exception e)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LinearReserveType.Reload(): Got exception!",
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                    throw;
                }
			}
        }
		#endregion
		#region Properties
		/// <summary>
		/// Read-only locations of the receptacle origins.
		/// </summary>
		[Documentation("Read-only locations of the receptacle origins.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Collection)]
		[CollectionType("Point3d", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Object)]
		public ListProxy<Point3d> ReceptacleLocations { get { return _fieldReceptacleLocations; } }

		/// <summary>
		/// Read-only.  Track width of a reserve (2, 3, or 6 tracks).  Required by the Siemens Optimizer.
		/// </summary>
		[Documentation("Read-only.  Track width of a reserve (2, 3, or 6 tracks).  Required by the Siemens Optimizer.")]
		[DefaultValue(0)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int ReserveWidth { get { return _fieldReserveWidth; } }

		/// <summary>
		/// Link to receptacle associated with a particular type of linear reserve (vibratory feeder pickup area).
		/// </summary>
		[Documentation("Link to receptacle associated with a particular type of linear reserve (vibratory feeder pickup area).")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public Receptacle Receptacle { get { return _fieldReceptacle; } }

		/// <summary>
		/// Base ResourceID, System resource identifier for an original nozzletype (e.g., 412 PP)  or an original feeder type on which a user-defined nozzle or a user-defined feeder is based.
		/// </summary>
		[Documentation("Base ResourceID, System resource identifier for an original nozzletype (e.g., 412 PP)  or an original feeder type on which a user-defined nozzle or a user-defined feeder is based.")]
		[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs.Undefined)]
		[Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs BaseTypeID { get { return _fieldBaseTypeID; } }

		/// <summary>
		/// Read-only.  Categorization of feeder types that subdivides SubClass.
		/// </summary>
		[Documentation("Read-only.  Categorization of feeder types that subdivides SubClass.")]
		[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies.Undefined)]
		[Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies Species { get { return _fieldSpecies; } }

		/// <summary>
		/// Rules required to pickup and place components based on their length (Y dimensions).
		/// </summary>
		[Documentation("Rules required to pickup and place components based on their length (Y dimensions).")]
		[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY.Undefined)]
		[Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY PickUpPlaceY { get { return _fieldPickUpPlaceY; } }

		/// <summary>
		/// Object property to link to PickUpPlaceYRuleCollection, which holds the rules required to pickup and place components based on their length (Y dimensions).
		/// </summary>
		[Documentation("Object property to link to PickUpPlaceYRuleCollection, which holds the rules required to pickup and place components based on their length (Y dimensions).")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Collection)]
        [CollectionType("OperatorPickUpPlaceY", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum)]
		[CollectionType("double", CollectionTypeAttribute.PartType.Key, 2, ObjectStereotype.Double)]		
		[CollectionType("double", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.Double)]
		public DictionaryProxy<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY, double>, double> PickUpPlaceYRules { get { return _fieldPickUpPlaceYRules; } }

		/// <summary>
		/// Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.
		/// </summary>
		[Documentation("Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.")]
		[DefaultValue(0)]
		[RangeValue(0, 360000)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int CycleTime { get { return _fieldCycleTime; } }

		/// <summary>
		/// Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.
		/// </summary>
		[Documentation("Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.")]
		[DefaultValue(0)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int HeadWaitTime { get { return _fieldHeadWaitTime; } }

		/// <summary>
		/// X dimension of an object (in mm's).
		/// </summary>
		[Documentation("X dimension of an object (in mm's).")]
		[DefaultValue(0)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeX { get { return _fieldSizeX; } }

		/// <summary>
		/// Y dimension (e.g., width) of an object (in mm's).
		/// </summary>
		[Documentation("Y dimension (e.g., width) of an object (in mm's).")]
		[DefaultValue(0)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double SizeY { get { return _fieldSizeY; } }

		/// <summary>
		/// Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
		/// </summary>
		[Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
		[DefaultValue(0)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetZeroPointX { get { return _fieldOffsetZeroPointX; } }

		/// <summary>
		/// Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).
		/// </summary>
		[Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
		[DefaultValue(0)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public double OffsetZeroPointY { get { return _fieldOffsetZeroPointY; } }

		/// <summary>
		/// Changes an object's color in SIPLACE Pro Desk.
		/// </summary>
		[Documentation("Changes an object's color in SIPLACE Pro Desk.")]
		[DefaultValue(null)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public System.Drawing.Color Color { get { return _fieldColor; } }

		/// <summary>
		/// Read only for ILinearReserveType and  ITapeFixedReserveType.  &quot;True&quot; indicates if the height of a component factors into the z axis of its pick-up coordinates.   For instance, if a component would normally be picked up at x1, y1, and z1 in a feeder's reserve and ConsiderComponentHeight is True, the new pick-up coordinates are (x1,y1,z1+ the height of the component). Default: False.
		/// </summary>
		[Documentation("Read only for ILinearReserveType and  ITapeFixedReserveType.  'True' indicates if the height of a component factors into the z axis of its pick-up coordinates.   For instance, if a component would normally be picked up at x1, y1, and z1 in a feeder's reserve and ConsiderComponentHeight is True, the new pick-up coordinates are (x1,y1,z1+ the height of the component). Default: False.")]
		[DefaultValue(false)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool ConsiderComponentHeight { get { return _fieldConsiderComponentHeight; } }

		/// <summary>
		/// Always 0 one case of old feeders --) will be named &apos;default&apos; in guiProbably 2 in case of x feeders medium
		/// </summary>
		[Documentation("Always 0 one case of old feeders --) will be named 'default' in guiProbably 2 in case of x feeders medium")]
		[DefaultValue(0)]
		[RangeValue(0, 100)]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int DefaultFeederSpeedProfile { get { return _fieldDefaultFeederSpeedProfile; } }

		/// <summary>
		/// Rules required to pickup and place components based on their width (X dimensions).
		/// </summary>
		[Documentation("Rules required to pickup and place components based on their width (X dimensions).")]
		[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX.Normal)]
		[Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX PickUpPlaceX { get { return _fieldPickUpPlaceX; } }

		#endregion  


		#region GetSize Other
		/// <summary>
		/// Internal use: Get the X and Y coordinates of a reserve's size
		/// </summary>
		/// <returns>Returns an X and Y value.</returns>
		public void GetSize(out double pdX, out double pdY)
		{
            try
            {
                // The service writes into locals so that pdX and pdY are only set once the loop
                // has finished.
                double localPdX = 0.0;
                double localPdY = 0.0;
                // The outputs start at zero. If the retries run out without a successful call, the
                // caller receives 0, 0.
                pdX = 0.0;
                pdY = 0.0;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                GetChannel().GetSize(OID, out localPdX, out localPdY);
                                SessionInstance.IsServiceAlive = true;
                                break;                            
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                    }
                    // Reached whether or not the service call succeeded.
                    pdX = localPdX;
                    pdY = localPdY;
                    // Commit runs after the loop ends, whether the loop ended by success or by
                    // running out of attempts.
                    scope.Commit();
                }
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LinearReserveType.GetSize(): Got exception!",
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Internal*: Gets the offset of an object's zero point (e.g., center point) with respect to its origin for LinearReserveType.
        /// </summary>
        /// <returns>Returns an X and Y value.</returns>
        public void GetOffsetZeroPoint(out double pdX, out double pdY)
        {
            try
            {
                // Same pattern as GetSize: the outputs stay 0, 0 unless the service call succeeds.
                double localPdX = 0.0;
                double localPdY = 0.0;
                pdX = 0.0;
                pdY = 0.0;
                using (TransactionScope scope = new TransactionScope(SessionInstance))
                {
                    int retryCount = 0;
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                GetChannel().GetOffsetZeroPoint(OID, out localPdX, out localPdY);
                                SessionInstance.IsServiceAlive = true;
                                break;                            
                            }
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, e, SessionInstance);
                        }
                    }
                    pdX = localPdX;
                    pdY = localPdY;
                    // Commits after the loop regardless of how the loop ended.
                    scope.Commit();
                }
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LinearReserveType.GetOffsetZeroPoint(): Got exception!",
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

		#endregion

		#region Support methods
		/// <summary>
		/// Internal method to Get the service channel (of type ILinearReserveType)
		/// </summary>
		/// <returns>Service Channel</returns>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILinearReserveType GetChannel()
		{
			// A channel is requested from SessionManager under the contract name
			// "ILinearReserveType" for this object's session on every call. No channel is stored
			// on the object.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ILinearReserveType>("ILinearReserveType", SessionInstance);
		}

		/// <seealso cref="Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy"/>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
		{
			// Returns the service channel, not this proxy object.
			return GetChannel();
		}
		#endregion
		#endregion  // Offline Methods


		#region Online Methods
		#region External/ Internal notification methods

		/// <summary>
		/// Routes on the association id. Unknown associations go to the custom hook rather than
		/// being dropped.
		/// </summary>
		internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
		{
			switch ((AssociationId)notificationCreate.AID_Int)
			{
				case AssociationId.LinearReserveType_m_spReceptacleLocations:  
					_fieldReceptacleLocations.ProcessCreateNotification(notificationCreate);
					// A receptacle is only created when there is none yet or the current one still
					// has OID 0. A create for an already-known receptacle leaves the existing
					// instance in place.
					break;				case AssociationId.LinearReserveType_m_spReceptacle: 
					if (_fieldReceptacle == null || _fieldReceptacle.OID == 0)
					{
						_fieldReceptacle = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Receptacle>(SessionInstance, notificationCreate, this);
					}
					break;				case AssociationId.LinearReserveType_m_spPickUpPlaceYRules: 
					_fieldPickUpPlaceYRules.ProcessCreateNotification(notificationCreate);
					break;
				default:
					OnCustomProcessCreateNotification(notificationCreate); 
					break;
			}
		}

		/// <summary>
		/// Children are tried in a fixed order: locations, receptacle, rules, then the custom hook,
		/// and the first match wins. This needs LoadData to have run, because the collections are
		/// null on objects built by the public constructors.
		/// </summary>
		internal override bool ProcessDeleteSubObjectNotification(int nDeleteSubObjectOid )
		{
			if (_fieldReceptacleLocations.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}

			if (_fieldReceptacle != null)
			{
				if (_fieldReceptacle.OID == nDeleteSubObjectOid)
				{
					// The parent's bookkeeping is told about the removal before the link is
					// cleared, while the instance is still reachable.
					if (ServerParentNamed != null)
					{
						ServerParentNamed.RemoveSubObject(_fieldReceptacle);
					}
					_fieldReceptacle = null;
					return true;
				}
			}

			if (_fieldPickUpPlaceYRules.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
			{
				return true;
			}

			return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
		}

		internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
		{
			foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket packet in notificationUpdate.Packets)
			{
				// Each packet carries its own version, and every case except Color passes it on.
				int receivedVersion = packet.Version;
				switch ((PropertyId)packet.PropertyId_Int)
				{
					
					case PropertyId.LinearReserveType_ReserveWidth:
						// NewValue is unboxed, so the boxed type must match exactly. A boxed long
						// here, or a boxed int in a double case, throws InvalidCastException.
						this.SetVersionAndUpdate(PropertyId.LinearReserveType_ReserveWidth, receivedVersion, ref _fieldReserveWidth, (int)packet.NewValue);
						break;
						
					case PropertyId.LinearReserveType_Receptacle:
						// The value is expected to be a Receptacle proxy instance. Any other type
						// throws InvalidCastException.
						this.SetVersionAndUpdate(PropertyId.LinearReserveType_Receptacle, receivedVersion, ref _fieldReceptacle, (Receptacle)packet.NewValue);
						break;
						
					case PropertyId.LinearReserveType_BaseTypeID:
						this.SetVersionAndUpdate(PropertyId.LinearReserveType_BaseTypeID, receivedVersion, ref _fieldBaseTypeID, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ResourceIDs)packet.NewValue);
						break;
						
					case PropertyId.LinearReserveType_Species:
						this.SetVersionAndUpdate(PropertyId.LinearReserveType_Species, receivedVersion, ref _fieldSpecies, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies)packet.NewValue);
						break;
						
					case PropertyId.LinearReserveType_PickUpPlaceY:
						this.SetVersionAndUpdate(PropertyId.LinearReserveType_PickUpPlaceY, receivedVersion, ref _fieldPickUpPlaceY, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY)packet.NewValue);
						break;
						
					case PropertyId.LinearReserveType_CycleTime:
						this.SetVersionAndUpdate(PropertyId.LinearReserveType_CycleTime, receivedVersion, ref _fieldCycleTime, (int)packet.NewValue);
						break;
						
					case PropertyId.LinearReserveType_HeadWaitTime:
						this.SetVersionAndUpdate(PropertyId.LinearReserveType_HeadWaitTime, receivedVersion, ref _fieldHeadWaitTime, (int)packet.NewValue);
						break;
						
					case PropertyId.LinearReserveType_SizeX:
						this.SetVersionAndUpdate(PropertyId.LinearReserveType_SizeX, receivedVersion, ref _fieldSizeX, (double)packet.NewValue);
						break;
						
					case PropertyId.LinearReserveType_SizeY:
						this.SetVersionAndUpdate(PropertyId.LinearReserveType_SizeY, receivedVersion, ref _fieldSizeY, (double)packet.NewValue);
						break;
						
					case PropertyId.LinearReserveType_OffsetZeroPointX:
						this.SetVersionAndUpdate(PropertyId.LinearReserveType_OffsetZeroPointX, receivedVersion, ref _fieldOffsetZeroPointX, (double)packet.NewValue);
						break;
						
					case PropertyId.LinearReserveType_OffsetZeroPointY:
						this.SetVersionAndUpdate(PropertyId.LinearReserveType_OffsetZeroPointY, receivedVersion, ref _fieldOffsetZeroPointY, (double)packet.NewValue);
						break;
						
					case PropertyId.LinearReserveType_Color:
						// Color is assigned directly from ColorValue, without the version passed
						// and without SetVersionAndUpdate.
						_fieldColor = packet.ColorValue;
						break;
						
					case PropertyId.LinearReserveType_ConsiderComponentHeight:
						this.SetVersionAndUpdate(PropertyId.LinearReserveType_ConsiderComponentHeight, receivedVersion, ref _fieldConsiderComponentHeight, (bool)packet.NewValue);
						break;
						
					case PropertyId.LinearReserveType_DefaultFeederSpeedProfile:
						this.SetVersionAndUpdate(PropertyId.LinearReserveType_DefaultFeederSpeedProfile, receivedVersion, ref _fieldDefaultFeederSpeedProfile, (int)packet.NewValue);
						break;
						
					case PropertyId.LinearReserveType_PickUpPlaceX:
						this.SetVersionAndUpdate(PropertyId.LinearReserveType_PickUpPlaceX, receivedVersion, ref _fieldPickUpPlaceX, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX)packet.NewValue);
						break;
					default:
						// Properties this class does not know are passed to the custom hook, one
						// packet at a time.
						OnCustomProcessUpdateNotification(packet);
						break;
				}
			}
		}
		#endregion

		#region Other methods
        /// <summary>
        /// Internal non-deep find object method used to find and return an object.
        /// </summary>
        /// <param name="nOid">OID of the object to find.</param>
        /// <returns>Returns an object found or null</returns>
        /// <remarks>Is this object the one to be found?  (Not Deep)</remarks>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject internalObject = null;
            // Only the start log is gated on debug level. The result log in the finally block
            // always runs.
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", new object[] { nOid, ToString() });
            }
            try
            {
				internalObject = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LinearReserveType.FindObject(): Got exception!",
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
				// After an exception, internalObject is still null, so "did not find" is logged
				// just before the rethrow.
				if (internalObject != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}",
						new object[] { nOid, internalObject.GetType().Name, ToString() });
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", new object[] { nOid, ToString() });
				}
            }
            return internalObject;
        }

        /// <summary>
        /// Internal deep find object method used to find and return an object.
        /// </summary>
        /// <param name="nOid">OID of an object to find.</param>
        /// <returns>Returns an object found or null</returns>
        /// <remarks>Is this object in the list of sub objects, or in a subtree? (Deep)</remarks>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject internalObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", new object[] { nOid, ToString() });
            }
            try
			{
				internalObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LinearReserveType.FindObjectDeep(): Got exception!",
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
				if (internalObject != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}",
						new object[] { nOid, internalObject.GetType().Name, ToString() });
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", new object[] { nOid, ToString() });
				}
            }
            return internalObject;
        }

        /// <summary>
        /// Internal method to get child server objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Include/ Exclude only data that is loaded.</param>
        /// <param name="nHierarchyLevel">Depth of children.</param>
        /// <param name="dictServerObjects">Dictionary of ServerObjectBase objects to populate.</param>
        /// <returns>Returns dictionary of ServerObjectBase objects.</returns>
        /// <remarks>Send to IObjectChannel.FindHierarchyServerObjects</remarks>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
			#region Arg Checks
			// Checked outside the try block, so a null argument throws without an error log, and
			// the finally block can safely read Count.
			if (dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");
			#endregion

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, ToString() });
            }
            try
            {
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LinearReserveType.GetChildServerObjects(): Got exception!",
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Count is the dictionary's total size, including entries the caller put in before
                // this call.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count });
            }
        }

        /// <summary>
        /// Internal method to get child data only sub objects.
        /// </summary>
        /// <param name="childObjects"></param>
        /// <returns>Returns list of child subobjects.</returns>
        /// <remarks>Not Send to server.</remarks>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
			#region Arg Checks
			// Checked before the try block, so a null list throws ArgumentNullException without
			// being logged as an error.
			if (childObjects == null) throw new System.ArgumentNullException("childObjects");
			#endregion

            try
            {
				InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LinearReserveType.GetChildSubObjects(): Got exception!",
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Server object find method used to find and return an object.
        /// </summary>
        /// <param name="nServerObjectId">OID of the server object to find.</param>
        /// <returns>Returns an object found or null</returns>
        /// <remarks>Is this server object the one to be found?  (Not Deep)</remarks>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject internalObject = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", new object[] { nServerObjectId, ToString() });
            }
            try
            {
				internalObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LinearReserveType.FindServerObject(): Got exception!",
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
				if (internalObject != null)
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}",
						new object[] { nServerObjectId, internalObject.GetType().Name, ToString() });
				}
				else
				{
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", new object[] { nServerObjectId, ToString() });
				}
            }
			return internalObject;
        }
		/// <summary>
		/// Internal method to is an object is referenced in this or a child hierarchy (data or online).
		/// </summary>
		/// <param name="nOid">OID of an object to find.</param>
		/// <returns>True if the object is referenced in this or a child hierarchy.</returns>
		/// <remarks>Is this object in the list of sub objects, or in a subtree? (Deep)</remarks>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			 bool result = false;
			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", new object[] { nOid, ToString() });
			}
			try
			{
				result = InternalIsReferencedInHierarchy(nOid); 
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LinearReserveType.IsReferencedInHierarchy(): Got exception!",
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				// Always logged, whether or not debug logging is on. After an exception, the
				// logged result is false.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}",
					new object[] { nOid, result, ToString() });
			}
			return result;
		}


		#endregion // Other methods
		#region Undo methods
		/// <summary>
		/// Internal method to undo a change to an object or it's child(ren) .
		/// <param name="operation">The operation (which is made up of multiple UndoProperties) to Undo</param>
		/// </summary>
		/// <remarks>(For non-collection properties)</remarks>
		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
		{
			// Only the first UndoProperty of the operation is handled here. The others in the same
			// operation are not read.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty prop = operation[0];
			PropertyId pid = prop.Id;
			// Holds the saved value on entry and the replaced current value on exit. For example,
			// CycleTime 500 with saved value 300 becomes 300, and prop.Value becomes 500, so
			// applying the operation again swaps back.
			object tosave = prop.Value;
			switch (pid)
			{
				// BaseTypeID and Receptacle have no case here, so undoing them falls to
				// OnCustomUndo.
				case PropertyId.LinearReserveType_ReserveWidth:  
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldReserveWidth + "] Orig Value = [" + tosave + "].", new object[] { "Undo" } );
					object temp_ReserveWidth = _fieldReserveWidth;
					// Unboxing: the saved value must be a boxed value of exactly this type, or the
					// cast throws. In that case the field keeps its value and prop.Value is not
					// updated.
					_fieldReserveWidth = (int)tosave;
					tosave = temp_ReserveWidth;
					break;				case PropertyId.LinearReserveType_Species:  
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldSpecies + "] Orig Value = [" + tosave + "].", new object[] { "Undo" } );
					object temp_Species = _fieldSpecies;
					_fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies)tosave;
					tosave = temp_Species;
					break;				case PropertyId.LinearReserveType_PickUpPlaceY:  
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldPickUpPlaceY + "] Orig Value = [" + tosave + "].", new object[] { "Undo" } );
					object temp_PickUpPlaceY = _fieldPickUpPlaceY;
					_fieldPickUpPlaceY = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY)tosave;
					tosave = temp_PickUpPlaceY;
					break;				case PropertyId.LinearReserveType_CycleTime:  
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldCycleTime + "] Orig Value = [" + tosave + "].", new object[] { "Undo" } );
					object temp_CycleTime = _fieldCycleTime;
					_fieldCycleTime = (int)tosave;
					tosave = temp_CycleTime;
					break;				case PropertyId.LinearReserveType_HeadWaitTime:  
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldHeadWaitTime + "] Orig Value = [" + tosave + "].", new object[] { "Undo" } );
					object temp_HeadWaitTime = _fieldHeadWaitTime;
					_fieldHeadWaitTime = (int)tosave;
					tosave = temp_HeadWaitTime;
					break;				case PropertyId.LinearReserveType_SizeX:  
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + tosave + "].", new object[] { "Undo" } );
					object temp_SizeX = _fieldSizeX;
					_fieldSizeX = (double)tosave;
					tosave = temp_SizeX;
					break;				case PropertyId.LinearReserveType_SizeY:  
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + tosave + "].", new object[] { "Undo" } );
					object temp_SizeY = _fieldSizeY;
					_fieldSizeY = (double)tosave;
					tosave = temp_SizeY;
					break;				case PropertyId.LinearReserveType_OffsetZeroPointX:  
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = [" + tosave + "].", new object[] { "Undo" } );
					object temp_OffsetZeroPointX = _fieldOffsetZeroPointX;
					_fieldOffsetZeroPointX = (double)tosave;
					tosave = temp_OffsetZeroPointX;
					break;				case PropertyId.LinearReserveType_OffsetZeroPointY:  
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = [" + tosave + "].", new object[] { "Undo" } );
					object temp_OffsetZeroPointY = _fieldOffsetZeroPointY;
					_fieldOffsetZeroPointY = (double)tosave;
					tosave = temp_OffsetZeroPointY;
					break;				case PropertyId.LinearReserveType_Color:  
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldColor + "] Orig Value = [" + tosave + "].", new object[] { "Undo" } );
					object temp_Color = _fieldColor;
					// A Color is a struct, so the swap stores a boxed copy; later changes to the
					// field do not alter the saved value.
					_fieldColor = (System.Drawing.Color)tosave;
					tosave = temp_Color;
					break;				case PropertyId.LinearReserveType_ConsiderComponentHeight:  
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldConsiderComponentHeight + "] Orig Value = [" + tosave + "].", new object[] { "Undo" } );
					object temp_ConsiderComponentHeight = _fieldConsiderComponentHeight;
					_fieldConsiderComponentHeight = (bool)tosave;
					tosave = temp_ConsiderComponentHeight;
					break;				case PropertyId.LinearReserveType_DefaultFeederSpeedProfile:  
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldDefaultFeederSpeedProfile + "] Orig Value = [" + tosave + "].", new object[] { "Undo" } );
					object temp_DefaultFeederSpeedProfile = _fieldDefaultFeederSpeedProfile;
					_fieldDefaultFeederSpeedProfile = (int)tosave;
					tosave = temp_DefaultFeederSpeedProfile;
					break;				case PropertyId.LinearReserveType_PickUpPlaceX:  
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID + "] PropertyId [" + pid + "] Value ] [" + _fieldPickUpPlaceX + "] Orig Value = [" + tosave + "].", new object[] { "Undo" } );
					object temp_PickUpPlaceX = _fieldPickUpPlaceX;
					_fieldPickUpPlaceX = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX)tosave;
					tosave = temp_PickUpPlaceX;
					break;
				default:
					// The hook returns the value that goes back into the property, keeping the
					// same swap contract as the cases above.
					tosave = OnCustomUndo(pid, tosave);
					break;
			}
			// Written back so the same UndoProperty can serve as the redo record.
			prop.Value = tosave;
		}
		#endregion  // Undo methods
		#region InternalFindObject, InternalFindObjectDeep, InternalGetChildServerObjects, InternalGetChildSubObjects, InternalFindServerObject methods


		/// <summary>
		/// Internal non-deep find object method used to find an return an object.
		/// </summary>
		/// <param name="nOid">OID of the object to find.</param>
		/// <returns>Returns an object found or null</returns>
		/// <remarks>Is this object the one to be found?  (Not Deep)</remarks>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			try
			{
				// The object matches itself before any child is searched.
				if (OID == nOid)
				{
					return this;
				}
				return InternalFindSubObject(nOid);
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LinearReserveType.InternalFindObject(): Got exception!",
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}


		/// <summary>
		/// Internal deep find object method used to find and return an object.
		/// </summary>
		/// <param name="nOid">OID of an object to find.</param>
		/// <returns>Returns an object found or null</returns>
		/// <remarks>Is this object in the list of sub objects, or in a subtree? (Deep)</remarks>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
				if (OID == nOid)
				{
					return this;
				}
				// Each child's subtree is searched before the child's own OID is compared. With
				// duplicate OIDs, the first child in the order locations, receptacle, rules wins.
				if (_fieldReceptacleLocations != null)
				{
					foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldReceptacleLocations).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
					if (_fieldReceptacleLocations.OID == nOid)
					{
						return _fieldReceptacleLocations;
					}
				}
				if (_fieldReceptacle != null)
				{
					foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldReceptacle).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
					if (_fieldReceptacle.OID == nOid)
					{
						return _fieldReceptacle;
					}
				}
				if (_fieldPickUpPlaceYRules != null)
				{
					foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPickUpPlaceYRules).InternalFindObjectDeep(nOid);
					if (foundObject != null)
					{
						return foundObject;
					}
					if (_fieldPickUpPlaceYRules.OID == nOid)
					{
						return _fieldPickUpPlaceYRules;
					}
				}
				// The custom hook is only consulted when no built-in child matched.
				foundObject = OnInternalFindObjectDeep(nOid);
				return foundObject;
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LinearReserveType.InternalFindObjectDeep(): Got exception!",
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Server object find method used to find and return an object.
		/// </summary>
		/// <param name="nServerObjectId">OID of the server object to find.</param>
		/// <returns>Returns an object found or null</returns>
		/// <remarks>Is this server object the one to be found?  (Not Deep)</remarks>
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject foundObject = null;
				if (OID == nServerObjectId)
				{
					return this;
				}
				// Unlike the deep search, the children's own OIDs are not compared here; each
				// child's implementation decides whether it matches.
				if (_fieldReceptacleLocations != null)
				{
					foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldReceptacleLocations).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				if (_fieldReceptacle != null)
				{
					foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldReceptacle).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				if (_fieldPickUpPlaceYRules != null)
				{
					foundObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPickUpPlaceYRules).InternalFindServerObject(nServerObjectId);
					if (foundObject != null)
					{
						return foundObject;
					}
				}
				foundObject = OnInternalFindServerObject(nServerObjectId);
				return foundObject;
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LinearReserveType.InternalFindServerObject(): Got exception!",
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Internal method to get child server objects.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">Include/ Exclude only data that is loaded.</param>
		/// <param name="nHierarchyLevel">Depth of children.</param>
		/// <param name="dictServerObjects">Dictionary of ServerObjectBase objects to populate.</param>
		/// <returns>Returns dictionary of ServerObjectBase objects.</returns>
		/// <remarks>Send to IObjectChannel.FindHierarchyServerObjects</remarks>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			try
			{
				// The level is a value parameter, so all three direct children are reported one
				// level below this object and the caller's count is unchanged.
				nHierarchyLevel++;
				// Resource objects are skipped, so their subtrees never appear in the result.
				if (_fieldReceptacleLocations != null && !_fieldReceptacleLocations.IsResourceObject)
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldReceptacleLocations).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldReceptacle != null && !_fieldReceptacle.IsResourceObject)
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldReceptacle).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				if (_fieldPickUpPlaceYRules != null && !_fieldPickUpPlaceYRules.IsResourceObject)
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPickUpPlaceYRules).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				}
				OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LinearReserveType.InternalGetChildServerObjects(): Got exception!",
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Internal method to get child data only sub objects.
		/// </summary>
		/// <param name="childObjects">List of child objects to populate.</param>
		/// <remarks>Not Send to server.</remarks>
		public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
		{
			try
			{
				// Resource and named children are skipped. This object never adds itself, only its
				// data-only children.
				if (_fieldReceptacleLocations != null && !_fieldReceptacleLocations.IsResourceObject && !_fieldReceptacleLocations.IsNamedObject)
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldReceptacleLocations).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldReceptacle != null && !_fieldReceptacle.IsResourceObject && !_fieldReceptacle.IsNamedObject)
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldReceptacle).InternalGetChildSubObjects(childObjects);
				}
				if (_fieldPickUpPlaceYRules != null && !_fieldPickUpPlaceYRules.IsResourceObject && !_fieldPickUpPlaceYRules.IsNamedObject)
				{
					((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPickUpPlaceYRules).InternalGetChildSubObjects(childObjects);
				}
				OnInternalGetChildSubObjects(childObjects);
			}
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LinearReserveType.InternalGetChildSubObjects(): Got exception!",
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Internal method to is an object is referenced in this or a child hierarchy (data or online).
		/// </summary>
		/// <param name="nOid">OID of an object to find.</param>
		/// <returns>True if the object is referenced in this or a child hierarchy.</returns>
		/// <remarks>Is this object in the list of sub objects, or in a subtree? (Deep)</remarks>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			 try
			{
				// An object counts as referenced in its own hierarchy.
				if (OID == nOid)
				{
					return true;
				}
				// Each child's subtree is checked first and then the child's own OID, in the order
				// locations, receptacle, rules, then the custom hook.
				if (_fieldReceptacleLocations != null)
				{
					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldReceptacleLocations).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (_fieldReceptacleLocations.OID == nOid)
					{
						return true;
					}
				}
				if (_fieldReceptacle != null)
				{
					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldReceptacle).InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (_fieldReceptacle.OID == nOid)
					{
						return true;
					}
				}
				if (_fieldPickUpPlaceYRules != null)
				{
					if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)_fieldPickUpPlaceYRules).InternalIsReferencedInHierarchy(nOid))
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
			catch (Exception e)
			{
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("LinearReserveType.InternalIsReferencedInHierarchy(): Got exception!",
						Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion // InternalFindObject, InternalFindObjectDeep, InternalGetChildServerObjects, InternalGetChildSubObjects, InternalFindServerObject methods
		#endregion // Online Methods


#pragma warning restore 108, 109
	}
}

/*
 * Client-side proxy for a read-only table type resource. It holds the table's geometry, its pin
 * and track parameters and three child collections, all copied from a server data contract.
 * Geometry and feeder questions are forwarded to a remote ITableType service channel. Objects come
 * from the constructors or from LoadObjects, which checks the session object cache before asking
 * the server; LoadData then copies every field under LockObject, registers the object in the
 * session cache and rebuilds the collections. Every remote call uses the same bounded retry loop:
 * probe liveness unless the session is initializing, call the channel, mark the service alive,
 * pass communication and socket errors to ReliableChannelHelper, and log and rethrow anything
 * else. The public properties only read fields, so LoadData and IUndo.Undo are the only writers,
 * and the search methods walk this object and then its three collections in a fixed order.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
    using CdsBus = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
    using CsrvBus = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business;
    using SpBus = Cyretix.As.Oib.SiplacePro.Proxy.Business;
    using Types = Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Serializable so the proxy can be serialized; after deserialization, IDeserializationCallback
    /// reattaches it to a session and its cache.
    /// </summary>
    [Serializable()]
    public sealed class TableType : ProxyArch.BaseClasses.StaticObjectBase, IDeserializationCallback, ProxyArch.Interfaces.IProxy, ProxyArch.Interfaces.IUndo {

        /// <summary>
        /// Replaced with a new ListProxy on every LoadData and filled from the contract's
        /// TableLocations; it stays null until the first load, which is why every search method
        /// checks it for null.
        /// </summary>
        private ProxyArch.Collections.ListProxy<TableLocation> _fieldTableLocations;

        private int _fieldTrackCount;

        /// <summary>
        /// Filled by casting the contract's integer ID_Int to the proxy TableType enum; an integer
        /// with no matching enum member is stored as is.
        /// </summary>
        private SpBus.Types.TableType _fieldID;

        private double _fieldSizeX;

        private double _fieldSizeY;

        private double _fieldSizeZ;

        private double _fieldOffsetZeroPointX;

        private double _fieldOffsetZeroPointY;

        private double _fieldOffsetZeroPointZ;

        /// <summary>
        /// Map from an integer key to a drawing point; rebuilt on each LoadData from the contract's
        /// DrawPoints.
        /// </summary>
        private ProxyArch.Collections.DictionaryProxy<int, Point3d> _fieldDrawPoints;

        /// <summary>
        /// Keyed by ResourceIDs values cast from the contract's integer keys, with a
        /// StartEndTrackArea as each value; rebuilt on each LoadData.
        /// </summary>
        private ProxyArch.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs, StartEndTrackArea> _fieldAllowedFeederTypes;

        private double _fieldOffsetPinOneX;

        private double _fieldOffsetPinOneY;

        /// <summary>
        /// Cast from the contract's SupportedFeederGeneration_Int in LoadData.
        /// </summary>
        private SpBus.Types.FeederGeneration _fieldSupportedFeederGeneration;

        /// <summary>
        /// Cast from the contract's BaseTypeID_Int in LoadData.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs _fieldBaseTypeID;

        private int _fieldStationDeviceId;

        private bool _fieldSupportsSplitTableMode;

        private int _fieldTrackPinOffset;

        private double _fieldOffsetPinToTrackEdge;

        private bool _fieldFixedAssembled;

        /// <summary>
        /// Post-processing step for PinToTrack. It returns the server's track number unchanged and
        /// ignores the requested pin, so PinToTrack passes on exactly what the channel produced.
        /// </summary>
        private static int OnPinToTrackBusinessRuleCheck(int nPinOutput, int nPinInput) {
            return nPinOutput;
        }

        /// <summary>
        /// Post-processing step for GetEffectiveTrackStep. It returns the server's track step
        /// unchanged and does not look at the feeder type.
        /// </summary>
        private static int OnGetEffectiveTrackStepBusinessRuleCheck(int nTrackStepOut, SpBus.Interfaces.IFeederType feederType) {
            return nTrackStepOut;
        }

        /// <summary>
        /// Runs after the whole object graph has been deserialized. At that point the object has no
        /// live session, so it is attached to the session reserved for deserialization before
        /// anything else touches the cache.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender) {
            // Must come first, because the cache registration below reads _session, which this
            // call provides.
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

            // Only resource objects go into the static part of the cache, keyed by their long OID;
            // if the session is null, the object is not registered.
            if ((this._session != null) && (this.IsResourceObject)) {
                this._session.ObjectCache.AddStaticObject(this.OID_Long, this);
            }

            // Child collections are relinked to this parent only after the session is set, so they
            // can see it.
            this.SetParentsAfterDeserialization();
        }

        /// <summary>Read only.  Distance between two feeder-mounting pins (mm) on a table.</summary>
        [DefaultValue(31)]
        [Documentation("Read only.  Distance between two feeder-mounting pins (mm) on a table.")]
        [Model(true)]
        [PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        public double PinWidth {
            // 31 until LoadData overwrites it with the server value. The DefaultValue attribute
            // above only informs designers and serializers; the value actually comes from the
            // field initializer further down.
            get {
                return this._fieldPinWidth;
            }
        }

        /// <summary>Read only.  Track distance between pins (default feeder width in tracks -- not mm's)</summary>
        [DefaultValue(6)]
        [Documentation("Read only.  Track distance between pins (default feeder width in tracks -- not mm's)")]
        [Model(true)]
        [PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        public int DefaultFeederTracks {
            // 6 until LoadData replaces it; the property is read-only, so it changes only through
            // LoadData or Undo.
            get {
                return this._fieldDefaultFeederTracks;
            }
        }

        /// <summary>
        /// The initializer provides the starting value that the DefaultValue(31) attribute
        /// describes; the parameterless constructor never calls LoadData, so such an instance keeps
        /// 31.
        /// </summary>
        private double _fieldPinWidth = 31;

        /// <summary>
        /// Matches DefaultValue(6) on DefaultFeederTracks; overwritten by LoadData.
        /// </summary>
        private int _fieldDefaultFeederTracks = 6;

        /// <summary>
        /// Matches DefaultValue(1) on MinimumFeederTrackStep; overwritten by LoadData.
        /// </summary>
        private int _fieldMinimumFeederTrackStep = 1;

        #region Constructor(s) / Destructor(s)

        /// <summary>
        /// Makes an instance without contacting the server: it is marked loaded straight away, so
        /// fields keep their initializers and the collections stay null.
        /// </summary>
        public TableType() {
            this.IsLoaded = true;
        }

        /// <summary>
        /// Builds the proxy by fetching its data from the server by long OID through the retrying
        /// Load(long).
        /// </summary>
        internal TableType(long nOid, ProxyArch.Objects.Session session)
            : base(session) {
            Load(nOid);
        }

        /// <summary>
        /// Builds the proxy by fetching its data from the server by path through Load(string).
        /// </summary>
        internal TableType(string strPath, ProxyArch.Objects.Session session)
            : base(session) {
            Load(strPath);
        }

        /// <summary>
        /// Builds the proxy from a contract object already at hand, with no server round trip.
        /// </summary>
        internal TableType(CdsBus.Objects.TableType data, ProxyArch.Objects.Session session)
            : base(session) {
            LoadData(data);
        }

        /// <summary>
        /// Accepts the general base contract but casts it straight to the TableType contract; any
        /// other contract type throws InvalidCastException before anything is loaded.
        /// </summary>
        internal TableType(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Objects.Session session)
            : base(session) {
            LoadData((Contracts.Data.Business.Objects.TableType)data);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Batch loader that returns proxies keyed by OID. Cached objects are reused and only the
        /// rest are fetched in one LoadMultiple call. It removes the cached IDs from the caller's
        /// idsOfObjects list, so the caller sees that list shrink. Example: IDs [10, 11, 12] with
        /// 11 cached leave the list as [10, 12], only those two are requested, and the result holds
        /// 11 plus whichever of 10 and 12 came back non-null.
        /// </summary>
        internal static Dictionary<long,ProxyArch.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, ProxyArch.Objects.Session session)
        {
            // List of loaded objects
            Dictionary<long,ProxyArch.BaseClasses.NamedObjectBase> namedObjectBaseList = new Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase>(idsOfObjects.Count);

            // Stays null if the retry loop never succeeds, and then only the cached objects are
            // returned.
            Dictionary<long, CdsBus.Objects.TableType> responseData = null;
            int nRetry = 0;
            // Multiple cached objects (coming from the server)
            foreach (long oid in idsOfObjects)
            {
                // The `as` cast yields null when the cache has nothing under this OID or holds an
                // object of another type; either way the OID stays in the list to be fetched.
                Business.Objects.TableType loadedObject = session.ObjectCache.GetServerObject(oid) as Business.Objects.TableType;
                if (loadedObject != null)
	            {
                    // Dictionary.Add throws ArgumentException if the same cached OID appears twice
                    // in the input list.
                    namedObjectBaseList.Add(oid,loadedObject);
                }
            }
            // remove loaded objects from list
            foreach (KeyValuePair<long, ProxyArch.BaseClasses.NamedObjectBase> item in namedObjectBaseList)
            {
                // Done in a second pass because the list cannot be changed while it is being
                // enumerated; Remove drops only the first occurrence of each key.
                idsOfObjects.Remove(item.Key);
            }
            // When every ID came from the cache, no server call is made at all.
            if (idsOfObjects.Count != 0)
            {
                // The retry counter is advanced only by the ReliableChannelHelper calls, which
                // take it by reference, so they alone decide when the loop stops.
                while (nRetry < session.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // While the session is initializing, the liveness probe is skipped so that
                        // startup calls go straight to the channel.
                        if (!session.IsServiceAlive && !session.IsInitializing)
                        {
                            // Probes the connection and updates the counter; `continue` then
                            // re-tests the loop condition without making the service call in this
                            // pass.
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref nRetry);
                            continue;
                        }
                        // One call for all the remaining IDs; the channel is looked up by the
                        // "ITableType" name for this session.
                        responseData = ProxyArch.Objects.SessionManager.GetChannel<CsrvBus.Objects.ITableType>("ITableType", session).LoadMultiple(idsOfObjects);
                        // A successful call marks the service alive, so the next remote call skips
                        // the probe.
                        session.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException e)
                    {
			            // retry when we don't have established communication
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, session);
                    }
                    catch (System.Net.Sockets.SocketException e)
                    {
			            // retry when we don't have established communication
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, session);
                    }
                    catch (System.Exception ex)
                    {
                        // Errors other than communication or socket failures are not retried: they
                        // are logged, and the bare `throw` rethrows them with their stack trace
                        // intact.
                        Logger.DoLog("TableType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
            // Data returned from server
            if (responseData != null)
            {
                // Convert data into proxy object - Copy data from contracts to proxy object
                foreach (KeyValuePair<long, CdsBus.Objects.TableType> item in responseData)
                {
                    // A null entry means the server returned no data for that OID, so the ID is
                    // left out of the result rather than mapped to null.
                    if (item.Value != null)
                    {    
                        // The data constructor runs LoadData, which also registers the new proxy
                        // in the session's named-object cache.
                        Business.Objects.TableType newObj = new Business.Objects.TableType(item.Value, session);
                        namedObjectBaseList.Add(item.Key, newObj);
                    }
                }
            }
            
            // Holds cached and freshly built objects together; IDs the server did not resolve are
            // simply absent.
            return namedObjectBaseList;
        }

        /// <summary>
        /// Fetches this object's data by long OID with the shared retry pattern. If every attempt
        /// fails with communication errors, the method returns without having loaded anything.
        /// </summary>
        private void Load(long nOid) {
            int nRetry = 0;
            // The lock is held across all retries, so other operations on this object wait until
            // the load finishes or gives up.
            lock (this.LockObject) {
                while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                            continue;
                        }
                        // LoadData runs inside the try, so a communication error thrown while
                        // copying the data is retried like a failed call.
                        LoadData(this.GetChannel().LoadNi_Long(nOid));
                        this.SessionInstance.IsServiceAlive = true;
                        // Returning here rather than breaking makes success the only path that
                        // sets IsServiceAlive and leaves the loop early.
                        return;
                    }
                    catch (CommunicationException e) {
			            // retry when we don't have established communication
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) {
			            // retry when we don't have established communication

                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, this.SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("TableType.Load(long nOid): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Path-based variant of Load. Unlike the other remote calls, it has no liveness probe, so
        /// every attempt goes straight to the channel's LoadNi.
        /// </summary>
        private void Load(string strPath) {
            int nRetry = 0;
            lock (this.LockObject) {
                while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        // The server resolves the path to the table type data, which LoadData then
                        // copies in.
                        LoadData(this.GetChannel().LoadNi(strPath));
                        this.SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (CommunicationException e) {
			            // retry when we don't have established communication
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) {
			            // retry when we don't have established communication
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, this.SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("TableType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Entry point for base-class code that holds the general contract type. Data of any other
        /// contract type is ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            CdsBus.Objects.TableType localData = data as CdsBus.Objects.TableType;
            if (localData != null) {
                LoadData(localData);
            }
        }

        /// <summary>
        /// Copies a contract into this proxy under LockObject and rebuilds all three collections.
        /// The order matters: the OID is fixed first, the object is registered in the cache, and
        /// only then are the children created against it.
        /// </summary>
        internal void LoadData(CdsBus.Objects.TableType data) {
            lock (this.LockObject) {
                // data must not be null: reading data.OID_Long here throws NullReferenceException
                // before anything else happens.
                Logger.DoLog("Loading TableType with OID: {0}", data.OID_Long);
                // Once an object is both loaded and a resource object, later calls change nothing;
                // this includes calls made by Reload.
                if (this.IsLoaded && this.IsResourceObject) {
                    return;
                }
                // Cleared while copying, so if an exception escapes mid-copy, the object stays
                // marked as not loaded.
                this.IsLoaded = false;
                // A negative OID is replaced by its entry in the session's MapOids, for example -5
                // mapped to 1200, so the proxy is set up and cached under 1200; a negative OID
                // without an entry is kept.
                if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // Set before base.LoadData and the cache registration, so both see the final OID.
                this.SetOid(data.OID_Long);
                // Lets the base class copy the fields it manages before this class copies its own.
                base.LoadData(data);
                _fieldPinWidth = data.PinWidth;
                this._fieldDefaultFeederTracks = data.DefaultFeederTracks;
                this._fieldTrackCount = data.TrackCount;
                // Enum casts from the contract's integer values; they do not check that the value
                // is a defined enum member.
                this._fieldID = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TableType)data.ID_Int;
                this._fieldSizeX = data.SizeX;
                this._fieldSizeY = data.SizeY;
                this._fieldSizeZ = data.SizeZ;
                this._fieldOffsetZeroPointX = data.OffsetZeroPointX;
                this._fieldOffsetZeroPointY = data.OffsetZeroPointY;
                this._fieldOffsetZeroPointZ = data.OffsetZeroPointZ;
                this._fieldOffsetPinOneX = data.OffsetPinOneX;
                this._fieldOffsetPinOneY = data.OffsetPinOneY;
                this._fieldSupportedFeederGeneration = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration)data.SupportedFeederGeneration_Int;
                this._fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)data.BaseTypeID_Int;
                this._fieldStationDeviceId = data.StationDeviceId;
                this._fieldSupportsSplitTableMode = data.SupportsSplitTableMode;
                this._fieldMinimumFeederTrackStep = data.MinimumFeederTrackStep;
                this._fieldTrackPinOffset = data.TrackPinOffset;
                this._fieldOffsetPinToTrackEdge = data.OffsetPinToTrackEdge;
                this._fieldFixedAssembled = data.FixedAssembled;
                // Marks the object as a resource object; together with IsLoaded at the end, this
                // makes later LoadData calls return early.
                this.SetAsResourceObject();
                // Registered before the children are built, so a child lookup that goes through
                // the cache can already find this parent.
                this.SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                // A fresh collection replaces any earlier one, so stale entries from a previous
                // load do not survive.
                this._fieldTableLocations = new ProxyArch.Collections.ListProxy<TableLocation>(SessionInstance, this, false, false);
                if (data.TableLocations != null) {
                    foreach (CdsBus.Objects.TableLocation item in data.TableLocations) {
                        // Reuses an existing static proxy for this location if one is found,
                        // otherwise creates one owned by the new collection; the -1 passed to
                        // AddInternal below appends at the end.
                        TableLocation itemProxy = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<CdsBus.Objects.TableLocation, TableLocation>(SessionInstance, item, _fieldTableLocations);
                        this._fieldTableLocations.AddInternal(itemProxy, -1);
                    }
                }
                // The list containing one false is passed to the collection along with the session
                // and this owner; the same form is used for AllowedFeederTypes.
                this._fieldDrawPoints = new ProxyArch.Collections.DictionaryProxy<int, Point3d>(this.SessionInstance, this, false, new List<bool>{false});
                if (data.DrawPoints != null) {
                    foreach (KeyValuePair<int, CdsBus.Objects.Point3d> kvp in data.DrawPoints) {
                        int key = kvp.Key;
                        CdsBus.Objects.Point3d valueData = kvp.Value;
                        // Each drawing point gets its proxy through GetOrCreateNonserver rather
                        // than the static variant used for the other collections.
                        Point3d value = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Point3d, Point3d>(this.SessionInstance, valueData, this._fieldDrawPoints, false);
                        this._fieldDrawPoints.AddInternal(key, value, -1);
                    }
                }
                // The contract stores this map with integer keys, so each key is converted to
                // ResourceIDs as it is copied.
                this._fieldAllowedFeederTypes = new ProxyArch.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs, StartEndTrackArea>(this.SessionInstance, this, false, new List<bool>{false});
                if (data.AllowedFeederTypes_Int != null) {
                    foreach (KeyValuePair<int, CdsBus.Objects.StartEndTrackArea> kvp in data.AllowedFeederTypes_Int) {
                        // An integer key with no matching ResourceIDs member is still stored,
                        // because an enum cast does not validate.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs key = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)kvp.Key;
                        CdsBus.Objects.StartEndTrackArea valueData = kvp.Value;
                        StartEndTrackArea value = ProxyArch.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<CdsBus.Objects.StartEndTrackArea, StartEndTrackArea>(this.SessionInstance, valueData, this._fieldAllowedFeederTypes);
                        this._fieldAllowedFeederTypes.AddInternal(key, value, -1);
                    }
                }
                // Records the object type before the completion step runs, so that step already
                // sees TableType.
                this.UpdateObjectType(Types.ObjectType.TableType);
                // Completion step that receives the raw contract after every field and collection
                // is filled.
                this.OnLoadDataComplete(data);
                // Set last, so IsLoaded is true only after the whole copy has succeeded.
                this.IsLoaded = true;
            }
        }
        /// <summary>
        /// Fetches the current server data by this object's OID and passes it to LoadData. Because
        /// of LoadData's early return, a loaded resource object keeps its fields unchanged.
        /// </summary>
        public override void Reload() {
            int nRetry = 0;
            lock (this.LockObject) {
                while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts) {
                    try {
                        if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                            ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                            continue;
                        }
                        // Uses OID_Long, so the object must already have an OID, set by an earlier
                        // load.
                        CdsBus.Objects.TableType data = this.GetChannel().LoadNi_Long(OID_Long);
                        LoadData(data);
                        this.SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (CommunicationException e) {
			            // retry when we don't have established communication
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, this.SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException e) {
			            // retry when we don't have established communication
                        ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, this.SessionInstance);
                    }
                    catch (System.Exception ex)
                    {
                        Logger.DoLog("TableType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        #endregion

        #region Properties
        /// <summary>Read only.  Link to collection of TableLocations.  Required for backward-compatability with the Line Computer.Note: TableLocations are not related to StationLocation or Location objects.</summary>
        [Documentation("Read only.  Link to collection of TableLocations.  Required for backward-compatability with the Line Computer.Note: TableLocations are not related to StationLocation or Location objects.")]
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [CollectionType("TableLocation", CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.StaticObject)]
        [PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Collection)]
        public ProxyArch.Collections.ListProxy<TableLocation> TableLocations {
            // Null on an instance made with the parameterless constructor, since only LoadData
            // creates the collection.
            get {
                return this._fieldTableLocations;
            }
        }
        /// <summary>Read only. Number of tracks that the feeder will occupy.</summary>
        [Documentation("Read only. Number of tracks that the feeder will occupy.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        public int TrackCount {
            get {
                return this._fieldTrackCount;
            }
        }
        /// <summary>Read-only.  Identifies type equipment for download purposes.  For internal use.</summary>
        [Documentation("Read-only.  Identifies type equipment for download purposes.  For internal use.")]
        [Model(true)]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.TableType.Undefined)]
        [PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        public SpBus.Types.TableType ID {
            // Undefined is only the designer default; the real value is whatever LoadData cast
            // from the contract.
            get {
                return this._fieldID;
            }
        }
        /// <summary>X dimension of an object (in mm's).</summary>
        [Documentation("X dimension of an object (in mm's).")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        public double SizeX {
            get {
                return this._fieldSizeX;
            }
        }
        /// <summary>The overall y dimension of the clear (e.g., not filled with solder paste) area of the stencil aperture. Default: 0.0</summary>
        [Documentation("The overall y dimension of the clear (e.g., not filled with solder paste) area of the stencil aperture. Default: 0.0")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        public double SizeY {
            get {
                return this._fieldSizeY;
            }
        }
        /// <summary>Read only. Z dimensions (height) of an object.</summary>
        [Documentation("Read only. Z dimensions (height) of an object.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        public double SizeZ {
            get {
                return this._fieldSizeZ;
            }
        }
        /// <summary>Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).</summary>
        [Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        public double OffsetZeroPointX {
            get {
                return this._fieldOffsetZeroPointX;
            }
        }
        /// <summary>Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).</summary>
        [Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        public double OffsetZeroPointY {
            get {
                return this._fieldOffsetZeroPointY;
            }
        }
        /// <summary>Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.</summary>
        [Documentation("Offset X vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        public double OffsetZeroPointZ {
            get {
                return this._fieldOffsetZeroPointZ;
            }
        }
        /// <summary>Read only.  Additional drawing points to display referenced object in SIPLACE Pro Desk.</summary>
        [Documentation("Read only.  Additional drawing points to display referenced object in SIPLACE Pro Desk.")]
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.Int)]
        [CollectionType("Point3d", CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.Object)]
        [PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Collection)]
        public ProxyArch.Collections.DictionaryProxy<int, Point3d> DrawPoints {
            get {
                // Same collection instance until the next LoadData replaces it, so callers holding
                // the old reference keep the old contents.
                return this._fieldDrawPoints;
            }
        }
        /// <summary>Read only.  List of allowable Feeder Types</summary>
        [Documentation("Read only.  List of allowable Feeder Types")]
        [Model(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [CollectionType("ResourceIDs", CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.Enum)]
        [CollectionType("StartEndTrackArea", CollectionTypeAttribute.PartType.Key, 1, Types.ObjectStereotype.StaticObject)]
        [PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Collection)]
        public ProxyArch.Collections.DictionaryProxy<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs, StartEndTrackArea> AllowedFeederTypes {
            get {
                // Lookups use ResourceIDs keys, which were converted from the contract's integer
                // keys when loaded.
                return this._fieldAllowedFeederTypes;
            }
        }
        /// <summary>Offset of the first pin of the track area relative to the table origin.</summary>
        [Documentation("Offset of the first pin of the track area relative to the table origin.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        public double OffsetPinOneX {
            get {
                return this._fieldOffsetPinOneX;
            }
        }
        /// <summary>Offset of the first pin of the track area relative to the table origin.</summary>
        [Documentation("Offset of the first pin of the track area relative to the table origin.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        public double OffsetPinOneY {
            get {
                return this._fieldOffsetPinOneY;
            }
        }
        /// <summary>Read-only.  Feeder generation</summary>
        [Documentation("Read-only.  Feeder generation")]
        [Model(true)]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederGeneration.Standard)]
        [PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        public SpBus.Types.FeederGeneration SupportedFeederGeneration {
            get {
                return this._fieldSupportedFeederGeneration;
            }
        }
        /// <summary>BaseTypeID</summary>
        [Documentation("BaseTypeID")]
        [Model(true)]
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs.Undefined)]
        [PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseTypeID {
            get {
                return this._fieldBaseTypeID;
            }
        }
        /// <summary>The device Id of the table, that is used on the station software</summary>
        [Documentation("The device Id of the table, that is used on the station software")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        public int StationDeviceId {
            get {
                return this._fieldStationDeviceId;
            }
        }
        /// <summary>Determines whether the split table mode can be selected for this table type.</summary>
        [Documentation("Determines whether the split table mode can be selected for this table type.")]
        [Model(true)]
        [DefaultValue(false)]
        [PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        public bool SupportsSplitTableMode {
            get {
                return this._fieldSupportsSplitTableMode;
            }
        }
        /// <summary>The minimum amount of tracks a feeder can be shifted between two tracks, in case the feeder supports a trackstep. This means the amount of tracks where a new feeder can be setup. On X-Tables this is usually 1 track, on the DX Tables this are 2 tracks and on the S-Table this are 3 tracks..</summary>
        [Documentation("The minimum amount of tracks a feeder can be shifted between two tracks, in case the feeder supports a trackstep. This means the amount of tracks where a new feeder can be setup. On X-Tables this is usually 1 track, on the DX Tables this are 2 tracks and on the S-Table this are 3 tracks..")]
        [Model(true)]
        [DefaultValue(1)]
        [PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        public int MinimumFeederTrackStep {
            get {
                // Starts at 1 from the field initializer and is replaced by LoadData.
                return this._fieldMinimumFeederTrackStep;
            }
        }
        /// <summary>The offset of the feeder pin in track count. S-Table 3, X-Table 0, Manual X-Table 1.</summary>
        [Documentation("The offset of the feeder pin in track count. S-Table 3, X-Table 0, Manual X-Table 1.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        public int TrackPinOffset {
            get {
                return this._fieldTrackPinOffset;
            }
        }
        /// <summary>Read only.   Distance between the feeder pin and the left track outline in millimeters.</summary>
        [Documentation("Read only.   Distance between the feeder pin and the left track outline in millimeters.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        public double OffsetPinToTrackEdge {
            get {
                return this._fieldOffsetPinToTrackEdge;
            }
        }
        /// <summary>Determines if the table is a fixed assembled one or a removable one like a change over table.</summary>
        [Documentation("Determines if the table is a fixed assembled one or a removable one like a change over table.")]
        [Model(true)]
        [DefaultValue(false)]
        [PropertyStereoTypeAttribute(ProxyArch.Types.PropertyType.Primitive)]
        public bool FixedAssembled {
            get {
                return this._fieldFixedAssembled;
            }
        }
        #endregion

        #region Operations
        /// <summary>Gets the x, y, and z dimension values for an object.</summary>
        public void GetSize(out double pdX, out double pdY, out double pdZ) {
            // The outer try only logs and rethrows; communication and socket errors are absorbed
            // by the inner retry loop instead.
            try
            {
                Double dX = 0;
                Double dY = 0;
                Double dZ = 0;
                // The out parameters are set up front so that a caller gets zeros, not stale
                // values, when the loop ends without a successful call.
                pdX = 0;
                pdY = 0;
                pdZ = 0;
                // Same retry pattern as the loaders: probe unless initializing, call, mark alive,
                // and hand communication errors to ReliableChannelHelper.
                int nRetry = 0;
                lock (this.LockObject)
                {
                    while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                                continue;
                            }
                            // Asks the server for the size rather than returning the cached SizeX,
                            // SizeY and SizeZ fields, so the result reflects the server's current
                            // state.
                            GetChannel().GetSize_Long(OID_Long, out dX, out dY, out dZ);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
			                // retry when we don't have established communication
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
			                // retry when we don't have established communication
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, this.SessionInstance);
                        }
                    }
                }
                // Copied out only after the lock is released; if no attempt succeeded, dX, dY and
                // dZ are still 0.
                pdX = (Double)(dX);
                pdY = (Double)(dY);
                pdZ = (Double)(dZ);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TableType.GetSize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>Gets the X, Y, and Z coordinates for the object zero point.</summary>
        public void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ) {
            // Works like GetSize, but asks the server for the zero-point offset instead of reading
            // the cached OffsetZeroPoint fields.
            try
            {
                Double dX = 0;
                Double dY = 0;
                Double dZ = 0;
                pdX = 0;
                pdY = 0;
                pdZ = 0;
                int nRetry = 0;
                lock (this.LockObject)
                {
                    while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                                continue;
                            }
                            // The server's values go into locals first and are copied to the out
                            // parameters only after the loop.
                            GetChannel().GetOffsetZeroPoint_Long(OID_Long, out dX, out dY, out dZ);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
			                // retry when we don't have established communication
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
			                // retry when we don't have established communication
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, this.SessionInstance);
                        }
                    }
                }
                pdX = (Double)(dX);
                pdY = (Double)(dY);
                pdZ = (Double)(dZ);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TableType.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>Read only.  Distance between two feeder - mounting pins.</summary>
        public double GetTrackWidth() {

            try
            {
                // 0 is returned if the retry loop ends without a successful call.
                Double dRetVal = 0;
                int nRetry = 0;
                lock (this.LockObject)
                {
                    while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                                continue;
                            }
                            // The track width comes from the server; it is not derived from
                            // PinWidth or any other local field.
                            dRetVal = GetChannel().GetTrackWidth_Long(OID_Long);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
			                // retry when we don't have established communication
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
			                // retry when we don't have established communication
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, this.SessionInstance);
                        }
                    }
                }
                // The cast to Double changes nothing; the local already holds a double.
                return (Double)(dRetVal);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TableType.GetTrackWidth(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>Given an Object on a TableType and a Track number, this function returns the closest Pin on the Object to that Track.  This function also returns a boolean to denote that for this TableType the track is not inside the Object and that false was returned.  (now "false" is returned when TableType is an X-Table or Longneck Table and the track is not inside the specified object)</summary>
        public bool GetNearestPin(int lStartTrack, out int plNearestPin) {

            try
            {
                // The input is copied into a local, and the out value and result start at 0 and
                // false, which are returned unchanged if no attempt succeeds.
                Int32 nStartTrack = lStartTrack;
                Int32 nNearestPin = 0;
                plNearestPin = 0;
                Boolean bRetVal = false;
                int nRetry = 0;
                lock (this.LockObject)
                {
                    while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                                continue;
                            }
                            // The server returns both the boolean result and the nearest pin; the
                            // pin is assigned to the caller only after the loop.
                            bRetVal = GetChannel().GetNearestPin_Long(OID_Long, nStartTrack, out nNearestPin);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
			                // retry when we don't have established communication
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
			                // retry when we don't have established communication
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, this.SessionInstance);
                        }
                    }
                }
                // Assigned even when the result is false, so callers should check the returned
                // boolean before using the pin.
                plNearestPin = (Int32)(nNearestPin);
                return (Boolean)(bRetVal);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TableType.GetNearestPin(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>Converts a pin number to its corresponding track number.  (use GetEffectiveTrackStep to know the track delta between two adjacent pins)</summary>
        public int PinToTrack(int lPinNumber) {

            try
            {
                Int32 nPinNumber = lPinNumber;
                Int32 nRetVal = 0;
                Int32 nTmpRetVal = 0;
                int nRetry = 0;
                // The remote call runs inside a session TransactionScope. Commit is reached only
                // after the loop; if an exception escapes, the scope is disposed without being
                // committed.
                using (ProxyArch.Objects.TransactionScope __transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (this.LockObject)
                    {
                        while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                                    continue;
                                }
                                // Converts the pin to a track on the server; the result is kept in
                                // a temporary and moved into nRetVal after the loop.
                                nTmpRetVal = GetChannel().PinToTrack_Long(OID_Long, nPinNumber);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
		                    	// retry when we don't have established communication
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
		                    	// retry when we don't have established communication
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, this.SessionInstance);
                            }
                        }
                    }
                    nRetVal = (Int32)(nTmpRetVal);
                    // Reached even when every retry failed, in which case the committed result is
                    // 0.
                    __transactionScope.Commit();
                }
                // Applied outside the transaction scope; it currently passes the server value
                // through unchanged.
                nRetVal = OnPinToTrackBusinessRuleCheck(nRetVal, lPinNumber);
                return nRetVal;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TableType.PinToTrack(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>Determines whether a given track is acceptable to start a given feeder type. For each feeder type there are areas on the table where the start track should be. If the polarity is one-way or a vibrating feeder this Area restriction is not implemented (returns always true). One-way polarity is used on the 1:1 converter part 1 feeder.  MOO This feature is not supported on Manual X. It always returns true.  MOO Look up feeder is not supported on Manual X. It always returns true.</summary>
        public bool AcceptStartTrack(SpBus.Interfaces.IFeederType pFeederType, int lStartTrack) {

            try
            {
                // The feeder type must derive from ObjectBase, or the cast throws
                // InvalidCastException; a null feeder type fails here when OID_Long is read. Only
                // the OID is sent, not the object.
                Int64? nFeederTypeOID = ((ProxyArch.BaseClasses.ObjectBase)pFeederType).OID_Long;
                Int32 nStartTrack = lStartTrack;
                Boolean bRetVal = false;
                int nRetry = 0;
                lock (this.LockObject)
                {
                    while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                                continue;
                            }
                            // The server decides acceptance from this table's OID, the feeder
                            // type's OID and the start track; false is returned if no attempt
                            // succeeds.
                            bRetVal = GetChannel().AcceptStartTrack_Long(OID_Long, nFeederTypeOID, nStartTrack);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
			                // retry when we don't have established communication
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
			                // retry when we don't have established communication
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, this.SessionInstance);
                        }
                    }
                }
                return (Boolean)(bRetVal);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TableType.AcceptStartTrack(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>Gets the feeder track step. The track step is the number of tracks that a feeder is shifted in comparison to an adjacent feeder. The result depends on the table type and the feeder type. This function can be used to retrieve the number of tracks that are addressed when the start track differs between two adjacent feeders. Returns 2 on the DX Table and 1 on all other tables for the standard LCF feeder.</summary>
        public int GetEffectiveTrackStep(SpBus.Interfaces.IFeederType feederType) {

            try
            {
                // Same OID extraction and preconditions as AcceptStartTrack.
                Int64? nFeederTypeOID = ((ProxyArch.BaseClasses.ObjectBase)feederType).OID_Long;
                Int32 nTrackStepOut = 0;
                Int32 nTmpOut = 0;
                int nRetry = 0;
                // Wrapped in a TransactionScope like PinToTrack; the scope is committed after the
                // loop whether or not an attempt succeeded.
                using (ProxyArch.Objects.TransactionScope __transactionScope = new ProxyArch.Objects.TransactionScope(SessionInstance))
                {
                    lock (this.LockObject)
                    {
                        while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                                {
                                    ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                                    continue;
                                }
                                // The server works out the step for this table and feeder type
                                // pair.
                                nTmpOut = GetChannel().GetEffectiveTrackStep_Long(OID_Long, nFeederTypeOID);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException e)
                            {
		                    	// retry when we don't have established communication
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, this.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
		                    	// retry when we don't have established communication
                                ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, this.SessionInstance);
                            }
                        }
                    }
                    nTrackStepOut = (Int32)(nTmpOut);
                    __transactionScope.Commit();
                }
                // Runs after the scope is disposed and returns the server's step unchanged.
                nTrackStepOut = OnGetEffectiveTrackStepBusinessRuleCheck(nTrackStepOut, feederType);
                return nTrackStepOut;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TableType.GetEffectiveTrackStep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>Determines whether the feeder type is allowed on this table</summary>
        public bool IsFeederTypeAllowed(SpBus.Interfaces.IFeederType feederType) {

            try
            {
                // Same OID extraction and preconditions as AcceptStartTrack; the allowed check
                // runs on the server, not against the local AllowedFeederTypes map.
                Int64? nFeederTypeOID = ((ProxyArch.BaseClasses.ObjectBase)feederType).OID_Long;
                Boolean bRetVal = false;
                int nRetry = 0;
                lock (this.LockObject)
                {
                    while (nRetry < this.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing)
                            {
                                ProxyArch.Objects.ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref nRetry);
                                continue;
                            }
                            bRetVal = GetChannel().IsFeederTypeAllowed_Long(OID_Long, nFeederTypeOID);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (CommunicationException e)
                        {
			                // retry when we don't have established communication
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, this.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
			                // retry when we don't have established communication
                            ProxyArch.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, e, this.SessionInstance);
                        }
                    }
                }
                return (Boolean)(bRetVal);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TableType.IsFeederTypeAllowed(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>Obtains the client channel for this session.</summary>
        private CsrvBus.Objects.ITableType GetChannel() {
            // Looked up by the "ITableType" name on every call, so each retry uses whatever
            // channel the session holds at that moment.
            return ProxyArch.Objects.SessionManager.GetChannel<CsrvBus.Objects.ITableType>("ITableType", this.SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel through the IProxy interface.
        /// </summary>
        object ProxyArch.Interfaces.IProxy.GetProxy() {
            return this.GetChannel();
        }

        #endregion

        #region Methods
        /// <summary>
        /// Kept for callers that pass int OIDs; the value is widened to long and handled by the
        /// long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid) {
            return this.FindObject((long)nOid);
        }

        /// <summary>
        /// Logs the start only when debug logging is on. The finally block always logs the outcome,
        /// including "did not find" when an exception is thrown.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObject(long nOid) {
            ProxyArch.Interfaces.IObject foundObject = null;
            // The check avoids building the debug message when debug logging is off.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            }
            try
            {
                foundObject = this.InternalFindObject(nOid);
                return foundObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TableType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // foundObject is still null if InternalFindObject threw, so that path logs a miss
                // before the exception propagates.
                if (foundObject != null) {                    
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.ToString());
                }
                else {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid) {
            return this.FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same logging wrapper as FindObject, but it searches through the child collections via
        /// InternalFindObjectDeep.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid) {
            ProxyArch.Interfaces.IObject foundObject = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            }
            try
            {
                foundObject = this.InternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TableType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null) {                    
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.ToString());
                }
                else {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }
        }
        /// <summary>
        /// The null check runs before any logging, so the finally block can safely read
        /// dictServerObjects.Count.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            if (dictServerObjects == null) {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }
            try 
            {
                // The override below is empty, so this class adds nothing to the dictionary, and
                // the logged count is whatever the caller passed in.
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TableType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Throws on a null list and otherwise forwards to the empty override, so the list is left
        /// unchanged.
        /// </summary>
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects) {
            if (childObjects == null) {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TableType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId) {
            return this.FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject with the same start, miss and found
        /// messages as FindObject.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId) {
            ProxyArch.Interfaces.IObject foundObject = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            }
            try {
                foundObject = this.InternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TableType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null) {                    
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.ToString());
                }
                else {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return this.IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Wrapper around InternalIsReferencedInHierarchy; the finally block logs the result, which
        /// is false when an exception was thrown.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            Boolean retVal = false;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            }
            try
            {
                retVal = this.InternalIsReferencedInHierarchy(nOid);
                return retVal;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TableType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, this.ToString());
            }
        }

        /// <summary>
        /// Swaps one property value with the one stored in the operation. Only the first
        /// UndoProperty of the operation is used. Example: PinWidth is 31 and the operation holds
        /// 40; afterwards the field is 40 and the operation holds 31, so applying the same
        /// operation again restores 31.
        /// </summary>
        void ProxyArch.Interfaces.IUndo.Undo(ProxyArch.Rollback.UndoOperation operation) {
            // Reading index 0 assumes the operation has at least one property.
            ProxyArch.Rollback.UndoProperty undoProperty = operation[0];
            Types.PropertyId nPropertyId = undoProperty.Id;
            object value = undoProperty.Value;
            switch (nPropertyId) {
                case Types.PropertyId.TableType_PinWidth:
                    // Logs the current field value and the value about to be applied, under the
                    // "Undo" category.
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldPinWidth + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    // The current value is boxed before it is overwritten, so it can be handed
                    // back to the operation.
                    object origTableTypePinWidth = _fieldPinWidth;
                    // The stored value must be a boxed double: a different boxed type throws
                    // InvalidCastException, and null throws NullReferenceException when unboxed.
                    // The other cases follow the same rule for their own types.
                    this._fieldPinWidth = (System.Double)value;
                    // The value replaced becomes the operation's new value; it is written back at
                    // the end of the method.
                    value = origTableTypePinWidth;
                    break;
                case Types.PropertyId.TableType_DefaultFeederTracks:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldDefaultFeederTracks + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origTableTypeDefaultFeederTracks = _fieldDefaultFeederTracks;
                    this._fieldDefaultFeederTracks = (System.Int32)value;
                    value = origTableTypeDefaultFeederTracks;
                    break;
                case Types.PropertyId.TableType_TrackCount:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldTrackCount + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origTableTypeTrackCount = this._fieldTrackCount;
                    this._fieldTrackCount = (System.Int32)value;
                    value = origTableTypeTrackCount;
                    break;
                case Types.PropertyId.TableType_ID:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldID + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origTableTypeID = this._fieldID;
                    // Enum cases need a boxed value of that enum type or its underlying type for
                    // the unbox to succeed.
                    this._fieldID = (SpBus.Types.TableType)value;
                    value = origTableTypeID;
                    break;
                case Types.PropertyId.TableType_SizeX:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldSizeX + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origTableTypeSizeX = this._fieldSizeX;
                    this._fieldSizeX = (System.Double)value;
                    value = origTableTypeSizeX;
                    break;
                case Types.PropertyId.TableType_SizeY:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldSizeY + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origTableTypeSizeY = this._fieldSizeY;
                    this._fieldSizeY = (System.Double)value;
                    value = origTableTypeSizeY;
                    break;
                case Types.PropertyId.TableType_SizeZ:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldSizeZ + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origTableTypeSizeZ = this._fieldSizeZ;
                    this._fieldSizeZ = (System.Double)value;
                    value = origTableTypeSizeZ;
                    break;
                case Types.PropertyId.TableType_OffsetZeroPointX:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldOffsetZeroPointX + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origTableTypeOffsetZeroPointX = this._fieldOffsetZeroPointX;
                    this._fieldOffsetZeroPointX = (System.Double)value;
                    value = origTableTypeOffsetZeroPointX;
                    break;
                case Types.PropertyId.TableType_OffsetZeroPointY:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldOffsetZeroPointY + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origTableTypeOffsetZeroPointY = this._fieldOffsetZeroPointY;
                    this._fieldOffsetZeroPointY = (System.Double)value;
                    value = origTableTypeOffsetZeroPointY;
                    break;
                case Types.PropertyId.TableType_OffsetZeroPointZ:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldOffsetZeroPointZ + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origTableTypeOffsetZeroPointZ = this._fieldOffsetZeroPointZ;
                    this._fieldOffsetZeroPointZ = (System.Double)value;
                    value = origTableTypeOffsetZeroPointZ;
                    break;
                case Types.PropertyId.TableType_OffsetPinOneX:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldOffsetPinOneX + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origTableTypeOffsetPinOneX = this._fieldOffsetPinOneX;
                    this._fieldOffsetPinOneX = (System.Double)value;
                    value = origTableTypeOffsetPinOneX;
                    break;
                case Types.PropertyId.TableType_OffsetPinOneY:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldOffsetPinOneY + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origTableTypeOffsetPinOneY = this._fieldOffsetPinOneY;
                    this._fieldOffsetPinOneY = (System.Double)value;
                    value = origTableTypeOffsetPinOneY;
                    break;
                case Types.PropertyId.TableType_SupportedFeederGeneration:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldSupportedFeederGeneration + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origTableTypeSupportedFeederGeneration = this._fieldSupportedFeederGeneration;
                    this._fieldSupportedFeederGeneration = (SpBus.Types.FeederGeneration)value;
                    value = origTableTypeSupportedFeederGeneration;
                    break;
                case Types.PropertyId.TableType_BaseTypeID:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldBaseTypeID + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origTableTypeBaseTypeID = this._fieldBaseTypeID;
                    this._fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)value;
                    value = origTableTypeBaseTypeID;
                    break;
                case Types.PropertyId.TableType_StationDeviceId:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldStationDeviceId + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origTableTypeStationDeviceId = this._fieldStationDeviceId;
                    this._fieldStationDeviceId = (System.Int32)value;
                    value = origTableTypeStationDeviceId;
                    break;
                case Types.PropertyId.TableType_SupportsSplitTableMode:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldSupportsSplitTableMode + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origTableTypeSupportsSplitTableMode = this._fieldSupportsSplitTableMode;
                    this._fieldSupportsSplitTableMode = (System.Boolean)value;
                    value = origTableTypeSupportsSplitTableMode;
                    break;
                case Types.PropertyId.TableType_MinimumFeederTrackStep:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldMinimumFeederTrackStep + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origTableTypeMinimumFeederTrackStep = this._fieldMinimumFeederTrackStep;
                    this._fieldMinimumFeederTrackStep = (System.Int32)value;
                    value = origTableTypeMinimumFeederTrackStep;
                    break;
                case Types.PropertyId.TableType_TrackPinOffset:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldTrackPinOffset + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origTableTypeTrackPinOffset = this._fieldTrackPinOffset;
                    this._fieldTrackPinOffset = (System.Int32)value;
                    value = origTableTypeTrackPinOffset;
                    break;
                case Types.PropertyId.TableType_OffsetPinToTrackEdge:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldOffsetPinToTrackEdge + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origTableTypeOffsetPinToTrackEdge = this._fieldOffsetPinToTrackEdge;
                    this._fieldOffsetPinToTrackEdge = (System.Double)value;
                    value = origTableTypeOffsetPinToTrackEdge;
                    break;
                case Types.PropertyId.TableType_FixedAssembled:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long + "] PropertyId [" + nPropertyId + "] Value ] [" + this._fieldFixedAssembled + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
                    object origTableTypeFixedAssembled = this._fieldFixedAssembled;
                    this._fieldFixedAssembled = (System.Boolean)value;
                    value = origTableTypeFixedAssembled;
                    break;
                // Property IDs not listed here, including the three collections, are passed to
                // OnCustomUndo, and its return value is stored back into the operation.
                default:
                    value = OnCustomUndo(nPropertyId, value);
                    break;
            }
            // The write-back happens for every branch, so after the call the operation always
            // holds the value it replaced.
            undoProperty.Value = value;
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid) {
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Checks this object's own OID first and then delegates to the base sub-object search,
        /// without walking the collections itself.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid) {
            try
            {
                if (this.OID_Long == nOid) {
                    return this;
                }
                // Falls back on the base-class search of sub-objects; its result, null included,
                // is returned as is.
                return this.InternalFindSubObject(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TableType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Depth-first search in a fixed order: this object, TableLocations, DrawPoints,
        /// AllowedFeederTypes, then the OnInternalFindObjectDeep step. The first match wins, so an
        /// OID found in an earlier collection hides any later one.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid) {
            try
            {
                ProxyArch.Interfaces.IObject foundObject = null;
                if (this.OID_Long == nOid) {
                    return this;
                }
                // Null collections are skipped; they are null before the first LoadData.
                if (this._fieldTableLocations != null) { 
                    // Each collection has its own OID, so the collection object itself can be the
                    // match before its contents are searched.
                    if (this._fieldTableLocations.OID_Long == nOid) { 
                        return this._fieldTableLocations;
                    }
                    foundObject = ((ProxyArch.Interfaces.InternalIObject)(this._fieldTableLocations)).InternalFindObjectDeep(nOid);
                    if (foundObject != null) { 
                        return foundObject;
                    }
                }
                if (this._fieldDrawPoints != null) { 
                    if (this._fieldDrawPoints.OID_Long == nOid) { 
                        return this._fieldDrawPoints;
                    }
                    foundObject = ((ProxyArch.Interfaces.InternalIObject)(this._fieldDrawPoints)).InternalFindObjectDeep(nOid);
                    if (foundObject != null) { 
                        return foundObject;
                    }
                }
                if (this._fieldAllowedFeederTypes != null) { 
                    if (this._fieldAllowedFeederTypes.OID_Long == nOid) { 
                        return this._fieldAllowedFeederTypes;
                    }
                    foundObject = ((ProxyArch.Interfaces.InternalIObject)(this._fieldAllowedFeederTypes)).InternalFindObjectDeep(nOid);
                    if (foundObject != null) { 
                        return foundObject;
                    }
                }
                // Reached only when nothing above matched; its result, possibly null, is the final
                // answer.
                foundObject = this.OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TableType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Like InternalFindObjectDeep, but the collections' own OIDs are not compared: only this
        /// object and what the collections themselves report can match.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
            try
            {
                ProxyArch.Interfaces.IObject foundObject = null;
                if (this.OID_Long == nServerObjectId) {
                    return this;
                }
                // Each collection runs its own server-object search; the first non-null result is
                // returned.
                if (this._fieldTableLocations != null) { 
                    foundObject = ((ProxyArch.Interfaces.InternalIObject)(this._fieldTableLocations)).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null) { 
                        return foundObject;
                    }
                }
                if (this._fieldDrawPoints != null) { 
                    foundObject = ((ProxyArch.Interfaces.InternalIObject)(this._fieldDrawPoints)).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null) { 
                        return foundObject;
                    }
                }
                if (this._fieldAllowedFeederTypes != null) { 
                    foundObject = ((ProxyArch.Interfaces.InternalIObject)(this._fieldAllowedFeederTypes)).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null) { 
                        return foundObject;
                    }
                }
                foundObject = this.OnInternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TableType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Adds nothing, so the public GetChildServerObjects leaves the caller's dictionary
        /// unchanged for this class.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects) {
        }

        /// <summary>
        /// Adds nothing, so GetChildSubObjects leaves the caller's list unchanged.
        /// </summary>
        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects) {
        }
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// True as soon as the OID matches this object, a collection or anything inside a
        /// collection, checked in the same order as the deep search; otherwise the
        /// OnInternalIsReferencedInHierarchy step decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try
            {
                if (this.OID_Long == nOid) {
                    return true;
                }
                if (this._fieldTableLocations != null) {
                    if (this._fieldTableLocations.OID_Long == nOid) {
                        return true;
                    }
                    if (((ProxyArch.Interfaces.InternalIObject)(this._fieldTableLocations)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if (this._fieldDrawPoints != null) {
                    if (this._fieldDrawPoints.OID_Long == nOid) {
                        return true;
                    }
                    if (((ProxyArch.Interfaces.InternalIObject)(this._fieldDrawPoints)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if (this._fieldAllowedFeederTypes != null) {
                    if (this._fieldAllowedFeederTypes.OID_Long == nOid) {
                        return true;
                    }
                    if (((ProxyArch.Interfaces.InternalIObject)(this._fieldAllowedFeederTypes)).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                // The final fallback; it is reached only when neither this object nor any of its
                // collections matched.
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("TableType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}

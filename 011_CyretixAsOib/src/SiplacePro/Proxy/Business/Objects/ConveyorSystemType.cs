/*
 * Keeps a client-side, read-only copy of one conveyor system type held by a remote service and
 * lets callers search the small object tree it owns. A constructor picks the source: an OID or
 * path fetched through the IConveyorSystemType channel, or a data object already in hand; every
 * route ends in LoadData, which under LockObject copies the scalar values, registers the object in
 * the session's ObjectCache and rebuilds BodyDimension and Lanes. The fetch loops hand
 * communication and socket failures to ReliableChannelHelper while the attempt count stays below
 * MaxNumberOfRetryAttempts. The public find methods log around Internal counterparts that walk
 * this object, then BodyDimension, then Lanes, then an overridable hook.
 */
#pragma warning disable 1591

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    
    /// <summary>
    /// There are no comments for ConveyorSystemType in the schema.
    /// </summary>
    [global::System.Serializable()]
    public sealed partial class ConveyorSystemType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.StaticObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {
        
        /// <summary>
        /// Outline cube of the conveyor system. It stays null until LoadData sees a non-null
        /// BodyDimension in the data, and LoadData sets it back to null when a later load carries
        /// none.
        /// </summary>
        private SpatialCube _fieldBodyDimension;
        
        /// <summary>
        /// Each initializer in this field block equals the DefaultValue attribute on the matching
        /// property, so an object built with the public constructor reports these values until
        /// LoadData overwrites them.
        /// </summary>
        private bool _fieldFlexibleFixedRail = true;
        
        /// <summary>
        /// LoadData fills this by casting the raw BoardClampDirection_Int, so it can hold any
        /// integer, including one that no named enum member has.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardClampDirection _fieldBoardClampDirection = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardClampDirection.FromAbove;

        /// <summary>
        /// Defaults to 3 and is replaced by the data's SectionCount on load; no range check is made
        /// on the copied value.
        /// </summary>
        private int _fieldSectionCount = 3;
        
        private double _fieldLenghtOfShortestSection = 0d;
        
        /// <summary>
        /// Per its Documentation attribute this is a bitfield of allowed modes. It is kept as a
        /// plain int and copied unchanged from the data, so no bit is validated here.
        /// </summary>
        private int _fieldAllowedConveyorModes = 1;
        
        private double _fieldBoardOffsetZ = 0d;
        
        private double _fieldMaxBoardSizeZ = 0d;
        
        private double _fieldMinimumLaneDistance = 0d;

        /// <summary>
        /// Together with the clamping distance below, this is one of only two double fields whose
        /// default is not zero.
        /// </summary>
        private double _fieldMinBoardSizeY = 50d;
        
        /// <summary>
        /// LoadData replaces this with a new ListProxy on every load, so a reference to Lanes taken
        /// before a reload still points at the old list. On an object made with the public
        /// constructor it stays null until LoadData runs.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<StaticConveyorLaneType> _fieldLanes;

        private double _fieldRailWidth = 0d;

        private bool _fieldSupportsSharedBuffers = false;

        private double _fieldInputBufferLength = 0d;

        private double _fieldOutputBufferLength = 0d;

        /// <summary>
        /// The property carries RangeValue(0, 9999), but LoadData copies the data value straight
        /// into this field without checking that range.
        /// </summary>
        private double _fieldSecurityDistanceForClamping = 7.5;

        private bool _fieldSupportsAutomaticWidthAdjustment = true;

        /// <summary>
        /// There are no comments for GetLaneFromId in the schema.
        /// </summary>
        public StaticConveyorLaneType GetLaneFromId(int iConveyorLaneId) {
            // Linear scan in list order, so when two lanes share an ID the first one wins. It
            // reads Lanes, which is null until LoadData has run, so calling this on an unloaded
            // object fails here.
            foreach (StaticConveyorLaneType itTmp in Lanes) {
                if ((itTmp.ConveyorLaneId == iConveyorLaneId)) {
                    return itTmp;
                }
            }
            // Reached when no lane matches, including when the list is empty.
            return null;
        }

        /// <summary>
        /// Runs after binary deserialization, when the restored fields have no session or parent
        /// links yet.
        /// </summary>
        void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            // The session must be set first, because the cache registration and the parent fix-up
            // below both go through it.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Only resource objects are put in the static cache. When _session is still null after
            // the step above, registration is skipped.
            if (((_session != null) && IsResourceObject)) {
                _session.ObjectCache.AddStaticObject(OID, this);
            }
            // Runs whether or not the object was cached, so child parent links are restored in
            // both cases.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// There are no comments for ConveyorSystemType in the schema.
        /// </summary>
        public ConveyorSystemType() {
            // Marks the object as loaded without fetching anything: fields keep their
            // initializers, and BodyDimension and Lanes stay null.
            this.IsLoaded = true;
        }
        
        /// <summary>
        /// There are no comments for ConveyorSystemType in the schema.
        /// </summary>
        internal ConveyorSystemType(int nOid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // The base constructor receives the session first, so SessionInstance is already
            // available when Load asks it for the channel and retry settings.
            Load(nOid);
        }
        
        /// <summary>
        /// There are no comments for ConveyorSystemType in the schema.
        /// </summary>
        internal ConveyorSystemType(string strPath, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Fetches by path. It uses the overload that makes no service-alive check before
            // calling the channel.
            Load(strPath);
        }
        
        /// <summary>
        /// There are no comments for ConveyorSystemType in the schema.
        /// </summary>
        internal ConveyorSystemType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSystemType data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // Takes data already fetched, so no channel call or retry loop is involved.
            LoadData(data);
        }
        
        /// <summary>
        /// There are no comments for ConveyorSystemType in the schema.
        /// </summary>
        internal ConveyorSystemType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session) {
            // The explicit cast throws InvalidCastException when data is a different
            // NamedObjectBase subtype. LoadDataFromBase uses 'as' and silently ignores such a
            // mismatch instead.
            LoadData(((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSystemType)(data)));
        }
        
        private void Load(int nOid) {
            // Shared with ReliableChannelHelper by reference. The loop below sees only the count
            // that the helpers leave behind.
            int iAttemptCount = 0;
            // With MaxNumberOfRetryAttempts = 3, passes run while the count is 0, 1 or 2. If the
            // helpers push it to 3 before any success, the method returns without loading, and the
            // fields keep their previous values.
            while ((SessionInstance.MaxNumberOfRetryAttempts > iAttemptCount)) {
                try {
                	// A service marked dead outside initialization is not called on this pass. The
                	// alive check gets the counter and may use up attempts.
                	if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttemptCount);
                	}
                	else {
	                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSystemType response;
	                    // Calls the LoadNi operation of the channel with the OID. The result goes
	                    // straight into LoadData, which takes the lock and fills the fields.
	                    response = GetChannel().LoadNi(nOid);
	                    LoadData(response);
	                    // Only a finished load marks the service alive again; the break then ends
	                    // the retry loop.
	                    SessionInstance.IsServiceAlive = true;
	                    break;
					}
                }
                catch (global::System.ServiceModel.CommunicationException tmpCommunication) {
                	// Communication and socket errors are handled and the loop runs again. Any
                	// other exception is logged and rethrown, which ends every retry at once.
                	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttemptCount, tmpCommunication, SessionInstance);
				} catch (global::System.Net.Sockets.SocketException tmpSocketException) {
                	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttemptCount, tmpSocketException, SessionInstance);
                } catch (global::System.Exception ex) {
                    // The message names the overload so log readers can tell the OID path from the
                    // path-based one.
                    Common.Proxy.Logging.Logger.DoLog("ConveyorSystemType.Load(int nOid): Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Unlike the OID overload, this one never checks IsServiceAlive first; it calls the
        /// channel on every pass.
        /// </summary>
        private void Load(string strPath) {
            int iAttemptCount = 0;
            while ((SessionInstance.MaxNumberOfRetryAttempts > iAttemptCount)) {
                try {
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSystemType response;
                    // The channel result is cast to the contract type, so an unexpected type
                    // raises InvalidCastException, which the general catch logs and rethrows.
                    response = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSystemType)(GetChannel().LoadNi(strPath));
                    LoadData(response);
	                // The following return exits after the first successful load. The loop only
	                // repeats through the continue statements in the catch blocks.
	                SessionInstance.IsServiceAlive = true;
                }
                catch (global::System.ServiceModel.CommunicationException tmpCommunication) 
                {
                	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttemptCount, tmpCommunication, SessionInstance);
                    // Skips the return at the end of the body so the while condition re-checks the
                    // attempt count.
                    continue;
				} catch (global::System.Net.Sockets.SocketException tmpSocketException) {
                	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttemptCount, tmpSocketException, SessionInstance);
                    continue;
                } catch (global::System.Exception ex) {
                    Common.Proxy.Logging.Logger.DoLog("ConveyorSystemType.Load(string strPath): Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
                // Reached only when LoadData completed without throwing.
                return;
            }
        }
        
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            // A null or differently typed data object gives null here, and the call then does
            // nothing.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSystemType tmpData = (data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSystemType);
            if ((tmpData != null)) {
                LoadData(tmpData);
            }
        }
        
        /// <summary>
        /// There are no comments for Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSystemType,Cyretix in the schema.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSystemType data) {
            // LockObject serialises loads, so two threads never copy fields into the same instance
            // at once.
            lock (LockObject) {
                // A null data argument throws here, before any field is changed.
                Common.Proxy.Logging.Logger.DoLog("Loading ConveyorSystemType with OID: {0}", data.OID);

	            // An object already loaded and marked as a resource object is left untouched;
	            // later data for it is ignored.
	            if (IsLoaded && IsResourceObject) return;
            		
		        // Cleared for the whole load and set again only on the last line, so an exception
		        // partway through leaves IsLoaded false.
		        IsLoaded = false;

	            // Negative OIDs are looked up in MapOids. For example, data.OID = -5 with
	            // MapOids[-5] = 1200 rewrites the data object itself to 1200 before SetOid. A
	            // negative OID with no entry is kept as it is.
	            if (data.OID < 0) {
		            if(SessionInstance.MapOids.ContainsKey(data.OID)) {
			            data.OID = SessionInstance.MapOids[data.OID];
		            }
	            }
		    	
		        // The OID has to be settled before the cache registration below, which uses it as
		        // the key.
		        SetOid(data.OID);
	            										 
                // Base data is applied before this class's own fields.
                base.LoadData(data);
                
                _fieldFlexibleFixedRail = data.FlexibleFixedRail;
                // The integer from the data is cast without a range check; the value becomes the
                // enum as it stands.
                _fieldBoardClampDirection = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardClampDirection)(data.BoardClampDirection_Int));
                _fieldSectionCount = data.SectionCount;
                _fieldLenghtOfShortestSection = data.LenghtOfShortestSection;
                _fieldAllowedConveyorModes = data.AllowedConveyorModes;
                _fieldBoardOffsetZ = data.BoardOffsetZ;
                _fieldMaxBoardSizeZ = data.MaxBoardSizeZ;
                _fieldMinimumLaneDistance = data.MinimumLaneDistance;
                _fieldMinBoardSizeY = data.MinBoardSizeY;
                _fieldRailWidth = data.RailWidth;
                _fieldSupportsSharedBuffers = data.SupportsSharedBuffers;
                _fieldInputBufferLength = data.InputBufferLength;
                _fieldOutputBufferLength = data.OutputBufferLength;
                _fieldSecurityDistanceForClamping = data.SecurityDistanceForClamping;
                _fieldSupportsAutomaticWidthAdjustment = data.SupportsAutomaticWidthAdjustment;
                
                // Marks the object as a resource, which turns the early return at the top of
                // LoadData on for any later call.
                SetAsResourceObject();
                // Registered before the child objects are built, so lookups made while building
                // them can already find this parent under its OID.
                SessionInstance.ObjectCache.AddNamedObject(OID, this);

                if ((data.BodyDimension != null)) {
	                // The existing cube is reloaded in place only when both its OID and its object
	                // type match the incoming one. This keeps the same instance for callers that
	                // hold it.
	                if ((_fieldBodyDimension != null) && (_fieldBodyDimension.OID == data.BodyDimension.OID) && (_fieldBodyDimension.ObjectType == ((Proxy.Types.ObjectType)(data.BodyDimension.ObjectType_Int)))) {
		                _fieldBodyDimension.LoadData(data.BodyDimension);
	                }
						else {
							// Otherwise the helper supplies an instance for the incoming data,
							// with this object passed as the parent.
							_fieldBodyDimension = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.SpatialCube,SpatialCube>(SessionInstance, data.BodyDimension, this, false);
	                }
                }
                else {
	                // When the data carries no dimension, any earlier cube is dropped.
	                _fieldBodyDimension = null;
                }
                // A new list is built on every load, so lanes from an earlier load do not remain
                // in it.
                _fieldLanes = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<StaticConveyorLaneType>(SessionInstance, this, false, false);
                if ((data.Lanes != null)) {
                	// A null data.Lanes leaves the new list empty rather than null.
                	foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticConveyorLaneType item in data.Lanes)
                	{
                		// Each lane comes from the helper with the new list passed as its owner.
                		StaticConveyorLaneType tmp = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.StaticConveyorLaneType,StaticConveyorLaneType>(SessionInstance, item, _fieldLanes);
                		// Lanes are added in the order the data enumerates them.
                		_fieldLanes.AddInternal(tmp, -1);
                	}
                }
                // The type tag is set after all children exist. OnLoadDataComplete then receives
                // the same data object, including any OID rewritten above.
                UpdateObjectType(Proxy.Types.ObjectType.ConveyorSystemType);
                OnLoadDataComplete(data);                                              
                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// There are no comments for Void in the schema.
        /// </summary>
        public override void Reload() {
            // Same retry pattern as the OID-based Load, but it uses the OID this object already
            // has.
            int iAttemptCount = 0;
            while ((SessionInstance.MaxNumberOfRetryAttempts > iAttemptCount)) {
                try {
                	if ((!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)) {
                		Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref iAttemptCount);
                	}
                	else {
                    Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ConveyorSystemType response;
                    // Fetches this object's current OID. The data goes through LoadData, so the
                    // early return for loaded resource objects applies here too.
                    response = GetChannel().LoadNi(OID);
                    LoadData(response);
                    SessionInstance.IsServiceAlive = true;
                    break;
					}
                }
                catch (global::System.ServiceModel.CommunicationException tmpCommunication) {
                	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttemptCount, tmpCommunication, SessionInstance);
				} catch (global::System.Net.Sockets.SocketException tmpSocketException) {
                	Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref iAttemptCount, tmpSocketException, SessionInstance);
                } catch (global::System.Exception ex) {
                    // Exceptions other than communication or socket errors stop the retries and
                    // reach the caller after logging.
                    Common.Proxy.Logging.Logger.DoLog("ConveyorSystemType.Reload(): Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        /// <summary>
        /// There are no comments for FlexibleFixedRail in the schema.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines whether the fixed rail could be repositioned programmatically in operation m" +
            "ode (true) or is fixed by factory settings (false).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool FlexibleFixedRail {
            get {
                // Like every property in this class, it is get-only; values change only when
                // LoadData runs.
                return this._fieldFlexibleFixedRail;
            }
        }
        
        /// <summary>
        /// There are no comments for BoardClampDirection in the schema.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardClampDirection.FromAbove)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines whether the board is clamped from above, which means the board thickness is" +
            " taken into account for placement height calculations or clamped from below, whi" +
            "ch means the boards top side is presented always at the same height.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.BoardClampDirection BoardClampDirection {
            get {
                // It may return a value outside the named members, because LoadData casts the
                // integer without checking it.
                return this._fieldBoardClampDirection;
            }
        }
        
        /// <summary>
        /// There are no comments for SectionCount in the schema.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(3)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines the count of sections (single conveyor belts) of the conveyor system in o" +
            "ne lane.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int SectionCount {
            get {
                return this._fieldSectionCount;
            }
        }
        
        /// <summary>
        /// There are no comments for LenghtOfShortestSection in the schema.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The length of the shortest conveyor belt of the conveyor system. This determines th" +
            "e maximum length of the board, which can be produced with out switching to the l" +
            "ong board transportation mode (let input and output conveyor empty).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double LenghtOfShortestSection {
            get {
                return this._fieldLenghtOfShortestSection;
            }
        }
        
        /// <summary>
        /// There are no comments for AllowedConveyorModes in the schema.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Bitfield of the allowed conveyor modes")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int AllowedConveyorModes {
            get {
                // The raw bitfield is returned unchanged; callers test individual bits themselves.
                return this._fieldAllowedConveyorModes;
            }
        }
        
        /// <summary>
        /// There are no comments for BoardOffsetZ in the schema.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Offset from the conveyor origin to the board stopper in Z direction.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double BoardOffsetZ {
            get {
                return this._fieldBoardOffsetZ;
            }
        }
        
        /// <summary>
        /// There are no comments for MaxBoardSizeZ in the schema.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The maximum thickness of a board that can be handled by the conveyor type.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double MaxBoardSizeZ {
            get {
                return this._fieldMaxBoardSizeZ;
            }
        }
        
        /// <summary>
        /// There are no comments for MinimumLaneDistance in the schema.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The distance the rails must have between the lanes")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double MinimumLaneDistance {
            get {
                return this._fieldMinimumLaneDistance;
            }
        }
        
        /// <summary>
        /// There are no comments for BodyDimension in the schema.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Dimension (outline) of the whole conveyor system.")]
        [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
        public SpatialCube BodyDimension {
            get {
                // Null when the last loaded data had no BodyDimension, or when the object never
                // ran LoadData.
                return this._fieldBodyDimension;
            }
        }
        
        /// <summary>
        /// There are no comments for Lanes in the schema.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection of lanes of the conveyor system type.")]
        [global::System.ComponentModel.TypeConverter(typeof(global::System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("StaticConveyorLaneType", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Value, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<StaticConveyorLaneType> Lanes {
            get {
                // Returns the list built by the last LoadData, or null before any load.
                return this._fieldLanes;
            }
        }
        
        /// <summary>
        /// There are no comments for MinBoardSizeY in the schema.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(50)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The minimum board width, which can be produced on the conveyor")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double MinBoardSizeY {
            get {
                return this._fieldMinBoardSizeY;
            }
        }
        
        /// <summary>
        /// There are no comments for RailWidth in the schema.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Width of a rail")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double RailWidth {
            get {
                return this._fieldRailWidth;
            }
        }

        /// <summary>
        /// There are no comments for SupportsSharedBuffers in the schema.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines whether the conveyor system supports the sharing of buffer conveyors in" +
            "between 2 stations.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool SupportsSharedBuffers {
            get {
                return this._fieldSupportsSharedBuffers;
            }
        }
        
        /// <summary>
        /// There are no comments for InputBufferLength in the schema.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The length of the input buffer. This is needed to determine if the board can be bu" +
            "ffered in this station. value 0.0 means no limits")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double InputBufferLength {
            get {
                return this._fieldInputBufferLength;
            }
        }
        
        /// <summary>
        /// There are no comments for OutputBufferLength in the schema.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The length of the output buffer. This is needed to determine if the board can be b" +
            "uffered in this station. value 0.0 means no limits")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double OutputBufferLength {
            get {
                return this._fieldOutputBufferLength;
            }
        }
        
        /// <summary>
        /// There are no comments for SecurityDistanceForClamping in the schema.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 9999)]
        [global::System.ComponentModel.DefaultValueAttribute(7.5)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Defines the distance on the pcb where the conveyor clamping mechanism might collid" +
            "e with components fiducials or support pins.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public double SecurityDistanceForClamping {
            get {
                // The value is whatever the data supplied; the RangeValue attribute above is not
                // enforced by this getter or by LoadData.
                return this._fieldSecurityDistanceForClamping;
            }
        }
        
        /// <summary>
        /// There are no comments for SupportsAutomaticWidthAdjustment in the schema.
        /// </summary>
        [global::System.ComponentModel.DefaultValueAttribute(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determines if the conveyor system supports the automatic width adjustment. True f" +
            "or most conveyor system. Exceptional case is the chuck conveyor system, where th" +
            "e assembeled chuck presents this.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public bool SupportsAutomaticWidthAdjustment {
            get {
                return this._fieldSupportsAutomaticWidthAdjustment;
            }
        }
        
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IConveyorSystemType GetChannel() {
            // The channel is requested from SessionManager on each call, keyed by the contract
            // name and this object's session, so nothing is cached in this object.
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IConveyorSystemType>("IConveyorSystemType", SessionInstance);
        }
        
        #region IProxy Members
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
            // IProxy callers receive the service channel itself, not this object.
            return GetChannel();
        }
        #endregion

        #region public Methodes
        /// <summary>
        /// Finds an object with the specified OID
        /// </summary>
        /// <remarks>This object will be searched in the direct children only</remarks>
        /// <param name="nOid">The OID of the object to be found</param>
        /// <returns>The object searched or null if not found</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
            // It starts as null so that, if the search throws, the finally block logs the
            // not-found message.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject tmp = null;
            // The start message is guarded by the debug flag, but the result message in finally
            // calls DoLog without that guard.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }
            try {
                // The search stops at this object and InternalFindSubObject; the deep walk over
                // BodyDimension and Lanes is in FindObjectDeep.
                tmp = InternalFindObject(nOid);
                return tmp;
            }
            catch (global::System.Exception ex) {
                Common.Proxy.Logging.Logger.DoLog("ConveyorSystemType.FindObject(): Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                // Also runs when an exception is propagating; tmp is then still null, so "did not
                // find" is logged before the rethrow reaches the caller.
                if (tmp != null) {
                    Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, tmp.GetType().Name, ToString());
                }
                else {
                    Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
        }
        /// <summary>
        /// Finds an object with the specified OID
        /// </summary>
        /// <remarks>This object will not be searched in the direct children classes</remarks>
        /// <param name="nOid">The OID of the object to be found</param>
        /// <returns>The object searched or null if not found</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject tmp = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }
            try {
                // Walks this object, BodyDimension and Lanes through InternalFindObjectDeep, in
                // that order.
                tmp = InternalFindObjectDeep(nOid);
                return tmp;
            }
            catch (global::System.Exception ex) {
                Common.Proxy.Logging.Logger.DoLog("ConveyorSystemType.FindObjectDeep(): Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if (tmp != null) {
                    Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, tmp.GetType().Name, ToString());
                }
                else {
                    Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
        }
        /// <summary>
        /// Retrieves this objects server child objects and inserts them in dictServerObjects
        /// </summary>
        /// <remarks>The dictionary must not be null!</remarks>
        /// <param name="dictServerObjects">The dictionary to insert the child object in</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            // The argument is checked before any logging or work, so a null dictionary never
            // reaches the Internal method.
            if ((dictServerObjects == null)) {
                throw new global::System.ArgumentNullException("dictServerObjects");
            }
            if (Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }
            try {
                // InternalGetChildServerObjects has an empty body in this class, so the dictionary
                // comes back exactly as the caller passed it.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (global::System.Exception ex) {
                Common.Proxy.Logging.Logger.DoLog("ConveyorSystemType.GetChildServerObjects(): Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                // The logged count is the dictionary's total size, including entries the caller
                // added before this call.
                Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }
        /// <summary>
        /// Retrieves this objects sub(=non-server) child objects and inserts them in childObjects
        /// </summary>
        /// <param name="childObjects">The list to insert the child objects in.</param>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            // A null list throws here before the empty Internal method is called.
            if ((childObjects == null)) {
                throw new global::System.ArgumentNullException("childObjects");
            }
            try {
                // The Internal method is empty here, so the list is never changed.
                InternalGetChildSubObjects(childObjects);
            }
            catch (global::System.Exception ex) {
                Common.Proxy.Logging.Logger.DoLog("ConveyorSystemType.GetChildSubObjects(): Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Finds a corresponding ServerObject in this objects hierarchy
        /// </summary>
        /// <param name="nServerObjectId">The OID of the server object</param>
        /// <returns>The object found or null if not found</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject tmp = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }
            try {
                tmp = InternalFindServerObject(nServerObjectId);
                return tmp;
            }
            catch (global::System.Exception ex) {
                Common.Proxy.Logging.Logger.DoLog("ConveyorSystemType.FindServerObject(): Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                if (tmp != null) {
                    Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, tmp.GetType().Name, ToString());
                }
                else {
                    Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
        }
        /// <summary>
        /// Returns whether this object is refered in the hierarchy under this object
        /// </summary>
        /// <param name="nOid">The OID of the object</param>
        /// <returns>true if found false if not found</returns>
        public override bool IsReferencedInHierarchy(int nOid) {
            // It starts false, so the finally block logs false when the check throws.
            bool tmp = false;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled) {
                Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }
            try {
                // Delegates to the walk over this object, BodyDimension, Lanes and the hook.
                tmp = InternalIsReferencedInHierarchy(nOid);
                return tmp;
            }
            catch (global::System.Exception ex) {
                Common.Proxy.Logging.Logger.DoLog("ConveyorSystemType.IsReferencedInHierarchy(): Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, tmp, ToString());
            }
        }
        #endregion

        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first property of the operation is read and updated; any further entries
            // are left as they are.
            Proxy.Architecture.Rollback.UndoProperty prop = operation[0];
	        Proxy.Types.PropertyId pid = prop.Id;
	        object val = prop.Value;
            // The switch has no case of its own, so every property ID goes to OnCustomUndo.
            switch (pid)
            {
                default:
                    val = OnCustomUndo(pid, val);
                    break;
            }
            // Whatever the hook returns is written back into the undo record.
            prop.Value = val;
        }		

        #region Invoke methods

        /// <summary>
        /// This method is not used by the Oib SiplacePro Support !
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
            try {
                // A match on this object's own OID returns it before any child is checked.
                if ((OID == nOid)) {
                    return this;
                }

                // Otherwise the lookup is left to InternalFindSubObject; BodyDimension and Lanes
                // are not walked here.
                return InternalFindSubObject(nOid);
            }
            catch (global::System.Exception ex) {
                Common.Proxy.Logging.Logger.DoLog("ConveyorSystemType.InternalFindObject(): Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// This method is not used by the Oib SiplacePro Support !
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
            try {    
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject tmp = null;
                // Search order is this object, then the BodyDimension subtree, then the Lanes
                // subtree, then the hook; the first hit wins.
                if (OID == nOid) {
	                return this;
                }
                
                if (_fieldBodyDimension != null) {
	                // The cube's own deep search runs first. If it finds nothing, its OID is
	                // compared directly below.
	                tmp = _fieldBodyDimension.InternalFindObjectDeep(nOid);
	                if (tmp != null) {
		                return tmp;
	                }
	                if (_fieldBodyDimension.OID == nOid) {
		                return _fieldBodyDimension;
	                }
                }
                if (_fieldLanes != null) {
	                // The Lanes list is searched as a whole, then its own OID is compared.
	                tmp = _fieldLanes.InternalFindObjectDeep(nOid);
	                if (tmp != null) {
		                return tmp;
	                }
	                if (_fieldLanes.OID == nOid) {
		                return _fieldLanes;
	                }
                }
                
                // Reached only when neither child matched. The hook's result, null included, is
                // returned as it is.
                tmp = OnInternalFindObjectDeep(nOid);
                return tmp;
            }
            catch (global::System.Exception ex) {
                Common.Proxy.Logging.Logger.DoLog("ConveyorSystemType.InternalFindObjectDeep(): Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// This method is not used by the Oib SiplacePro Support !
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
            try {    
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject tmp = null;
                // The own-OID check comes first, as in the other search methods.
                if (OID == nServerObjectId) {
	                return this;
                }
                
                // Unlike the deep search, this never compares a child's OID directly; it relies
                // only on the child's own InternalFindServerObject.
                if (_fieldBodyDimension != null) {
	                tmp = _fieldBodyDimension.InternalFindServerObject(nServerObjectId);
	                if (tmp != null) {
		                return tmp;
	                }
                }
                if (_fieldLanes != null) {
	                tmp = _fieldLanes.InternalFindServerObject(nServerObjectId);
	                if (tmp != null) {
		                return tmp;
	                }
                }
                
                // Falls through to the hook when no child returns a server object.
                tmp = OnInternalFindServerObject(nServerObjectId);
                return tmp;
            }
            catch (global::System.Exception ex) {
                Common.Proxy.Logging.Logger.DoLog("ConveyorSystemType.InternalFindServerObject(): Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// This method is not used by the Oib SiplacePro Support !
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            // there are no server classes in the direct hierarchy
        }
        /// <summary>
        /// This method is not used by the Oib SiplacePro Support !
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) { }
        /// <summary>
        /// This method is not used by the Oib SiplacePro Support !
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            try {
                // The order matches InternalFindObjectDeep: own OID, BodyDimension, Lanes, then
                // the hook.
                if (OID == nOid) {
	                return true;
                }
                
                if (_fieldBodyDimension != null) {
	                // The subtree check runs before the direct OID comparison on the cube.
	                if (_fieldBodyDimension.InternalIsReferencedInHierarchy(nOid)) {
		                return true;
	                }
	                if (_fieldBodyDimension.OID == nOid) {
		                return true;
	                }
                }
                if (_fieldLanes != null) {
	                // The lane list is checked the same way: subtree first, then the list's own
	                // OID.
	                if (_fieldLanes.InternalIsReferencedInHierarchy(nOid)) {
		                return true;
	                }
	                if (_fieldLanes.OID == nOid) {
		                return true;
	                }
                }

                // The hook decides only when nothing above has returned true.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (global::System.Exception ex) {
                Common.Proxy.Logging.Logger.DoLog("ConveyorSystemType.InternalIsReferencedInHierarchy(): Got exception!",Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}

#pragma warning restore 1591

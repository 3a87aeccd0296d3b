/*
 * Mirrors one squeegee material held by a remote service and keeps its fields in step with it.
 * Data enters through LoadData from a data contract, which the constructors and Reload use, or
 * through create, update and delete notifications; all of these write the private fields directly.
 * Each property setter sends the value over the channel inside a session transaction, a lock and a
 * retry loop. It then records the old value with the rollback manager, which IUndo.Undo uses to
 * swap it back. The find and navigation methods walk the owned Kneading sub-object and the
 * cleaning profile, which is kept as a coupler OID and resolved lazily.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    
    /// <summary>
	/// This is the proxy class for SqueegeeMaterial
	/// </summary>
	[System.Serializable]
	public sealed class SqueegeeMaterial : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo {

		#region Fields
		
        /// <summary>
        /// Owned sub-object. LoadData keeps the existing instance when the incoming data has the
        /// same OID and object type, and otherwise replaces it. ProcessCreateNotification fills it
        /// only while it is null or has OID 0, and ProcessDeleteSubObjectNotification clears it.
        /// Every find and navigation method descends into it, so whatever instance sits here is
        /// also what searches return.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SqueegeeKneading _fieldKneading;

        /// <summary>
        /// The fields in this first block have no initializers, so they start as false, 0.0 or
        /// null. Each of these matches the DefaultValue attribute on its property. They hold those
        /// values only until LoadData, an update notification or a setter writes them.
        /// </summary>
        private bool _fieldPasteRollHeightMonitorEnabled;

        private bool _fieldUpperThresholdEnabled;

        /// <summary>
        /// Stored as a double, while CleanAfterDowntimeInterval, which has the same 0 to 120
        /// RangeValue, is an int. An update packet for this property must therefore carry a boxed
        /// double; a boxed int makes the unboxing cast in ProcessUpdateNotification throw
        /// InvalidCastException.
        /// </summary>
        private double _fieldStopAfterDowntimeInterval;

        /// <summary>
        /// Starts at 0, the lower end of its 0 to 100 RangeValue, so with the Humidity default of
        /// 50 and the MaxHumidity default of 100 the three humidity fields begin in ascending
        /// order.
        /// </summary>
        private double _fieldMinHumidity;

        private double _fieldSpreadWidth;

        private bool _fieldMeasureWithBoard;

        /// <summary>
        /// Cache of the resolved cleaning profile; the reference itself lives as an OID in
        /// _fieldCleanAfterDowntimeId. LoadData resets this cache to null. The getter,
        /// InternalFindObjectDeep, InternalFindServerObject and InternalGetChildServerObjects
        /// rebuild it from the coupler when they need it. InternalIsReferencedInHierarchy reads
        /// only this cache, so a profile that has not been resolved yet is not seen there.
        /// </summary>
        private PrinterCleaningProfile _fieldCleanAfterDowntime;

		#endregion
		
		#region Interface System.Runtime.Serialization.IDeserializationCallback implementation

        /// <summary>
        /// Runs once the serialized object graph has been rebuilt. A session is attached first,
        /// because the resource-object registration below goes through _session. Parent links are
        /// restored last, after the session and cache entry are in place.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender) {
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Registration is skipped when no initializing session is available and for any object
            // that is not a resource object; only resource objects go into the static non-server
            // cache here, keyed by OID_Long.
            if ((!(_session == null) && IsResourceObject)) {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are restored as the final step, after the session has been attached and
            // the cache entry made.
            SetParentsAfterDeserialization();
        }
		
		#endregion
		
		#region Fields
		
        /// <summary>
        /// Each initializer in this block equals the DefaultValue attribute of the matching
        /// property. A proxy built by the parent-plus-association-id constructor, which never calls
        /// LoadData, therefore reports the same values that the attributes declare as defaults.
        /// </summary>
        private double _fieldDwellSpeed = 24;

        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PasteSource _fieldPasteSource = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PasteSource.Manual;

        private int _fieldDispenseSpeed = 100;

        private int _fieldPrimePasteDispenses = 1;

        private double _fieldPasteDispenseDelay = 0.6;

        /// <summary>
        /// The three height defaults keep the order the property documentation asks for:
        /// MinimumHeightError 9 is below MinimumHeightWarning 11, which is below MaximumHeightError
        /// 14.5. The setters do not compare these values with each other, so a caller changing one
        /// threshold has to keep the other two consistent.
        /// </summary>
        private double _fieldMaximumHeightError = 14.5;

        private double _fieldMinimumHeightWarning = 11;

        private double _fieldMinimumHeightError = 9;

        private int _fieldPasteRollHeightMeasurementSpeed = 100;

        private int _fieldPRHMSqueegeeHeight = 30;

        /// <summary>
        /// The temperature defaults 10, 22 and 35 keep MinTemperature at or below Temperature at or
        /// below MaxTemperature. The minimum and maximum sit exactly on the bounds of the shared 10
        /// to 35 RangeValue.
        /// </summary>
        private double _fieldMinTemperature = 10;

        private double _fieldTemperature = 22;

        private double _fieldMaxTemperature = 35;

        private double _fieldHumidity = 50;

        private double _fieldMaxHumidity = 100;

        /// <summary>
        /// The print speed defaults 2, 100 and 300 put NominalPrintSpeed between MinPrintSpeed and
        /// MaxPrintSpeed, as the property documentation requires. The minimum and maximum sit on
        /// the bounds of their shared 2 to 300 RangeValue.
        /// </summary>
        private int _fieldMinPrintSpeed = 2;

        private int _fieldMaxPrintSpeed = 300;

        private int _fieldNominalPrintSpeed = 100;

        /// <summary>
        /// Holds only the OID of the referenced cleaning profile. The field is readonly and never
        /// replaced: LoadData, the setter and Undo change its contents through SetOID, and 0 is
        /// written when the reference is cleared. Its IsLoaded flag decides whether any code here
        /// tries to resolve a profile from it.
        /// </summary>
        private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldCleanAfterDowntimeId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();

        /// <summary>
        /// In whole units as an int, unlike the double StopAfterDowntimeInterval. Update packets
        /// and undo records for it must therefore carry a boxed int.
        /// </summary>
        private int _fieldCleanAfterDowntimeInterval = 15;
		#endregion
		
		#region Constructors

        /// <summary>
		/// Constructs an SqueegeeMaterial object.
		/// </summary>
        [System.Obsolete("This constructor only works when connecting to one SPI adapter. Please use SqueegeeMaterial(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public SqueegeeMaterial() {
            // Uses the session that the base class provides, since no session is passed in. It
            // asks the service to create a new object and loads the returned data into this proxy.
            // The logging scope tags log lines written inside it with the constructor name and is
            // disposed on every exit path, including exceptions.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("SqueegeeMaterial()")) {
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting SqueegeeMaterial()");
                }
                // Only the reliable-channel helpers change retryCount; they receive it by
                // reference. The loop ends when a call succeeds and returns, or when retryCount
                // reaches SessionInstance.MaxNumberOfRetryAttempts. For example, with a limit of 3
                // the loop keeps going while the helpers have left the count at 0, 1 or 2.
                int retryCount = 0;
                // The lock covers the whole retry loop, so no other thread locking LockObject can
                // read or write this proxy's fields between the remote Create and LoadData.
                // LoadData takes the same lock again; .NET monitors are reentrant for the owning
                // thread, so the nested lock does not block.
                lock (LockObject) {
                    while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            // If the session has marked the service as not alive and is not
                            // initializing, no remote call is made in this pass. Instead
                            // ForceCheckAlive re-checks the connection and may advance retryCount.
                            // During initialization the call is attempted even while the alive
                            // flag is false.
                            if ((!SessionInstance.IsServiceAlive 
                                        && (SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else {
                                // Create returns the data contract of the new object, and LoadData
                                // copies it into the fields and sets the OID. IsServiceAlive goes
                                // back to true only after both steps return. A throwing call
                                // leaves the flag however the helpers left it.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        } catch(System.ServiceModel.CommunicationException commExc) {
                            // Communication and socket failures go to HandleCommunicationError,
                            // which gets retryCount by reference, and the loop then tries again.
                            // Any other exception is logged with the constructor name and rethrown
                            // with throw;, which keeps its original stack trace and makes no
                            // further attempts.
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                        } catch(System.Net.Sockets.SocketException socketExc) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                        } catch(System.Exception exc) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Constructs an SqueegeeMaterial object.
        /// </summary>
        /// <param name="session"></param>
        public SqueegeeMaterial(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
			: 
				base(session) {
            // Same protocol as the parameterless constructor, except that the session passed in
            // goes to the base class. SessionInstance, GetChannel, the retry limit and the object
            // caches used by LoadData all belong to that session.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("SqueegeeMaterial(ProxyArch.Session session)")) {
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting SqueegeeMaterial()");
                }
                int retryCount = 0;
                lock (LockObject) {
                    while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if ((!SessionInstance.IsServiceAlive 
                                        && (SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else {
                                // Create takes no OID or parent id because the object does not
                                // exist yet; LoadData then takes the OID from the returned data,
                                // mapping it through MapOids first when it is negative.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        } catch(System.ServiceModel.CommunicationException commExc) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                        } catch(System.Net.Sockets.SocketException socketExc) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                        } catch(System.Exception exc) {
                            // The message names the session overload, so error log entries from
                            // the two public constructors can be told apart.
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial(ProxyArch.Session session): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Constructs an instance of the proxy object SqueegeeMaterial.
		/// </summary>
        internal SqueegeeMaterial(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SqueegeeMaterial data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
			: 
				base(session) {
			// Builds the proxy from data already in hand, without a remote call. SetParent runs
			// before LoadData, and AddToServerObjectSubObjectCache runs after LoadData has set the
			// OID from the data. This overload passes true as the first SetParent flag; the other
			// internal constructors pass false.
			SetParent(parent, true, true);
			LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
		/// Constructs an instance of the proxy object SqueegeeMaterial.
		/// </summary>
        internal SqueegeeMaterial(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SqueegeeMaterial data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
			: 
				base(session) {
			// Same as the previous constructor, but for an object reached through a specific
			// association. SetParent gets false as its first flag here.
			SetParent(parent, false, true);
			LoadData(data);
			// _aid is stored only after LoadData. OnUpdatedAssociation later converts it to int
			// and sends it to the service.
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
		/// Constructs an instance of the proxy object SqueegeeMaterial.
		/// </summary>
        internal SqueegeeMaterial(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : 
                base(session, notificationCreate) {
			// Builds the proxy from a create notification instead of a data contract, so LoadData
			// is never called and no SetOid happens here. The base constructor receives the
			// notification.
			SetParent(parent, false, true);
			// The object type is set explicitly because LoadData, which normally sets it, is not
			// called on this path.
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.SqueegeeMaterial);
			// Property values carried in the embedded update notification are applied through
			// ProcessUpdateNotification. Any property it does not mention keeps its field
			// initializer value, and the cleaning profile stays unreferenced.
			if ((notificationCreate.NotificationUpdate != null)) {
				ProcessUpdateNotification(notificationCreate.NotificationUpdate);
			}
			// IsLoaded is set only after the update packets are applied. After this, a LoadData
			// call on a resource object returns at its first check without copying anything.
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
		/// Constructs an instance of the proxy object SqueegeeMaterial.
		/// </summary>
        internal SqueegeeMaterial(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) 
			: 
				base(session) {
			// Creates a proxy with no data at all. Every field keeps its initializer or default
			// value, this constructor does not call SetOid, and the object is still marked as
			// loaded. The association id is kept for OnUpdatedAssociation.
			SetParent(parent, false, true);
			UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.SqueegeeMaterial);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}
		#endregion

		#region Methods
		
        /// <summary>
        /// Entry point used through the base type when only an ObjectBase is at hand. The as-cast
        /// gives null for any other data contract type; such data is ignored silently and nothing
        /// is thrown.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SqueegeeMaterial SqueegeeMaterial_data = (data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SqueegeeMaterial);
			if ((SqueegeeMaterial_data != null)) {
				LoadData(SqueegeeMaterial_data);
			}
        }

        /// <summary>
        /// Copies a data contract into this proxy, in a fixed order. First the OID is mapped and
        /// set. Then the base data is loaded and the object registered as newly created. Then every
        /// field is copied and Kneading reconciled. Finally the profile reference is reduced to its
        /// OID and IsLoaded is set last. Resource objects that are already loaded are left as they
        /// are.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SqueegeeMaterial data) {
            lock (LockObject) {
                // Resource objects are loaded only once. When this check returns, Reload's freshly
                // fetched data is also discarded, because Reload passes its result through this
                // method.
                if (((IsLoaded == true) 
                            && (IsResourceObject == true))) {
                    return;
                }
                // Written whatever the debug setting is. data must not be null, since
                // data.OID_Long is read here before any null check.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading SqueegeeMaterial with OID: {0}", data.OID_Long);
                // Cleared for the whole copy, so code that checks this flag sees the object as not
                // loaded while fields are half updated. The flag becomes true again only at the
                // end; if any step throws, it stays false.
                IsLoaded = false;
                // A negative OID that appears in the session's MapOids is replaced by its mapped
                // value, and the data contract itself is changed. For example, if data.OID_Long is
                // -7 and MapOids maps -7 to 5012, SetOid receives 5012 and data.OID_Long reads
                // 5012 afterwards. A negative OID with no entry is kept, and OIDs of 0 or more are
                // never looked up.
                if (((data.OID_Long < 0) 
                            && SessionInstance.MapOids.ContainsKey(data.OID_Long))) {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // Set before base.LoadData and the cache registration, so both see the mapped OID
                // and not the one the contract arrived with.
                SetOid(data.OID_Long);
                base.LoadData(data);
                // The cache entry is keyed by OID_Long, so it has to come after SetOid;
                // registering earlier would use the previous OID.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // Values are copied as they are. Nothing here checks the RangeValue bounds or the
                // relation between minimum, nominal and maximum fields, so the proxy holds
                // whatever the service sent.
                _fieldDwellSpeed = data.DwellSpeed;
                // The contract carries the enum as a raw int. The cast does not validate it, so an
                // int with no named PasteSource member is stored as an unnamed enum value.
                _fieldPasteSource = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PasteSource)data.PasteSource_Int;
                _fieldDispenseSpeed = data.DispenseSpeed;
                _fieldPrimePasteDispenses = data.PrimePasteDispenses;
                _fieldPasteDispenseDelay = data.PasteDispenseDelay;
                _fieldPasteRollHeightMonitorEnabled = data.PasteRollHeightMonitorEnabled;
                _fieldMaximumHeightError = data.MaximumHeightError;
                _fieldMinimumHeightWarning = data.MinimumHeightWarning;
                _fieldMinimumHeightError = data.MinimumHeightError;
                _fieldUpperThresholdEnabled = data.UpperThresholdEnabled;
                _fieldPasteRollHeightMeasurementSpeed = data.PasteRollHeightMeasurementSpeed;
                _fieldPRHMSqueegeeHeight = data.PRHMSqueegeeHeight;
                _fieldStopAfterDowntimeInterval = data.StopAfterDowntimeInterval;
                _fieldMinTemperature = data.MinTemperature;
                _fieldTemperature = data.Temperature;
                _fieldMaxTemperature = data.MaxTemperature;
                _fieldMinHumidity = data.MinHumidity;
                _fieldHumidity = data.Humidity;
                _fieldMaxHumidity = data.MaxHumidity;
                _fieldSpreadWidth = data.SpreadWidth;
                _fieldMeasureWithBoard = data.MeasureWithBoard;
                _fieldMinPrintSpeed = data.MinPrintSpeed;
                _fieldMaxPrintSpeed = data.MaxPrintSpeed;
                _fieldNominalPrintSpeed = data.NominalPrintSpeed;
                _fieldCleanAfterDowntimeInterval = data.CleanAfterDowntimeInterval;
                // A null Kneading in the data drops the current sub-object reference from this
                // proxy.
                if ((data.Kneading != null)) {
                    // The existing instance is reused only when both OID and object type match.
                    // The proxy enum is cast to int so it can be compared with the integer type
                    // code in the contract. Updating in place means references to the old Kneading
                    // that callers already hold still point at the live sub-object.
                    if (((_fieldKneading != null) 
                                && ((_fieldKneading.OID_Long == data.Kneading.OID_Long) 
                                && (((int)(_fieldKneading.ObjectType)) == data.Kneading.ObjectType_Int)))) {
                        // Delegates to the Kneading's own LoadData, which applies the same
                        // loaded-resource shortcut and OID mapping to the sub-object.
                        _fieldKneading.LoadData(data.Kneading);
                    }
                    else {
                        // Otherwise ObjectInstanceHelper supplies an instance for the kneading
                        // association, with this object passed as parent. It is stored without any
                        // further OID or type check.
                        _fieldKneading = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SqueegeeKneading, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SqueegeeKneading>(SessionInstance, data.Kneading, this, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.SqueegeeMaterial_m_spKneading, false);
                    }
                }
                else {
                    // With no kneading data the field becomes null; the old instance is not
                    // removed from any parent here, unlike in ProcessDeleteSubObjectNotification.
                    _fieldKneading = null;
                }
                // Only the referenced profile's OID is taken over. The cache is cleared right
                // after, so the next getter call resolves the profile for the new OID instead of
                // returning the one that belonged to the old OID.
                _fieldCleanAfterDowntimeId.SetOID(data.CleanAfterDowntime_Long, SessionInstance);
                _fieldCleanAfterDowntime = null;
                // Resource objects also go into the static non-server cache, which is the same
                // cache OnDeserialization fills for them.
                if ((IsResourceObject == true)) {
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
	            // The object type comes from this class, not from the data contract.
	            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.SqueegeeMaterial);
                // Called after every field is filled, but while IsLoaded is still false.
                OnLoadDataComplete(data);
                IsLoaded = true;
	        }
        }
		
        /// <summary>
		/// Reloads the SqueegeeMaterial object.
		/// </summary>
        public override void Reload() {
            // Fetches this object's current data from the service by OID, parent id and server
            // object id, then loads it with the same retry loop as the constructors. For a
            // resource object that is already loaded, LoadData ignores the fetched data, so its
            // fields stay unchanged.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("Reload")) {
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting SqueegeeMaterial.Reload()");
                }
                int retryCount = 0;
                lock (LockObject) {
                    while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if ((!SessionInstance.IsServiceAlive 
                                        && (SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else {
                                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.SqueegeeMaterial data = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                                // The OID returned in the data goes through the same negative-OID
                                // mapping in LoadData as at creation.
                                LoadData(data);
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        } catch(System.ServiceModel.CommunicationException commExc) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                        } catch(System.Net.Sockets.SocketException socketExc) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                        } catch(System.Exception exc) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial.Reload(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
            }
        }
		
		#endregion

        // ----------------------------------------------------------------------
        // Code for property DwellSpeed
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// 
		/// Type: double
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(24)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(10, 32)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double DwellSpeed {
			get {
				return _fieldDwellSpeed;
			}
			set {
                // Every primitive setter in this class follows this sequence. It returns early
                // when nothing changes, opens a session transaction, and takes the lock. It then
                // sends the value over the channel with retries, records the old value for
                // rollback and stores the new one. It commits once the loop is left.
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double DwellSpeed")) {
                    // Call checks first.
                    if ((_fieldDwellSpeed.Equals(value))) {
                        // double.Equals is used rather than ==, so assigning NaN while the field
                        // already holds NaN also counts as no change. For an unchanged value no
                        // transaction is opened and nothing is sent or recorded; for example,
                        // assigning 24 while the field holds 24 returns here.
                        return;
			        }
			        
			        // The transaction is opened outside the lock and committed after the lock is
			        // released. If an exception leaves the loop, Commit is skipped and the using
			        // block disposes the scope without it.
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        // The lock keeps the channel call, the rollback record and the field write
                        // together against other threads that lock LockObject, including LoadData
                        // and the other setters.
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    // Same alive check as the constructors. When the service is
                                    // marked as not alive outside initialization, this pass only
                                    // re-checks the connection through the helper, which may
                                    // advance retryCount.
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        // The remote call comes first. If it throws, neither the
                                        // rollback record nor the local field changes, so the
                                        // local value changes only after the channel call has
                                        // returned.
                                        GetChannel().set_DwellSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        // The old value is handed to RollbackManager.Set while the
                                        // field still holds it. For example, changing DwellSpeed
                                        // from 24 to 28 sends 28, records 24 under
                                        // SqueegeeMaterial_DwellSpeed for this object, then stores
                                        // 28; IUndo.Undo can later put 24 back.
                                        RollbackManager.Set(_fieldDwellSpeed, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_DwellSpeed, this);
                                        _fieldDwellSpeed = value;
                                        SessionInstance.IsServiceAlive = true;
                                        // break instead of return, so that control reaches Commit
                                        // after the lock is released.
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    // Communication and socket errors are retried through the
                                    // helper. Anything else is logged with the property name and
                                    // rethrown, which skips Commit.
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:double DwellSpeed: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion

        // ----------------------------------------------------------------------
        // Code for property Kneading
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// 
		/// Type: Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SqueegeeKneading
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Composite)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SqueegeeKneading Kneading {
			// Read-only: Kneading has no setter. The reference changes only through LoadData,
			// create and delete notifications, and the SqueegeeMaterial_Kneading update packet.
			get {
				return _fieldKneading;
			}
		}
		#endregion
		
        // ----------------------------------------------------------------------
        // Code for property PasteSource
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// Specifies whether the paste used by the squeegee is applied manually or from an automatic paste dispensing system.
		/// Type: Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PasteSource
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PasteSource.Manual)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PasteSource PasteSource {
			get {
				return _fieldPasteSource;
			}
			// Same sequence as the DwellSpeed setter. The enum is converted to its int value for
			// the channel call, because that method takes an int, while the rollback record keeps
			// the enum value.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBizTypes.PasteSource PasteSource")) {
                    // Call checks first.
                    if ((_fieldPasteSource.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        // The int sent here is the enum's underlying value;
                                        // LoadData converts the contract's PasteSource_Int back
                                        // the same way.
                                        GetChannel().set_PasteSource_Int_Long(OID_Long, ParentId_Long, ServerObjectId, (int)value);
                                        RollbackManager.Set(_fieldPasteSource, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PasteSource, this);
                                        _fieldPasteSource = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:ProxyBizTypes.PasteSource PasteSource: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion
		
        // ----------------------------------------------------------------------
        // Code for property DispenseSpeed
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// Specifies the speed of paste dispensing (mm/s).
		/// Type: int
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(100)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(1, 200)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public int DispenseSpeed {
			get {
				return _fieldDispenseSpeed;
			}
			// Same sequence as the DwellSpeed setter. The RangeValue of 1 to 200 is metadata only;
			// this setter forwards values such as 0 or 500 to the channel without checking them.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int DispenseSpeed")) {
                    // Call checks first.
                    if ((_fieldDispenseSpeed.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        GetChannel().set_DispenseSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldDispenseSpeed, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_DispenseSpeed, this);
                                        _fieldDispenseSpeed = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:int DispenseSpeed: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion

        // ----------------------------------------------------------------------
        // Code for property PrimePasteDispenses
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// Specifies the number of paste dispense actions to be performed when priming the squeegee.
		/// Type: int
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(1)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(1, 10)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public int PrimePasteDispenses {
			get {
				return _fieldPrimePasteDispenses;
			}
			// Same sequence as the DwellSpeed setter. int.Equals compares by value, so reassigning
			// the current number of dispenses makes no channel call and leaves no rollback entry.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int PrimePasteDispenses")) {
                    // Call checks first.
                    if ((_fieldPrimePasteDispenses.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        GetChannel().set_PrimePasteDispenses_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldPrimePasteDispenses, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PrimePasteDispenses, this);
                                        _fieldPrimePasteDispenses = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:int PrimePasteDispenses: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion

        // ----------------------------------------------------------------------
        // Code for property PasteDispenseDelay
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// Specifies the delay time after paste dispensing (s)..
		/// Type: double
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(0.6)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 4)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double PasteDispenseDelay {
			get {
				return _fieldPasteDispenseDelay;
			}
			// Same sequence as the DwellSpeed setter. The no-change test is exact double equality,
			// so a value computed as 0.1 + 0.2 counts as a change from a stored 0.3 and is sent.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double PasteDispenseDelay")) {
                    // Call checks first.
                    if ((_fieldPasteDispenseDelay.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        GetChannel().set_PasteDispenseDelay_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldPasteDispenseDelay, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PasteDispenseDelay, this);
                                        _fieldPasteDispenseDelay = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:double PasteDispenseDelay: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion
		
        // ----------------------------------------------------------------------
        // Code for property PasteRollHeightMonitorEnabled
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// Specifies whether the paste roll height is monitored when printing.
		/// Type: bool
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public bool PasteRollHeightMonitorEnabled {
			get {
				return _fieldPasteRollHeightMonitorEnabled;
			}
			// Same sequence as the DwellSpeed setter for a bool. Assigning the current value
			// returns early; only a real toggle reaches the channel and leaves a rollback entry.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool PasteRollHeightMonitorEnabled")) {
                    // Call checks first.
                    if ((_fieldPasteRollHeightMonitorEnabled.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        GetChannel().set_PasteRollHeightMonitorEnabled_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldPasteRollHeightMonitorEnabled, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PasteRollHeightMonitorEnabled, this);
                                        _fieldPasteRollHeightMonitorEnabled = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:bool PasteRollHeightMonitorEnabled: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion

        // ----------------------------------------------------------------------
        // Code for property MaximumHeightError
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// Specifies the height limit above which an error response is triggered. Value range is 6.5 to 30 mm. 
		/// Note, the minimum value of this property must be greater than the value of MinimumHeightError.
		/// Type: double
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(14.5)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(6.5, 30.0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double MaximumHeightError {
			get {
				return _fieldMaximumHeightError;
			}
			// Same sequence as the DwellSpeed setter. Per the property documentation this must
			// stay above MinimumHeightError, but the setter compares it with neither
			// MinimumHeightError nor MinimumHeightWarning. With the defaults 9, 11 and 14.5,
			// assigning 10 is sent as it is.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double MaximumHeightError")) {
                    // Call checks first.
                    if ((_fieldMaximumHeightError.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        GetChannel().set_MaximumHeightError_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldMaximumHeightError, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MaximumHeightError, this);
                                        _fieldMaximumHeightError = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:double MaximumHeightError: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion

        // ----------------------------------------------------------------------
        // Code for property MinimumHeightWarning
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// Specifies the height limit below which a warning is issued i.e. that the squeegee height is close to the minimum height error threshold. Value range is 6.5 to 30 mm.
		/// Type: double
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(11)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(6.5, 30.0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double MinimumHeightWarning {
			get {
				return _fieldMinimumHeightWarning;
			}
			// Same sequence as the DwellSpeed setter. The warning threshold is not checked against
			// the two error thresholds, so keeping it between them is up to the caller.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double MinimumHeightWarning")) {
                    // Call checks first.
                    if ((_fieldMinimumHeightWarning.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        GetChannel().set_MinimumHeightWarning_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldMinimumHeightWarning, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MinimumHeightWarning, this);
                                        _fieldMinimumHeightWarning = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:double MinimumHeightWarning: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion

        // ----------------------------------------------------------------------
        // Code for property MinimumHeightError
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// Specifies the height limit below which an error response is triggered. Value range is 6.5 to 30 mm. 
		/// Note, the maximum value of this property must be less than the value of MinimumHeightWarning.
		/// Type: double
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(9)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(6.5, 30.0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double MinimumHeightError {
			get {
				return _fieldMinimumHeightError;
			}
			// Same sequence as the DwellSpeed setter. The documented rule that this stays below
			// MinimumHeightWarning is not checked here; when raising both, raise the warning
			// threshold first if the service enforces the order at each step.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double MinimumHeightError")) {
                    // Call checks first.
                    if ((_fieldMinimumHeightError.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        GetChannel().set_MinimumHeightError_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldMinimumHeightError, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MinimumHeightError, this);
                                        _fieldMinimumHeightError = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:double MinimumHeightError: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion

        // ----------------------------------------------------------------------
        // Code for property UpperThresholdEnabled
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// 
		/// Type: bool
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public bool UpperThresholdEnabled {
			get {
				return _fieldUpperThresholdEnabled;
			}
			// Same sequence as the DwellSpeed setter for a bool; it is stored and sent on its own,
			// with no local link to MaximumHeightError.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool UpperThresholdEnabled")) {
                    // Call checks first.
                    if ((_fieldUpperThresholdEnabled.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        GetChannel().set_UpperThresholdEnabled_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldUpperThresholdEnabled, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_UpperThresholdEnabled, this);
                                        _fieldUpperThresholdEnabled = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:bool UpperThresholdEnabled: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion

        // ----------------------------------------------------------------------
        // Code for property PasteRollHeightMeasurementSpeed
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// Specifies the speed of the squeegee movement when measuring the paste roll height (mm/s).
		/// Type: int
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(100)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(20, 200)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public int PasteRollHeightMeasurementSpeed {
			get {
				return _fieldPasteRollHeightMeasurementSpeed;
			}
			// Same sequence as the DwellSpeed setter; the 20 to 200 RangeValue is not checked
			// before sending.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int PasteRollHeightMeasurementSpeed")) {
                    // Call checks first.
                    if ((_fieldPasteRollHeightMeasurementSpeed.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        GetChannel().set_PasteRollHeightMeasurementSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldPasteRollHeightMeasurementSpeed, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PasteRollHeightMeasurementSpeed, this);
                                        _fieldPasteRollHeightMeasurementSpeed = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:int PasteRollHeightMeasurementSpeed: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion

        // ----------------------------------------------------------------------
        // Code for property PRHMSqueegeeHeight
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// Specifies the height that the squeegee moves to when measuring the paste roll height (mm).
		/// Type: int
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(30)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(5, 40)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public int PRHMSqueegeeHeight {
			get {
				return _fieldPRHMSqueegeeHeight;
			}
			// Same sequence as the DwellSpeed setter; the 5 to 40 RangeValue is not checked before
			// sending.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int PRHMSqueegeeHeight")) {
                    // Call checks first.
                    if ((_fieldPRHMSqueegeeHeight.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        GetChannel().set_PRHMSqueegeeHeight_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldPRHMSqueegeeHeight, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PRHMSqueegeeHeight, this);
                                        _fieldPRHMSqueegeeHeight = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:int PRHMSqueegeeHeight: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion

        // ----------------------------------------------------------------------
        // Code for property StopAfterDowntimeInterval
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// 
		/// Type: double
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 120)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double StopAfterDowntimeInterval {
			get {
				return _fieldStopAfterDowntimeInterval;
			}
			// Same sequence as the DwellSpeed setter, for a double. Its rollback record and update
			// packets therefore carry doubles, while the int CleanAfterDowntimeInterval carries
			// ints.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double StopAfterDowntimeInterval")) {
                    // Call checks first.
                    if ((_fieldStopAfterDowntimeInterval.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        GetChannel().set_StopAfterDowntimeInterval_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldStopAfterDowntimeInterval, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_StopAfterDowntimeInterval, this);
                                        _fieldStopAfterDowntimeInterval = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:double StopAfterDowntimeInterval: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion

        // ----------------------------------------------------------------------
        // Code for property MinTemperature
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// Specifies the minimum temperature to apply to the squeegee paste (°C). 
		/// Type: double
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(10)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(10, 35)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double MinTemperature {
			get {
				return _fieldMinTemperature;
			}
			// Same sequence as the DwellSpeed setter. Each temperature setter commits its own
			// transaction, so moving the whole range, for example from 10/22/35 to 15/25/30,
			// passes through intermediate states that the service sees one by one.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double MinTemperature")) {
                    // Call checks first.
                    if ((_fieldMinTemperature.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        GetChannel().set_MinTemperature_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldMinTemperature, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MinTemperature, this);
                                        _fieldMinTemperature = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:double MinTemperature: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion

        // ----------------------------------------------------------------------
        // Code for property Temperature
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// Specifies the environment temperature at which the squeegee is expected to operate (°C). Value range is 10 to 35 degrees C. 
		/// Note, the value of this property should lie between the minimum and maximum values of both MinTemperature and MaxTemperature.
		/// Type: double
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(22)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(10, 35)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double Temperature {
			get {
				return _fieldTemperature;
			}
			// Same sequence as the DwellSpeed setter. Nothing here checks that the value lies
			// between MinTemperature and MaxTemperature.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double Temperature")) {
                    // Call checks first.
                    if ((_fieldTemperature.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        GetChannel().set_Temperature_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldTemperature, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_Temperature, this);
                                        _fieldTemperature = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:double Temperature: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion

        // ----------------------------------------------------------------------
        // Code for property MaxTemperature
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// Specifies the maximum temperature to apply to the squeegee paste (°C). 
		/// Note, the maximum value of this property must be greater than the value of Temperature.
		/// Type: double
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(35)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(10, 35)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double MaxTemperature {
			get {
				return _fieldMaxTemperature;
			}
			// Same sequence as the DwellSpeed setter. The rule that this exceeds Temperature is
			// not checked locally.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double MaxTemperature")) {
                    // Call checks first.
                    if ((_fieldMaxTemperature.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        GetChannel().set_MaxTemperature_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldMaxTemperature, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MaxTemperature, this);
                                        _fieldMaxTemperature = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:double MaxTemperature: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion

        // ----------------------------------------------------------------------
        // Code for property MinHumidity
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// Specifies the minimum humidity to apply to the squeegee paste (0-100% RH). 
		/// Type: double
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double MinHumidity {
			get {
				return _fieldMinHumidity;
			}
			// Same sequence as the DwellSpeed setter; the 0 to 100 RangeValue is metadata only.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double MinHumidity")) {
                    // Call checks first.
                    if ((_fieldMinHumidity.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        GetChannel().set_MinHumidity_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldMinHumidity, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MinHumidity, this);
                                        _fieldMinHumidity = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:double MinHumidity: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion

        // ----------------------------------------------------------------------
        // Code for property Humidity
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// Specifies the expected environment humidity, at which the squeegee is expected to operate (0 to 100% RH).
		/// Note, the value of this property should lie between the minimum and maximum values of both MinHumidity and MaxHumidity.
		/// Type: double
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(50)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double Humidity {
			get {
				return _fieldHumidity;
			}
			// Same sequence as the DwellSpeed setter. Nothing here checks that the value lies
			// between MinHumidity and MaxHumidity.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double Humidity")) {
                    // Call checks first.
                    if ((_fieldHumidity.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        GetChannel().set_Humidity_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldHumidity, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_Humidity, this);
                                        _fieldHumidity = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:double Humidity: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion

        // ----------------------------------------------------------------------
        // Code for property MaxHumidity
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// Specifies the maximum humidity to apply to the squeegee paste (0-100% RH). 
		/// Note, the maximum value of this property must be greater than the value of Humidity.
		/// Type: double
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(100)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double MaxHumidity {
			get {
				return _fieldMaxHumidity;
			}
			// Same sequence as the DwellSpeed setter. The rule that this exceeds Humidity is not
			// checked locally.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double MaxHumidity")) {
                    // Call checks first.
                    if ((_fieldMaxHumidity.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        GetChannel().set_MaxHumidity_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldMaxHumidity, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MaxHumidity, this);
                                        _fieldMaxHumidity = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:double MaxHumidity: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion

        // ----------------------------------------------------------------------
        // Code for property SpreadWidth
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// 
		/// Type: double
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(0)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public double SpreadWidth {
			get {
				return _fieldSpreadWidth;
			}
			// Same sequence as the DwellSpeed setter for a double with a 0 to 100 RangeValue.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_double SpreadWidth")) {
                    // Call checks first.
                    if ((_fieldSpreadWidth.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        GetChannel().set_SpreadWidth_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldSpreadWidth, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_SpreadWidth, this);
                                        _fieldSpreadWidth = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:double SpreadWidth: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion

        // ----------------------------------------------------------------------
        // Code for property MeasureWithBoard
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// 
		/// Type: bool
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(false)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public bool MeasureWithBoard {
			get {
				return _fieldMeasureWithBoard;
			}
			// Same sequence as the DwellSpeed setter for a bool.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_bool MeasureWithBoard")) {
                    // Call checks first.
                    if ((_fieldMeasureWithBoard.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        GetChannel().set_MeasureWithBoard_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldMeasureWithBoard, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MeasureWithBoard, this);
                                        _fieldMeasureWithBoard = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:bool MeasureWithBoard: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion

        // ----------------------------------------------------------------------
        // Code for property MinPrintSpeed
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// Specifies the minimum squeegee print speed limit (mm/s). 
		/// Type: int
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(2)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(2, 300)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public int MinPrintSpeed {
			get {
				return _fieldMinPrintSpeed;
			}
			// Same sequence as the DwellSpeed setter. Lowering MinPrintSpeed is not checked
			// against NominalPrintSpeed or MaxPrintSpeed.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int MinPrintSpeed")) {
                    // Call checks first.
                    if ((_fieldMinPrintSpeed.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        GetChannel().set_MinPrintSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldMinPrintSpeed, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MinPrintSpeed, this);
                                        _fieldMinPrintSpeed = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:int MinPrintSpeed: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion

        // ----------------------------------------------------------------------
        // Code for property MaxPrintSpeed
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// Specifies the maximum squeegee print speedTthe squeegee is allowed to print at (mm/s). 
		/// Note, the maximum value of this property must be greater than the value of NominalPrintSpeed.
		/// Type: int
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(300)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(2, 300)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public int MaxPrintSpeed {
			get {
				return _fieldMaxPrintSpeed;
			}
			// Same sequence as the DwellSpeed setter. Nothing stops MaxPrintSpeed from dropping
			// below NominalPrintSpeed locally; for example, assigning 50 while the nominal speed
			// is 100 is sent as it is.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int MaxPrintSpeed")) {
                    // Call checks first.
                    if ((_fieldMaxPrintSpeed.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        GetChannel().set_MaxPrintSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldMaxPrintSpeed, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MaxPrintSpeed, this);
                                        _fieldMaxPrintSpeed = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:int MaxPrintSpeed: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion

        // ----------------------------------------------------------------------
        // Code for property NominalPrintSpeed
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// Specifies the nominal squeegee print speed i.e. the most ideal speed that enables optimum printing over the widest board range 
		/// and the best squeegee life. Note, the value of this property must lie between the min and max values of both MinPrintSpeed and MaxPrintSpeed.
		/// Type: int
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(100)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(2, 300)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public int NominalPrintSpeed {
			get {
				return _fieldNominalPrintSpeed;
			}
			// Same sequence as the DwellSpeed setter. The rule that this lies between
			// MinPrintSpeed and MaxPrintSpeed is not checked here.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int NominalPrintSpeed")) {
                    // Call checks first.
                    if ((_fieldNominalPrintSpeed.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        GetChannel().set_NominalPrintSpeed_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldNominalPrintSpeed, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_NominalPrintSpeed, this);
                                        _fieldNominalPrintSpeed = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:int NominalPrintSpeed: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion
		
        // ----------------------------------------------------------------------
        // Code for property CleanAfterDowntime
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// Specifies the profile for automatic cleaning after downtime.
		/// Type: Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleaningProfile
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
		[System.ComponentModel.DefaultValue(null)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public PrinterCleaningProfile CleanAfterDowntime {
			// Resolves the profile lazily. The first read after LoadData or a reference change
			// builds or fetches the instance from the coupler's OID and caches it, and later reads
			// return the cache. When the coupler is not loaded the getter returns null without any
			// lookup.
			get {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("get_ProxyBiz.PrinterCleaningProfile CleanAfterDowntime")) {
                    try {
                        if (((_fieldCleanAfterDowntime == null) 
                                    && _fieldCleanAfterDowntimeId.IsLoaded)) {
                            // The lookup runs outside LockObject, unlike the setters and LoadData.
                            _fieldCleanAfterDowntime = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterCleaningProfile>(SessionInstance, _fieldCleanAfterDowntimeId);
                        }
                        return _fieldCleanAfterDowntime;
                    } catch(System.Exception exc) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:ProxyBiz.PrinterCleaningProfile CleanAfterDowntime: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                        // Lookup failures are logged and rethrown; the cache is left null, so the
                        // next read tries again.
                        throw;
                    }
                }
			}
			// Reference setter. The service is given the profile's OID, and both the coupler and
			// the cached object are updated so that they match.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_ProxyBiz.PrinterCleaningProfile CleanAfterDowntime")) {
                    // Call checks first.
                    if ((((_fieldCleanAfterDowntime != null) 
                                && _fieldCleanAfterDowntime.Equals(value)) 
                                || ((!_fieldCleanAfterDowntimeId.IsLoaded 
                                && (value == null))))) {
                        // Nothing is done when the cached profile equals the new one, or when no
                        // reference is loaded and null is assigned. The first test uses the cache,
                        // so assigning the same profile while the cache is still unresolved goes
                        // on to the service call.
                        return;
			        }
			        
                    // Runs before the transaction and the lock, so if it throws, nothing has been
                    // sent, recorded or committed.
                    ValidateObjectSessionInstances(value);
			        
			        // From here on the flow matches the primitive setters: a transaction outside
			        // the lock, retries inside it, and Commit after a successful break.
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        // The two branches call different channel methods: a
                                        // profile is sent as its OID through the Ref method, while
                                        // clearing sends null through the plain method.
                                        if ((value != null)) {
                                            GetChannel().set_CleanAfterDowntimeRef_Long(OID_Long, ParentId_Long, ServerObjectId, value.OID_Long);
                                            // The coupler takes the new OID before the rollback
                                            // entry is made. The entry holds the old cached
                                            // object, and Undo rebuilds the coupler from that
                                            // object.
                                            _fieldCleanAfterDowntimeId.SetOID(value.OID_Long, SessionInstance);
                                            // The previous cached object is recorded, not an OID.
                                            // IUndo.Undo re-points the coupler at that object's
                                            // OID, or at 0 when it is null.
                                            RollbackManager.Set(_fieldCleanAfterDowntime, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_CleanAfterDowntimeRef, this);
                                            _fieldCleanAfterDowntime = value;
                                        }
                                        else {
                                            GetChannel().set_CleanAfterDowntime_Long(OID_Long, ParentId_Long, ServerObjectId, null);
                                            // OID 0 stands for "no profile" in this class; Undo
                                            // writes the same 0 when it restores a null reference.
                                            _fieldCleanAfterDowntimeId.SetOID(0, SessionInstance);
                                            RollbackManager.Set(_fieldCleanAfterDowntime, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_CleanAfterDowntimeRef, this);
                                            _fieldCleanAfterDowntime = null;
                                        }
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:ProxyBiz.PrinterCleaningProfile CleanAfterDowntime: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion

        // ----------------------------------------------------------------------
        // Code for property CleanAfterDowntimeInterval
        // ----------------------------------------------------------------------

		#region Properties
		
		/// <summary>
		/// Specifies a threshold downtime interval that when exceeded triggers an automatic cleaning. A value of zero disables the
		/// functionality. Note this interval begins at the end of the last production run and includes any time that the printer or
		/// equipment is not in production run mode.
		/// Type: int
		/// </summary>
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		[System.ComponentModel.DefaultValue(15)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("")]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 120)]
		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
		public int CleanAfterDowntimeInterval {
			get {
				return _fieldCleanAfterDowntimeInterval;
			}
			// Same sequence as the DwellSpeed setter, for an int. Per the documentation 0 disables
			// the feature, and 0 is accepted here like any other value.
			set {
                using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("set_int CleanAfterDowntimeInterval")) {
                    // Call checks first.
                    if ((_fieldCleanAfterDowntimeInterval.Equals(value))) {
                        return;
			        }
			        
			        using (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope transactionSi = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.TransactionScope(SessionInstance)) {
                        int retryCount = 0;
                        lock (LockObject) {
                            while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                                try {
                                    if ((!SessionInstance.IsServiceAlive 
                                                && (SessionInstance.IsInitializing == false))) {
                                        Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                    }
                                    else {
                                        GetChannel().set_CleanAfterDowntimeInterval_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                        RollbackManager.Set(_fieldCleanAfterDowntimeInterval, Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_CleanAfterDowntimeInterval, this);
                                        _fieldCleanAfterDowntimeInterval = value;
                                        SessionInstance.IsServiceAlive = true;
                                        break;
                                    }
                                } catch(System.ServiceModel.CommunicationException commExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                                } catch(System.Net.Sockets.SocketException socketExc) {
                                    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                                } catch(System.Exception exc) {
                                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial:int CleanAfterDowntimeInterval: Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                                    throw;
                                }
                            }
                        }
			            transactionSi.Commit();
			        }
		        }
			}
		}
		#endregion

		#region Help-functions for association changes
		
        /// <summary>
        /// Tells the service that this object's association changed, sending the stored _aid as an
        /// int. It uses the same retry loop and alive check as the constructors and returns as soon
        /// as the call succeeds. No local field is changed.
        /// </summary>
        protected override void OnUpdatedAssociation() {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("OnUpdatedAssociation")) {
                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting SqueegeeMaterial.OnUpdatedAssociation()");
                }
                int retryCount = 0;
                lock (LockObject) {
                    while ((retryCount < SessionInstance.MaxNumberOfRetryAttempts)) {
                        try {
                            if ((!SessionInstance.IsServiceAlive 
                                        && (SessionInstance.IsInitializing == false))) {
                                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else {
                                GetChannel().AssociationChanged_Int_Long(ServerObjectId, ParentId_Long, ServerObjectId, ((int)(_aid)));
                                SessionInstance.IsServiceAlive = true;
                                return;
                            }
                        } catch(System.ServiceModel.CommunicationException commExc) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, commExc, SessionInstance);
                        } catch(System.Net.Sockets.SocketException socketExc) {
                            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref retryCount, socketExc, SessionInstance);
                        } catch(System.Exception exc) {
                            Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial.OnUpdatedAssociation(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                            throw;
                        }
                    }
                }
            }
        }

		/// <summary>
		/// Looks up the channel for this object's session by the contract name on every call, and
		/// casts the result to the squeegee material contract. Any channel change made by the
		/// session manager between calls is seen at once.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISqueegeeMaterial GetChannel() {
			return ((Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISqueegeeMaterial)(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ISqueegeeMaterial>("ISqueegeeMaterial", SessionInstance)));
		}
		#endregion
		#region Interface Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy implementation

		/// <summary>
		/// Explicit interface member, so only callers that hold the object as IProxy reach it. They
		/// get the same channel object that GetChannel returns to the setters.
		/// </summary>
		object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy() {
			return GetChannel();
		}

		#endregion
		
        #region Associations

		/// <summary>
		/// Processes the creation notification for the object.
		/// </summary>
		/// <param name="notificationCreate">The object with the data.</param>
        internal override void ProcessCreateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate) {
			// Only the kneading association is handled here; the incoming association id is
			// compared as an int.
			if ((notificationCreate.AID_Int == ((int)(Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId.SqueegeeMaterial_m_spKneading)))) {
				// A Kneading that is already present with a non-zero OID is kept. In that case the
				// notification is dropped without reaching OnCustomProcessCreateNotification. An
				// instance with OID 0 is treated as a placeholder and replaced.
				if (((_fieldKneading == null) 
								|| (_fieldKneading.OID_Long == 0))) {
					_fieldKneading = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SqueegeeKneading>(SessionInstance, notificationCreate, this);
					return;
				}
			}
			else {
				// Create notifications for any other association go to the custom hook.
				OnCustomProcessCreateNotification(notificationCreate);
			}
        }
		
		/// <summary>
		/// Processes the deletion notification for the object.
		/// </summary>
		/// <param name="nDeleteSubObjectOid">The OID of the object being removed.</param>
		/// <returns>true if the object is found.</returns>
        internal override bool ProcessDeleteSubObjectNotification(long nDeleteSubObjectOid) {
			// Returns true only when the OID belongs to the current Kneading. The sub-object is
			// then removed from the named server parent, when there is one, before the field is
			// cleared. Any other OID is passed to the custom hook, and its result is returned.
			if (((_fieldKneading != null) 
						&& (_fieldKneading.OID_Long == nDeleteSubObjectOid))) {
				if ((ServerParentNamed != null)) {
					ServerParentNamed.RemoveSubObject(_fieldKneading);
				}
				_fieldKneading = null;
				return true;
			}
			else {
				return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
			}
        }
		#endregion

		#region Update notification handling
		
		/// <summary>
		/// This method will update the object's attributes and other member variables as given in the parameter.
		/// </summary>
		/// <param name="notificationUpdate">The object containing the new attribute values to be updated.</param>
        internal override void ProcessUpdateNotification(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate) {
            // Packets are applied in the order they arrive, so a later packet for the same
            // property in one notification is processed after the earlier one. Each call hands
            // SetVersionAndUpdate the property id, the packet version and the field by reference.
            foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationUpdatePacket updatePacket in notificationUpdate.Packets) {
                int packetVersion = updatePacket.Version;
                // The packet's int property id is cast to PropertyId. Ids that match no case here,
                // including those of other types, go to OnCustomProcessUpdateNotification.
                switch((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(updatePacket.PropertyId_Int)) {
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_DwellSpeed:
                        // NewValue is unboxed with a direct cast, so it must hold exactly a boxed
                        // double. A boxed int or float throws InvalidCastException, and null
                        // throws NullReferenceException. The same rule applies to every value-type
                        // case below.
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_DwellSpeed, packetVersion, ref _fieldDwellSpeed, ((double)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_Kneading:
                        // Kneading arrives as a ready proxy object, or null, and replaces the
                        // field without the OID and type comparison that LoadData does.
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_Kneading, packetVersion, ref _fieldKneading, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.SqueegeeKneading)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PasteSource:
                        // Unboxing to PasteSource accepts a boxed PasteSource and, under CLR
                        // unboxing rules, also a boxed value of the enum's underlying integer
                        // type.
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PasteSource, packetVersion, ref _fieldPasteSource, ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PasteSource)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_DispenseSpeed:
                        // The int properties need a boxed int; a boxed long or double throws
                        // InvalidCastException.
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_DispenseSpeed, packetVersion, ref _fieldDispenseSpeed, ((int)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PrimePasteDispenses:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PrimePasteDispenses, packetVersion, ref _fieldPrimePasteDispenses, ((int)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PasteDispenseDelay:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PasteDispenseDelay, packetVersion, ref _fieldPasteDispenseDelay, ((double)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PasteRollHeightMonitorEnabled:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PasteRollHeightMonitorEnabled, packetVersion, ref _fieldPasteRollHeightMonitorEnabled, ((bool)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MaximumHeightError:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MaximumHeightError, packetVersion, ref _fieldMaximumHeightError, ((double)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MinimumHeightWarning:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MinimumHeightWarning, packetVersion, ref _fieldMinimumHeightWarning, ((double)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MinimumHeightError:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MinimumHeightError, packetVersion, ref _fieldMinimumHeightError, ((double)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_UpperThresholdEnabled:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_UpperThresholdEnabled, packetVersion, ref _fieldUpperThresholdEnabled, ((bool)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PasteRollHeightMeasurementSpeed:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PasteRollHeightMeasurementSpeed, packetVersion, ref _fieldPasteRollHeightMeasurementSpeed, ((int)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PRHMSqueegeeHeight:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PRHMSqueegeeHeight, packetVersion, ref _fieldPRHMSqueegeeHeight, ((int)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_StopAfterDowntimeInterval:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_StopAfterDowntimeInterval, packetVersion, ref _fieldStopAfterDowntimeInterval, ((double)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MinTemperature:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MinTemperature, packetVersion, ref _fieldMinTemperature, ((double)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_Temperature:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_Temperature, packetVersion, ref _fieldTemperature, ((double)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MaxTemperature:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MaxTemperature, packetVersion, ref _fieldMaxTemperature, ((double)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MinHumidity:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MinHumidity, packetVersion, ref _fieldMinHumidity, ((double)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_Humidity:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_Humidity, packetVersion, ref _fieldHumidity, ((double)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MaxHumidity:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MaxHumidity, packetVersion, ref _fieldMaxHumidity, ((double)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_SpreadWidth:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_SpreadWidth, packetVersion, ref _fieldSpreadWidth, ((double)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MeasureWithBoard:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MeasureWithBoard, packetVersion, ref _fieldMeasureWithBoard, ((bool)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MinPrintSpeed:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MinPrintSpeed, packetVersion, ref _fieldMinPrintSpeed, ((int)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MaxPrintSpeed:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MaxPrintSpeed, packetVersion, ref _fieldMaxPrintSpeed, ((int)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_NominalPrintSpeed:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_NominalPrintSpeed, packetVersion, ref _fieldNominalPrintSpeed, ((int)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_CleanAfterDowntimeRef:
                        // The reference arrives as a long OID, not as an object.
                        // SetVersionAndUpdateReference receives the cache field by reference and
                        // the coupler, so both can be changed from that one OID.
                        SetVersionAndUpdateReference(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_CleanAfterDowntimeRef, packetVersion, ref _fieldCleanAfterDowntime, _fieldCleanAfterDowntimeId, ((long)(updatePacket.NewValue)));
                        break;
                    case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_CleanAfterDowntimeInterval:
                        SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_CleanAfterDowntimeInterval, packetVersion, ref _fieldCleanAfterDowntimeInterval, ((int)(updatePacket.NewValue)));
                        break;
				    default:
					    // Property ids that this class does not declare are left to the custom
					    // hook.
					    OnCustomProcessUpdateNotification(updatePacket);
					    break;
                }
            }
        }
		#endregion

		#region Find methods

		/// <summary>
		/// Finds the object with the ID given as parameter.
		/// </summary>
		/// <param name="nOid">OID of the object to find.</param>
		/// <returns>The found object.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid) {
			// Widens the int OID to long. Every int value converts exactly, so this returns the
			// same as the long overload.
			return this.FindObject((long)nOid);
		}

		/// <summary>
		/// Finds the object with the ID given as parameter.
		/// </summary>
		/// <param name="nOid">OID of the object to find.</param>
		/// <returns>The found object.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid) {
			// Public wrapper around InternalFindObject that adds logging. The start message
			// depends on the debug setting, but the found or not found message in finally is
			// written on every call. When an exception is on its way out, res is still null, so
			// not found is logged before the exception propagates.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject res = null;

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting SqueegeeMaterial[{1}]:FindObject({0})", nOid, OID_Long);
			}
			try {
				res = this.InternalFindObject(nOid);
				return res;
			} catch(System.Exception exc) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
				throw;
			} finally {
				if ((res != null)) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial[{2}].FindObject({0}) found object type: {1}", nOid, res.GetType().Name, OID_Long);
				}
				else {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
				}
			}
		}
		

		/// <summary>
		/// Checks first if this object or any sub-objects has the Oid given as parameter.
		/// If not it navigates to see if any top objects has the Oid.
		/// </summary>
		/// <param name="nOid">OID of the object to find.</param>
		/// <returns>Returns object if the object is found.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid) {
			// Widens to long and forwards; the result matches the long overload.
			return this.FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Checks first if this object or any sub-objects has the Oid given as parameter.
		/// If not it navigates to see if any top objects has the Oid.
		/// </summary>
		/// <param name="nOid">OID of the object to find.</param>
		/// <returns>Returns object if the object is found.</returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid) {
            // Logging wrapper around InternalFindObjectDeep with the same finally logging as
            // FindObject. Because the deep search may resolve the cleaning profile, calling it can
            // fill _fieldCleanAfterDowntime.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("FindObjectDeep")) {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject res = null;

                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting SqueegeeMaterial[{1}]:FindObjectDeep({0})", nOid, OID_Long);
                }
                try {
                    res = this.InternalFindObjectDeep(nOid);
                    return res;
                } catch(System.Exception exc) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                    throw;
                } finally {
                    if ((res != null)) {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial[{2}].FindObjectDeep({0}) found object type: {1}", nOid, res.GetType().Name, OID_Long);
                    }
                    else {
                        Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                    }
                }
            }
		}
		#endregion

		#region Navigation methods
			
		/// <summary>
		/// Gets the Server-objects in this top-structure; excluding start object.
		/// Direct sub-objects is been on level 1; sub-object to sub-object is level 2, etc.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded"></param>
		/// <param name="nHierachyLevel"></param>
		/// <param name="dictServerObjects"></param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("GetChildServerObjects")) {
                // Checked before the try block because the finally block below reads
                // dictServerObjects.Count, which would throw on null.
                if ((dictServerObjects == null)) {
                    throw new System.ArgumentNullException("dictServerObjects");
                }

                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting SqueegeeMaterial[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
                }
                try {
                    this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                    return;
                } catch(System.Exception exc) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                    throw;
                } finally {
                    // The count logged includes entries the caller put in before this call, not
                    // only those added by this object.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
                }
            }
		}
			
		/// <summary>
		/// Gets all Sub-objects in this top-structure.
		/// </summary>
		/// <param name="childObjects">List that is filled with sub objects.</param>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            // Checked here because InternalGetChildSubObjects adds to the list without testing it.
            if ((childObjects == null)) {
                throw new System.ArgumentNullException("childObjects");
            }
            try {
               this.InternalGetChildSubObjects(childObjects);
            } catch(System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }
		
		/// <summary>
		/// Finds the server object with the ID given as parameter.
		/// </summary>
		/// <param name="nServerObjectId"></param>
		/// <returns></returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId) {
			// Widens the server object id to long and forwards it unchanged.
			return this.FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Finds the server object with the ID given as parameter.
		/// </summary>
		/// <param name="nServerObjectId"></param>
		/// <returns></returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId) {
			// Logging wrapper around InternalFindServerObject. As in FindObject, the outcome is
			// logged in finally on every call, and an exception is logged as not found before it
			// is rethrown.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject res = null;

			if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting SqueegeeMaterial[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
			}
			try {
				res = this.InternalFindServerObject(nServerObjectId);
				return res;
			} catch(System.Exception exc) {
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
				throw;
			} finally {
				if ((res != null)) {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, res.GetType().Name, OID_Long);
				}
				else {
					Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
				}
			}
		}
		
		/// <summary>
		/// Checks if object is somewhere in this object hierarchy structure.
		/// This also include the highest level, that is the top-top object.
		/// </summary>
		/// <param name="nOid">OID of the object to check</param>
		/// <returns>True if the object is in this structure.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid) {
			// Widens to long and forwards; the answer is the same as for the long overload.
			return this.IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Checks if object is somewhere in this object hierarchy structure.
		/// This also include the highest level, that is the top-top object.
		/// </summary>
		/// <param name="nOid">OID of the object to check</param>
		/// <returns>True if the object is in this structure.</returns>
        public override bool IsReferencedInHierarchy(long nOid) {
            // Logging wrapper around InternalIsReferencedInHierarchy. The result logged in finally
            // stays false when an exception was thrown.
            using (new Cyretix.As.Oib.Common.Utilities.Log4NetRuntimeContextScope("IsReferencedInHierarchy")) {
                bool isReferencedInHierarchyResult = false;

                if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting SqueegeeMaterial[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
                }
                try {
                    isReferencedInHierarchyResult = this.InternalIsReferencedInHierarchy(nOid);
                    return isReferencedInHierarchyResult;
                } catch(System.Exception exc) {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                    throw;
                } finally {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferencedInHierarchyResult, OID_Long);
                }
            }
		}
		#endregion

		#region Interface Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo implementation
	
		/// <summary>
		/// Reverts one property from the first entry of the undo operation; later entries in the
		/// operation are not read. The stored value is written straight into the field, with no
		/// channel call, transaction or new rollback record, so this method does not tell the
		/// service about the reverted value.
		/// </summary>
		void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation) {
			// The operation must hold at least one entry, because indexing it at 0 is unguarded.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty op = operation[0];
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = op.Id;
			object value = op.Value;
			
			switch(propertyId) {
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_DwellSpeed: {
                    // The log line shows the current field value first and the value being
                    // restored second; for the bracket labels see the literal text.
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldDwellSpeed.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    // Swap in place. For example, if the field holds 28 and the record holds 24,
                    // the field becomes 24, and 28 goes to the local variable value. The unboxing
                    // cast needs a boxed double, which matches the double field value the setter
                    // passed to RollbackManager.Set.
                    object oldValue = _fieldDwellSpeed;
                    _fieldDwellSpeed = ((double)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PasteSource: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldPasteSource.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldPasteSource;
                    // The stored object must be a PasteSource or a boxed value of its underlying
                    // integer type for the unboxing cast to succeed.
                    _fieldPasteSource = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PasteSource)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_DispenseSpeed: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldDispenseSpeed.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldDispenseSpeed;
                    // The int cases need a boxed int, which matches the int field values their
                    // setters recorded.
                    _fieldDispenseSpeed = ((int)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PrimePasteDispenses: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldPrimePasteDispenses.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldPrimePasteDispenses;
                    _fieldPrimePasteDispenses = ((int)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PasteDispenseDelay: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldPasteDispenseDelay.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldPasteDispenseDelay;
                    _fieldPasteDispenseDelay = ((double)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PasteRollHeightMonitorEnabled: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldPasteRollHeightMonitorEnabled.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldPasteRollHeightMonitorEnabled;
                    _fieldPasteRollHeightMonitorEnabled = ((bool)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MaximumHeightError: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldMaximumHeightError.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldMaximumHeightError;
                    _fieldMaximumHeightError = ((double)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MinimumHeightWarning: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldMinimumHeightWarning.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldMinimumHeightWarning;
                    _fieldMinimumHeightWarning = ((double)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MinimumHeightError: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldMinimumHeightError.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldMinimumHeightError;
                    _fieldMinimumHeightError = ((double)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_UpperThresholdEnabled: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldUpperThresholdEnabled.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldUpperThresholdEnabled;
                    _fieldUpperThresholdEnabled = ((bool)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PasteRollHeightMeasurementSpeed: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldPasteRollHeightMeasurementSpeed.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldPasteRollHeightMeasurementSpeed;
                    _fieldPasteRollHeightMeasurementSpeed = ((int)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_PRHMSqueegeeHeight: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldPRHMSqueegeeHeight.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldPRHMSqueegeeHeight;
                    _fieldPRHMSqueegeeHeight = ((int)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_StopAfterDowntimeInterval: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldStopAfterDowntimeInterval.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldStopAfterDowntimeInterval;
                    _fieldStopAfterDowntimeInterval = ((double)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MinTemperature: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldMinTemperature.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldMinTemperature;
                    _fieldMinTemperature = ((double)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_Temperature: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldTemperature.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldTemperature;
                    _fieldTemperature = ((double)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MaxTemperature: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldMaxTemperature.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldMaxTemperature;
                    _fieldMaxTemperature = ((double)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MinHumidity: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldMinHumidity.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldMinHumidity;
                    _fieldMinHumidity = ((double)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_Humidity: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldHumidity.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldHumidity;
                    _fieldHumidity = ((double)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MaxHumidity: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldMaxHumidity.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldMaxHumidity;
                    _fieldMaxHumidity = ((double)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_SpreadWidth: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldSpreadWidth.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldSpreadWidth;
                    _fieldSpreadWidth = ((double)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MeasureWithBoard: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldMeasureWithBoard.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldMeasureWithBoard;
                    _fieldMeasureWithBoard = ((bool)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MinPrintSpeed: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldMinPrintSpeed.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldMinPrintSpeed;
                    _fieldMinPrintSpeed = ((int)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_MaxPrintSpeed: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldMaxPrintSpeed.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldMaxPrintSpeed;
                    _fieldMaxPrintSpeed = ((int)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_NominalPrintSpeed: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldNominalPrintSpeed.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldNominalPrintSpeed;
                    _fieldNominalPrintSpeed = ((int)(value));
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_CleanAfterDowntimeRef: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + (((_fieldCleanAfterDowntime != null) ? _fieldCleanAfterDowntime.ToString() : null)) + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    // The record holds a profile object or null, not an OID, and a null record is
                    // allowed here because the cast is to a reference type.
                    Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleaningProfile oldValue = _fieldCleanAfterDowntime;
                    _fieldCleanAfterDowntime = ((Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.PrinterCleaningProfile)(value));
                    // The coupler is re-pointed at the restored profile's OID, or set to 0 when it
                    // is null, so coupler and cache agree as they do after the setter.
                    if ((_fieldCleanAfterDowntime != null)) {
                        _fieldCleanAfterDowntimeId.SetOID(_fieldCleanAfterDowntime.OID_Long, SessionInstance);
                    }
                    else {
                        _fieldCleanAfterDowntimeId.SetOID(0, SessionInstance);
                    }
                    value = oldValue;

                    break;
                }
                case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.SqueegeeMaterial_CleanAfterDowntimeInterval: {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldCleanAfterDowntimeInterval.ToString() + "] Orig Value = [" + (((value != null) ? value.ToString() : null)) + "].", "Undo");
                    object oldValue = _fieldCleanAfterDowntimeInterval;
                    _fieldCleanAfterDowntimeInterval = ((int)(value));
                    value = oldValue;

                    break;
                }
			    default:
				    // Property ids not declared in this class go to OnCustomUndo together with the
				    // stored value.
				    value = OnCustomUndo(propertyId, value);
				    break;
			}
		}
		#endregion

		#region Internal Find methods

        /// <summary>
		/// Helper method for finding object.
		/// </summary>
		/// <param name="nOid">OID of object to find.</param>
		/// <returns>The found object.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid) {
			// Widens the int OID to long and forwards it.
			return this.InternalFindObject((long)nOid);
		}

        /// <summary>
		/// Helper method for finding object.
		/// </summary>
		/// <param name="nOid">OID of object to find.</param>
		/// <returns></returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid) {
            // Searches this object and its owned Kneading subtree only; unlike
            // InternalFindObjectDeep, the referenced cleaning profile is not examined. The order
            // is: own OID, the Kneading's OID, the Kneading's own recursive search, and last the
            // custom hook, whose result, possibly null, is returned.
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject res;
                		
			    // Compare the OID 
			    if ((OID_Long == nOid)) {
				    res = this;
				    return res;
                }

			    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject findObject = null;
			    
			    
			    
                // Skipped when there is no Kneading; the search then goes straight to the custom
                // hook.
                if ((_fieldKneading != null)) {
                    if ((_fieldKneading.OID_Long == nOid)) {
                        res = _fieldKneading;
                        return res;
                    }
                    else {
                        // The Kneading is reached through the InternalIObject interface, so it
                        // must implement that interface, or the cast throws InvalidCastException
                        // and the catch below logs and rethrows it.
                        findObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldKneading)).InternalFindObject(nOid);
                        if ((findObject != null)) {
                            res = findObject;
                            return res;
                        }
                    }
                }
			    
			    // The hook is asked only after the Kneading subtree found nothing, so a match in
			    // Kneading wins over one the hook could return.
			    findObject = this.OnInternalFindObject(nOid);
			    
			    res = findObject;
			    return res;
            } catch(System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }
		
		/// <summary>
		/// Helper method for finding object deep.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid) {
			// Widens the int OID to long and forwards it.
			return this.InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Helper method for finding object deep.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid) {
            // Extends the owned-tree search to the referenced cleaning profile. The order is:
            // self, Kneading, the Kneading subtree, the profile, the profile's subtree, and last
            // the custom hook.
            try {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject findObject = null;
                		
			    // Compare the OID first with the object itself.
			    if ((OID_Long == nOid)) {
				    return this;
                }

			    // Compare child objects. See if we got the OID, otherwise
			    // ask the child object to look into the child objects.

			    
			    
			    if ((_fieldKneading != null)) {
				    // A direct OID match on Kneading returns at once, without asking the Kneading
				    // to search below itself.
				    if ((_fieldKneading.OID_Long == nOid)) {
					    return _fieldKneading;
				    }
				    else {
					    findObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldKneading)).InternalFindObjectDeep(nOid);
					    if ((findObject != null)) {
						    return findObject;
					    }
				    }
			    }
			    // Searching has a side effect: an unresolved profile reference is resolved from
			    // the coupler and cached here, exactly as the getter would do it.
			    if ((_fieldCleanAfterDowntime == null) 
						    && _fieldCleanAfterDowntimeId.IsLoaded) {
				    _fieldCleanAfterDowntime = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterCleaningProfile>(SessionInstance, _fieldCleanAfterDowntimeId);
			    }
			    // If the coupler is not loaded the cache stays null and the profile branch is
			    // skipped.
			    if ((_fieldCleanAfterDowntime != null)) {
				    if ((_fieldCleanAfterDowntime.OID_Long == nOid)) {
					    return _fieldCleanAfterDowntime;
				    }
				    else {
					    // Recursing into the profile can reach objects outside this object's own
					    // tree, because the profile is only referenced, not owned.
					    findObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldCleanAfterDowntime)).InternalFindObjectDeep(nOid);
					    if ((findObject != null)) {
						    return findObject;
					    }
				    }
			    }

			    // Look in itself. This look is done last since it might need the 
			    // child object to be ready.
			    findObject = this.OnInternalFindObjectDeep(nOid);

			    return findObject;
            } catch(System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }
		

		/// <summary>
		/// This returns a child Server-object in this this structure.
		/// </summary>
		/// <param name="nServerObjectId"></param>
		/// <returns></returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId) {
			// Widens the server object id to long and forwards it.
			return this.InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// This returns a child Server-object in this this structure.
		/// </summary>
		/// <param name="nServerObjectId"></param>
		/// <returns></returns>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId) {
            // Does not compare this object's own id. It looks in the Kneading subtree first, then
            // at the referenced profile, and last asks the custom hook.
            try {
			    Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject findObject = null;
			    
			    
			    
                // Kneading is always asked to search its own subtree; no direct id comparison is
                // made on the Kneading itself here.
                if ((_fieldKneading != null)) {
                    findObject = ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldKneading)).InternalFindServerObject(nServerObjectId);
                    if ((findObject != null)) {
                        return findObject;
                    }
                }
			    
			    
			    // The coupler's OID is compared before any object is built, so a profile is
			    // resolved only when it is the one asked for. For example, with 812 in the
			    // coupler, a request for 812 resolves the profile if it is not cached, logs it and
			    // returns it; a request for 813 resolves nothing.
			    if ((_fieldCleanAfterDowntimeId.IsLoaded 
						    && (_fieldCleanAfterDowntimeId.OID == nServerObjectId))) {
				    if ((_fieldCleanAfterDowntime == null)) {
					    _fieldCleanAfterDowntime = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterCleaningProfile>(SessionInstance, _fieldCleanAfterDowntimeId);
				    }
				    // Reads the resolved profile's ObjectType, which assumes the helper returned
				    // an object for the matching OID.
				    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldCleanAfterDowntime.ObjectType);
				    return _fieldCleanAfterDowntime;
			    }
			    
			    // Reached only when neither the Kneading subtree nor the profile reference
			    // matched.
			    findObject = this.OnInternalFindServerObject(nServerObjectId);
			    
			    return findObject;
            } catch(System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }
		#endregion
		
		#region Internal methods for navigation
		/// <summary>
		/// Gets the Server-objects in this top-structure; excluding start object.
		/// Direct sub-objects is been on level 1; sub-object to sub-object is level 2, etc.
		/// </summary>
		/// <param name="bOnlyIncludeLoaded"></param>
		/// <param name="nHierachyLevel"></param>
		/// <param name="dictServerObjects"></param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects) {
            // Collects the server objects below this one, each with its depth. Kneading is walked
            // for its own server objects, and the referenced profile is recorded and then walked.
            try {
                // The level is raised before anything is recorded, so objects found here sit one
                // level deeper than the caller. For example, GetChildServerObjects called with 0
                // records the profile at level 1; the same method called by a parent at level 1
                // records it at 2.
                nHierarchyLevel++;

			    
			    
                // Kneading is walked only when it is not a resource object. Kneading itself is not
                // added to the dictionary here; only what its own method finds is added.
                if (((_fieldKneading != null) 
                            && (_fieldKneading.IsResourceObject == false))) {
				    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldKneading)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
			    // With bOnlyIncludeLoaded true, an unresolved reference stays unresolved and the
			    // profile is skipped. With false, it is resolved from the coupler first, which can
			    // create or fetch the profile object.
			    if ((bOnlyIncludeLoaded == false) 
						    && (_fieldCleanAfterDowntime == null) 
						    && _fieldCleanAfterDowntimeId.IsLoaded) {
				    _fieldCleanAfterDowntime = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<PrinterCleaningProfile>(SessionInstance, _fieldCleanAfterDowntimeId);
			    }
			    // Only a profile that reports itself as a server object is recorded and walked.
			    if (((_fieldCleanAfterDowntime != null) 
						    && _fieldCleanAfterDowntime.IsServerObject)) {
				    // A profile already in the dictionary keeps the level it was first recorded
				    // with. ContainsKey guards against the ArgumentException that Dictionary.Add
				    // throws on a duplicate key, and the profile's subtree is walked in either
				    // case.
				    if ((dictServerObjects.ContainsKey(_fieldCleanAfterDowntime) == false)) {
                        dictServerObjects.Add(_fieldCleanAfterDowntime, nHierarchyLevel);
				    }
				    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldCleanAfterDowntime)).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			    }
			    
			    // The custom hook sees the already raised level, the same one used for the profile
			    // above.
			    this.OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            } catch(System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial.InternalGetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }

        /// <summary>
        /// Adds this object first, then the Kneading subtree when Kneading is neither a resource
        /// nor a named object, then whatever the hook adds. The referenced profile is not part of
        /// this list. Nothing checks for entries already present, so reaching one object twice adds
        /// it twice.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects) {
            try {
			    // This object is always first in the list, ahead of its sub-objects.
			    childObjects.Add(this);

			    
			    
                if (((_fieldKneading != null) 
                            && (_fieldKneading.IsResourceObject == false) 
                            && (_fieldKneading.IsNamedObject == false))) {
				    ((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldKneading)).InternalGetChildSubObjects(childObjects);
                }
			    
			    
			    // The hook runs after the Kneading subtree, so anything it adds comes after those
			    // entries.
			    this.OnInternalGetChildSubObjects(childObjects);
            } catch(System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial.InternalGetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }

		/// <summary>
		/// Start the search to see if this object has the OID given.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid) {
			// Widens the int OID to long and forwards it.
			return this.InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// Start the search to see if this object has the OID given.
		/// </summary>
		/// <param name="nOid"></param>
		/// <returns></returns>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            // Returns true on the first match. It checks self, then Kneading and its subtree, then
            // the cleaning profile and its subtree, and last the hook.
            try {
                if ((OID_Long == nOid)) {
				    return true;
                }

			    
			    
                // The Kneading's own OID is compared before its subtree is searched, so a direct
                // match stops without recursion.
                if ((_fieldKneading != null)) {
				    if ((_fieldKneading.OID_Long == nOid)) {
					    return true;
				    }
				    else if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldKneading)).InternalIsReferencedInHierarchy(nOid)) {
					    return true;
				    }
                }
			    // Only a profile already in the cache is examined; unlike the deep search, the
			    // coupler is not resolved here, so a reference that has never been resolved does
			    // not count.
			    if ((_fieldCleanAfterDowntime != null)) {
				    if ((_fieldCleanAfterDowntime.OID_Long == nOid)) {
					    return true;
				    }
				    else if (((Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.InternalIObject)(_fieldCleanAfterDowntime)).InternalIsReferencedInHierarchy(nOid)) {
					    return true;
				    }
			    }

                // The hook's answer is returned as it is, so an override can only add matches that
                // the checks above missed.
                return this.OnInternalIsReferencedInHierarchy(nOid);
            } catch(System.Exception exc) {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("SqueegeeMaterial.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, exc);
                throw;
            }
        }
		#endregion
	}
}

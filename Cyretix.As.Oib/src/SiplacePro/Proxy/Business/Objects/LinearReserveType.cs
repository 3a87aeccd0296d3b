/*
 * Client-side proxy for a linear reserve type object that lives on a remote service and is reached
 * through a channel named ILinearReserveType. Its fields are filled by LoadData from a data
 * contract object, which comes from a constructor argument, a fetch by OID or path, or the static
 * batch loader LoadObjects. After that, notifications keep the fields current and IUndo.Undo swaps
 * single values back. Instance server calls hold LockObject and run a retry loop bounded by the
 * session's MaxNumberOfRetryAttempts. The receptacle location list, the pick-up rule dictionary
 * and the receptacle are the only children that the search and child-collection methods walk,
 * always in that order, followed by a custom hook.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Types = Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary> Class to model a platform-specific LinearReserveType object.</summary>
    [System.Serializable]
    public sealed class LinearReserveType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.StaticObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.ILinearReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces.IReserveType, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        #region Private properties

        /// <summary>
        /// Set from the data object's Species_Int by a plain enum cast. An integer with no named
        /// member is kept as an unnamed ReserveSpecies value. Update notifications and Undo also
        /// write this field.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies _fieldSpecies;

        /// <summary>
        /// Replaced by a new ListProxy on every LoadData run, so it is null only before the first
        /// load. Create and delete notifications and the hierarchy searches reach it through this
        /// field.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Point3d> _fieldReceptacleLocations;

        /// <summary>
        /// Filled by an enum cast from PickUpPlaceY_Int in LoadData. Afterwards it changes only
        /// through update notifications or Undo.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY _fieldPickUpPlaceY;

        /// <summary>
        /// Copied directly from the data object. The value is a plain int, and this class applies
        /// no range check to it.
        /// </summary>
        private int _fieldReserveWidth;

        /// <summary>
        /// Each key is a pair of an OperatorPickUpPlaceY and a double, and it maps to a double
        /// value. LoadData rebuilds the dictionary from the integer-keyed PickUpPlaceYRules_Int of
        /// the data object.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY, double>, double> _fieldPickUpPlaceYRules;

        /// <summary>
        /// Single composite child. LoadData either reloads it in place or swaps it, a create
        /// notification may fill it, and a delete notification for its OID clears it to null.
        /// </summary>
        private Receptacle _fieldReceptacle;

        /// <summary>
        /// Taken from BaseTypeID_Int by an enum cast. Update notifications change it, but Undo has
        /// no case for it, so an undo of this property reaches OnCustomUndo.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs _fieldBaseTypeID;

        /// <summary>
        /// Copied directly from the data object. The RangeValue attribute on CycleTime declares 0
        /// to 360000, but nothing in this class enforces that range.
        /// </summary>
        private int _fieldCycleTime;

        /// <summary>
        /// Copied directly in LoadData. Update notifications and Undo also change it.
        /// </summary>
        private int _fieldHeadWaitTime;

        /// <summary>
        /// Cached X size from the last load or notification. GetSize does not read it; GetSize asks
        /// the server instead.
        /// </summary>
        private double _fieldSizeX;

        /// <summary>
        /// Cached Y size. Like SizeX, it is separate from the live values that GetSize fetches.
        /// </summary>
        private double _fieldSizeY;

        /// <summary>
        /// Cached zero-point offset. GetOffsetZeroPoint reads the live value from the server
        /// instead of this field.
        /// </summary>
        private double _fieldOffsetZeroPointX;

        /// <summary>
        /// Y half of the cached zero-point offset, kept in step with OffsetZeroPointX by the same
        /// load, update and undo paths.
        /// </summary>
        private double _fieldOffsetZeroPointY;

        /// <summary>
        /// Update notifications assign this field straight from the packet's ColorValue instead of
        /// going through SetVersionAndUpdate, so no version is passed for colour changes.
        /// </summary>
        private System.Drawing.Color _fieldColor;

        /// <summary>
        /// Copied from the data object. The Undo path casts the stored value back with (Boolean),
        /// so the undo record must hold a boxed bool.
        /// </summary>
        private bool _fieldConsiderComponentHeight;

        /// <summary>
        /// Copied from the data object. RangeValue declares 0 to 100 on the property, but this
        /// class does not check it.
        /// </summary>
        private int _fieldDefaultFeederSpeedProfile;

        /// <summary>
        /// The only field with an initializer. It holds PickUpPlaceX.Normal, which matches the
        /// property's DefaultValue attribute, until LoadData overwrites it from PickUpPlaceX_Int.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX _fieldPickUpPlaceX = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX.Normal;

        #endregion

        #region Properties

        /// <summary>
        /// Only OnLoadData assigns this, and it builds a new dictionary each time. Notifications,
        /// Undo and the hierarchy searches in this class never read or change it, so it stays null
        /// until OnLoadData has run.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Available feeder speed profiles/ wait times for this reserve type.")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, int> FeederSpeedProfiles { get; private set; }

        /// <summary> Method to implement additional functionality during the Load process.</summary>
        /// <param name="dataObjectBase"> Underlying data object.</param>
        /// <note type="implement">
        /// This method will be called by the Load method.  The method defined here will be called
        /// before the LoadData method of this object is called.
        ///   If this is a partial class and protected method considerations are observed,
        /// then this method is the only one that needs to be overloaded for this purpose.
        /// </note>
        protected override void OnLoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase dataObjectBase)
        {
            // A hard cast, so any data object of another type throws InvalidCastException before
            // FeederSpeedProfiles is touched.
            var data = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.LinearReserveType)dataObjectBase;

            // The list has one false entry, one per key part of the int key. LoadData passes two
            // entries for the pair-keyed PickUpPlaceYRules dictionary.
            var list = new System.Collections.Generic.List<bool>() { false };

            // A new dictionary replaces any earlier one, so profiles left over from a previous
            // load are dropped rather than merged.
            FeederSpeedProfiles = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, int>(SessionInstance, this, false, list);

            // A null FeederSpeedProfiles on the data object leaves an empty dictionary rather than
            // a null property.
            if (data.FeederSpeedProfiles != null)
            {
                foreach (System.Collections.Generic.KeyValuePair<int, int> pair in data.FeederSpeedProfiles)
                {
                    // Pairs are copied one by one with -1 as the last argument, as every
                    // AddInternal call in this class does. For example, data {1→10, 2→20} produces
                    // the same two entries here.
                    FeederSpeedProfiles.AddInternal(pair.Key, pair.Value, -1);
                }
            }
        }

        /// <summary> 
        /// Converts a LinearReserveType object into an IFeederType object with the same name.
        /// </summary>
        /// <returns> 
        /// IFeederType object whose name is the same as this object's name.
        /// </returns>
        public Business.Interfaces.IFeederType ToFeederType()
        {
            // The lookup key is "LinearFeederType:" followed by this object's Name; a reserve
            // named "L8" looks up "LinearFeederType:L8". The explicit cast throws if the session
            // returns an object that does not implement IFeederType, and a null result passes
            // through as null.
            return (Business.Interfaces.IFeederType)this.SessionInstance.GetObject("LinearFeederType:" + Name);
        }

        #endregion

        #region Deserialization
        /// <summary>
        /// Restores the session of the instance after deserialization.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is set first because the cache registration and the parent restore below
            // both work through the restored session.
            SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);

            // Only resource objects are put back into the session's static object cache under
            // OID_Long, and only when a session could be set.
            if (this._session != null && IsResourceObject)
                _session.ObjectCache.AddStaticObject(this.OID_Long, this);

            // Parent links are restored last, after the object is reachable through the session
            // cache.
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Constructors / Destructors
#pragma warning disable 0618 // Type or member is obsolete
        /// <summary>
        /// This constructor takes no session, so it relies on a single default adapter connection.
        /// The session constructor below is the form that works with several adapters.
        /// </summary>
        [Obsolete( "This constructor only works when connecting to one SPI adapter. Please use LinearReserveType(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public LinearReserveType()
        {
            // Marks a freshly created object as loaded, so it is treated as complete without any
            // server fetch.
            IsLoaded = true;
        }
#pragma warning restore 0618
        /// <summary>
        /// Binds a new, empty object to the given session. Nothing is loaded from the server.
        /// </summary>
        public LinearReserveType(Architecture.Objects.Session session)
            : base(session)
        {
            // Same as the parameterless form: a new object counts as loaded at once.
            IsLoaded = true;
        }
        /// <summary> LinearReserveType basic constructor with OID.</summary>
        /// <param name="nOid"> OID of object to load.</param>
        internal LinearReserveType(long nOid, Architecture.Objects.Session session)
            : base(session)
        {
            // Fetches the object by OID through the retry loop in Load(long). The constructor
            // returns only after that loop ends, whether by success or by using up its retries.
            Load(nOid);
        }
        /// <summary> LinearReserveType basic constructor with path.</summary>
        /// <param name="strPath"> Path of object to load.</param>
        internal LinearReserveType(string strPath, Architecture.Objects.Session session)
            : base(session)
        {
            // Path variant. Load(string) fetches the data by path and then fills this object
            // through LoadData.
            Load(strPath);
        }
        /// <summary> LinearReserveType constructor from underlying data object.</summary>
        /// <param name="data"> Underlying data object.</param>
        internal LinearReserveType(Contracts.Data.Business.Objects.LinearReserveType data, Architecture.Interfaces.IObject parent, Architecture.Objects.Session session)
            : base(session)
        {
            // Fills the object straight from data the caller already holds, with no server round
            // trip.
            LoadData(data);
        }
        /// <summary> LinearReserveType constructor from underlying data object.</summary>
        /// <param name="data"> Underlying data object.</param>
        internal LinearReserveType(Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Architecture.Objects.Session session)
            : base(session)
        {
            // A hard cast, so the named base data object must really be the linear reserve type
            // contract, or InvalidCastException is thrown. LoadObjects uses this constructor for
            // each object the server returns.
            LoadData((Contracts.Data.Business.Objects.LinearReserveType)data);
        }
        /// <summary>
        /// Batch loader. It returns objects already in the session cache first and fetches only the
        /// rest with a single LoadMultiple call. The caller's idsOfObjects list is changed: on
        /// return it holds only the ids that were not found in the cache.
        /// </summary>
        internal static System.Collections.Generic.Dictionary<long, Architecture.BaseClasses.NamedObjectBase> LoadObjects(System.Collections.Generic.List<long> idsOfObjects, Architecture.Objects.Session session)
        {
            // Capacity is the full request size, because cached hits and server results both end
            // up in this one dictionary.
            var outList = new System.Collections.Generic.Dictionary<long, Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);

            //// query cache for the objects and remove them from 

            foreach (var id in idsOfObjects)
            {
                // The `as` cast makes a cached object of another type count as a miss, so that id
                // is fetched from the server instead.
                Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserveType obj = session.ObjectCache.GetServerObject(id) as Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.LinearReserveType;

                if (obj != null)
                {
                    // An id that appears twice in the request and is cached makes Dictionary.Add
                    // throw ArgumentException on the second hit.
                    outList.Add(id, obj);
                }
            }

            // Cached ids are removed in a second pass because the first loop is still enumerating
            // idsOfObjects and cannot change it. Example: request [1,2,3] with 2 cached leaves
            // [1,3] to fetch.
            foreach (var pair in outList)
            {
                idsOfObjects.Remove(pair.Key);
            }

            // If every id was a cache hit, no channel is opened at all.
            if (idsOfObjects.Count == 0)
            {
                return outList;
            }

            // Stays null if every retry fails, and in that case only the cached objects are
            // returned.
            Dictionary<long, Contracts.Data.Business.Objects.LinearReserveType> dictObjectData = null;

            int nRetry = 0;
            // Bounded retry loop. It ends on success, when the retry budget is used up, or when an
            // unexpected exception is rethrown.
            while (nRetry < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // While the service is marked down and the session is not initializing, the
                    // loop does not call the server. It lets ForceCheckAlive probe the connection
                    // and move the retry counter instead.
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(session, ref nRetry);
                        // Jumps back to the loop condition, so the counter that ForceCheckAlive
                        // left decides whether another attempt follows.
                        continue;
                    }

                    // One round trip loads every missing id. The result is keyed by OID.
                    dictObjectData = Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.ILinearReserveType>("ILinearReserveType", session).LoadMultiple(idsOfObjects);
                    // A successful call marks the service alive again, so later calls skip the
                    // ForceCheckAlive probe.
                    session.IsServiceAlive = true;
                    break;
                }
                catch (System.ServiceModel.CommunicationException communicationException)
                {
                    // Communication errors are handed to the shared handler with the counter by
                    // reference, and the loop retries without logging here.
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, session);
                }
                catch (System.Net.Sockets.SocketException socketException)
                {
                    // Socket failures follow the same retry path as communication errors.
                    Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, session);
                }
                catch (Exception ex)
                {
                    // Any other exception is logged and rethrown, which ends the batch load at
                    // once with nothing returned.
                    Common.Proxy.Logging.Logger.DoLog(
            "LinearReserveType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            // Each non-null data entry becomes a new proxy built through the NamedObjectBase
            // constructor. Null entries are skipped, so their ids are missing from the result.
            if (dictObjectData != null)
            {
                foreach (var kvp in dictObjectData)
                {
                    if (kvp.Value != null)
                    {
                        // Example: remaining ids [1,3] returning {1: data, 3: null} adds only
                        // object 1, next to the cached object 2.
                        Architecture.BaseClasses.NamedObjectBase obj = new LinearReserveType(kvp.Value, session);

                        outList.Add(kvp.Key, obj);
                    }
                }
            }

            // The result mixes cached instances and new proxies. None of the new ones are added to
            // a cache here, apart from what LoadData itself registers.
            return outList;
        }
        #endregion
        #region Methods
        /// <summary> Loads the object for the specified OID. </summary>
        /// <param name="nOid"> OID of object to load.</param>
        private void Load(System.Int64 nOid)
        {
            // The counter is local, so each Load call gets the full retry budget.
            System.Int32 nRetry = 0;
            // LockObject keeps the fetch and LoadData from interleaving with another load, a
            // reload or a server call on the same instance.
            lock (LockObject)
            {
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The same alive gate as in LoadObjects: while the service is marked down,
                        // the loop probes instead of calling LoadNi_Long.
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            continue;
                        }
                        // Fetch and fill happen inside one try, so an exception thrown by LoadData
                        // itself ends in the same catch blocks as a channel error.
                        LoadData(GetChannel().LoadNi_Long(nOid));
                        SessionInstance.IsServiceAlive = true;
                        // Leaves the loop after the first successful fill.
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        // Retries follow the same rules as in LoadObjects. If the budget runs out,
                        // the object stays unfilled and no exception reaches the caller.
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        // Non-communication failures are logged with this overload's name and
                        // rethrown to the constructor.
                        Common.Proxy.Logging.Logger.DoLog(
                "LinearReserveType.Load(int nOid): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }

            }
        }
        /// <summary> Loads the object for the specified path. </summary>
        /// <param name="strPath"> Path of object to load.</param>
        private void Load(System.String strPath)
        {
            // Unlike the OID overload, this loop has no IsServiceAlive check. Every pass goes
            // straight to the channel's LoadNi with the path.
            System.Int32 nRetry = 0;
            lock (LockObject)
            {
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        // The path is sent to the server as given. The returned data passes
                        // through the same LoadData as in every other load path.
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        // Only communication and socket errors are retried. They use up the same
                        // MaxNumberOfRetryAttempts budget.
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog(
                "LinearReserveType.Load(string strPath): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        /// <summary> LoadDataFromBase method LinearReserveType.</summary>
        /// <param name="dataObjectBase"> Underlying data object.</param>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase dataObjectBase)
        {
            // have to make the cast from base class data object to derived data object
            Contracts.Data.Business.Objects.LinearReserveType data = dataObjectBase as Contracts.Data.Business.Objects.LinearReserveType;
            // The `as` cast turns a data object of another type into null, which is ignored, so
            // the call quietly does nothing rather than throw.
            if (data != null)
            {
                LoadData(data);
            }
        }

        /// <summary> Method LinearReserveType.</summary>
        /// <param name="data"> Underlying data object.</param>
        internal void LoadData(Contracts.Data.Business.Objects.LinearReserveType data)
        {
            // The whole fill runs under LockObject, so readers that also take the lock never see a
            // half-loaded state.
            lock (LockObject)
            {
                // Logged before the early-return check, so the entry appears even when the load is
                // skipped.
                Common.Proxy.Logging.Logger.DoLog("Loading LinearReserveType with OID: {0}", data.OID_Long);
                // A resource object that is already loaded is never filled again. Reload on such
                // an object fetches data but leaves every field as it was.
                if ((IsLoaded) && (IsResourceObject))
                {
                    return;
                }
                // IsLoaded stays false until the last line, so an exception part-way through
                // leaves the object marked as not loaded.
                IsLoaded = false;

                // Only a negative OID with an entry in the session's MapOids is rewritten. For
                // example, -3 with MapOids[-3] = 9001 changes data.OID_Long to 9001. Non-negative
                // OIDs, and negative ones without an entry, are kept.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                // The OID is fixed before the base load and the cache registration below, so both
                // see the mapped value.
                SetOid(data.OID_Long);


                // Get properties from our base class and assign the name property
                base.LoadData(data);

                // Add myself with Name to the collection, so we can find the object by name
                this.SessionInstance.ObjectCache.AddNamedObject( this.OID_Long, this);

                // The scalar fields are copied in one block. Enum-typed values arrive as *_Int
                // integers and are cast without validation.
                _fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies)(data.Species_Int);
                _fieldPickUpPlaceY = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY)(data.PickUpPlaceY_Int);
                _fieldReserveWidth = (data.ReserveWidth);
                _fieldBaseTypeID = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)(data.BaseTypeID_Int);
                _fieldCycleTime = (data.CycleTime);
                _fieldHeadWaitTime = (data.HeadWaitTime);
                _fieldSizeX = (data.SizeX);
                _fieldSizeY = (data.SizeY);
                _fieldOffsetZeroPointX = (data.OffsetZeroPointX);
                _fieldOffsetZeroPointY = (data.OffsetZeroPointY);
                _fieldColor = (data.Color);
                _fieldConsiderComponentHeight = (data.ConsiderComponentHeight);
                _fieldDefaultFeederSpeedProfile = (data.DefaultFeederSpeedProfile);
                // This overwrites the Normal default from the field initializer with the server's
                // value.
                _fieldPickUpPlaceX = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX)(data.PickUpPlaceX_Int);

                // A new list is created on every load, so entries from an earlier load are
                // discarded rather than merged.
                _fieldReceptacleLocations = new Architecture.Collections.ListProxy<Point3d>(SessionInstance, this, false, false);
                // Check for null, in case the client has no access to server objects.
                if (data.ReceptacleLocations != null)
                {
                    // Create objects in the collection. Objects are either server objects or simple types.
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d dataReceptacleLocations in data.ReceptacleLocations)
                    {
                        // Each Point3d proxy is found or created through ObjectInstanceHelper with
                        // this list as context, so the list owns the location objects.
                        var objReceptacleLocations = Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.Point3d, Point3d>(SessionInstance, dataReceptacleLocations, _fieldReceptacleLocations);

                        // Entries are appended in the order the data object lists them.
                        this._fieldReceptacleLocations.AddInternal(objReceptacleLocations, -1);
                    }
                }

                // Two false entries, one per key part of the (operator, double) pair, where
                // OnLoadData passes one for its single int key.
                List<bool> listOperatorPickUpPlaceYRules = new System.Collections.Generic.List<bool>();
                listOperatorPickUpPlaceYRules.Add(false);
                listOperatorPickUpPlaceYRules.Add(false);
                // Like the location list, the rule dictionary is rebuilt from scratch on every
                // load.
                _fieldPickUpPlaceYRules = new Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY, double>, double>(SessionInstance, this, false, listOperatorPickUpPlaceYRules);

                // Check for null, in case the client has no access to server objects.
                if (data.PickUpPlaceYRules_Int != null)
                {
                    // Create objects in the collection. Objects are either server objects or simple types.
                    foreach (System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<int, double>, double> keyPickUpPlaceYRules in data.PickUpPlaceYRules_Int)
                    {
                        // The wire key is an int/double pair. Its int part is cast to
                        // OperatorPickUpPlaceY without a range check, while the double part and
                        // the value are used unchanged.
                        var key1PickUpPlaceYRules = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY)(keyPickUpPlaceYRules.Key.Key);
                        var key2PickUpPlaceYRules = (System.Double)(keyPickUpPlaceYRules.Key.Value);
                        var valuePickUpPlaceYRules = (System.Double)(keyPickUpPlaceYRules.Value);

                        // Example: a wire entry ((1, 0.5), 2.0) is stored under key
                        // (OperatorPickUpPlaceY value 1, 0.5) with value 2.0. A repeated key pair
                        // behaves as DictionaryProxy.AddInternal handles it.
                        _fieldPickUpPlaceYRules.AddInternal(new System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY, double>(key1PickUpPlaceYRules, key2PickUpPlaceYRules), valuePickUpPlaceYRules, -1);
                    }
                }

                // A null receptacle in the data clears the field rather than keeping the old
                // child.
                if (data.Receptacle != null)
                {
                    // The existing receptacle is reused only when both its OID and its object type
                    // match the incoming data, which keeps its identity for anyone holding a
                    // reference to it.
                    if ((this._fieldReceptacle != null) && (this._fieldReceptacle.OID_Long == data.Receptacle.OID_Long)
                           && ((int)this._fieldReceptacle.ObjectType == data.Receptacle.ObjectType_Int))
                    {
                        // Refreshes the matched receptacle in place.
                        this._fieldReceptacle.LoadData(data.Receptacle);
                    }
                    else
                    {
                        // Otherwise a receptacle is found or created with this object as parent,
                        // replacing the old reference.
                        this._fieldReceptacle = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.Receptacle, Receptacle>(SessionInstance, data.Receptacle, this, false);
                    }
                }
                else
                {
                    _fieldReceptacle = null;
                }
                // The object type is set after the children are built, and before the
                // OnLoadDataComplete hook can inspect it.
                UpdateObjectType(Types.ObjectType.LinearReserveType);
                // Hook for code outside this body. At this point all fields of this class have
                // been filled.
                OnLoadDataComplete(data);

                // Set only once every step above has finished without throwing.
                IsLoaded = true;
            }
        }
        /// <summary> Method to reload LinearReserveType's data from server.</summary>
        public override void Reload()
        {
            // Same retry pattern as Load(long), but keyed on the object's current OID_Long.
            System.Int32 nRetry = 0;
            lock (LockObject)
            {
                while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                            continue;
                        }
                        // The fetched data goes through LoadData, so the resource-object early
                        // return still applies.
                        Contracts.Data.Business.Objects.LinearReserveType data = GetChannel().LoadNi_Long(OID_Long);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException communicationException)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException socketException)
                    {
                        Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Common.Proxy.Logging.Logger.DoLog(
                "LinearReserveType.Reload(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #endregion
        #region Interface Attributes
        /// <summary> Property LinearReserveType.Species.</summary>
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies.Undefined)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Read-only.  Categorization of feeder types that subdivides SubClass.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies Species
        {
            get
            {
                // Returns the cached value without a server call. It reflects the last load,
                // update notification or undo.
                return _fieldSpecies;
            }
        }
        /// <summary> Property LinearReserveType.ReceptacleLocations.</summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("Point3d", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Read-only locations of the receptacle origins.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Point3d> ReceptacleLocations
        {
            get
            {
                // Null only before the first LoadData. After that, each load hands out a new list
                // instance, so a caller holding an old reference does not see reloaded entries.
                return _fieldReceptacleLocations;
            }
        }
        /// <summary> Property LinearReserveType.PickUpPlaceY.</summary>
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY.Undefined)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Rules required to pickup and place components based on their length (Y dimensions).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY PickUpPlaceY
        {
            get
            {
                return _fieldPickUpPlaceY;
            }
        }
        /// <summary> Property LinearReserveType.ReserveWidth.</summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Read-only.  Track width of a reserve (2, 3, or 6 tracks).  Required by the Siemens Optimizer.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public System.Int32 ReserveWidth
        {
            get
            {
                // The cached value. The Documentation attribute mentions 2, 3 or 6 tracks, but any
                // int from the data object is returned.
                return _fieldReserveWidth;
            }
        }
        /// <summary> Property LinearReserveType.PickUpPlaceYRules.</summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("OperatorPickUpPlaceY", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Enum)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("double", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 2, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Double)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("double", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.Double)]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Object property to link to PickUpPlaceYRuleCollection, which holds the rules required to pickup and place components based on their length (Y dimensions).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<System.Collections.Generic.KeyValuePair<Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.OperatorPickUpPlaceY, double>, double> PickUpPlaceYRules
        {
            get
            {
                // Returns the dictionary built by the last LoadData. Create and delete
                // notifications change this same instance.
                return _fieldPickUpPlaceYRules;
            }
        }
        /// <summary> Property LinearReserveType.Receptacle.</summary>
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Link to receptacle associated with a particular type of linear reserve (vibratory feeder pickup area).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Composite)]
        public Receptacle Receptacle
        {
            get
            {
                // Can be null when the data had no receptacle or a delete notification removed it.
                return _fieldReceptacle;
            }
        }
        /// <summary> Property LinearReserveType.BaseTypeID.</summary>
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs.Undefined)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Base ResourceID, System resource identifier for an original nozzletype (e.g., 412 PP)  or an original feeder type on which a user-defined nozzle or a user-defined feeder is based.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs BaseTypeID
        {
            get
            {
                return _fieldBaseTypeID;
            }
        }
        /// <summary> Property LinearReserveType.CycleTime.</summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 360000)]
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public System.Int32 CycleTime
        {
            get
            {
                // Cached value. The 0 to 360000 RangeValue is metadata only and is not checked
                // here.
                return _fieldCycleTime;
            }
        }
        /// <summary> Property LinearReserveType.HeadWaitTime.</summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public System.Int32 HeadWaitTime
        {
            get
            {
                return _fieldHeadWaitTime;
            }
        }
        /// <summary> Property LinearReserveType.SizeX.</summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"X dimension of an object (in mm's).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public System.Double SizeX
        {
            get
            {
                // Cached value, as opposed to GetSize, which asks the server for the current size.
                return _fieldSizeX;
            }
        }
        /// <summary> Property LinearReserveType.SizeY.</summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Y dimension (e.g., width) of an object (in mm's).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public System.Double SizeY
        {
            get
            {
                return _fieldSizeY;
            }
        }
        /// <summary> Property LinearReserveType.OffsetZeroPointX.</summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public System.Double OffsetZeroPointX
        {
            get
            {
                // Cached offset. GetOffsetZeroPoint fetches the server's current value instead.
                return _fieldOffsetZeroPointX;
            }
        }
        /// <summary> Property LinearReserveType.OffsetZeroPointY.</summary>
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public System.Double OffsetZeroPointY
        {
            get
            {
                return _fieldOffsetZeroPointY;
            }
        }
        /// <summary> Property LinearReserveType.Color.</summary>
        [System.ComponentModel.DefaultValue((string)null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Changes an object's color in SIPLACE Pro Desk.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public System.Drawing.Color Color
        {
            get
            {
                // Last value from a load, a colour update packet or an undo.
                return _fieldColor;
            }
        }
        /// <summary> Property LinearReserveType.ConsiderComponentHeight.</summary>
        [System.ComponentModel.DefaultValue(false)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Read only for ILinearReserveType and  ITapeFixedReserveType.  'True' indicates if the height of a component factors into the z axis of its pick-up coordinates.   For instance, if a component would normally be picked up at x1, y1, and z1 in a feeder's reserve and ConsiderComponentHeight is True, the new pick-up coordinates are (x1,y1,z1+ the height of the component). Default: False.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public System.Boolean ConsiderComponentHeight
        {
            get
            {
                return _fieldConsiderComponentHeight;
            }
        }
        /// <summary> Property LinearReserveType.DefaultFeederSpeedProfile.</summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.RangeValue(0, 100)]
        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Always 0 one case of old feeders --) will be named 'default' in guiProbably 2 in case of x feeders medium")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public System.Int32 DefaultFeederSpeedProfile
        {
            get
            {
                // Cached value. The 0 to 100 RangeValue is metadata only.
                return _fieldDefaultFeederSpeedProfile;
            }
        }
        /// <summary> Property LinearReserveType.PickUpPlaceX.</summary>
        [System.ComponentModel.DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX.Normal)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation(@"Rules required to pickup and place components based on their width (X dimensions).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX PickUpPlaceX
        {
            get
            {
                // Stays Normal until a load or notification supplies another value.
                return _fieldPickUpPlaceX;
            }
        }
        #endregion

        #region Interface server functions
        /// <summary> Gets the Size function of object ILinearReserveType.</summary>
        /// <returns> dY
        /// Type:System.Double
        /// Y dimension (e.g., width) of an object (in mm's)..</returns>
        /// <returns> dX
        /// Type:System.Double
        /// X dimension of an object (in mm's).</returns>
        public void GetSize(out System.Double pdX, out System.Double pdY)
        {
            // Any exception other than communication or socket errors escapes the retry loop, is
            // logged by the outer catch and is rethrown.
            try
            {
                // Local copies receive the out values from the channel, so the caller's outputs
                // are written only once, after the loop.
                System.Double pdXValue = 0;
                System.Double pdYValue = 0;
                // Both outputs start at 0. If every retry fails, the loop ends without a result
                // and the caller receives (0, 0).
                pdX = 0;
                pdY = 0;

                // Fresh retry budget for this call.
                System.Int32 nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                continue;
                            }
                            // Asks the server for the live size by OID. The cached SizeX and SizeY
                            // fields are neither read nor updated.
                            GetChannel().GetSize_Long(OID_Long, out pdXValue, out pdYValue);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                        }
                    }
                    // Copied after the loop, under the lock, whether or not a call succeeded.
                    pdX = pdXValue;
                    pdY = pdYValue;
                }
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog(
                    "LinearReserveType.GetSize(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary> Gets the GetOffsetZeroPoint function of object ILinearReserveType.</summary>
        /// <returns> pdY
        /// Type:System.Double
        /// Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).</returns>
        /// <returns> pdX
        /// Type:System.Double
        /// Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).</returns>
        public void GetOffsetZeroPoint(out System.Double pdX, out System.Double pdY)
        {
            // Same structure as GetSize: inner retries for communication errors, outer
            // log-and-rethrow for anything else.
            try
            {
                System.Double pdXValue = 0;
                System.Double pdYValue = 0;
                // As in GetSize, a used-up retry budget returns (0, 0) with no exception.
                pdX = 0;
                pdY = 0;

                System.Int32 nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                continue;
                            }
                            // Fetches the live offset. The cached OffsetZeroPointX and
                            // OffsetZeroPointY fields are left untouched.
                            GetChannel().GetOffsetZeroPoint_Long(OID_Long, out pdXValue, out pdYValue);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                        }
                    }
                    pdX = pdXValue;
                    pdY = pdYValue;
                }
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog(
                    "LinearReserveType.GetOffsetZeroPoint(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary> Gets the IsFeederSettingSupported_Int function of object ILinearReserveType.</summary>
        /// <returns> System.Boolean.</returns>
        /// <param name="setting">
        /// Argument of type Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SupportedFeederSetting
        /// Enum to hold setting to check.
        /// </param>
        public System.Boolean IsFeederSettingSupported(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SupportedFeederSetting setting)
        {
            try
            {
                // The enum travels as its integer value, cast without validation.
                System.Int32 innerSetting = (System.Int32)(setting);

                // Stays false if every retry fails, so "not supported" and "server unreachable"
                // look the same to the caller.
                System.Boolean retVal = false;

                System.Int32 nRetry = 0;
                lock (LockObject)
                {
                    while (nRetry < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                Architecture.Objects.ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetry);
                                continue;
                            }
                            // The server decides support for this OID and setting. Nothing is
                            // cached, so every call is a round trip.
                            retVal = GetChannel().IsFeederSettingSupported_Int_Long(OID_Long, innerSetting);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            Architecture.Objects.ReliableChannelHelper.HandleCommunicationError(ref nRetry, socketException, SessionInstance);
                        }
                    }
                }
                // Returned outside the lock once the loop has ended.
                return retVal;
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog(
                    "LinearReserveType.IsFeederSettingSupported_Int(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary> Returns the channel used to connect to the WCF service.</summary>
        /// <returns> ILinearReserveType.</returns>
        private Contracts.Service.Business.Objects.ILinearReserveType GetChannel()
        {
            // Looks up the channel by name each time. Every server call in this class goes through
            // here, apart from the static LoadObjects.
            return Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.ILinearReserveType>("ILinearReserveType", SessionInstance);
        }

        #endregion

        #region Explicit interface implementation for Architecture.Interfaces.IProxy

        /// <summary> Method IProxy.GetProxy.</summary>
        object Architecture.Interfaces.IProxy.GetProxy()
        {
            // Exposes the raw service channel to callers that work through IProxy.
            return GetChannel();
        }
        /// <summary> Method LinearReserveType.ProcessCreateNotification.</summary>
        /// <param name="notificationCreate"> Type:Contracts.Data.Architecture.Notifications.NotificationCreateSubObject.
        /// Contains information about the object that was created as a sub object of this object.
        /// This is the implementation of the abstract base method. It is responsible
        /// for distributing the notification information to the corresponding attributes
        /// and objects.
        /// </param>
        override internal void ProcessCreateNotification(Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate)
        {
            // Dispatches on the association id carried by the notification. Ids that match none of
            // the three children go to the custom hook.
            switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId)(notificationCreate.AID_Int))
            {
                case Types.AssociationId.LinearReserveType_m_spReceptacleLocations:
                    // The location list applies the creation itself.
                    _fieldReceptacleLocations.ProcessCreateNotification(notificationCreate);
                    break;

                case Types.AssociationId.LinearReserveType_m_spPickUpPlaceYRules:
                    // The rule dictionary handles its own creation notification.
                    _fieldPickUpPlaceYRules.ProcessCreateNotification(notificationCreate);
                    break;

                case Types.AssociationId.LinearReserveType_m_spReceptacle:
                    // A receptacle is created only when there is none or its OID is still 0. A
                    // notification for an already bound receptacle is ignored.
                    if ((this._fieldReceptacle == null) || (this._fieldReceptacle.OID_Long == 0))
                    {
                        // Builds the receptacle from the notification with this object as parent.
                        this._fieldReceptacle = Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserverForCreateNotification<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Receptacle>(SessionInstance, notificationCreate, this);
                    }
                    break;

                default:
                    // Lets code outside this body handle association ids that this switch does not
                    // know.
                    OnCustomProcessCreateNotification(notificationCreate);
                    break;
            }
        }
        /// <summary> Method LinearReserveType.ProcessDeleteSubObjectNotification.</summary>
        /// <param name="nDeleteSubObjectOid"> Type:System.Int64.
        /// One of the objects that was deleted as a sub object of this object.  This is the implementation
        /// of the abstract base method. It is responsible for distributing the notification information
        /// to the corresponding attributes and objects.
        /// </param>
        internal override bool ProcessDeleteSubObjectNotification(System.Int64 nDeleteSubObjectOid)
        {
            // Checks in a fixed order and stops at the first handler that claims the OID, so the
            // collections are asked before the receptacle.
            if (_fieldReceptacleLocations.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            if (_fieldPickUpPlaceYRules.ProcessDeleteSubObjectNotification(nDeleteSubObjectOid))
            {
                return true;
            }
            // The receptacle is matched by its own OID only. Objects nested inside it are not
            // searched here.
            if ((this._fieldReceptacle != null) && (this._fieldReceptacle.OID_Long == nDeleteSubObjectOid))
            {
                // Detaches the receptacle from the named server parent, if there is one, before
                // dropping the reference.
                if (ServerParentNamed != null)
                    ServerParentNamed.RemoveSubObject(this._fieldReceptacle);
                this._fieldReceptacle = null;
                return true;
            }
            // The custom hook's result decides the return value when no child claimed the OID.
            return OnCustomProcessDeleteSubObjectNotification(nDeleteSubObjectOid);
        }
        /// <summary> Method LinearReserveType.ProcessUpdateNotification.</summary>
        /// <param name="notificationUpdate"> Type:Contracts.Data.Architecture.Notifications.NotificationUpdate.
        /// Contains information about the attributes of this object that are to be updated.
        /// Once an attribute has been updated, the client is called with an invalidation
        /// event if an app has connected to it.  This is the implementation of the abstract
        /// base method. It is responsible for distributing the notification information to the corresponding
        /// attribute and object update methods.
        /// </param>
        override internal void ProcessUpdateNotification(Contracts.Data.Architecture.Notifications.NotificationUpdate notificationUpdate)
        {
            // Each packet updates one property. Several packets in one notification are applied in
            // the order they arrive.
            foreach (var packetUpdate in notificationUpdate.Packets)
            {
                // The packet's version goes with each typed update to SetVersionAndUpdate, which
                // receives the field by reference.
                var version = packetUpdate.Version;
                switch ((Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId)(packetUpdate.PropertyId_Int))
                {
                    case Types.PropertyId.LinearReserveType_Species:
                        // NewValue is unboxed into the enum, so the packet must carry a value of
                        // the matching underlying type or the cast throws.
                        this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserveType_Species, version, ref _fieldSpecies, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies)(packetUpdate.NewValue));
                        break;
                    case Types.PropertyId.LinearReserveType_PickUpPlaceY:
                        this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserveType_PickUpPlaceY, version, ref _fieldPickUpPlaceY, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY)(packetUpdate.NewValue));
                        break;
                    case Types.PropertyId.LinearReserveType_ReserveWidth:
                        this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserveType_ReserveWidth, version, ref _fieldReserveWidth, (System.Int32)(packetUpdate.NewValue));
                        break;
                    case Types.PropertyId.LinearReserveType_Receptacle:
                        // The receptacle is replaced with the object carried in the packet. No
                        // parent or cache bookkeeping is done here.
                        this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserveType_Receptacle, version, ref _fieldReceptacle, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Receptacle)(packetUpdate.NewValue));
                        break;

                    case Types.PropertyId.LinearReserveType_BaseTypeID:
                        this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserveType_BaseTypeID, version, ref _fieldBaseTypeID, (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)(packetUpdate.NewValue));
                        break;
                    case Types.PropertyId.LinearReserveType_CycleTime:
                        this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserveType_CycleTime, version, ref _fieldCycleTime, (System.Int32)(packetUpdate.NewValue));
                        break;
                    case Types.PropertyId.LinearReserveType_HeadWaitTime:
                        this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserveType_HeadWaitTime, version, ref _fieldHeadWaitTime, (System.Int32)(packetUpdate.NewValue));
                        break;
                    case Types.PropertyId.LinearReserveType_SizeX:
                        this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserveType_SizeX, version, ref _fieldSizeX, (System.Double)(packetUpdate.NewValue));
                        break;
                    case Types.PropertyId.LinearReserveType_SizeY:
                        this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserveType_SizeY, version, ref _fieldSizeY, (System.Double)(packetUpdate.NewValue));
                        break;
                    case Types.PropertyId.LinearReserveType_OffsetZeroPointX:
                        this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserveType_OffsetZeroPointX, version, ref _fieldOffsetZeroPointX, (System.Double)(packetUpdate.NewValue));
                        break;
                    case Types.PropertyId.LinearReserveType_OffsetZeroPointY:
                        this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserveType_OffsetZeroPointY, version, ref _fieldOffsetZeroPointY, (System.Double)(packetUpdate.NewValue));
                        break;
                    case Types.PropertyId.LinearReserveType_Color:
                        // Colour comes from a dedicated ColorValue member of the packet and is
                        // assigned directly.
                        _fieldColor = packetUpdate.ColorValue;
                        break;
                    case Types.PropertyId.LinearReserveType_ConsiderComponentHeight:
                        this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserveType_ConsiderComponentHeight, version, ref _fieldConsiderComponentHeight, (System.Boolean)(packetUpdate.NewValue));
                        break;
                    case Types.PropertyId.LinearReserveType_DefaultFeederSpeedProfile:
                        this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserveType_DefaultFeederSpeedProfile, version, ref _fieldDefaultFeederSpeedProfile, (System.Int32)(packetUpdate.NewValue));
                        break;
                    case Types.PropertyId.LinearReserveType_PickUpPlaceX:
                        this.SetVersionAndUpdate(Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.LinearReserveType_PickUpPlaceX, version, ref _fieldPickUpPlaceX, (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX)(packetUpdate.NewValue));
                        break;
                    default:
                        // Property ids without a case, including the collections, go to the custom
                        // update hook.
                        OnCustomProcessUpdateNotification(packetUpdate);
                        break;
                }
            }
        }
        /// <summary> Method LinearReserveType.FindObject.</summary>
        /// <param name="nOid">
        /// Type:System.Int32
        /// OID to find.
        /// </param>
        /// <returns>
        /// Type:Architecture.Interfaces.IObject
        /// Type(s) of object(s) returned: LinearReserveType
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        override public Architecture.Interfaces.IObject FindObject(System.Int32 nOid)
        {
            // Widens the int OID to long and uses the long overload.
            return FindObject((System.Int64)nOid);//upcast because of long oids
        }
        /// <summary> Method LinearReserveType.FindObject.</summary>
        /// <param name="Architecture.Interfaces.IObject">
        /// Type:null
        /// Returns this object if OID matches, referenced object or null if not found.
        /// </param>
        /// <returns>
        /// Type:Architecture.Interfaces.IObject
        /// Type(s) of object(s) returned: LinearReserveType
        /// </returns>
        override public Architecture.Interfaces.IObject FindObject(System.Int64 nOid)
        {
            // Stays null if InternalFindObject throws, so the finally block then logs "did not
            // find" before the exception continues.
            Architecture.Interfaces.IObject retVal = null;
            // The start message is built only at debug level. The result message in finally is
            // logged every time.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }
            try
            {
                // Searches this object and then its sub-objects through InternalFindSubObject.
                retVal = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog(
                                "LinearReserveType.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Runs on success and on failure and logs the result type, or that no object was
                // found.
                if (retVal != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, this.ToString());
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }
            return retVal;
        }
        /// <summary> Method LinearReserveType.FindObjectDeep.</summary>
        /// <param name="nOid">
        /// Type:System.Int32
        /// Searches OID to find.
        /// </param>
        /// <returns>
        /// Type:Architecture.Interfaces.IObject
        /// Type(s) of object(s) returned: LinearReserveType
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        override public Architecture.Interfaces.IObject FindObjectDeep(System.Int32 nOid)
        {
            // Widens to long and uses the deep-search overload.
            return FindObjectDeep((System.Int64)nOid);//upcast because of long oids
        }
        /// <summary> Method LinearReserveType.FindObjectDeep.</summary>
        /// <param name="Architecture.Interfaces.IObject">
        /// Type:null
        /// Returns this object if OID matches, referenced object or null if not found.
        /// </param>
        /// <returns>
        /// Type:Architecture.Interfaces.IObject
        /// Type(s) of object(s) returned: LinearReserveType
        /// </returns>
        override public Architecture.Interfaces.IObject FindObjectDeep(System.Int64 nOid)
        {
            Architecture.Interfaces.IObject retVal = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }
            try
            {
                // The deep search also compares each child container's own OID, not just the
                // objects inside it.
                retVal = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog(
                                "LinearReserveType.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retVal != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, this.ToString());
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }
            return retVal;
        }
        /// <summary> Method LinearReserveType.GetChildServerObjects.</summary>
        /// <param name="bOnlyIncludeLoaded">
        /// Type:System.Boolean
        /// If true, this will only return server objects that have been loaded.
        /// </param>
        /// <param name="nHierarchyLevel">
        /// Type:System.Int32
        /// This value increment at each level of recursion starting at 0
        /// </param>
        /// <param name="dictServerObjects">
        /// Type:Dictionary((Architecture.BaseClasses.ServerObjectBase),(System.Int32))
        /// A dictionary object is passed in to accumulate all the child server objects
        /// </param>
        public override void GetChildServerObjects(System.Boolean bOnlyIncludeLoaded, System.Int32 nHierarchyLevel, System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, System.Int32> dictServerObjects)
        {
            // Checked before logging, because the finally block below reads
            // dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }
            try
            {
                // Starts the walk at the caller's level. InternalGetChildServerObjects raises it
                // by one before going down.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog(
                                "LinearReserveType.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logs the size of the whole accumulated dictionary, which includes entries the
                // caller put in before this call.
                Common.Proxy.Logging.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
        }
        /// <summary> Method LinearReserveType.GetChildSubObjects.</summary>
        /// <param name="List">
        /// Type:List
        ///  of type Architecture.Interfaces.IObject
        /// All child subobjects of type Architecture.Interfaces.IObject are placed in here.
        /// </param>
        public override void GetChildSubObjects(System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
        {
            // A null list is rejected before any traversal starts.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                // Collects sub-objects into the caller's list. This object itself is not added.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog(
                                "LinearReserveType.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary> Method LinearReserveType.FindServerObject.</summary>
        /// <param name="nServerObjectId">
        /// Type:System.Int32
        /// Id of server object to find
        /// </param>
        /// <returns>
        /// Type:Architecture.Interfaces.IObject
        /// or null if not found.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        override public Architecture.Interfaces.IObject FindServerObject(System.Int32 nServerObjectId)
        {
            // Widens to long and calls the long overload.
            return FindServerObject((System.Int64)nServerObjectId);//upcast because of long oids
        }
        /// <summary> Method LinearReserveType.FindServerObject.</summary>
        /// <param name="nServerObjectId">
        /// Type:System.Int64
        /// Id of server object to find
        /// </param>
        /// <returns>
        /// Type:Architecture.Interfaces.IObject
        /// or null if not found.
        /// </returns>
        override public Architecture.Interfaces.IObject FindServerObject(System.Int64 nServerObjectId)
        {
            Architecture.Interfaces.IObject retVal = null;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }
            try
            {
                // Server-object search. Unlike the deep search, it does not compare the child
                // containers' own OIDs.
                retVal = InternalFindServerObject(nServerObjectId);

            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog(
                                "LinearReserveType.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retVal != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, this.ToString());
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
            return retVal;
        }
        /// <summary> Method LinearReserveType.IsReferencedInHierarchy.</summary>
        /// <param name="OID">
        /// Type:System.Int32
        /// of to find in hierarchy.
        /// </param>
        /// <returns>
        /// Type:System.Boolean
        /// True if OID found, otherwise false.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        override public System.Boolean IsReferencedInHierarchy(System.Int32 nOid)
        {
            // Widens to long and uses the long overload.
            return IsReferencedInHierarchy((System.Int64)nOid);//upcast because of long oids
        }
        /// <summary> Method LinearReserveType.IsReferencedInHierarchy.</summary>
        /// <param name="OID">
        /// Type:System.Int64
        /// of to find in hierarchy.
        /// </param>
        /// <returns>
        /// Type:System.Boolean
        /// True if OID found, otherwise false.
        /// </returns>
        override public System.Boolean IsReferencedInHierarchy(System.Int64 nOid)
        {
            // Stays false if the internal check throws, so the finally log then reports false
            // before the rethrow.
            Boolean retVal = false;
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }
            try
            {
                retVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog(
                                "LinearReserveType.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logged at every level, as with the other find wrappers.
                Common.Proxy.Logging.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, this.ToString());
            }
            return retVal;
        }
        #endregion

        #region Explicit interface implementation for Architecture.Interfaces.IUndo

        /// <summary> Method LinearReserveType undo for transaction functions.</summary>
        /// <param name="operation">
        /// Type:Architecture.Rollback.UndoOperation
        /// UndoOperation object containing a list of UndoProperties(with PropertyId and Orig. Value)
        /// </param>
        void Architecture.Interfaces.IUndo.Undo(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoOperation operation)
        {
            // Only the first undo property of the operation is applied. Any further entries in the
            // operation are left alone.
            Architecture.Rollback.UndoProperty undoProperty = operation[0];
            Types.PropertyId propertyId = undoProperty.Id;
            // Values are unboxed with exact casts below, so a boxed int offered for a Double field
            // throws InvalidCastException.
            Object value = undoProperty.Value;
            switch (propertyId)
            {
                case Types.PropertyId.LinearReserveType_Species:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + (propertyId) + "] Value ] [" + _fieldSpecies +
                        "] Orig Value = [" + (value) + "].", "Undo");
                    // Each case swaps values: the current value is saved, the stored one is
                    // written, and the saved one goes back into the undo record, so a second Undo
                    // restores the first state.
                    Object origSpecies = _fieldSpecies;
                    _fieldSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.ReserveSpecies)(value);
                    value = origSpecies;
                    break;
                case Types.PropertyId.LinearReserveType_PickUpPlaceY:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + (propertyId) + "] Value ] [" + _fieldPickUpPlaceY +
                        "] Orig Value = [" + (value) + "].", "Undo");
                    Object origPickUpPlaceY = _fieldPickUpPlaceY;
                    _fieldPickUpPlaceY = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceY)(value);
                    value = origPickUpPlaceY;
                    break;
                case Types.PropertyId.LinearReserveType_ReserveWidth:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + (propertyId) + "] Value ] [" + _fieldReserveWidth +
                        "] Orig Value = [" + (value) + "].", "Undo");
                    Object origReserveWidth = _fieldReserveWidth;
                    // Example: ReserveWidth 6 with an undo value of 3 sets the field to 3 and
                    // leaves 6 in undoProperty.Value.
                    _fieldReserveWidth = (Int32)(value);
                    value = origReserveWidth;
                    break;
                case Types.PropertyId.LinearReserveType_CycleTime:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + (propertyId) + "] Value ] [" + _fieldCycleTime +
                        "] Orig Value = [" + (value) + "].", "Undo");
                    Object origCycleTime = _fieldCycleTime;
                    _fieldCycleTime = (Int32)(value);
                    value = origCycleTime;
                    break;
                case Types.PropertyId.LinearReserveType_HeadWaitTime:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + (propertyId) + "] Value ] [" + _fieldHeadWaitTime +
                        "] Orig Value = [" + (value) + "].", "Undo");
                    Object origHeadWaitTime = _fieldHeadWaitTime;
                    _fieldHeadWaitTime = (Int32)(value);
                    value = origHeadWaitTime;
                    break;
                case Types.PropertyId.LinearReserveType_SizeX:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + (propertyId) + "] Value ] [" + _fieldSizeX +
                        "] Orig Value = [" + (value) + "].", "Undo");
                    Object origSizeX = _fieldSizeX;
                    // Example: SizeX 10.0 and a stored 8.0 give a field of 8.0, and the record now
                    // holds 10.0.
                    _fieldSizeX = (Double)(value);
                    value = origSizeX;
                    break;
                case Types.PropertyId.LinearReserveType_SizeY:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + (propertyId) + "] Value ] [" + _fieldSizeY +
                        "] Orig Value = [" + (value) + "].", "Undo");
                    Object origSizeY = _fieldSizeY;
                    _fieldSizeY = (Double)(value);
                    value = origSizeY;
                    break;
                case Types.PropertyId.LinearReserveType_OffsetZeroPointX:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + (propertyId) + "] Value ] [" + _fieldOffsetZeroPointX +
                        "] Orig Value = [" + (value) + "].", "Undo");
                    Object origOffsetZeroPointX = _fieldOffsetZeroPointX;
                    _fieldOffsetZeroPointX = (Double)(value);
                    value = origOffsetZeroPointX;
                    break;
                case Types.PropertyId.LinearReserveType_OffsetZeroPointY:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + (propertyId) + "] Value ] [" + _fieldOffsetZeroPointY +
                        "] Orig Value = [" + (value) + "].", "Undo");
                    Object origOffsetZeroPointY = _fieldOffsetZeroPointY;
                    _fieldOffsetZeroPointY = (Double)(value);
                    value = origOffsetZeroPointY;
                    break;
                case Types.PropertyId.LinearReserveType_Color:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + (propertyId) + "] Value ] [" + _fieldColor +
                        "] Orig Value = [" + (value) + "].", "Undo");
                    Object origColor = _fieldColor;
                    // Colour is undone like any other field, although update notifications set it
                    // without a version.
                    _fieldColor = (System.Drawing.Color)(value);
                    value = origColor;
                    break;
                case Types.PropertyId.LinearReserveType_ConsiderComponentHeight:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + (propertyId) + "] Value ] [" + _fieldConsiderComponentHeight +
                        "] Orig Value = [" + (value) + "].", "Undo");
                    Object origConsiderComponentHeight = _fieldConsiderComponentHeight;
                    _fieldConsiderComponentHeight = (Boolean)(value);
                    value = origConsiderComponentHeight;
                    break;
                case Types.PropertyId.LinearReserveType_DefaultFeederSpeedProfile:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + (propertyId) + "] Value ] [" + _fieldDefaultFeederSpeedProfile +
                        "] Orig Value = [" + (value) + "].", "Undo");
                    Object origDefaultFeederSpeedProfile = _fieldDefaultFeederSpeedProfile;
                    _fieldDefaultFeederSpeedProfile = (Int32)(value);
                    value = origDefaultFeederSpeedProfile;
                    break;
                case Types.PropertyId.LinearReserveType_PickUpPlaceX:
                    Common.Proxy.Logging.Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + (propertyId) + "] Value ] [" + _fieldPickUpPlaceX +
                        "] Orig Value = [" + (value) + "].", "Undo");
                    Object origPickUpPlaceX = _fieldPickUpPlaceX;
                    _fieldPickUpPlaceX = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.PickUpPlaceX)(value);
                    value = origPickUpPlaceX;
                    break;
                default:
                    // BaseTypeID, Receptacle and the collections have no case here. The custom
                    // hook returns the value to store back into the record.
                    value = OnCustomUndo(propertyId, value);
                    break;
            }
            // Writes the swapped-out value back, which turns this undo record into its own redo.
            undoProperty.Value = value;
        }

        /// <summary>Recursive search for an object in a hierarchy given its OID. This function should be 
        /// called by subclasses to search for a child object if a match wasn't found for the owner object.
        /// </summary>
        /// <param name="Architecture.Interfaces.IObject">
        /// Type:null
        /// Returns this object if OID matches, referenced object or null if not found.
        /// </param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        override public Architecture.Interfaces.IObject InternalFindObject(System.Int32 nOid)
        {
            // Widens to long and uses the long overload.
            return InternalFindObject((System.Int64)nOid);//upcast because of long oids
        }
        /// <summary>Recursive search for an object in a hierarchy given its OID. This function should be 
        /// called by subclasses to search for a child object if a match wasn't found for the owner object.
        /// </summary>
        /// <param name="Architecture.Interfaces.IObject">
        /// Type:null
        /// Returns this object if OID matches, referenced object or null if not found.
        /// </param>
        override public Architecture.Interfaces.IObject InternalFindObject(System.Int64 nOid)
        {
            try
            {
                // Matches this object first, then goes to InternalFindSubObject. The three child
                // fields are not searched directly here.
                return (OID_Long == nOid) ? this : InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog(
                                "LinearReserveType.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>Recursive search for an object in a hierarchy given its OID. This function should be 
        /// called by subclasses to search for a child object if a match wasn't found for the owner object.
        /// </summary>
        /// <param name="Architecture.Interfaces.IObject">
        /// Type:null
        /// Returns this object if OID matches, referenced object or null if not found.
        /// </param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        override public Architecture.Interfaces.IObject InternalFindObjectDeep(System.Int32 nOid)
        {
            // Widens to long and calls the deep overload.
            return InternalFindObjectDeep((System.Int64)nOid);//upcast because of long oids
        }
        /// <summary>Recursive search for an object in a hierarchy given its OID. This function should be 
        /// called by subclasses to search for a child object if a match wasn't found for the owner object.
        /// </summary>
        /// <param name="Architecture.Interfaces.IObject">
        /// Type:null
        /// Returns this object if OID matches, referenced object or null if not found.
        /// </param>
        override public Architecture.Interfaces.IObject InternalFindObjectDeep(System.Int64 nOid)
        {
            try
            {
                Architecture.Interfaces.IObject temp = null;

                // This object's own OID matches before any child is looked at.
                if (OID_Long == nOid)
                {
                    return this;
                }

                // Each child is tested in two steps: first its own OID, then a recursive deep
                // search inside it.
                if (_fieldReceptacleLocations != null)
                {
                    if (_fieldReceptacleLocations.OID_Long == nOid)
                    {
                        return _fieldReceptacleLocations;
                    }
                    // The cast to InternalIObject reaches the internal search methods that the
                    // public type does not show.
                    temp = ((Architecture.Interfaces.InternalIObject)_fieldReceptacleLocations).InternalFindObjectDeep(nOid);
                    if (temp != null)
                    {
                        return temp;
                    }
                }
                if (_fieldPickUpPlaceYRules != null)
                {
                    if (_fieldPickUpPlaceYRules.OID_Long == nOid)
                    {
                        return _fieldPickUpPlaceYRules;
                    }
                    temp = ((Architecture.Interfaces.InternalIObject)_fieldPickUpPlaceYRules).InternalFindObjectDeep(nOid);
                    if (temp != null)
                    {
                        return temp;
                    }
                }
                // The receptacle is searched last of the three children, so a duplicate OID
                // resolves to whichever child comes first.
                if (_fieldReceptacle != null)
                {
                    if (_fieldReceptacle.OID_Long == nOid)
                    {
                        return _fieldReceptacle;
                    }
                    temp = ((Architecture.Interfaces.InternalIObject)_fieldReceptacle).InternalFindObjectDeep(nOid);
                    if (temp != null)
                    {
                        return temp;
                    }
                }
                // The hook's result, possibly null, is returned when no child matched.
                temp = OnInternalFindObjectDeep(nOid);
                return temp;
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog(
                                "LinearReserveType.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary> Method LinearReserveType.InternalFindServerObject.</summary>
        /// <param name="nServerObjectId">
        /// Type:
        /// Id of server object to find
        /// </param>
        /// <returns>
        /// Type:Architecture.Interfaces.IObject
        /// or null if not found.
        /// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        override public Architecture.Interfaces.IObject InternalFindServerObject(System.Int32 nServerObjectId)
        {
            // Widens to long and uses the long overload.
            return InternalFindServerObject((System.Int64)nServerObjectId);//upcast because of long oids
        }
        /// <summary> Method LinearReserveType.InternalFindServerObject.</summary>
        /// <param name="nServerObjectId">
        /// Type:
        /// Id of server object to find
        /// </param>
        /// <returns>
        /// Type:Architecture.Interfaces.IObject
        /// or null if not found.
        /// </returns>
        override public Architecture.Interfaces.IObject InternalFindServerObject(System.Int64 nServerObjectId)
        {
            try
            {
                Architecture.Interfaces.IObject temp = null;

                // This object matches first. The children are then searched only through their own
                // InternalFindServerObject.
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }
                // Same child order as the deep search, but without checking the container's own
                // OID first.
                if (_fieldReceptacleLocations != null)
                {

                    temp = ((Architecture.Interfaces.InternalIObject)_fieldReceptacleLocations).InternalFindServerObject(nServerObjectId);
                    if (temp != null)
                    {
                        return temp;
                    }
                }
                if (_fieldPickUpPlaceYRules != null)
                {

                    temp = ((Architecture.Interfaces.InternalIObject)_fieldPickUpPlaceYRules).InternalFindServerObject(nServerObjectId);
                    if (temp != null)
                    {
                        return temp;
                    }
                }
                if (_fieldReceptacle != null)
                {

                    temp = ((Architecture.Interfaces.InternalIObject)_fieldReceptacle).InternalFindServerObject(nServerObjectId);
                    if (temp != null)
                    {
                        return temp;
                    }
                }
                // The hook decides the result when nothing else matched.
                temp = OnInternalFindServerObject(nServerObjectId);
                return temp;
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog(
                                "LinearReserveType.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary> Method LinearReserveType.InternalGetChildServerObjects.</summary>
        /// <param name="bOnlyIncludeLoaded">
        /// Type:System.Boolean
        /// If true, this will only return server objects that have been loaded.
        /// </param>
        /// <param name="nHierarchyLevel">
        /// Type:System.Int32
        /// This value increment at each level of recursion starting at 0
        /// </param>
        /// <param name="dictServerObjects">
        /// Type:Dictionary((Architecture.BaseClasses.ServerObjectBase),(System.Int32))
        /// A dictionary object is passed in to accumulate all the child server objects
        /// </param>
        public override void InternalGetChildServerObjects(System.Boolean bOnlyIncludeLoaded, System.Int32 nHierarchyLevel, System.Collections.Generic.Dictionary<Architecture.BaseClasses.ServerObjectBase, System.Int32> dictServerObjects)
        {
            try
            {
                // Raised once before going down, so children called from level 0 receive level 1.
                nHierarchyLevel++;
                // Children that are resource objects are skipped, so their server objects are not
                // collected through this object.
                if ((_fieldReceptacleLocations != null) && (!_fieldReceptacleLocations.IsResourceObject))
                {

                    ((Architecture.Interfaces.InternalIObject)_fieldReceptacleLocations).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((_fieldPickUpPlaceYRules != null) && (!_fieldPickUpPlaceYRules.IsResourceObject))
                {

                    ((Architecture.Interfaces.InternalIObject)_fieldPickUpPlaceYRules).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                if ((_fieldReceptacle != null) && (!_fieldReceptacle.IsResourceObject))
                {

                    ((Architecture.Interfaces.InternalIObject)_fieldReceptacle).InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                }
                // The hook receives the raised level, just as the children do.
                OnInternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog(
                                "LinearReserveType.InternalGetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary> Method LinearReserveType.InternalGetChildSubObjects.</summary>
        /// <param name="List">
        /// Type:List
        ///  of type Architecture.Interfaces.IObject
        /// All child subobjects of type Architecture.Interfaces.IObject are placed in here.
        /// </param>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Architecture.Interfaces.IObject> childObjects)
        {
            try
            {
                // Only children that are neither resource nor named objects are walked.
                if ((_fieldReceptacleLocations != null) && (!_fieldReceptacleLocations.IsResourceObject) && (!_fieldReceptacleLocations.IsNamedObject))
                {

                    ((Architecture.Interfaces.InternalIObject)_fieldReceptacleLocations).InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldPickUpPlaceYRules != null) && (!_fieldPickUpPlaceYRules.IsResourceObject) && (!_fieldPickUpPlaceYRules.IsNamedObject))
                {

                    ((Architecture.Interfaces.InternalIObject)_fieldPickUpPlaceYRules).InternalGetChildSubObjects(childObjects);
                }
                if ((_fieldReceptacle != null) && (!_fieldReceptacle.IsResourceObject) && (!_fieldReceptacle.IsNamedObject))
                {

                    ((Architecture.Interfaces.InternalIObject)_fieldReceptacle).InternalGetChildSubObjects(childObjects);
                }
                // The hook adds any extra sub-objects after the three fields are handled.
                OnInternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog(
                                "LinearReserveType.InternalGetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary> Method LinearReserveType.InternalIsReferencedInHierarchy.</summary>
        /// <returns>
        /// Type:System.Boolean
        /// True if OID found, otherwise false.
        /// </returns>
        /// <param name="OID">
        /// Type:
        /// of to find in hierarchy.
        /// </param>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        override public System.Boolean InternalIsReferencedInHierarchy(System.Int32 nOid)
        {
            // Widens to long and uses the long overload.
            return InternalIsReferencedInHierarchy((System.Int64)nOid);//upcast because of long oids
        }
        /// <summary> Method LinearReserveType.InternalIsReferencedInHierarchy.</summary>
        /// <returns>
        /// Type:System.Boolean
        /// True if OID found, otherwise false.
        /// </returns>
        /// <param name="OID">
        /// Type:
        /// of to find in hierarchy.
        /// </param>
        override public System.Boolean InternalIsReferencedInHierarchy(System.Int64 nOid)
        {
            try
            {
                // Same order as InternalFindObjectDeep: self, container OID, inside the container,
                // for each child in turn, but it returns a boolean.
                if (OID_Long == nOid)
                {
                    return true;
                }

                if (_fieldReceptacleLocations != null)
                {
                    if (_fieldReceptacleLocations.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Architecture.Interfaces.InternalIObject)_fieldReceptacleLocations).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldPickUpPlaceYRules != null)
                {
                    if (_fieldPickUpPlaceYRules.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Architecture.Interfaces.InternalIObject)_fieldPickUpPlaceYRules).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldReceptacle != null)
                {
                    if (_fieldReceptacle.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Architecture.Interfaces.InternalIObject)_fieldReceptacle).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // Falls back to the custom hook when no child contained the OID.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog(
                                "LinearReserveType.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}

/*
 * Mirrors one nozzle magazine type held by a remote service as a client-side proxy whose public
 * properties are read-only copies of a data contract. Instances are filled through the internal
 * constructors, the batch LoadObjects or Reload, all of which end in LoadData; a deserialized
 * instance is instead reattached in OnDeserialization. LoadData copies values, registers the proxy
 * in the session's object cache and builds child proxies for the fiducial, draw points and
 * receptacles. Each remote call runs the same retry loop under LockObject, which probes service
 * liveness first and hands communication failures to ReliableChannelHelper. The find and hierarchy
 * methods search this object, then the fiducial, then both dictionaries, then a subclass hook.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Security.Principal;
using System.ServiceModel;

using DataContracts = Cyretix.As.Oib.SiplacePro.Contracts.Data;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Log = Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using ProxyObjects = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Marked serializable; a deserialized instance does not pass through LoadData but is
    /// reattached to a session in OnDeserialization.
    /// </summary>
    [Serializable]
    public sealed class NozzleMagazineType
        : ProxyArch.BaseClasses.StaticObjectBase
        , IDeserializationCallback
        , ProxyArch.Interfaces.IProxy
        , ProxyArch.Interfaces.IUndo
    {
        /// <summary>
        /// Read-only like the other model properties here: its backing field is written only by
        /// LoadData, which casts the contract's integer NozzleSort_Int to the enum, so an integer
        /// with no named member is stored as is.
        /// </summary>
        [DefaultValue(Business.Types.NozzleSort.Undefined)]
        [Documentation("Defines family of nozzles used by a specified nozzle magazine. (7xx, 8xx, 4xx, ..)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Business.Types.NozzleSort NozzleSort
        {
            get { return _fieldNozzleSort; }
        }
private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.NozzleSort _fieldNozzleSort;

        /// <summary>
        /// Null when the loaded contract carried no fiducial; otherwise a non-server proxy whose
        /// parent is this magazine type, reused across loads while its OID and object type stay the
        /// same.
        /// </summary>
        [Documentation("Links to a system-defined non-server Fiducial object useful for working with fiducials on SIPLACE placement machines only  (e.g., feeder fiducials).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Aggregate)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Fiducial Fiducial
        {
            get { return _fieldFiducial; }
        }
private Fiducial _fieldFiducial;

        [DefaultValue((string)null)]
        [Documentation("Changes an object's color in SIPLACE Pro Desk.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Color Color
        {
            get { return _fieldColor; }
        }
private System.Drawing.Color _fieldColor;

        /// <summary>
        /// Holds the value from the last LoadData; GetSize asks the service instead of reading this
        /// field.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("X dimension of an object (in mm's).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeX
        {
            get { return _fieldSizeX; }
        }
private double _fieldSizeX;

        [DefaultValue(0)]
        [Documentation("Y dimension of an object (in mm's).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeY
        {
            get { return _fieldSizeY; }
        }
private double _fieldSizeY;

        /// <summary>
        /// Holds the value from the last LoadData; GetOffsetZeroPoint fetches the pair from the
        /// service on each call.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointX
        {
            get { return _fieldOffsetZeroPointX; }
        }
private double _fieldOffsetZeroPointX;

        [DefaultValue(0)]
        [Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the X coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointY
        {
            get { return _fieldOffsetZeroPointY; }
        }
private double _fieldOffsetZeroPointY;

        /// <summary>
        /// LoadData replaces this dictionary with a new instance on every load, so a reference
        /// obtained before a reload keeps pointing to the old dictionary and its old points.
        /// </summary>
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
        [CollectionType("Point3d", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object)]
        [Documentation("Read only.  Additional drawing points to display referenced object in SIPLACE Pro Desk.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ProxyArch.Collections.DictionaryProxy<int, Point3d> DrawPoints
        {
            get { return _fieldDrawPoints; }
        }
private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, Point3d> _fieldDrawPoints;

        /// <summary>
        /// Rebuilt on every LoadData like DrawPoints; its values come from the static non-server
        /// helper rather than the one used for points, and each receives the dictionary as its
        /// parent.
        /// </summary>
        [CollectionType("int", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Int)]
        [CollectionType("ReceptacleNC", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject)]
        [Documentation("Links to a list of nozzle magazine receptacles.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Collection)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ProxyArch.Collections.DictionaryProxy<int, ReceptacleNC> ReceptacleNCs
        {
            get { return _fieldReceptacleNCs; }
        }
private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.DictionaryProxy<int, ReceptacleNC> _fieldReceptacleNCs;

        [DefaultValue(false)]
        [Documentation("Determine if the nozzle configuration can be setup per pocket.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool NozzlePerReceptacle
        {
            get { return _fieldNozzlePerReceptacle; }
        }
private System.Boolean _fieldNozzlePerReceptacle;

        [DefaultValue(0)]
        [Documentation("Holds the Identifier for the Magazine Type which is used at the Station.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int MCNumber
        {
            get { return _fieldMCNumber; }
        }
private System.Int32 _fieldMCNumber;

        #region Constructors & Deserializers

        /// <summary>
        /// Parameterless constructor; it marks the instance as loaded without contacting the
        /// service or copying any contract.
        /// </summary>
        public NozzleMagazineType()
        {
            IsLoaded = true;
        }

        /// <summary>
        /// Runs after the object graph has been deserialized: it attaches the session set aside for
        /// deserialization, registers the object in the cache when a session exists and it is a
        /// resource object, then restores parent links. The session is set first because the
        /// registration reads _session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(ProxyArch.Objects.Session.InitializingSessionForDeserialization);

            if (_session != null && IsResourceObject)
            {
                // Registered here as a static object, whereas LoadData registers through
                // AddNamedObject.
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }

            SetParentsAfterDeserialization();
        }
        #endregion

        #region internal Constructors and Loader
        /// <summary>
        /// The base constructor receives the session first; Load and LoadData then read
        /// SessionInstance for the channel, the cache and the retry limit.
        /// </summary>
        internal NozzleMagazineType(long nOid, ProxyArch.Objects.Session session)
            : base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Loads by path; see Load(string) for how its retry loop differs from the OID loader.
        /// </summary>
        internal NozzleMagazineType(string strPath, ProxyArch.Objects.Session session)
            : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// Builds the proxy straight from a contract already fetched, with no remote call;
        /// LoadObjects uses this for its batch results.
        /// </summary>
        internal NozzleMagazineType(DataContracts.Business.Objects.NozzleMagazineType data, ProxyArch.Objects.Session session)
            : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// Accepts the base contract type and casts it; any other contract type raises
        /// InvalidCastException here, and a null data reaches LoadData, which dereferences it when
        /// logging.
        /// </summary>
        internal NozzleMagazineType(DataContracts.Architecture.BaseClasses.NamedObjectBase data, ProxyArch.Objects.Session session)
            : base(session)
        {
            LoadData((DataContracts.Business.Objects.NozzleMagazineType)data);
        }

        /// <summary>
        /// Returns a map from OID to proxy, taking cached proxies first and fetching only the rest
        /// in one LoadMultiple call. Example: ids [5, 7, 9] with 7 cached yields {7} from the
        /// cache, leaves the caller's list as [5, 9], and requests only those two. The caller's
        /// list is modified. If the retry loop ends without a successful call, only the cached
        /// entries are returned.
        /// </summary>
        internal static Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase> LoadObjects(List<long> idsOfObjects, ProxyArch.Objects.Session session)
        {
            var resultList = new Dictionary<long, ProxyArch.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
            Dictionary<long, DataContracts.Business.Objects.NozzleMagazineType> dataObjects = null;
            //Get all object from the ObjectCache if available
            #region Try to load objects from object cache
            foreach (long oid in idsOfObjects)
            {
                // The as-cast yields null both for a cache miss and for a cached object of another
                // type; both count as not cached. A cached id that appears twice in the list makes
                // the Add below throw ArgumentException.
                var o = session.ObjectCache.GetServerObject(oid) as NozzleMagazineType;
                if (o != null)
                {
                    resultList.Add(oid, o);
                }
            }
            // remove objects already loaded
            foreach (var item in resultList)
            {
                // Removal runs in its own loop because the list cannot be modified while the loop
                // above enumerates it.
                idsOfObjects.Remove(item.Key);
            }
            // all object loaded from cache
            if (idsOfObjects.Count == 0)
            {
                return resultList;
            }
            #endregion

            // Nothing in this method increments the counter; ForceCheckAlive and
            // HandleCommunicationError receive it by ref, and only through them can the loop reach
            // MaxNumberOfRetryAttempts. The other retry loops in this class work the same way.
            int nCurrentRetryCount = 0;
            while (nCurrentRetryCount < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // When the service is known to be down and the session is not initializing,
                    // this pass only probes liveness and the data call waits for a later pass;
                    // during initialization the call is attempted regardless of the flag.
                    if ((!session.IsServiceAlive) && (!session.IsInitializing))
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref nCurrentRetryCount);
                    }
                    else
                    {
                        dataObjects = SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleMagazineType>("INozzleMagazineType", session).LoadMultiple(idsOfObjects);
                        // A successful call marks the service alive again, so later loops skip the
                        // probe.
                        session.IsServiceAlive = true;
                        break;
                    }
                }
                catch (CommunicationException cex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetryCount, cex, session);
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetryCount, sex, session);
                }
                catch (Exception ex)
                {
                    // Exceptions other than communication and socket errors are not retried: they
                    // are logged and rethrown at once.
                    Log.Logger.DoLog("NozzleMagazineType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!", Log.Logger.LogLevel.Error, ex);
                    throw;
                }
            }

            if (dataObjects != null)
            {
                foreach (KeyValuePair<long, DataContracts.Business.Objects.NozzleMagazineType> item in dataObjects)
                {
                    // Entries whose contract is null are skipped, so such an OID is absent from
                    // the result rather than mapped to null.
                    if (item.Value != null)
                    {
                        // Each new proxy registers itself in the object cache through LoadData.
                        NozzleMagazineType o = new NozzleMagazineType(item.Value, session);
                        resultList.Add(item.Key, o);
                    }
                }
            }

            return resultList;
        }

        #endregion

        #region private Load function

        /// <summary>
        /// Fetches the contract by OID under LockObject and loads it. If the loop ends through the
        /// counter, LoadData is never called and the fields keep their previous values.
        /// </summary>
        private void Load(long nOid)
        {
            int nCurrentRetryCount = 0;

            lock (LockObject)
            {
                while (nCurrentRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCurrentRetryCount);
                        }
                        else
                        {
                            // A successful load returns from the whole method, which also releases
                            // the lock.
                            LoadData(GetChannel().LoadNi_Long(nOid));
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetryCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetryCount, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Log.Logger.DoLog("NozzleMagazineType.Load(long nOid): Got exception!", Log.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the OID loader, this loop does not check IsServiceAlive first: every pass calls
        /// the service directly, and only failures routed to HandleCommunicationError advance the
        /// counter.
        /// </summary>
        private void Load(string strPath)
        {
            int nCurrentRetryCount = 0;

            lock (LockObject)
            {
                while (nCurrentRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        LoadData(GetChannel().LoadNi(strPath));
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetryCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetryCount, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Log.Logger.DoLog("NozzleMagazineType.Load(string strPath): Got exception!", Log.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        #endregion

        #region LoadData functions

        /// <summary>
        /// Entry point for base-class code holding a general contract; a contract of any other
        /// type, or null, is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(DataContracts.Architecture.BaseClasses.ObjectBase data)
        {
            DataContracts.Business.Objects.NozzleMagazineType derivedType = data as DataContracts.Business.Objects.NozzleMagazineType;
            if (derivedType != null)
            {
                LoadData(derivedType);
            }
        }

        /// <summary>
        /// Copies a contract into this proxy under LockObject. IsLoaded is cleared for the duration
        /// and set again only at the very end, so an exception midway leaves the object marked as
        /// not loaded. The data object itself is modified when its OID is remapped.
        /// </summary>
        internal void LoadData(DataContracts.Business.Objects.NozzleMagazineType data)
        {
            lock (LockObject)
            {
                Log.Logger.DoLog("Loading NozzleMagazineType with OID: {0}", data.OID_Long);
                // When both flags are already true the call returns before touching any field;
                // this holds for every caller, Reload included.
                if ((IsLoaded) && (IsResourceObject))
                {
                    return; // Already loaded
                }
                IsLoaded = false;

                #region Map OIDs
                // A negative OID found in the session's MapOids is replaced by its mapped value
                // before use, e.g. a contract carrying -3 with MapOids[-3] = 1042 is stored and
                // cached as 1042. Negative OIDs without a mapping are kept as they are.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                #endregion

                #region Set Oid
                SetOid(data.OID_Long);
                #endregion

                #region Setting the Values
                // The base class loads its shared members first; the fields below are then copied
                // one for one from the contract.
                base.LoadData(data);
                _fieldNozzleSort = (Business.Types.NozzleSort)data.NozzleSort_Int;
                _fieldColor = data.Color;
                _fieldSizeX = data.SizeX;
                _fieldSizeY = data.SizeY;
                _fieldOffsetZeroPointX = data.OffsetZeroPointX;
                _fieldOffsetZeroPointY = data.OffsetZeroPointY;
                _fieldNozzlePerReceptacle = data.NozzlePerReceptacle;
                _fieldMCNumber = data.MCNumber;
                // The object is flagged as a resource object and cached under its final OID before
                // any child is built, so the cache entry already exists while the children are
                // created.
                SetAsResourceObject();
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);
                #endregion
                #region Parse reference Fiducial
                if (data.Fiducial != null)
                {
                    // The existing fiducial proxy is reused and reloaded in place only when both
                    // OID and object type match; otherwise a proxy is fetched or created with this
                    // object as its parent.
                    if (_fieldFiducial != null && _fieldFiducial.OID_Long == data.Fiducial.OID_Long && _fieldFiducial.ObjectType == (ObjectType)data.Fiducial.ObjectType_Int)
                    {
                        _fieldFiducial.LoadData(data.Fiducial);
                    }
                    else
                    {
                        _fieldFiducial = ObjectInstanceHelper.GetOrCreateNonserver<DataContracts.Business.Objects.Fiducial, Fiducial>(SessionInstance, data.Fiducial, this);
                    }
                }
                else
                {
                    _fieldFiducial = null;
                }
                #endregion
                #region Parse _fieldDrawPoints

                // A fresh dictionary is created on every load, so points from an earlier load
                // never carry over; the single-element flag list is passed through as given.
                List<bool> argsDrawPoints = new List<bool>();
                argsDrawPoints.Add(false);
                _fieldDrawPoints = new Architecture.Collections.DictionaryProxy<int, Point3d>(SessionInstance, this, false, argsDrawPoints);

                if (data.DrawPoints != null)
                {
                    foreach (KeyValuePair<int, DataContracts.Business.Objects.Point3d> itemDrawPoints in data.DrawPoints)
                    {
                        int dataKeyDrawPoints = itemDrawPoints.Key;
                        DataContracts.Business.Objects.Point3d dataValDrawPoints = itemDrawPoints.Value;
                        // Each point proxy gets the dictionary, not this object, as its parent.
                        Point3d valDrawPoints = ObjectInstanceHelper.GetOrCreateNonserver<DataContracts.Business.Objects.Point3d, Point3d>(SessionInstance, dataValDrawPoints, _fieldDrawPoints);
                        _fieldDrawPoints.AddInternal(dataKeyDrawPoints, valDrawPoints);
                    }
                }
                #endregion
                #region Parse _fieldReceptacleNCs

                List<bool> argsReceptacleNCs = new List<bool>();
                argsReceptacleNCs.Add(false);
                _fieldReceptacleNCs = new Architecture.Collections.DictionaryProxy<int, ReceptacleNC>(SessionInstance, this, false, argsReceptacleNCs);

                if (data.ReceptacleNCs != null)
                {
                    foreach (KeyValuePair<int, DataContracts.Business.Objects.ReceptacleNC> itemReceptacleNCs in data.ReceptacleNCs)
                    {
                        int dataKeyReceptacleNCs = itemReceptacleNCs.Key;
                        DataContracts.Business.Objects.ReceptacleNC dataValReceptacleNCs = itemReceptacleNCs.Value;
                        // Receptacles use the static variant of the helper, unlike the points
                        // above.
                        ReceptacleNC valReceptacleNCs = ObjectInstanceHelper.GetOrCreateStaticNonserver<DataContracts.Business.Objects.ReceptacleNC, ReceptacleNC>(SessionInstance, dataValReceptacleNCs, _fieldReceptacleNCs);
                        _fieldReceptacleNCs.AddInternal(dataKeyReceptacleNCs, valReceptacleNCs);
                    }
                }
                #endregion

                // The object type is set before OnLoadDataComplete runs, so the completion hook
                // sees the final type.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.NozzleMagazineType);
                OnLoadDataComplete(data);
                IsLoaded = true;
            }
        }
        #endregion
       
        /// <summary>
        /// Fetches the current contract for this object's OID and passes it to LoadData, with the
        /// same retry loop as Load(long). Whether any field changes depends on LoadData's early
        /// return for loaded resource objects.
        /// </summary>
        public override void Reload()
        {
            int nCurrentRetryCount = 0;

            lock (LockObject)
            {
                while (nCurrentRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCurrentRetryCount);
                        }
                        else
                        {
                            DataContracts.Business.Objects.NozzleMagazineType data = GetChannel().LoadNi_Long(OID_Long);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            return;
                        }
                    }
                    catch (CommunicationException cex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetryCount, cex, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException sex)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetryCount, sex, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Log.Logger.DoLog("NozzleMagazineType.Reload(): Got exception!", Log.Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }
        /// <summary>
        /// Asks the service for the size on each call instead of returning SizeX and SizeY. Both
        /// outputs are zeroed first, which also meets C#'s rule that out parameters are assigned on
        /// every path; if the retry loop ends without a successful call they stay 0.
        /// </summary>
        public void GetSize(out double pdX, out double pdY)
        {
            try
            {
                double dX = 0;
                double dY = 0;
                pdX = 0;
                pdY = 0;

                int nCurrentRetryCount = 0;

                lock (LockObject)
                {
                    while (nCurrentRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        // Only communication and socket errors are handled per attempt; anything
                        // else leaves the loop and reaches the outer catch, which logs and
                        // rethrows.
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCurrentRetryCount);
                            }
                            else
                            {
                                GetChannel().GetSize_Long(OID_Long, out dX, out dY);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetryCount, sex, SessionInstance);
                        }
                    }
                }

                // The results are copied out only after the lock has been released.
                pdX = dX;
                pdY = dY;
            }
            catch (Exception ex)
            {
                Log.Logger.DoLog("NozzleMagazineType.GetSize(): Got exception!", Log.Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Same pattern as GetSize, but for the zero-point offset; OffsetZeroPointX and
        /// OffsetZeroPointY hold only the values from the last load.
        /// </summary>
        public void GetOffsetZeroPoint(out double pdX, out double pdY)
        {
            try
            {
                double dX = 0;
                double dY = 0;
                pdX = 0;
                pdY = 0;

                int nCurrentRetryCount = 0;

                lock (LockObject)
                {
                    while (nCurrentRetryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if ((!SessionInstance.IsServiceAlive) && (!SessionInstance.IsInitializing))
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nCurrentRetryCount);
                            }
                            else
                            {
                                GetChannel().GetOffsetZeroPoint_Long(OID_Long, out dX, out dY);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException cex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetryCount, cex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException sex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nCurrentRetryCount, sex, SessionInstance);
                        }
                    }
                }

                pdX = dX;
                pdY = dY;
            }
            catch (Exception ex)
            {
                Log.Logger.DoLog("NozzleMagazineType.GetOffsetZeroPoint(): Got exception!", Log.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #region GetChannel
 
        /// <summary>
        /// Looks up the typed service channel for this object's session by contract name; every
        /// remote call in this class goes through it, except LoadObjects, which does the same
        /// lookup with an explicit session.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleMagazineType GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleMagazineType>("INozzleMagazineType", SessionInstance);
        }
     
        #endregion

        /// <summary>
        /// Exposes the raw service channel through IProxy; each call performs a fresh GetChannel
        /// lookup.
        /// </summary>
        object ProxyArch.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        #region Find functions
        /// <summary>
        /// Each obsolete int overload widens the OID to long and forwards, so both overloads give
        /// identical results for any int value.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObject(int nOid)
        {
            return this.FindObject((long)nOid);
        }

        /// <summary>
        /// Wrapper around InternalFindObject that adds logging. The finally block runs even when an
        /// exception is propagating; foundObject is then still null, so "did not find" is written.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObject(long nOid)
        {
            ProxyArch.Interfaces.IObject foundObject = null;
            if (Log.Logger.IsDebugEnabled)
            {
                Log.Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            }
            try
            {
                foundObject = InternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Log.Logger.DoLog("NozzleMagazineType.FindObject(): Got exception!", Log.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Log.Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.ToString());
                }
                else
                {
                    Log.Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same wrapper as FindObject, around the deep search that also walks the fiducial and both
        /// dictionaries.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindObjectDeep(long nOid)
        {
            ProxyArch.Interfaces.IObject foundObject = null;
            if (Log.Logger.IsDebugEnabled)
            {
                Log.Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            }
            try
            {
                foundObject = InternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Log.Logger.DoLog("NozzleMagazineType.FindObjectDeep(): Got exception!", Log.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Log.Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.ToString());
                }
                else
                {
                    Log.Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
            }
        }
        #region Hierarchy  functions
        /// <summary>
        /// Throws for a null dictionary before any logging. The count logged in finally is the
        /// dictionary's size after InternalGetChildServerObjects, which in this class adds nothing.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Log.Logger.IsDebugEnabled)
            {
                Log.Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Log.Logger.DoLog("NozzleMagazineType.GetChildServerObjects(): Got exception!", Log.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Log.Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
            }
        }
        // GetChildSubObjects
        public override void GetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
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
                Log.Logger.DoLog("NozzleMagazineType.GetChildSubObjects(): Got exception!", Log.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Wrapper around InternalFindServerObject with the same logging as FindObject.
        /// </summary>
        public override ProxyArch.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            ProxyArch.Interfaces.IObject foundObject = null;
            if (Log.Logger.IsDebugEnabled)
            {
                Log.Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            }
            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception ex)
            {
                Log.Logger.DoLog("NozzleMagazineType.FindServerObject(): Got exception!", Log.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Log.Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.ToString());
                }
                else
                {
                    Log.Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Wrapper around InternalIsReferencedInHierarchy; if an exception escapes, the result line
        /// in finally logs false.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool result = false;
            if (Log.Logger.IsDebugEnabled)
            {
                Log.Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            }
            try
            {
                result = InternalIsReferencedInHierarchy(nOid);
                return result;
            }
            catch (Exception ex)
            {
                Log.Logger.DoLog("NozzleMagazineType.IsReferencedInHierarchy(): Got exception!", Log.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Log.Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, this.ToString());
            }
        }
        #endregion Hierarchy functions
        #endregion
     
     
        /// <summary>
        /// Handles only the first property of the operation: its id and stored value go through
        /// OnCustomUndo, and the returned value is written back into that property. No field of
        /// this object is assigned here.
        /// </summary>
        void ProxyArch.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            UndoProperty prop = operation[0];
            var t = prop.Id;
            var v = prop.Value;
            v = OnCustomUndo(t, v);
            prop.Value = (object)v;
        }

        #region Internal Find functions

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Checks this object's own OID, then defers to InternalFindSubObject, without the explicit
        /// walk over the fiducial and dictionaries that the deep search does.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // "Myself search"
                if (OID_Long == nOid)
                {
                    return this;
                }
                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                Log.Logger.DoLog("NozzleMagazineType.InternalFindObject(): Got exception!", Log.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Depth-first search that returns the first match in a fixed order: this object, the
        /// fiducial, DrawPoints, ReceptacleNCs, then the OnInternalFindObjectDeep hook. Each child
        /// is compared by its own OID before its subtree is searched. Example: if the fiducial's
        /// subtree and a receptacle both held OID 12, the fiducial's match would be returned.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                ProxyArch.Interfaces.IObject foundObject = null;

                #region Myself search
                if (OID_Long == nOid)
                {
                    return this;
                }
                #endregion

                #region Single child object search
                // Null children are skipped, which happens when the contract had no fiducial or
                // before the first load.
                if (this._fieldFiducial != null)
                {
                    if ((this._fieldFiducial.OID_Long == nOid))
                    {
                        return _fieldFiducial;
                    }
                    foundObject = ((InternalIObject)_fieldFiducial).InternalFindObjectDeep(nOid);
                    if (foundObject != null) { return foundObject; }
                }
                #endregion

                #region Dictionary search

                #region Check if it Dictionary
                if (this._fieldDrawPoints != null)
                {
                    if ((this._fieldDrawPoints.OID_Long == nOid))
                    {
                        return this._fieldDrawPoints;
                    }
                    foundObject = ((InternalIObject)_fieldDrawPoints).InternalFindObjectDeep(nOid);
                    if (foundObject != null) { return foundObject; }
                }
                #endregion

                #region Check if it Dictionary
                if (this._fieldReceptacleNCs != null)
                {
                    if ((this._fieldReceptacleNCs.OID_Long == nOid))
                    {
                        return this._fieldReceptacleNCs;
                    }
                    foundObject = ((InternalIObject)_fieldReceptacleNCs).InternalFindObjectDeep(nOid);
                    if (foundObject != null) { return foundObject; }
                }
                #endregion

                #endregion

                #region Search sub-classes object
                // Reached only when nothing above matched; its result, possibly null, is returned
                // as is.
                foundObject = this.OnInternalFindObjectDeep(nOid);
                #endregion

                return foundObject;
            }
            catch (Exception ex)
            {
                Log.Logger.DoLog("NozzleMagazineType.InternalFindObjectDeep(): Got exception!", Log.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Follows the same order as the deep search, but never compares a child's OID directly;
        /// each child decides through its own InternalFindServerObject whether it or something
        /// below it matches.
        /// </summary>
        public override ProxyArch.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                ProxyArch.Interfaces.IObject foundObject = null;

                #region Myself search
                if (OID_Long == nServerObjectId)
                {
                    return this;
                }
                #endregion

                #region Single child object search
                if (this._fieldFiducial != null)
                {
                    foundObject = ((InternalIObject)_fieldFiducial).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null) { return foundObject; }
                }
                #endregion

                #region Dictionary search

                #region Check if it Dictionary
                if (this._fieldDrawPoints != null)
                {
                    foundObject = ((InternalIObject)_fieldDrawPoints).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null) { return foundObject; }
                }
                #endregion

                #region Check if it Dictionary
                if (this._fieldReceptacleNCs != null)
                {
                    foundObject = ((InternalIObject)_fieldReceptacleNCs).InternalFindServerObject(nServerObjectId);
                    if (foundObject != null) { return foundObject; }
                }
                #endregion

                #endregion

                #region Search sub-classes object
                foundObject = this.OnInternalFindServerObject(nServerObjectId);
                #endregion

                return foundObject;
            }
            catch (Exception ex)
            {
                Log.Logger.DoLog("NozzleMagazineType.InternalFindServerObject(): Got exception!", Log.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ProxyArch.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {

        }

        public override void InternalGetChildSubObjects(List<ProxyArch.Interfaces.IObject> childObjects)
        {

        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Mirrors InternalFindObjectDeep but answers only whether the OID occurs: true for this
        /// object, for the fiducial or either dictionary themselves, or for anything below them;
        /// otherwise the subclass hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                #region Myself search
                if (OID_Long == nOid)
                {
                    return true;
                }
                #endregion

                #region Single child object search
                if (this._fieldFiducial != null)
                {
                    if ((this._fieldFiducial.OID_Long == nOid))
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldFiducial).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                #endregion

                #region Dictionary search

                #region Check if it Dictionary
                if (this._fieldDrawPoints != null)
                {
                    if ((this._fieldDrawPoints.OID_Long == nOid))
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldDrawPoints).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                #endregion

                #region Check if it Dictionary
                if (this._fieldReceptacleNCs != null)
                {
                    if ((this._fieldReceptacleNCs.OID_Long == nOid))
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldReceptacleNCs).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                #endregion

                #endregion

                // Reached only when none of the explicit checks above matched.
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Log.Logger.DoLog("NozzleMagazineType.InternalIsReferencedInHierarchy(): Got exception!", Log.Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
       
       
       
    }
}

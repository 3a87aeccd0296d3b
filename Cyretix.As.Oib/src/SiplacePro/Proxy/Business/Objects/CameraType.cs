using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>The camera type</summary>
    /// <remarks><para>Changes which affect the behavior of the set methods of the properties of this type, must be marked accordingly in the service interface type (e.g. {MES}ICameraType) too!</para></remarks>
    [Serializable]
    public sealed class CameraType : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.StaticObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>Backing store for the <see cref="ID"/> property (read-only).</summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraType _fieldID;
        
        /// <summary>Backing store for the <see cref="FieldOfViewX"/> property (read-only).</summary>
        private double _fieldFieldOfViewX = 0;
        
        /// <summary>Backing store for the <see cref="FieldOfViewY"/> property (read-only).</summary>
        private double _fieldFieldOfViewY = 0;
        
        /// <summary>Backing store for the <see cref="MaxSizeX"/> property (read-only).</summary>
        private double _fieldMaxSizeX = 0;
        
        /// <summary>Backing store for the <see cref="MaxSizeY"/> property (read-only).</summary>
        private double _fieldMaxSizeY = 0;
        
        /// <summary>Backing store for the <see cref="MinPitch"/> property (read-only).</summary>
        private double _fieldMinPitch = 0;
        
        /// <summary>Backing store for the <see cref="AssemblyPosition"/> property (read-only).</summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraAssemblyPosition _fieldAssemblyPosition = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraAssemblyPosition.StationAssembled;

        /// <summary>Backing store for the <see cref="FieldOfViewZ"/> property (read-only).</summary>
        private double _fieldFieldOfViewZ = 0;
        
        /// <summary>Backing store for the <see cref="Supports0201"/> property (read-only).</summary>
        private bool _fieldSupports0201 = false;
        
        /// <summary>Backing store for the <see cref="FieldOfViewZOffset"/> property (read-only).</summary>
        private double _fieldFieldOfViewZOffset = 0;
        
        /// <summary>Backing store for the <see cref="FocusHeight"/> property (read-only).</summary>
        private double _fieldFocusHeight = 0;
        
        /// <summary>Backing store for the <see cref="CameraSpecies"/> property (read-only).</summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraSpecies _fieldCameraSpecies;
        
        /// <summary>Backing store for the <see cref="ResolutionX"/> property (read-only).</summary>
        private double _fieldResolutionX = 0;
        
        /// <summary>Backing store for the <see cref="ResolutionY"/> property (read-only).</summary>
        private double _fieldResolutionY = 0;
        
        /// <summary>Backing store for the <see cref="MinBallSize"/> property (read-only).</summary>
        private double _fieldMinBallSize = 0;
        
        /// <summary>Backing store for the <see cref="MinLeadWidth"/> property (read-only).</summary>
        private double _fieldMinLeadWidth = 0;
        
        /// <summary>Backing store for the <see cref="MinBallPitch"/> property (read-only).</summary>
        private double _fieldMinBallPitch = 0;
        
        /// <summary>Backing store for the <see cref="MinLeadPitch"/> property (read-only).</summary>
        private double _fieldMinLeadPitch = 0;
        
        /// <summary>Backing store for the <see cref="Supports01005"/> property (read-only).</summary>
        private bool _fieldSupports01005 = false;
        
        /// <summary>Backing store for the <see cref="BodySizeX"/> property (read-only).</summary>
        private double _fieldBodySizeX = 0;
        
        /// <summary>Backing store for the <see cref="BodySizeY"/> property (read-only).</summary>
        private double _fieldBodySizeY = 0;
        
        /// <summary>Backing store for the <see cref="BodyOffsetX"/> property (read-only).</summary>
        private double _fieldBodyOffsetX = 0;
        
        /// <summary>Backing store for the <see cref="BodyOffsetY"/> property (read-only).</summary>
        private double _fieldBodyOffsetY = 0;
        
        /// <summary>Backing store for the <see cref="Supports03015"/> property (read-only).</summary>
        private bool _fieldSupports03015 = false;
        
        /// <summary>Backing store for the <see cref="SupportedPrecisionClass"/> property (read-only).</summary>
        private int _fieldSupportedPrecisionClass = 0;


        /// <summary>Returns true if supported camera species is Component Sensor.</summary>
        public bool IsComponentSensor
        {
            // Each species check compares a single value, so at most one of these properties is
            // true at a time.
            get
            {
                // The species comes from the loaded data. Before any load it holds the enum's
                // default integer value.
                return _fieldCameraSpecies == Types.CameraSpecies.CompSensor;
            }
        }

        /// <summary>Returns true if supported camera species is Flip Chip.</summary>
        public bool IsFlipChip
        {
            get
            {
                return _fieldCameraSpecies == Types.CameraSpecies.FlipChip;
            }
        }
        /// <summary>Returns true if supported camera species is Co-planarity module.</summary>
        public bool IsCoplanarityModule
        {
            get
            {
                return _fieldCameraSpecies == Types.CameraSpecies.Coplan;
            }
        }
        /// <summary>Returns true if supported camera species is Component.</summary>
        public bool IsComponent
        {
            get
            {
                return _fieldCameraSpecies == Types.CameraSpecies.Component;
            }
        }
        /// <summary>Returns true if camera type is one of printed circuit board cameras.</summary>
        public bool IsPcb
        {
            get
            {
                // Only the two listed camera types count as board cameras. Every other value,
                // including an undefined ID, gives false.
                switch (_fieldID)
                {
                    case Types.CameraType.LpMvs:
                    case Types.CameraType.PcbCam_2000:                                                
                        return true; 
                    default:
                        return false;
                }
            }
        }

        private bool OnSupportsPrecisionClass_IntBusinessRuleCheck(bool ret, Types.PrecisionClass nPrecisionClass)
        {
            return ret;
        }


        /// <summary>Overrides the deserialization callback method.</summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session has to be set before the cache is touched, because the cache belongs to
            // the session. If no session is available for deserialization, the object is not
            // cached, but its parent links are still restored.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {   // if this object is a resource object then the received object needs to be put into the cache
                // Only resource objects are put into the cache here. They go in as static objects,
                // whereas LoadData adds them as named objects.
                _session.ObjectCache.AddStaticObject(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }


        /// <summary>Initializes a new instance of the <see cref="CameraType"/> class (used for serialization).</summary>
        public CameraType()
        {
            // This is a static object. Its data is read from the server when the proxy initialization takes place.
            // Therefore this object is always in a "loaded" state without any object relations to other objects!
            IsLoaded = true;
        }


        /// <summary>Initializes a new instance of the <see cref="CameraType"/> class.</summary>
        /// <param name="nOid">The object identifier.</param>
        /// <param name="session">The session.</param>
        internal CameraType(Int64 nOid, Session session) : base(session)
        {
            // The load runs inside the constructor. A failure that is not a connection error is
            // logged and then thrown, so no instance is created.
            Load(nOid);
        }


        /// <summary>Initializes a new instance of the <see cref="CameraType"/> class.</summary>
        /// <param name="strPath">The string path.</param>
        /// <param name="session">The session.</param>
        internal CameraType(string strPath, Session session) : base(session)
        {
            // Unlike the other loading paths, this one does not check that the service is alive
            // before calling it.
            Load(strPath);
        }


        /// <summary>Initializes a new instance of the <see cref="CameraType"/> class based on already loaded data (e.g. used for live deserialization or reload).</summary>
        /// <param name="data">The object data.</param>
        /// <param name="session">The session.</param>
        internal CameraType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType data, Session session) : base(session)
        {
            LoadData(data);
        }


        /// <summary>Initializes a new instance of the <see cref="CameraType"/> class based on already loaded data (e.g. used for live deserialization or reload).</summary>
        /// <param name="data">The object data.</param>
        /// <param name="session">The session.</param>
        internal CameraType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session)
        {
            // static objects always have an OID
            LoadData((Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType)data);
        }


        /// <summary>Loads a list of proxy objects from an OID list (only non existing objects are loaded).</summary>
        /// <param name="idsOfObjects">The ids of objects to load (only IDs of non-existing objects will be loaded).</param>
        /// <param name="session">The session to use.</param>
        /// <returns>A list of proxy objects.</returns>
        internal static Dictionary<Int64, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> LoadObjects(List<Int64> idsOfObjects, Session session)
        {
            Dictionary<Int64, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> res = new Dictionary<Int64, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase>(idsOfObjects.Count);
            foreach (Int64 id in idsOfObjects)
            { // get object from cache if already there (a hit will increment hit counter in cache)
                // The cache lookup is done with "as", so an entry of another type under the same
                // id counts as a miss and that id is loaded from the server.
                CameraType cached = session.ObjectCache.GetServerObject(id) as CameraType;
                if (cached != null)
                    res.Add(id, cached);
            }
            foreach (KeyValuePair<Int64, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NamedObjectBase> item in res)
            { // remove entry of already created objects from loading list
                // Cache hits are taken out of the caller's own list, so after this method returns
                // that list holds only the ids that were requested from the server. Callers that
                // reuse the list will see it changed.
                idsOfObjects.Remove(item.Key);
            }
            // When every id was found in the cache, no server call is made at all.
            if (idsOfObjects.Count == 0) 
                return res; // all have been re-used from cache

            Dictionary<Int64, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType> objectData = null;
            int i = 0;
            while (i < session.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // The alive check is skipped while the session is still initializing, so the
                    // first calls during startup go straight to the service. ForceCheckAlive
                    // receives the retry counter by reference and is the only thing that moves the
                    // loop forward on this path.
                    if (!session.IsServiceAlive && !session.IsInitializing)
                    {
                        ReliableChannelHelper.ForceCheckAlive(session, ref i);
                        continue;
                    }

                    // A single batched call is made for all ids not found in the cache. A success
                    // marks the service alive again for every other proxy that uses this session.
                    objectData = SessionManager.GetChannel<ICameraType>("ICameraType", session).LoadMultiple(idsOfObjects);
                    session.IsServiceAlive = true;
                    break;
                }
                catch (CommunicationException ce)
                {
                    //Detected connection problems while communicating with the server service.
                    ReliableChannelHelper.HandleCommunicationError(ref i, ce,session);
                }
                catch (System.Net.Sockets.SocketException se)
                {
                    //Detected connection problems while communicating with the server service.
                    ReliableChannelHelper.HandleCommunicationError(ref i, se,session);
                }
                catch (Exception e)
                {
                    Logger.DoLog("CameraType.LoadObjects(List<long> idsOfObjects, ProxyArch.Session session): Got exception!",
                                 Logger.LogLevel.Error, e);
                    throw;
                }
            }
            // objectData stays null if no attempt succeeded, and then only the cached objects are
            // returned. The caller has to check for missing keys and cannot rely on getting an
            // exception in that case.
            if (objectData != null)
            {
                foreach (KeyValuePair<Int64, Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType> pair in objectData)
                {
                    // Entries that come back with null data are left out, so the result can hold
                    // fewer keys than were requested.
                    if (pair.Value != null)
                    {
                        // Each new object loads itself through LoadData, which also adds it to the
                        // session cache. Later calls therefore find it in the cache.
                        CameraType newObj = new CameraType(pair.Value, session);
                        res.Add(pair.Key, newObj);
                    }
                }
            }
            return res;
        }


        /// <summary>Loads the object with the specified identifier.</summary>
        /// <param name="nOid">The object identifier.</param>
        private void Load(Int64 nOid)
        {
            lock (LockObject)
            { // Lock because of event subscription edge
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {   // check if service is alive for real
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        // The data is loaded under LockObject. LoadData takes the same lock again,
                        // which works because Monitor locks can be re-entered by the same thread.
                        LoadData(GetChannel().LoadNi_Long(nOid));
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        //Detected connection problems while communicating with the server service.
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        //Detected connection problems while communicating with the server service.
                        ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("CameraType.Load(long nOid): Got exception!",
                                     Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }


        /// <summary>Loads the object with the specified name from a path.</summary>
        /// <param name="strPath">The name of the object.</param>
        private void Load(string strPath)
        {
            lock (LockObject)
            { // Lock because of event subscription edge
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        LoadData(GetChannel().LoadNi(strPath));
                        // Success marks the service alive. Connection errors are handed to
                        // HandleCommunicationError together with the retry counter, and that
                        // helper decides whether another attempt is made.
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        //Detected connection problems while communicating with the server service.
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        //Detected connection problems while communicating with the server service.
                        ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("CameraType.Load(string strPath): Got exception!",
                                     Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }


        /// <summary>Loads the object data from base data object.</summary>
        /// <param name="data">The data object.</param>
        internal override void LoadDataFromBase(
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other type is ignored without an error, so passing in the wrong object
            // leaves this instance unchanged.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType actualData =
                data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType;
            if (actualData != null)
            {
                LoadData(actualData);
            }
        }


        /// <summary>Loads the object from object data.</summary>
        /// <param name="data">The object data.</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType data)
        {
            lock (LockObject)
            {   // prevent multiple/simultaneous loadings of the same object
                // This logs before the early return, so an entry is also written for loads that
                // are skipped.
                Logger.DoLog("Loading CameraType with OID: {0}", data.OID_Long);
                // Once this object is loaded and marked as a resource object, later loads return
                // here without copying anything. Because the loaded state is kept, even Reload
                // changes no field after that point.
                if (IsLoaded && IsResourceObject)
                    return;
                // The loaded flag is cleared while the fields are copied and set again only on the
                // last line of this method. If any step in between throws, the object stays marked
                // as not loaded.
                IsLoaded = false;

                // A negative OID is replaced by the server OID that the session has mapped to it,
                // so the identity set below and the cache key line up with the server. Negative
                // OIDs with no entry in the map are kept unchanged.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                // set object identity (OID, session and proxy state)
                SetOid(data.OID_Long);

                // load base attributes as well
                base.LoadData(data);

                // init all attributes
                _fieldID = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraType)data.ID_Int;
                // Each value is copied field by field from the service contract data. A new
                // attribute needs a field, a property and a line here, or it keeps its default.
                _fieldFieldOfViewX = data.FieldOfViewX;
                _fieldFieldOfViewY = data.FieldOfViewY;
                _fieldMaxSizeX = data.MaxSizeX;
                _fieldMaxSizeY = data.MaxSizeY;
                _fieldMinPitch = data.MinPitch;
                // The enums are converted straight from their integer values with no range check.
                // An integer the proxy enum does not know is kept as an unnamed enum value.
                _fieldAssemblyPosition = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraAssemblyPosition)
                                                 data.AssemblyPosition_Int;
                _fieldFieldOfViewZ = data.FieldOfViewZ;
                _fieldSupports0201 = data.Supports0201;
                _fieldFieldOfViewZOffset = data.FieldOfViewZOffset;
                _fieldFocusHeight = data.FocusHeight;
                _fieldCameraSpecies = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.CameraSpecies)data.CameraSpecies_Int;
                _fieldResolutionX = data.ResolutionX;
                _fieldResolutionY = data.ResolutionY;
                _fieldMinBallSize = data.MinBallSize;
                _fieldMinLeadWidth = data.MinLeadWidth;
                _fieldMinBallPitch = data.MinBallPitch;
                _fieldMinLeadPitch = data.MinLeadPitch;
                _fieldSupports01005 = data.Supports01005;
                _fieldBodySizeX = data.BodySizeX;
                _fieldBodySizeY = data.BodySizeY;
                _fieldBodyOffsetX = data.BodyOffsetX;
                _fieldBodyOffsetY = data.BodyOffsetY;
                _fieldSupports03015 = data.Supports03015;
                _fieldSupportedPrecisionClass = data.SupportedPrecisionClass;

                // set object as resource object
                SetAsResourceObject();

                // store the object in the cache
                SessionInstance.ObjectCache.AddNamedObject(OID_Long, this);

                // update the object type (because some of the operations that have been executed
                //  before, could have reset it, even if it had already been set before)
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.CameraType);

                // notify the object loading complete callback
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }


        /// <summary>Reloads the attributes values from server (use this if data might have been changed).</summary>
        public override void Reload()
        {
            lock (LockObject)
            { // Lock because of event subscription edge
                int i = 0;
                while (i < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {   // check if service is alive for real
                        if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                            continue;
                        }

                        // This call uses the OID that the object already has. Its effect depends
                        // on the early return in LoadData, because a resource object that is
                        // already loaded keeps its current values.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraType data = GetChannel().LoadNi_Long(OID_Long);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (CommunicationException ce)
                    {
                        //Detected connection problems while communicating with the server service.
                        ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException se)
                    {
                        //Detected connection problems while communicating with the server service.
                        ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                    }
                    catch (Exception e)
                    {
                        Logger.DoLog("CameraType.Reload(): Got exception!",
                                     Logger.LogLevel.Error, e);
                        throw;
                    }
                }
            }
        }


        /// <summary>Read-only.  Identifies type equipment for download purposes.  For internal use.</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(Types.CameraType.Undefined)]
        [Documentation("Read-only.  Identifies type equipment for download purposes.  For internal use.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Types.CameraType ID
        {
            get
            {
                return _fieldID;
            }
        }


        /// <summary>Read-only.  Area that the placement machine camera 'sees' along its x axis.</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(0)]
        [Documentation("Read-only.  Area that the placement machine camera 'sees' along its x axis.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double FieldOfViewX
        {
            get
            {
                return _fieldFieldOfViewX;
            }
        }


        /// <summary>Read-only.  Area that the placement machine camera 'sees' along its y axis.</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(0)]
        [Documentation("Read-only.  Area that the placement machine camera 'sees' along its y axis.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double FieldOfViewY
        {
            get
            {
                return _fieldFieldOfViewY;
            }
        }


        /// <summary>Read-only.  Used to determine whether a camera is able to measure, based on its maximum resolution, a component shape's maximum dimensions along the x axis.  If so, the camera will work with the component either in one pass or multiple passes, depending on component's size and the camera's field of view.</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(0)]
        [Documentation("Read-only.  Used to determine whether a camera is able to measure, based on its maximum resolution, a component shape's maximum dimensions along the x axis.  If so, the camera will work with the component either in one pass or multiple passes, depending on component's size and the camera's field of view.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MaxSizeX
        {
            get
            {
                return _fieldMaxSizeX;
            }
        }


        /// <summary>Read-only.  Used to determine whether a camera is able to measure, based on its maximum resolution, a component shape's maximum dimensions along the y axis.  If so, the camera will work with the component either in one pass or multiple passes, depending on component's size and the camera's field of view.</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(0)]
        [Documentation("Read-only.  Used to determine whether a camera is able to measure, based on its maximum resolution, a component shape's maximum dimensions along the y axis.  If so, the camera will work with the component either in one pass or multiple passes, depending on component's size and the camera's field of view.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MaxSizeY
        {
            get
            {
                return _fieldMaxSizeY;
            }
        }


        /// <summary>Read-only.  Used to determine whether a camera is able to measure, based on its maximum resolution, the minimum pitch of a component shape's lead group.  If so, the camera will work with the component either in one pass or multiple passes, depending on component's size and the camera's field of view.  Default: 0.0</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(0)]
        [Documentation("Read-only.  Used to determine whether a camera is able to measure, based on its maximum resolution, the minimum pitch of a component shape's lead group.  If so, the camera will work with the component either in one pass or multiple passes, depending on component's size and the camera's field of view.  Default: 0.0")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MinPitch
        {
            get
            {
                return _fieldMinPitch;
            }
        }


        /// <summary>Read-only.  Indicates whether camera operations occur during a cycle (CAP_HEAD_ASSEMBLED) or outside a cycle (CAP_STATION_ASSEMBLED).   CAP_STATION_ASSEMBLED affects the optimization process.</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(Types.CameraAssemblyPosition.StationAssembled)]
        [Documentation("Read-only.  Indicates whether camera operations occur during a cycle (CAP_HEAD_ASSEMBLED) or outside a cycle (CAP_STATION_ASSEMBLED).   CAP_STATION_ASSEMBLED affects the optimization process.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Types.CameraAssemblyPosition AssemblyPosition
        {
            get
            {
                return _fieldAssemblyPosition;
            }
        }


        /// <summary>Read only.  Area that a placement machine's component sensor camera 'sees' along its z axis, so a small component (e.g., 0201) can be picked up correctly.  Default: 0.0</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(0)]
        [Documentation("Read only.  Area that a placement machine's component sensor camera 'sees' along its z axis, so a small component (e.g., 0201) can be picked up correctly.  Default: 0.0")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double FieldOfViewZ
        {
            get
            {
                return _fieldFieldOfViewZ;
            }
        }


        /// <summary>Returns 'True' if the feeder/nozzle/vision system/camera works with 201 components.  Default: False Notes:  Currently, only nozzles with a length ) 16.5 mm  support 0201 components.   Only MVS 340 supports 0201 components at this time.  DCA Cameras are 0201 capable.  Currently, only feeder 3x8_0201 supports 0201 components.</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(false)]
        [Documentation("Returns 'True' if the feeder/nozzle/vision system/camera works with 201 components.  Default: False Notes:  Currently, only nozzles with a length ) 16.5 mm  support 0201 components.   Only MVS 340 supports 0201 components at this time.  DCA Cameras are 0201 capable.  Currently, only feeder 3x8_0201 supports 0201 components.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Supports0201
        {
            get
            {
                return _fieldSupports0201;
            }
        }


        /// <summary>Adjusts the distance between a placement machine's component sensor camera and the start of the area that it 'sees' along its z axis (required for the component sensor, which checks for correct component height, so a small component (e.g., 0201) can be picked up correctly. Default: 0.0</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(0)]
        [Documentation("Adjusts the distance between a placement machine's component sensor camera and the start of the area that it 'sees' along its z axis (required for the component sensor, which checks for correct component height, so a small component (e.g., 0201) can be picked up correctly. Default: 0.0")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double FieldOfViewZOffset
        {
            get
            {
                return _fieldFieldOfViewZOffset;
            }
        }


        /// <summary>Height on which the components have to be presented to the camera, relative to the camera origin. This is used mainly for IC / FC cameras and the component sensors</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(0)]
        [Documentation("Height on which the components have to be presented to the camera, relative to the camera origin. This is used mainly for IC / FC cameras and the component sensors")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double FocusHeight
        {
            get
            {
                return _fieldFocusHeight;
            }
        }


        /// <summary>Used to set the appropriate member in the setup</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(Types.CameraSpecies.Component)]
        [Documentation("Used to set the appropriate member in the setup")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Types.CameraSpecies CameraSpecies
        {
            get
            {
                return _fieldCameraSpecies;
            }
        }


        /// <summary>The resolution of the camera in the specified direction</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(0)]
        [Documentation("The resolution of the camera in the specified direction")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double ResolutionX
        {
            get
            {
                return _fieldResolutionX;
            }
        }


        /// <summary>The resolution of the camera in the specified direction</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(0)]
        [Documentation("The resolution of the camera in the specified direction")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double ResolutionY
        {
            get
            {
                return _fieldResolutionY;
            }
        }


        /// <summary>Read-only.</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(0)]
        [Documentation("Read-only.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MinBallSize
        {
            get
            {
                return _fieldMinBallSize;
            }
        }


        /// <summary>Read-only.</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(0)]
        [Documentation("Read-only.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MinLeadWidth
        {
            get
            {
                return _fieldMinLeadWidth;
            }
        }


        /// <summary>Read-only.</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(0)]
        [Documentation("Read-only.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MinBallPitch
        {
            get
            {
                return _fieldMinBallPitch;
            }
        }


        /// <summary>Read-only.</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(0)]
        [Documentation("Read-only.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MinLeadPitch
        {
            get
            {
                return _fieldMinLeadPitch;
            }
        }


        /// <summary>Marks a Camera Type as part of the 01005 advanced technology</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(false)]
        [Documentation("Marks a Camera Type as part of the 01005 advanced technology")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Supports01005
        {
            get
            {
                return _fieldSupports01005;
            }
        }


        /// <summary>Size of the camera in X</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(0)]
        [Documentation("Size of the camera in X")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double BodySizeX
        {
            get
            {
                return _fieldBodySizeX;
            }
        }


        /// <summary>Size of the camera in Y</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(0)]
        [Documentation("Size of the camera in Y")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double BodySizeY
        {
            get
            {
                return _fieldBodySizeY;
            }
        }


        /// <summary>Body offset from the center of the field of view of the camera in X</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(0)]
        [Documentation("Body offset from the center of the field of view of the camera in X")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double BodyOffsetX
        {
            get
            {
                return _fieldBodyOffsetX;
            }
        }


        /// <summary>Body offset from the center of the field of view of the camera in Y</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(0)]
        [Documentation("Body offset from the center of the field of view of the camera in Y")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double BodyOffsetY
        {
            get
            {
                return _fieldBodyOffsetY;
            }
        }


        /// <summary>Marks a Camera Type as part of the 03015 advanced technology</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(false)]
        [Documentation("Marks a Camera Type as part of the 03015 advanced technology")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool Supports03015
        {
            get
            {
                return _fieldSupports03015;
            }
        }


        /// <summary>Bit coded flag, which precision classes are supported by the camera (t_PrecisionClass)</summary>
        /// <remarks><para>Access: R</para></remarks>
        [DefaultValue(0)]
        [Documentation("Bit coded flag, which precision classes are supported by the camera (t_PrecisionClass)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int SupportedPrecisionClass
        {
            get
            {
                return _fieldSupportedPrecisionClass;
            }
        }


        /// <summary>Returns whether this cameratype is a led-sensor or not</summary>
        /// <remarks><para>Access: R</para></remarks>
        [Model(false)]
        public bool IsLedSensor
        {
            get
            {
                // If there is no session, or no attempt succeeds, false is returned, and that
                // cannot be told apart from a real "not an LED sensor" answer.
                bool result = false;
                
                // check if session is available at all
                if (SessionInstance != null)
                {
                    lock (LockObject)  // lock because of event subscription edge
                    {
                        int i = 0;
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {   // check if service is alive for real
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    continue;
                                }

                                // This value is not cached. Every read of the property makes a
                                // call to the server while the object lock is held.
                                result = GetChannel().get_IsLedSensor_Long(OID_Long);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                //Detected connection problems while communicating with the server service.
                                ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                //Detected connection problems while communicating with the server service.
                                ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("CameraType:bool IsLedSensor: Got exception!",
                                             Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }

                return result;
            }
        }


        /// <summary>Returns whether this cameratype is a IsCompTopUndersideCorrelation or not</summary>
        /// <remarks><para>Access: R</para></remarks>
        [Model(false)]
        public bool IsCompTopUndersideCorrelation
        {
            get
            {
                // If there is no session, or if every attempt fails, false is returned.
                bool result = false;
                
                // check if session is available at all
                if (SessionInstance != null)
                {
                    lock (LockObject)  // lock because of event subscription edge
                    {
                        int i = 0;
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {   // check if service is alive for real
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    continue;
                                }

                                // This is asked from the server on every read and is not stored in
                                // any field.
                                result = GetChannel().get_IsCompTopUndersideCorrelation_Long(OID_Long);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                //Detected connection problems while communicating with the server service.
                                ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                //Detected connection problems while communicating with the server service.
                                ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("CameraType:bool IsCompTopUndersideCorrelation: Got exception!",
                                             Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }

                return result;
            }
        }


        /// <summary>Returns whether this cameratype is a FlipChipOrLedSensor or not</summary>
        /// <remarks><para>Access: R</para></remarks>
        [Model(false)]
        public bool IsFlipChipOrLedSensor
        {
            get
            {
                // If there is no session, or if every attempt fails, false is returned.
                bool result = false;
                
                // check if session is available at all
                if (SessionInstance != null)
                {
                    lock (LockObject)  // lock because of event subscription edge
                    {
                        int i = 0;
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {   // check if service is alive for real
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    continue;
                                }

                                // This is a server round trip on every read. Reading it often in a
                                // loop costs one call each time.
                                result = GetChannel().get_IsFlipChipOrLedSensor_Long(OID_Long);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                //Detected connection problems while communicating with the server service.
                                ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                //Detected connection problems while communicating with the server service.
                                ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("CameraType:bool IsFlipChipOrLedSensor: Got exception!",
                                             Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }

                return result;
            }
        }


        /// <summary>method StationDeviceId()</summary>
        /// <remarks><para>Access: R</para></remarks>
        [Model(false)]
        public int StationDeviceId
        {
            get
            {
                // If there is no session, or if every attempt fails, 0 is returned, and that
                // cannot be told apart from a device id of 0.
                int result = 0;
                
                // check if session is available at all
                if (SessionInstance != null)
                {
                    lock (LockObject)  // lock because of event subscription edge
                    {
                        int i = 0;
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {   // check if service is alive for real
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    continue;
                                }

                                // This device id is fetched from the server on every read and is
                                // not stored on the proxy.
                                result = GetChannel().get_StationDeviceId_Long(OID_Long);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                //Detected connection problems while communicating with the server service.
                                ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                //Detected connection problems while communicating with the server service.
                                ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                            }
                            catch (Exception e)
                            {
                                Logger.DoLog("CameraType:int StationDeviceId: Got exception!",
                                             Logger.LogLevel.Error, e);
                                throw;
                            }
                        }
                    }
                }

                return result;
            }
        }


        /// <summary>method SupportsPrecisionClass(Types::PrecisionClass nPrecisionClass)</summary>
        /// <remarks><para>Access: R</para></remarks>
        public bool SupportsPrecisionClass(Types.PrecisionClass nPrecisionClass)
        {
            try
            {
                
                // The enum is sent to the service as its integer value.
                int nPrecisionClass_p = (int)nPrecisionClass;
                bool result = false;
                bool result_p = false;
                // The query runs inside a transaction scope of the session, and that scope is
                // committed even when every attempt failed and the result is still false.
                using (TransactionScope ts = new TransactionScope(SessionInstance))
                {
                    lock (LockObject)  // lock because of event subscription edge
                    {
                        int i = 0;
                        // This loop has no catch of its own for other exceptions. Those leave the
                        // using block without a commit and are logged and rethrown by the outer
                        // handler.
                        while (i < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {   // check if service is alive for real
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref i);
                                    continue;
                                }

                                result_p = GetChannel().SupportsPrecisionClass_Int_Long(OID_Long, nPrecisionClass_p);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (CommunicationException ce)
                            {
                                //Detected connection problems while communicating with the server service.
                                ReliableChannelHelper.HandleCommunicationError(ref i, ce, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException se)
                            {
                                //Detected connection problems while communicating with the server service.
                                ReliableChannelHelper.HandleCommunicationError(ref i, se, SessionInstance);
                            }
                        }
                    }

                    result = result_p;
                    ts.Commit();
                }
                // The hook receives the server answer and returns it unchanged, so the result is
                // exactly what the service reported.
                result = OnSupportsPrecisionClass_IntBusinessRuleCheck(result, nPrecisionClass);
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("CameraType.SupportsPrecisionClass_Int(): Got exception!",
                             Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>Returns the proxy proxy object used to communicate to the server service.</summary>
        /// <returns>The communication channel.</returns>
        ICameraType GetChannel()
        {
            // A channel is requested from the session manager on every call, under the contract
            // name "ICameraType". Channel lifetime and reuse are handled by SessionManager.
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICameraType>(
                "ICameraType", SessionInstance);
        }


        /// <summary>Returns the proxy object used to communicate to the server service.</summary>
        /// <returns>The communication channel.</returns>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }


        /// <summary>Navigates to the object with the specified Oid (inside the object hierarchy).</summary>
        /// <param name="nOid">The object identifier.</param>
        /// <returns>The object with the specified Oid or 'null'.</returns>
        [Obsolete(
            "Please use the new overloaded method which uses OID of type long.",
            false)]
        public override IObject FindObject(int nOid)
        {
            // Widening from int to long never loses a value. The long overload does all of the
            // work.
            return FindObject((Int64)nOid);
        }


        /// <summary>Navigates to the object with the specified Oid (inside the object hierarchy).</summary>
        /// <param name="nOid">The object identifier.</param>
        /// <returns>The object with the specified Oid or 'null'.</returns>
        public override IObject FindObject(Int64 nOid)
        {
            IObject obj = null;
            if (Logger.IsDebugEnabled)
            {
                // The start entry is written only when debug logging is on, but the result in the
                // finally block is always logged.
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }
            try
            {
                obj = InternalFindObject(nOid);
                return obj;
            }
            catch (Exception e)
            {
                Logger.DoLog("CameraType.FindObject(): Got exception!",
                             Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The finally block runs on success and on exceptions, so a failed search is also
                // logged as "did not find".
                if (obj != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
        }


        /// <summary>Navigates to the object with the specified Oid (deep search into the object hierarchy).</summary>
        /// <param name="nOid">The object identifier.</param>
        /// <returns>The object with the specified Oid or 'null'.</returns>
        [Obsolete(
            "Please use the new overloaded method which uses OID of type long.",
            false)]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((Int64)nOid);
        }


        /// <summary>Navigates to the object with the specified Oid (deep search into the object hierarchy).</summary>
        /// <param name="nOid">The object identifier.</param>
        /// <returns>The object with the specified Oid or 'null'.</returns>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            IObject obj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }
            try
            {
                obj = InternalFindObjectDeep(nOid);
                return obj;
            }
            catch (Exception e)
            {
                Logger.DoLog("CameraType.FindObjectDeep(): Got exception!",
                             Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
        }


        /// <summary>Gets the child objects (server objects only) for this object hierarchy.</summary>
        /// <param name="bOnlyIncludeLoaded">If 'true' then only loaded children will be added to the list.</param>
        /// <param name="nHierarchyLevel">Number of hierarchy levels that should be added to the list.</param>
        /// <param name="dictServerObjects">Dictionary of child objects with the server as key "used as a list" with no duplicates.</param>
        /// <remarks>The returned objects will be added to the fields dictionary.</remarks>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
                                                   Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The argument is checked before the try block, so a null argument is not logged as an
            // error.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})",
                             bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception e)
            {
                Logger.DoLog("CameraType.GetChildServerObjects(): Got exception!",
                             Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // This runs even when the inner call throws, and it logs the count of whatever
                // entries the dictionary holds at that point.
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.",
                             bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }


        /// <summary>Gets the direct child objects for this object hierarchy, which are not server objects.</summary>
        /// <param name="childObjects">List of all direct children of this object which are not server objects.</param>
        /// <remarks>The returned objects will be added to the fields childObjects.</remarks>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The argument is checked first, so a null list throws before any work is done.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
                return;
            }
            catch (Exception e)
            {
                Logger.DoLog("CameraType.GetChildSubObjects(): Got exception!",
                             Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>Navigates to the server object with the specified Oid (inside the object hierarchy).</summary>
        /// <param name="nServerObjectId">The Oid of the requested object.</param>
        /// <returns>The object with the specified Oid; or 'null' if the object could not be found.</returns>
        [Obsolete(
            "Please use the new overloaded method which uses OID of type long.",
            false)]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((Int64)nServerObjectId);
        }


        /// <summary>Navigates to the server object with the specified Oid (inside the object hierarchy).</summary>
        /// <param name="nServerObjectId">The Oid of the requested object.</param>
        /// <returns>The object with the specified Oid; or 'null' if the object could not be found.</returns>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject obj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }
            try
            {
                obj = InternalFindServerObject(nServerObjectId);
                return obj;
            }
            catch (Exception e)
            {
                Logger.DoLog("CameraType.FindServerObject(): Got exception!",
                             Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (obj != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}",
                                 nServerObjectId, obj.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
        }


        /// <summary>Determines if this object is referenced in the specified hierarchy.</summary>
        /// <param name="nOid">The Oid.</param>
        /// <returns>
        /// 	<c>true</c> if this object is referenced in the specified hierarchy; otherwise, <c>false</c>.
        /// </returns>
        [Obsolete(
            "Please use the new overloaded method which uses OID of type long.",
            false)]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((Int64)nOid);
        }


        /// <summary>Determines if this object is referenced in the specified hierarchy.</summary>
        /// <param name="nOid">The Oid to located in this object's hierarchy.</param>
        /// <returns>
        /// 	<c>true</c> if this object is referenced in the specified hierarchy; otherwise, <c>false</c>.
        /// </returns>
        public override bool IsReferencedInHierarchy(Int64 nOid)
        {
            // This stays false when an exception occurs, and the finally block logs false in that
            // case.
            bool bInHierarchy = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }
            try
            {
                bInHierarchy = InternalIsReferencedInHierarchy(nOid);
                return bInHierarchy;
            }
            catch (Exception e)
            {
                Logger.DoLog("CameraType.IsReferencedInHierarchy(): Got exception!",
                             Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}",
                             nOid, bInHierarchy, ToString());
            }
        }


        /// <summary>Performs the undo operation required by the 'IUndo' interface. Called by 'Pop'.</summary>
        /// <param name="operation">The operation data required for the undo.</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is undone. The value may be replaced by
            // OnCustomUndo and is written back into that same UndoProperty entry.
            UndoProperty undoPropertyData = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyIdToUndo = undoPropertyData.Id;
            object valueToUndo = undoPropertyData.Value;
            valueToUndo = OnCustomUndo(propertyIdToUndo, valueToUndo);
            undoPropertyData.Value = valueToUndo;
        }


        /// <summary>Internally navigates to the object with the specified Oid (inside the object hierarchy).</summary>
        /// <param name="nOid">The Oid of the requested object.</param>
        /// <returns>The object with the specified Oid; or 'null' if the object could not be found.</returns>
        [Obsolete(
            "Please use the new overloaded method which uses OID of type long.",
            false)]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((Int64)nOid);
        }


        /// <summary>Internally navigates to the object with the specified Oid (inside the object hierarchy).</summary>
        /// <param name="nOid">The Oid of the requested object.</param>
        /// <returns>The object with the specified Oid; or 'null' if the object could not be found.</returns>
        public override IObject InternalFindObject(
            Int64 nOid)
        {
            try
            {
                // A match on this object's own OID is returned before any sub-objects are
                // searched.
                if (OID_Long == nOid)
                    return this;

                return InternalFindSubObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("CameraType.InternalFindObject(): Got exception!",
                             Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>Navigates to the object with the specified Oid.</summary>
        /// <param name="nOid">The Oid of the requested object.</param>
        /// <returns>The object with the specified Oid; or 'null' if the object could not be found.</returns>
        [Obsolete(
            "Please use the new overloaded method which uses OID of type long.",
            false)]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((Int64)nOid);
        }


        /// <summary>Navigates to the object with the specified Oid.</summary>
        /// <param name="nOid">The Oid of the requested object.</param>
        /// <returns>The object with the specified Oid; or 'null' if the object could not be found.</returns>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                // A match on this object's own OID wins before the deep search hook is called.
                if (OID_Long == nOid)
                    return this;

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("CameraType.InternalFindObjectDeep(): Got exception!",
                             Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>Internally navigates to the server object with the specified Oid (inside the object hierarchy).</summary>
        /// <param name="nServerObjectId">The Oid of the requested server object.</param>
        /// <returns>The object with the specified Oid; or 'null' if the object could not be found.</returns>
        [Obsolete(
            "Please use the new overloaded method which uses OID of type long.",
            false)]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((Int64)nServerObjectId);
        }


        /// <summary>Internally navigates to the server object with the specified Oid (inside the object hierarchy).</summary>
        /// <param name="nServerObjectId">The Oid of the requested server object.</param>
        /// <returns>The object with the specified Oid; or 'null' if the object could not be found.</returns>
        public override IObject InternalFindServerObject(
            Int64 nServerObjectId)
        {
            try
            {
                // A match on this object's own OID is returned directly, without calling the hook.
                if (OID_Long == nServerObjectId)
                    return this;

                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("CameraType.InternalFindServerObject(): Got exception!",
                             Logger.LogLevel.Error, e);
                throw;
            }
        }


        /// <summary>Internally gets the child objects (server objects only) for this object hierarchy.</summary>
        /// <param name="bOnlyIncludeLoaded">If 'true' then only loaded children will be added to the list.</param>
        /// <param name="nHierarchyLevel">Number of hierarchy levels that should be added to the list.</param>
        /// <param name="dictServerObjects">Dictionary of child objects with the server as key "used as a list" with no duplicates.</param>
        /// <remarks>The returned objects will be added to the fields dictionary.</remarks>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel,
                                                           Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // no child server objects
        }


        /// <summary>Internally gets the direct child objects for this object hierarchy, which are not server objects.</summary>
        /// <param name="childObjects">List of all direct children of this object which are not server objects.</param>
        /// <remarks>The returned objects will be added to the fields childObjects.</remarks>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            // no child subobjects
        }


        /// <summary>Internally determines if this object is referenced in the specified hierarchy.</summary>
        /// <param name="nOid">The Oid.</param>
        /// <returns>
        /// 	<c>true</c> if this object is referenced in the specified hierarchy; otherwise, <c>false</c>.
        /// </returns>
        [Obsolete(
            "Please use the new overloaded method which uses OID of type long.",
            false)]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((Int64)nOid);
        }


        /// <summary>Internally determines if this object is referenced in the specified hierarchy.</summary>
        /// <param name="nOid">The Oid to located in this object's hierarchy.</param>
        /// <returns>
        /// 	<c>true</c> if this object is referenced in the specified hierarchy; otherwise, <c>false</c>.
        /// </returns>
        public override bool InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                // An object always counts as referenced in its own hierarchy.
                if (OID_Long == nOid)
                    return true;

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("CameraType.InternalIsReferencedInHierarchy(): Got exception!",
                             Logger.LogLevel.Error, e);
                throw;
            }
        }
    }
}

/*
 * Holds a read-only client-side copy of an attachable head type that is fetched over a service
 * channel and registered in the session's object cache. The session constructors either fetch the
 * data contract by OID or path, retrying the channel call, or take a contract directly, and a
 * successful fetch always ends in LoadData. LoadData copies the scalars, rebuilds the child
 * collections and registers the object in the cache. The Find and IsReferenced methods walk this
 * object and its child collections in a fixed order, with public wrappers adding logging around
 * the Internal versions. Undo and deserialization hand off to base-class hooks and reattach the
 * object to a session.
 */
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// IDeserializationCallback makes OnDeserialization run once the whole object graph has been
    /// deserialized; that is where the object gets a session again and is put back into the cache.
    /// </summary>
    [Serializable()]
    public sealed class AttachableHeadType :
         StaticObjectBase,
        IProxy,
         IUndo, IDeserializationCallback
    {
        #region Fields
        /// <summary>
        /// In this class only LoadData assigns these scalar fields. An instance built with the
        /// parameterless constructor keeps Undefined and 0 here.
        /// </summary>
        private HeadFunctionPrinciple _fieldFunctionPrinciple = HeadFunctionPrinciple.Undefined;
        private Business.Types.HeadType _fieldID = Business.Types.HeadType.Undefined;
        private double _fieldRadius = 0;
        private double _fieldMaxDiagonal = 0;


        #region ActiveSegments

        /// <summary>
        /// Filled only in OnLoadData, keyed by the int keys of the contract's ActiveSegments
        /// dictionary, and replaced by a new dictionary each time that hook runs.
        /// </summary>
        private DictionaryProxy<int, ActiveSegment> _fieldActiveSegments;
        #endregion
        #region AllowedNozzleTypes

        /// <summary>
        /// The three ResourceIDs lists hold enum values cast from the contract's int lists.
        /// LoadData builds a new list on every load, so a reference taken before a reload still
        /// points at the old list.
        /// </summary>
        private ListProxy<ResourceIDs> _fieldAllowedNozzleTypes;
        #endregion
        #region AllowedCameraTypes

        private ListProxy<ResourceIDs> _fieldAllowedCameraTypes;
        #endregion
        #region AllowedNozzleChangerTypes

        private ListProxy<ResourceIDs> _fieldAllowedNozzleChangerTypes;
        #endregion
        private double _fieldNormalParkPosZ = 0;
        private double _fieldParkPosMin1SegmentZ = 0;
        #region HeadGeomRestrictions

        /// <summary>
        /// Double-to-double pairs copied from the contract; replaced by a new dictionary on each
        /// load and empty when the contract has none.
        /// </summary>
        private DictionaryProxy<double, double> _fieldHeadGeomRestrictions;
        #endregion
        #region StaticSegments

        /// <summary>
        /// Entries come from ObjectInstanceHelper.GetOrCreateStaticNonserver, which is given this
        /// list, and are appended in contract order.
        /// </summary>
        private ListProxy<StaticSegment> _fieldStaticSegments;
        #endregion
        #region MaxNozzleAcceleration

        /// <summary>
        /// Null when the contract carries no acceleration data. When the OID and object type match
        /// on a reload, the same instance is kept and reloaded, so callers holding it see the new
        /// values.
        /// </summary>
        private NozzleAcceleration _fieldMaxNozzleAcceleration;
        #endregion
        private double _fieldMaximumPlacementForce = 0;
        /// <summary>
        /// Kept as the raw int from the contract, unlike FunctionPrinciple and ID, which are cast
        /// to enums.
        /// </summary>
        private int _fieldPrecisionCapabilities = 0;
        private double _fieldMaximumMomentOfInertia = 0;
        #endregion

        #region Constructors
        /// <summary>
        /// Marks the instance loaded at once without any session or data. All collection fields and
        /// MaxNozzleAcceleration stay null, and the Find walks skip them through their null checks.
        /// </summary>
        public AttachableHeadType()
        {
            IsLoaded = true;
        }

        /// <summary>
        /// base(session) runs before Load, and Load reads SessionInstance for its retry limit and
        /// service state.
        /// </summary>
        internal AttachableHeadType(int nOid, Session session)
            : base(session)
        {
            Load(nOid);
        }

        /// <summary>
        /// Same as the OID constructor, but the head type is looked up by path, and Load(string)
        /// has no service-alive check before the channel call.
        /// </summary>
        internal AttachableHeadType(string strPath, Session session)
            : base(session)
        {
            Load(strPath);
        }

        /// <summary>
        /// Copies an already fetched contract without any channel call.
        /// </summary>
        internal AttachableHeadType(Contracts.Data.Business.Objects.AttachableHeadType data, Session session)
            : base(session)
        {
            LoadData(data);
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException when data is a NamedObjectBase of another
        /// type. A null argument passes the cast and fails inside LoadData at its first data.OID
        /// access.
        /// </summary>
        internal AttachableHeadType(NamedObjectBase data, Session session)
            : base(session)
        {
            LoadData((Contracts.Data.Business.Objects.AttachableHeadType)data);
        }
        #endregion

        #region Load Interface
        /// <summary>
        /// Retries LoadNi(OID) until it succeeds or nRetryCounter reaches
        /// SessionInstance.MaxNumberOfRetryAttempts. In this method the counter changes only
        /// through the ref arguments handed to ReliableChannelHelper.
        /// </summary>
        private void Load(int nOid)
        {
            int nRetryCounter = 0;
            // When the counter reaches the limit, the loop ends and the method returns without
            // having called LoadData, so the fields keep their defaults.
            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    // While the session reports the service as down and is not initializing, each
                    // pass asks ReliableChannelHelper to check the connection instead of calling
                    // the channel. During initialization the call is attempted whatever
                    // IsServiceAlive says.
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                    else
                    {
                        LoadData(GetChannel().LoadNi(nOid));
                        // A successful round trip marks the service alive again, so later loads in
                        // this session go straight to the channel call.
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    // Communication and socket failures go to HandleCommunicationError together
                    // with the counter. The loop then tries again unless the counter has reached
                    // the limit.
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                }
                catch (Exception ex)
                {
                    // Any other exception, including one thrown inside LoadData, is logged and
                    // rethrown at once without another attempt.
                    Logger.DoLog("AttachableHeadType.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Path-based variant of Load(int). It calls LoadNi(strPath) on every pass without first
        /// checking IsServiceAlive, and uses the same counter limit and error routing.
        /// </summary>
        private void Load(string strPath)
        {
            int nRetryCounter = 0;
            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    LoadData(GetChannel().LoadNi(strPath));
                    SessionInstance.IsServiceAlive = true;
                    return;
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                    // continue just restarts the loop, as the end of the catch block would, and
                    // the while condition then decides whether there is another attempt.
                    continue;
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                    continue;
                }
                catch (Exception ex)
                {
                    // This also catches exceptions from LoadData, which are logged here and
                    // rethrown to the constructor's caller.
                    Logger.DoLog("AttachableHeadType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion
        #region LoadData Interface
        #region DataLoading Region

        /// <summary>
        /// Accepts any ObjectBase contract but loads only an AttachableHeadType contract. Anything
        /// else, null included, is ignored silently, unlike the cast in the NamedObjectBase
        /// constructor.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var actualData = data as Contracts.Data.Business.Objects.AttachableHeadType;
            if (actualData != null)
            {
                LoadData(actualData);
            }
        }

        internal void LoadData(Contracts.Data.Business.Objects.AttachableHeadType data)
        {
            // The lock makes concurrent LoadData calls on this instance run one after another. The
            // property getters do not take it.
            lock (LockObject)
            {
                // Logged before the early return, so a skipped load still shows up in the log.
                Logger.DoLog("Loading AttachableHeadType with OID: {0}", data.OID);
                // When IsLoaded and IsResourceObject are both true, nothing is copied or
                // re-registered. Reload and LoadDataFromBase then leave such an instance
                // unchanged.
                if (IsLoaded && IsResourceObject) return;
                // Cleared before copying, so IsLoaded stays false if any step below throws; only
                // the last line sets it back to true.
                IsLoaded = false;

                // A negative OID is replaced by its entry in SessionInstance.MapOids when one
                // exists, and the passed contract is changed in place. Example: with MapOids[-5] =
                // 1200, a contract with OID -5 leaves with OID 1200 and the object is cached under
                // 1200; a negative OID with no entry is kept.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // SetOid must come before AddNamedObject below, which registers the object under
                // OID.
                SetOid(data.OID);
                base.LoadData(data);

                // The ints are cast to the enums without a range check. A C# enum cast keeps an
                // int that names no member as that raw number.
                _fieldFunctionPrinciple = (Business.Types.HeadFunctionPrinciple)data.FunctionPrinciple_Int;
                _fieldID = (Business.Types.HeadType)data.ID_Int;
                _fieldRadius = data.Radius;
                _fieldMaxDiagonal = data.MaxDiagonal;
                _fieldNormalParkPosZ = data.NormalParkPosZ;
                _fieldParkPosMin1SegmentZ = data.ParkPosMin1SegmentZ;
                _fieldMaximumPlacementForce = data.MaximumPlacementForce;
                _fieldPrecisionCapabilities = data.PrecisionCapabilities;
                _fieldMaximumMomentOfInertia = data.MaximumMomentOfInertia;

                // The object is marked and cached before its collections are rebuilt, so it is
                // already reachable through the cache while the steps below are still running.
                SetAsResourceObject();
                SessionInstance.ObjectCache.AddNamedObject(OID, this);

                #region DataLoading AllowedNozzleTypes

                // A new list is built on every load. A null contract list leaves it empty rather
                // than null, so after LoadData this property never returns null.
                _fieldAllowedNozzleTypes = new ListProxy<Business.Types.ResourceIDs>(SessionInstance, this, false, true);
                if (data.AllowedNozzleTypes_Int != null)
                {
                    foreach (int item in data.AllowedNozzleTypes_Int)
                    {
                        // Each int is cast to ResourceIDs and appended in contract order.
                        _fieldAllowedNozzleTypes.AddInternal((Business.Types.ResourceIDs)item, -1);
                    }
                }
                #endregion
                #region DataLoading AllowedCameraTypes

                // Same pattern as AllowedNozzleTypes: a fresh list on each load, empty when the
                // contract has none.
                _fieldAllowedCameraTypes = new ListProxy<Business.Types.ResourceIDs>(SessionInstance, this, false, true);
                if (data.AllowedCameraTypes_Int != null)
                {
                    foreach (int item in data.AllowedCameraTypes_Int)
                    {
                        _fieldAllowedCameraTypes.AddInternal((Business.Types.ResourceIDs)item, -1);
                    }
                }
                #endregion
                #region DataLoading AllowedNozzleChangerTypes

                // Same fresh-list, empty-on-null rule for the nozzle changer types.
                _fieldAllowedNozzleChangerTypes = new ListProxy<Business.Types.ResourceIDs>(SessionInstance, this, false, true);
                if (data.AllowedNozzleChangerTypes_Int != null)
                {
                    foreach (int item in data.AllowedNozzleChangerTypes_Int)
                    {
                        _fieldAllowedNozzleChangerTypes.AddInternal((Business.Types.ResourceIDs)item, -1);
                    }
                }
                #endregion
                #region DataLoading HeadGeomRestrictions

                // Built fresh with the same empty-on-null rule. Each pair is added with its key
                // and value unchanged.
                _fieldHeadGeomRestrictions = new DictionaryProxy<double, double>(SessionInstance, this, false, new List<bool> { false });
                if (data.HeadGeomRestrictions != null)
                {
                    foreach (KeyValuePair<double, double> item in data.HeadGeomRestrictions)
                    {
                        double key = (double)item.Key;
                        double tmpKey = key;
                        double val = (double)item.Value;
                        double tmpVal = val;
                        _fieldHeadGeomRestrictions.AddInternal(tmpKey, tmpVal, -1);
                    }
                }
                #endregion
                #region DataLoading StaticSegments

                // Each contract segment is turned into a StaticSegment through
                // ObjectInstanceHelper, with the new list passed in, and appended, so the list
                // keeps the contract's order.
                _fieldStaticSegments = new ListProxy<StaticSegment>(SessionInstance, this, false, false);
                if (data.StaticSegments != null)
                {
                    foreach (Contracts.Data.Business.Objects.StaticSegment item in data.StaticSegments)
                    {
                        var tmp = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.StaticSegment, StaticSegment>(SessionInstance, item, _fieldStaticSegments);
                        _fieldStaticSegments.AddInternal(tmp, -1);
                    }
                }
                #endregion
                #region DataLoading MaxNozzleAcceleration

                // There are three cases. If the contract has none, the field becomes null. If the
                // contract's OID and ObjectType match the current instance, that instance reloads
                // itself in place. Otherwise ObjectInstanceHelper supplies an instance with this
                // object passed in. Example: current OID 42 with contract OID 42 of the same type
                // reloads the existing object, while contract OID 43 replaces it.
                if (data.MaxNozzleAcceleration != null)
                {
                    if (_fieldMaxNozzleAcceleration != null &&
                        _fieldMaxNozzleAcceleration.OID == data.MaxNozzleAcceleration.OID &&
                        (int)_fieldMaxNozzleAcceleration.ObjectType == data.MaxNozzleAcceleration.ObjectType_Int)
                    {
                        _fieldMaxNozzleAcceleration.LoadData(data.MaxNozzleAcceleration);
                    }
                    else
                    {
                        _fieldMaxNozzleAcceleration = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.NozzleAcceleration, NozzleAcceleration>(SessionInstance, data.MaxNozzleAcceleration, this, false);
                    }
                }
                else
                {
                    _fieldMaxNozzleAcceleration = null;
                }
                #endregion

                // The object type is set only after all copying is done.
                UpdateObjectType(ObjectType.AttachableHeadType);

                // The completion hook gets the same contract, with its OID already remapped, and
                // runs while IsLoaded is still false.
                OnLoadDataComplete(data);

                // Set last, inside the lock, so IsLoaded is true only after every field and
                // collection above has been replaced.
                IsLoaded = true;
            }
        }
        #endregion
        #endregion

        /// <summary>
        /// Re-fetches by the current OID with the same retry and alive-check logic as Load(int).
        /// The result goes through LoadData, whose early return can leave every field unchanged.
        /// </summary>
        public override void Reload()
        {
            int nRetryCounter = 0;
            while (nRetryCounter < SessionInstance.MaxNumberOfRetryAttempts)
            {
                try
                {
                    if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nRetryCounter);
                    else
                    {
                        Contracts.Data.Business.Objects.AttachableHeadType data = GetChannel().LoadNi(OID);
                        LoadData(data);
                        SessionInstance.IsServiceAlive = true;
                        return;
                    }
                }
                catch (System.ServiceModel.CommunicationException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                }
                catch (System.Net.Sockets.SocketException e)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref nRetryCounter, e, SessionInstance);
                }
                catch (Exception ex)
                {
                    Logger.DoLog("AttachableHeadType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #region Properties
        #region FunctionPrinciple

        /// <summary>
        /// Read-only.  Describes how components will be picked up and placed. HP_COLLECT_N_PLACE indicates that a revolver head will pick up numerous components  and then place them, while HP_PICK_N_PLACE indicates that a pick-and-place head will pick-up and place one component at a time.  Used for optimization.
        /// </summary>
        [DefaultValue(HeadFunctionPrinciple.Undefined)]
        [Documentation("Read-only.  Describes how components will be picked up and placed. HP_COLLECT_N_PLACE indicates that a revolver head will pick up numerous components  and then place them, while HP_PICK_N_PLACE indicates that a pick-and-place head will pick-up and place one component at a time.  Used for optimization.")]
        [Model(true)]
        public Business.Types.HeadFunctionPrinciple FunctionPrinciple
        {
            // Returns the value cast in LoadData, or Undefined if nothing has been loaded.
            get
            {
                return _fieldFunctionPrinciple;
            }
        }
        #endregion
        #region ID

        /// <summary>
        /// Read-only.  Identifies type equipment for download purposes.  For internal use.
        /// </summary>
        [DefaultValue(Business.Types.HeadType.Undefined)]
        [Documentation("Read-only.  Identifies type equipment for download purposes.  For internal use.")]
        [Model(true)]
        public Business.Types.HeadType ID
        {
            get
            {
                // Raw enum cast of the contract's ID_Int; Undefined before any load.
                return _fieldID;
            }
        }
        #endregion
        #region Radius

        /// <summary>
        /// Read-only.  Turn radius of the head in which every segment and associated component must fit.  Used by Siemens optimizer.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Read-only.  Turn radius of the head in which every segment and associated component must fit.  Used by Siemens optimizer.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Radius
        {
            get
            {
                // 0 until loaded; the DefaultValue attribute of 0 matches the field initializer.
                return _fieldRadius;
            }
        }
        #endregion
        #region MaxDiagonal

        /// <summary>
        /// Read-only. The maximum length of a component measured diagonally across its body.  Used to dictate maximum component size per specific head used so its rotational range is not exceeded (which could result in collisions with other components).
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Read-only. The maximum length of a component measured diagonally across its body.  Used to dictate maximum component size per specific head used so its rotational range is not exceeded (which could result in collisions with other components).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MaxDiagonal
        {
            get
            {
                // Copied unchanged from the contract; this class performs no size checks with it.
                return _fieldMaxDiagonal;
            }
        }
        #endregion
        #region AllowedNozzleTypes

        /// <summary>
        /// Links to a list of available nozzles.
        /// </summary>
        [Documentation("Links to a list of available nozzles.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ResourceIDs", CollectionTypeAttribute.PartType.Key, 1, SiplacePro.Proxy.Types.ObjectStereotype.Enum)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<Business.Types.ResourceIDs> AllowedNozzleTypes
        {
            get
            {
                // Returns the list from the latest load. It is null for an instance that was never
                // loaded and is a different object after each LoadData.
                return _fieldAllowedNozzleTypes;
            }
        }
        #endregion
        #region AllowedCameraTypes

        /// <summary>
        /// Read-only link to associated ICameraType objects in the IAllowedResourceTypeCollection.
        /// </summary>
        [Documentation("Read-only link to associated ICameraType objects in the IAllowedResourceTypeCollection.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ResourceIDs", CollectionTypeAttribute.PartType.Key, 1, SiplacePro.Proxy.Types.ObjectStereotype.Enum)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<Business.Types.ResourceIDs> AllowedCameraTypes
        {
            get
            {
                // Same lifetime as AllowedNozzleTypes: null before any load and replaced on each
                // one.
                return _fieldAllowedCameraTypes;
            }
        }
        #endregion
        #region AllowedNozzleChangerTypes

        /// <summary>
        /// Read-only link to associated INozzleChangerTypes in the IAllowedResourceTypeCollection.
        /// </summary>
        [Documentation("Read-only link to associated INozzleChangerTypes in the IAllowedResourceTypeCollection.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ResourceIDs", CollectionTypeAttribute.PartType.Key, 1, SiplacePro.Proxy.Types.ObjectStereotype.Enum)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<Business.Types.ResourceIDs> AllowedNozzleChangerTypes
        {
            get
            {
                // Same lifetime as the other ResourceIDs lists.
                return _fieldAllowedNozzleChangerTypes;
            }
        }
        #endregion
        #region NormalParkPosZ

        /// <summary>
        /// Collision border of a head in z direction , in case the head moves without components.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Collision border of a head in z direction , in case the head moves without components.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double NormalParkPosZ
        {
            get
            {
                // Copied unchanged from the contract; 0 before any load.
                return _fieldNormalParkPosZ;
            }
        }
        #endregion
        #region ParkPosMin1SegmentZ

        /// <summary>
        /// Collision border of a head in z direction, in case the head moves without components and has let one segment empty (this is used on the CP head of F machines to gain a higher placement height of the corresponding IC head)
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Collision border of a head in z direction, in case the head moves without components and has let one segment empty (this is used on the CP head of F machines to gain a higher placement height of the corresponding IC head)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double ParkPosMin1SegmentZ
        {
            get
            {
                // Copied unchanged from the contract; 0 before any load.
                return _fieldParkPosMin1SegmentZ;
            }
        }
        #endregion
        #region HeadGeomRestrictions

        /// <summary>
        /// For Future use. Intended to describe the allowed collision diameters along the z-Axis.
        /// </summary>
        [Documentation("For Future use. Intended to describe the allowed collision diameters along the z-Axis.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("double", CollectionTypeAttribute.PartType.Key, 1, SiplacePro.Proxy.Types.ObjectStereotype.Double)]
        [CollectionType("double", CollectionTypeAttribute.PartType.Value, 1, SiplacePro.Proxy.Types.ObjectStereotype.Double)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<double, double> HeadGeomRestrictions
        {
            get
            {
                // Null before any load, and an empty dictionary when the contract had none.
                return _fieldHeadGeomRestrictions;
            }
        }
        #endregion
        #region StaticSegments

        /// <summary>
        /// All segments of the head type.
        /// </summary>
        [Documentation("All segments of the head type.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("StaticSegment", CollectionTypeAttribute.PartType.Value, 1, SiplacePro.Proxy.Types.ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<StaticSegment> StaticSegments
        {
            get
            {
                // Null before any load; otherwise the list built by the most recent LoadData.
                return _fieldStaticSegments;
            }
        }
        #endregion
        #region MaxNozzleAcceleration

        /// <summary>
        /// The maximum values for the head specific accelerations (Z-up, Z-Down, DP and Star axis). The values are the maximum values for each head type regardless which frimware/station software version is used. Values are in m/s^2
        /// </summary>
        [Documentation("The maximum values for the head specific accelerations (Z-up, Z-Down, DP and Star axis). The values are the maximum values for each head type regardless which frimware/station software version is used. Values are in m/s^2")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public NozzleAcceleration MaxNozzleAcceleration
        {
            get
            {
                // Can be null even after loading, when the contract carried no acceleration data,
                // so callers must check before using it.
                return _fieldMaxNozzleAcceleration;
            }
        }
        #endregion
        #region MaximumPlacementForce

        /// <summary>
        /// The maximum force, which can be applied by the placement head when placing a component on the board.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("The maximum force, which can be applied by the placement head when placing a component on the board.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MaximumPlacementForce
        {
            get
            {
                // Copied unchanged from the contract; 0 before any load.
                return _fieldMaximumPlacementForce;
            }
        }
        #endregion
        #region PrecisionCapabilities

        /// <summary>
        /// BitSet value from t_PrecisionClass, which determines the precision capablities of the head type. e.g. used for CP20 M head, to describe the enhanced accuracy of the head type.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("BitSet value from t_PrecisionClass, which determines the precision capablities of the head type. e.g. used for CP20 M head, to describe the enhanced accuracy of the head type.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int PrecisionCapabilities
        {
            get
            {
                // Raw bit-set value as received; this class does not interpret the bits.
                return _fieldPrecisionCapabilities;
            }
        }
        #endregion
        #region MaximumMomentOfInertia

        /// <summary>
        /// Maximum moment of intertia which the head can handle with the DP axis.0.0 means no limitation.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Maximum moment of intertia which the head can handle with the DP axis.0.0 means no limitation.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double MaximumMomentOfInertia
        {
            get
            {
                // Returned unchanged. This class does not apply the rule that 0.0 means no
                // limitation.
                return _fieldMaximumMomentOfInertia;
            }
        }
        #endregion
        #endregion

        #region GetChannel
        private IAttachableHeadType GetChannel()
        {
            // Asks SessionManager for the channel on every call. Load, Reload and IProxy.GetProxy
            // all go through here.
            return SessionManager.GetChannel<IAttachableHeadType>("IAttachableHeadType", SessionInstance);
        }
        #endregion

        object IProxy.GetProxy()
        {
            // Gives IProxy callers the raw service channel rather than this wrapper object.
            return GetChannel();
        }
        #region FindObject
        /// <summary>
        ///  This method searches the reference structure  for an object with a specified OID.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                // Only the start message depends on debug logging. The result line in finally is
                // written on every call.
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, ToString());
            }
            try
            {

                // Looks only at this object and at InternalFindSubObject from the base class. The
                // collection fields are searched by FindObjectDeep instead.
                result = InternalFindObject(nOid);

            }
            catch (Exception ex)
            {
                Logger.DoLog("AttachableHeadType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Also runs after an exception, when result is still null, so the log reports that
                // nothing was found before the exception travels on.
                if (result != null)
                {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, result.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, ToString());
                }
            }
            return result;
        }
        #endregion

        #region FindObjectDeep
        /// <summary>
        ///  This method searches the reference structure  for an object with a specified OID.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, ToString());
            }
            try
            {

                // Delegates to InternalFindObjectDeep, which also descends into every child
                // collection and MaxNozzleAcceleration.
                result = InternalFindObjectDeep(nOid);

            }
            catch (Exception ex)
            {
                Logger.DoLog("AttachableHeadType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, ToString());
                }
            }
            return result;
        }
        #endregion
        #region GetChildServerObjects
        /// <summary>
        /// This method gets all child ServerObjects  up to a specified depth and adds them to a Dictionary.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check sits before the try, so a null dictionary throws without the error
            // log. The finally block reads dictServerObjects.Count and needs the dictionary to be
            // non-null.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, ToString());
            }
            try
            {

                // InternalGetChildServerObjects adds nothing for this type, so the logged count is
                // whatever the caller passed in.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);

            }
            catch (Exception ex)
            {
                Logger.DoLog("AttachableHeadType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, ToString(), dictServerObjects.Count);
            }
        }
        #endregion
        #region GetChildSubObjects
        /// <summary>
        /// This method gets all child sub objects and adds them to a passed list. Sub objects are objects that do are NOT derived from ServerObjectBase.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Same null rule as GetChildServerObjects. The internal call adds nothing, so
            // childObjects comes back unchanged.
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {

                InternalGetChildSubObjects(childObjects);

            }
            catch (Exception ex)
            {
                Logger.DoLog("AttachableHeadType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        #region FindServerObject
        /// <summary>
        /// Gets an IObject in the tree by the OID
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, ToString());
            }
            try
            {

                // InternalFindServerObject, unlike the deep search, never returns a child
                // collection for a match on the collection's own OID.
                result = InternalFindServerObject(nServerObjectId);

            }
            catch (Exception ex)
            {
                Logger.DoLog("AttachableHeadType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, ToString());
                }
                else
                {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, ToString());
                }
            }
            return result;
        }
        #endregion
        #region IsReferencedInHierarchy
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool result = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, ToString());
            }
            try
            {

                // True when nOid is this object's, a child collection's, anything inside them, or
                // whatever the base hook reports. After an exception the finally log shows false.
                result = InternalIsReferencedInHierarchy(nOid);

            }
            catch (Exception ex)
            {
                Logger.DoLog("AttachableHeadType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, result, ToString());
            }
            return result;
        }

        #endregion

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first UndoProperty of the operation is read.
            UndoProperty undoProperty = operation[0];
            PropertyId propId = undoProperty.Id;
            object value = undoProperty.Value;
            // The switch has no cases, so every property id goes to OnCustomUndo.
            switch (propId)
            {


                default:
                    value = OnCustomUndo(propId, value);
                    break;
            }
            // The hook's return value is written back into the UndoProperty object taken from the
            // operation.
            undoProperty.Value = value;
        }

        #region InternalFindObject
        public override IObject InternalFindObject(int nOid)
        {
            try
            {

                // A match on this object's own OID wins before any sub-object is searched.
                if (OID == nOid)
                {
                    return this;
                }


                return InternalFindSubObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("AttachableHeadType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        #region InternalFindObjectDeep
        /// <summary>
        /// The fixed search order is: self, AllowedNozzleTypes, AllowedCameraTypes,
        /// AllowedNozzleChangerTypes, HeadGeomRestrictions, StaticSegments, MaxNozzleAcceleration,
        /// then the OnInternalFindObjectDeep hook. The first hit is returned, so when two children
        /// match the same OID, the one earlier in this order wins.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject result = null;
                if (OID == nOid)
                {
                    return this;
                }

                // For each child, its contents are searched before its own OID is compared. An
                // element that shares its container's OID is therefore returned instead of the
                // container.
                if (_fieldAllowedNozzleTypes != null)
                {
                    result = _fieldAllowedNozzleTypes.InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                    if (_fieldAllowedNozzleTypes.OID == nOid)
                    {
                        return _fieldAllowedNozzleTypes;
                    }
                }
                if (_fieldAllowedCameraTypes != null)
                {
                    result = _fieldAllowedCameraTypes.InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                    if (_fieldAllowedCameraTypes.OID == nOid)
                    {
                        return _fieldAllowedCameraTypes;
                    }
                }
                if (_fieldAllowedNozzleChangerTypes != null)
                {
                    result = _fieldAllowedNozzleChangerTypes.InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                    if (_fieldAllowedNozzleChangerTypes.OID == nOid)
                    {
                        return _fieldAllowedNozzleChangerTypes;
                    }
                }
                if (_fieldHeadGeomRestrictions != null)
                {
                    result = _fieldHeadGeomRestrictions.InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                    if (_fieldHeadGeomRestrictions.OID == nOid)
                    {
                        return _fieldHeadGeomRestrictions;
                    }
                }
                if (_fieldStaticSegments != null)
                {
                    result = _fieldStaticSegments.InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                    if (_fieldStaticSegments.OID == nOid)
                    {
                        return _fieldStaticSegments;
                    }
                }
                // Skipped when the contract had no acceleration data and the field is null.
                if (_fieldMaxNozzleAcceleration != null)
                {
                    result = _fieldMaxNozzleAcceleration.InternalFindObjectDeep(nOid);
                    if (result != null)
                    {
                        return result;
                    }
                    if (_fieldMaxNozzleAcceleration.OID == nOid)
                    {
                        return _fieldMaxNozzleAcceleration;
                    }
                }

                // Reached only when nothing above matched; whatever the hook yields is returned,
                // null included.
                result = OnInternalFindObjectDeep(nOid);

                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("AttachableHeadType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion
        #region InternalFindServerObject
        /// <summary>
        /// Same order as the deep search, but only the children's InternalFindServerObject results
        /// count. A collection whose own OID equals nServerObjectId is not returned here.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject result = null;
                if (OID == nServerObjectId)
                {
                    return this;
                }

                if (_fieldAllowedNozzleTypes != null)
                {
                    result = _fieldAllowedNozzleTypes.InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (_fieldAllowedCameraTypes != null)
                {
                    result = _fieldAllowedCameraTypes.InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (_fieldAllowedNozzleChangerTypes != null)
                {
                    result = _fieldAllowedNozzleChangerTypes.InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (_fieldHeadGeomRestrictions != null)
                {
                    result = _fieldHeadGeomRestrictions.InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (_fieldStaticSegments != null)
                {
                    result = _fieldStaticSegments.InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }
                if (_fieldMaxNozzleAcceleration != null)
                {
                    result = _fieldMaxNozzleAcceleration.InternalFindServerObject(nServerObjectId);
                    if (result != null)
                    {
                        return result;
                    }
                }

                result = OnInternalFindServerObject(nServerObjectId);

                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("AttachableHeadType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion
        #region InternalGetChildServerObjects
        /// <summary>
        /// bOnlyIncludeLoaded and nHierarchyLevel are ignored, and the dictionary is left as it
        /// came in.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // AttachableHeadType's no subobjects
        }
        #endregion
        #region InternalGetChildSubObjects
        /// <summary>
        /// childObjects is left as it came in.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            // AttachableHeadType's no subobjects
        }
        #endregion
        #region InternalIsReferencedInHierarchy
        /// <summary>
        /// The same walk as InternalFindObjectDeep as a yes/no test: same order, and contents
        /// checked before each child's own OID.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return true;
                }

                if (_fieldAllowedNozzleTypes != null)
                {
                    if (_fieldAllowedNozzleTypes.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldAllowedNozzleTypes.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldAllowedCameraTypes != null)
                {
                    if (_fieldAllowedCameraTypes.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldAllowedCameraTypes.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldAllowedNozzleChangerTypes != null)
                {
                    if (_fieldAllowedNozzleChangerTypes.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldAllowedNozzleChangerTypes.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldHeadGeomRestrictions != null)
                {
                    if (_fieldHeadGeomRestrictions.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldHeadGeomRestrictions.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldStaticSegments != null)
                {
                    if (_fieldStaticSegments.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldStaticSegments.OID == nOid)
                    {
                        return true;
                    }
                }
                if (_fieldMaxNozzleAcceleration != null)
                {
                    if (_fieldMaxNozzleAcceleration.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldMaxNozzleAcceleration.OID == nOid)
                    {
                        return true;
                    }
                }

                // Reached only when neither this object nor any child matched; the hook's answer
                // becomes the result.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("AttachableHeadType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        #region OnLoadData
        /// <summary>
        /// Base-class hook. A contract of another type, or null, leaves ActiveSegments as it was;
        /// otherwise a new dictionary replaces the old one.
        /// </summary>
        protected override void OnLoadData(Contracts.Data.Architecture.BaseClasses.ObjectBase dataObjectBase)
        {
            Contracts.Data.Business.Objects.AttachableHeadType data = dataObjectBase as Contracts.Data.Business.Objects.AttachableHeadType;
            if (data != null)
            {
                #region DataLoading ActiveSegments

                _fieldActiveSegments = new DictionaryProxy<int, ActiveSegment>(SessionInstance, this, false, new List<bool> { false });
                // Each value is turned into an ActiveSegment through ObjectInstanceHelper, with
                // the new dictionary passed in, and stored under the contract's key.
                foreach (KeyValuePair<int, Contracts.Data.Business.Objects.ActiveSegment> item in data.ActiveSegments)
                {
                    var tmp = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.ActiveSegment, ActiveSegment>(SessionInstance, item.Value, _fieldActiveSegments);
                    _fieldActiveSegments.AddInternal(item.Key, tmp, -1);
                }
                #endregion
            }
        }
		#endregion
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The object gets the session that is being set up for deserialization before anything
            // uses SessionInstance.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are put back into the cache, here through AddStaticObject and
            // not the AddNamedObject call used by LoadData. With a null session nothing is cached,
            // but parent links are still restored.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticObject(this.OID, this);
            }
            SetParentsAfterDeserialization();
        }
    }
}

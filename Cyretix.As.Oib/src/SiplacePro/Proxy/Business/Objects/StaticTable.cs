/*
 * Client-side proxy for a static table that belongs to a server object: it keeps a read-only
 * snapshot copied from a data contract and forwards live queries to a remote IStaticTable service
 * channel. LoadData copies the contract fields, maps temporary negative OIDs, registers the
 * instance in the session object cache and rebuilds the feeder setup override dictionary, while
 * the Type property resolves its table type lazily through a coupler. GetOffset,
 * GetFeederSetupRuleList and IsFeederTypeAllowed share one retry loop, run under LockObject, that
 * checks service liveness before each channel call. The find and reference methods search this
 * object, then its resolved type, then the override dictionary, and end in the base hooks. After
 * binary deserialization, the callback rebinds the instance to a session and its cache.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Business;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using BaseContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
using BusinessContract = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using BusinessService = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable so the snapshot can be persisted and restored. The restore path rebinds the
    /// session in IDeserializationCallback.OnDeserialization, because the session reference is set
    /// at runtime rather than coming from the contract.
    /// </summary>
    [Serializable]
    public sealed class StaticTable
        : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Fields
        /// <summary>
        /// Cache for the resolved table type. It stays null until the Type getter or a deep search
        /// resolves it from _fieldTypeId, and LoadData clears it so the next access resolves
        /// against the newly set coupler OID.
        /// </summary>
        private TableType _fieldType;
        private double _fieldAngle;
        private double _fieldOffsetX;
        private double _fieldOffsetY;
        private double _fieldOffsetZ;
        private int _fieldSubID;
        /// <summary>
        /// Starts at CotS, the same value as the DefaultValue attribute on TableInsert, so an
        /// instance that never loads data reports the declared default.
        /// </summary>
        private TableInsertTypeId _fieldTableInsert = TableInsertTypeId.CotS;
        private int _fieldNozzleChangerPositionIndex;
        private int _fieldTablePositionId;
        /// <summary>
        /// Starts at Default to match the property's DefaultValue attribute until LoadData
        /// overwrites it from the contract's integer value.
        /// </summary>
        private StaticTableTravelRangeSelector _fieldHeadTravelRangeSelector = StaticTableTravelRangeSelector.Default;
        /// <summary>
        /// Rebuilt as a new dictionary on every LoadData, so entries from an earlier load never
        /// survive into a later one.
        /// </summary>
        private DictionaryProxy<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs, FeederSetupRuleList> _fieldFeederSetupRuleOverrides;
        private int _fieldCameraPositionIndex;
        #endregion

        #region Construction / Destruction
        /// <summary>
        /// Leaves session, parent and OID unset. Code that uses this instance must supply them by
        /// other means, for example the deserialization callback.
        /// </summary>
        internal StaticTable()
            : base()
        {
        }

        /// <summary>
        /// The parent is set before LoadData and before the sub-object cache registration, because
        /// both steps run against a fully attached instance.
        /// </summary>
        internal StaticTable(BusinessContract.StaticTable data, IObject parent, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an instance without contract data. It is marked loaded right away, so its fields
        /// keep their initializer values (zero, CotS, Default) and the override dictionary stays
        /// null until LoadData runs.
        /// </summary>
        internal StaticTable(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Unlike the three-argument data constructor, the association id is assigned after
        /// LoadData, so it is already set when AddToServerObjectSubObjectCache runs.
        /// </summary>
        internal StaticTable(BusinessContract.StaticTable data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        // Access the internal data contract.
        internal override void LoadDataFromBase(BaseContract.ObjectBase data)
        {
            // Any contract of another type, or null, fails the as-cast and is ignored without an
            // error, so this object keeps its current state.
            var dataAsType = data as BusinessContract.StaticTable;
            if (dataAsType != null)
                LoadData(dataAsType);
        }

        internal void LoadData(BusinessContract.StaticTable data)
        {
            // The whole load runs under LockObject, so the remote-call methods, which take the
            // same lock, never see a half-copied set of fields.
            lock (LockObject)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading StaticTable with OID: {0}", data.OID_Long);
                // Once an instance is loaded and marked as a resource object by
                // SetAsResourceObject below, every later load is a no-op. The first snapshot is
                // the one that persists.
                if (IsLoaded && IsResourceObject)
                    return;

                // Cleared for the duration of the load. No try/finally restores it, so if any
                // later step throws, the instance stays marked as not loaded.
                IsLoaded = false;
                // A negative OID is looked up in the session's map and replaced. For example, with
                // MapOids[-5] = 1234, data.OID_Long becomes 1234 and SetOid receives 1234. This
                // writes back into the caller's contract object, and a negative OID that is not in
                // the map is used as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                SetOid(data.OID_Long);
                _fieldAngle = data.Angle;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldOffsetZ = data.OffsetZ;
                _fieldSubID = data.SubID;
                // The contract carries the enum as an int and the cast does not validate it, so an
                // int outside the enum's defined values is stored unchanged.
                _fieldTableInsert = (TableInsertTypeId)data.TableInsert_Int;
                _fieldNozzleChangerPositionIndex = data.NozzleChangerPositionIndex;
                _fieldTablePositionId = data.TablePositionId;
                _fieldHeadTravelRangeSelector = (StaticTableTravelRangeSelector)data.HeadTravelRangeSelector_Int;
                _fieldCameraPositionIndex = data.CameraPositionIndex;
                base.LoadData(data);
                // Marks the instance as a resource object, which is what makes the early return
                // above skip later loads.
                SetAsResourceObject();
                // Registers the instance in the session cache under the final, possibly remapped,
                // OID, so the registration happens after SetOid.
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                // Only the type's OID is stored here. The TableType object is resolved on demand,
                // which is why the cached _fieldType is reset to null on the next line.
                _fieldTypeId.SetOID(data.Type_Long, SessionInstance);
                _fieldType = null;

                // Constructor collection.
                List<bool> onCallConstruct = new List<bool>();
                // The list passed to the DictionaryProxy constructor holds a single false entry.
                onCallConstruct.Add(false);
                _fieldFeederSetupRuleOverrides = new DictionaryProxy<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs, FeederSetupRuleList>(SessionInstance, this, false, onCallConstruct);

                // A null override map in the contract leaves the new dictionary empty, not null.
                if (data.FeederSetupRuleOverrides_Int != null)
                {
                    // Each int key is cast to ResourceIDs without validation. Each value is
                    // fetched or created through the session helper with the dictionary as its
                    // parent, then added with -1 as the position argument to AddInternal.
                    foreach (KeyValuePair<int, BusinessContract.FeederSetupRuleList> kvPair in data.FeederSetupRuleOverrides_Int)
                    {
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs key = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs)kvPair.Key;
                        BusinessContract.FeederSetupRuleList valueData = kvPair.Value;
                        FeederSetupRuleList valueObj = ObjectInstanceHelper.GetOrCreateStaticNonserver<BusinessContract.FeederSetupRuleList, FeederSetupRuleList>(SessionInstance, valueData, _fieldFeederSetupRuleOverrides);
                        _fieldFeederSetupRuleOverrides.AddInternal(key, valueObj, -1);
                    }
                }

                // Reached only when every step above has succeeded.
                IsLoaded = true;
            }
        }

        #region Methods
        /// <summary>
        /// Empty in this class. The Reload call in GetFeederSetupRuleList therefore has no effect
        /// on this object's fields.
        /// </summary>
        public override void Reload()
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Computed on every read by multiplying the radian Angle by Globals.RADTODEG, so it always
        /// follows the last loaded Angle and has no field of its own.
        /// </summary>
        [Documentation("Assign the angle of rotation (degrees)")]
        [DefaultValue(0.0)]
        public double AngleDegrees
        {
            get
            {
                return Globals.RADTODEG * Angle;
            }
        }

        #region Type
        /// <summary>
        /// Readonly, so the same Coupler instance lives for the whole object. LoadData only changes
        /// the OID it holds, through SetOID.
        /// </summary>
        private readonly Coupler _fieldTypeId = new Coupler();

        /// <summary>
        /// Read-only. It resolves the TableType through the session helper on first access and
        /// caches it in _fieldType. It returns null while the coupler is not loaded, and it tries
        /// to resolve again on each later read until resolution succeeds.
        /// </summary>
        [Documentation("Use Type object property to maintain a connection to a 'type' object, which generally defined phyical attributes of an object (e.g., IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public TableType Type
        {
            get
            {
                if (_fieldType != null)
                {
                    return _fieldType;
                }

                // Not locked, so two threads reading at the same moment may each call the helper.
                // The last result wins in the cache.
                if (_fieldTypeId.IsLoaded)
                    _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TableType>(SessionInstance, _fieldTypeId);

                return _fieldType;
            }
        }
        #endregion

        #region Angle
        /// <summary>
        /// This and the following properties are getters only. Their values change only when
        /// LoadData copies a new contract, never through this proxy.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Angle as expressed in radians for offset purposes. Default: 0.0Different objects have different max/min values.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Angle
        {
            get
            {
                return _fieldAngle;
            }
        }
        #endregion

        #region OffsetX
        [DefaultValue(0)]
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }
        }
        #endregion

        #region OffsetY
        [DefaultValue(0)]
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }
        }
        #endregion
        
        #region OffsetZ
        [DefaultValue(0)]
        [Documentation("Offset Z vector relative to the parent object.  Default: 0.0 mm")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZ
        {
            get
            {
                return _fieldOffsetZ;
            }
        }
        #endregion
        
        #region SubID
        [DefaultValue(0)]
        [Documentation("For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int SubID
        {
            get
            {
                return _fieldSubID;
            }
        }
        #endregion

        #region TableInsert
        [DefaultValue(TableInsertTypeId.CotS)]
        [Documentation("Contains the Id of the static tables insert to which the table is assigned.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public TableInsertTypeId TableInsert
        {
            get
            {
                return _fieldTableInsert;
            }
        }
        #endregion
        
        #region NozzleChangerPositionIndex
        [DefaultValue(0)]
        [Documentation("Index in the nozzle changer position collection")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int NozzleChangerPositionIndex
        {
            get
            {
                return _fieldNozzleChangerPositionIndex;
            }
        }
        #endregion
        
        #region TablePositionId
        [DefaultValue(0)]
        [Documentation("Id of the position which the static table is representing. This is downloaded to 703 ff stations.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int TablePositionId
        {
            get
            {
                return _fieldTablePositionId;
            }
        }
        #endregion

        #region HeadTravelRangeSelector
        [DefaultValue(StaticTableTravelRangeSelector.Default)]
        [Documentation("Attribute is used to determine the travel range of the head in case the table is configured.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public StaticTableTravelRangeSelector HeadTravelRangeSelector
        {
            get
            {
                return _fieldHeadTravelRangeSelector;
            }
        }
        #endregion

        #region FeederSetupRuleOverrides
        /// <summary>
        /// Returns the dictionary built by LoadData itself, not a copy. It is null on an instance
        /// created without data, and it is replaced by a new instance on every load, so callers
        /// holding an older reference keep the old contents.
        /// </summary>
        [Documentation("Contains the static table specific feeder setup rules, which can be used to override the table type specific Allowed feeder list.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("ResourceIDs", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum)]
        [CollectionType("FeederSetupRuleList", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject)]
        [PropertyStereoType(PropertyType.Collection)]
        public DictionaryProxy<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Types.ResourceIDs, FeederSetupRuleList> FeederSetupRuleOverrides
        {
            get
            {
                return _fieldFeederSetupRuleOverrides;
            }
        }
        #endregion
        #region CameraPositionIndex
        [DefaultValue(0)]
        [Documentation("Index in the camera position collection of the static camera in order to find the position of the camera in case this depends on the table.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int CameraPositionIndex
        {
            get
            {
                return _fieldCameraPositionIndex;
            }
        }
        #endregion
        #endregion

        #region Methods
        #region GetOffset method
        /// <summary>
        /// Gets the table offset from the remote service, not from the cached
        /// OffsetX/OffsetY/OffsetZ fields.
        /// </summary>
        public void GetOffset(out double pdX, out double pdY, out double pdZ)
        {
            try
            {
                // Locals and out parameters start at zero. If the retry loop ends without a
                // successful call, the caller receives 0, 0, 0 and not an exception.
                double localPdX = 0;
                double localPdY = 0;
                double localPdZ = 0;
                pdX = 0;
                pdY = 0;
                pdZ = 0;
                int retryAttempt = 0;
                // The lock is held for the whole retry loop, including network calls, so other
                // locked operations on this object wait until it finishes.
                lock (LockObject)
                {
                    // The attempt counter is advanced only inside the ReliableChannelHelper
                    // methods, which receive it by ref. Each pass either calls the service and
                    // breaks, or passes control to a helper that updates the counter.
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the service is known to be down, and the session is not
                            // initializing, it skips the remote call and lets ForceCheckAlive
                            // probe the connection and count the attempt. Then it loops again.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                continue;
                            }
                            // The remote call identifies the table by its own OID, its parent's
                            // OID and the owning server object id, because the table is not a
                            // server object itself.
                            GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out localPdX, out localPdY, out localPdZ);
                            // A successful call marks the service alive again, which lets later
                            // calls skip the liveness probe.
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            // Only WCF communication errors and socket errors are retried. Any
                            // other exception leaves the loop at once and reaches the outer catch.
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
                        }
                    }
                }
                // Copied to the out parameters only after the loop, so the outputs are either the
                // service values or the zeros set at the start.
                pdX = localPdX;
                pdY = localPdY;
                pdZ = localPdZ;
            }
            catch (Exception e)
            {
                // Logs at error level and rethrows with throw; so the caller sees the original
                // exception and stack trace.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticTable.GetOffset(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion

        
        #region GetFeederSetupRuleList method
        /// <summary>
        /// Asks the service for the rule list that applies to the given feeder type on this table,
        /// and returns it as a proxy object that has this table as its parent.
        /// </summary>
        public FeederSetupRuleList GetFeederSetupRuleList(IFeederType feederType)
        {
            try
            {
                // The cast requires feederType to derive from ObjectBase. Any other IFeederType
                // implementation throws InvalidCastException, and null throws
                // NullReferenceException; both are logged and rethrown below.
                long feederTypeOid = ((ObjectBase)feederType).OID_Long;
                FeederSetupRuleList retObj = null;
                BusinessContract.FeederSetupRuleList retData = null;
                // The call and the proxy creation run inside a session transaction scope. Commit
                // is reached only when neither throws.
                using (var scope = new TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;
                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    continue;
                                }
                                retData = GetChannel().GetFeederSetupRuleList_Long(OID_Long, ParentId_Long, ServerObjectId, feederTypeOid);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException communicationException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException socketException)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
                            }
                        }
                        // Calls the Reload override, which is empty in this class.
                        this.Reload();
                        // A null reply from the service, or a loop that ends without a reply,
                        // leaves retObj null, and null is what the caller receives.
                        if (retData != null)
                            retObj = ObjectInstanceHelper.GetOrCreateNonserver<BusinessContract.FeederSetupRuleList, FeederSetupRuleList>(SessionInstance, retData, this, true);
                    }
                    // Committed after the lock is released but before the business-rule hook runs,
                    // so the hook runs outside both the lock and the transaction.
                    scope.Commit();
                }
                retObj = OnGetFeederSetupRuleListBusinessRuleCheck(retObj, feederType);
                return retObj;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticTable.GetFeederSetupRuleList(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Hook applied to every result of GetFeederSetupRuleList. Here it returns the proxy
        /// unchanged, including null.
        /// </summary>
        private FeederSetupRuleList OnGetFeederSetupRuleListBusinessRuleCheck(FeederSetupRuleList proxyReturn, IFeederType feederType)
        {
            return proxyReturn;
        }
        #endregion
        
        #region IsFeederTypeAllowed method
        /// <summary>
        /// Asks the service whether the feeder type may be used on this table. The same ObjectBase
        /// cast rules as GetFeederSetupRuleList apply to the argument.
        /// </summary>
        public bool IsFeederTypeAllowed(IFeederType feederType)
        {
            try
            {
                long feederTypeOid = ((ObjectBase)feederType).OID_Long;
                // Starts false, so if the retry loop ends without a reply, the answer is false and
                // not an error.
                bool retVal = false;
                lock (LockObject)
                {
                    int retryAttempt = 0;
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                continue;
                            }
                            retVal = GetChannel().IsFeederTypeAllowed_Long(OID_Long, ParentId_Long, ServerObjectId, feederTypeOid);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException communicationException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, communicationException, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException socketException)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, socketException, SessionInstance);
                        }
                    }
                }
                return retVal;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticTable.IsFeederTypeAllowed(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
        
        #region GetChannel method
        /// <summary>
        /// Gets the session's channel for the contract name IStaticTable. Every remote call fetches
        /// it again rather than keeping it in a field.
        /// </summary>
        private BusinessService.IStaticTable GetChannel()
        {
            return (BusinessService.IStaticTable)SessionManager.GetChannel<BusinessService.IStaticTable>("IStaticTable", SessionInstance);
        }
        #endregion

        #region GetProxy method
        /// <summary>
        /// Explicit IProxy implementation that hands out the raw service channel, so callers can
        /// reach it only through the interface.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion
        
        #region FindObject method
        /// <summary>
        /// The int overload widens the id to long and forwards it, so both overloads return the
        /// same result.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Public wrapper around InternalFindObject that adds logging. The starting message is
        /// written only at debug level, while the result message in finally is written on every
        /// call.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject retObj = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {0}[{1}]:FindObject({2})", this.GetType().Name, OID_Long, nOid);
            }
            try
            {
                retObj = this.InternalFindObject(nOid);
                return retObj;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticTable.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // This also runs when InternalFindObject throws. In that case retObj is still
                // null, so a "did not find" line follows the error log.
                if (retObj != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{0}[{1}].FindObject({2}) found object type: {3}", this.GetType().Name, OID_Long, nOid, retObj.GetType().Name);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{0}[{1}].FindObject({2}) did not find Object", this.GetType().Name, OID_Long, nOid);
                }
            }
        }
        #endregion

        #region FindObjectDeep method
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep. It has the same logging pattern as
        /// FindObject, including the "did not find" line after an exception.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject retObj = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {0}[{1}]:FindObjectDeep({2})", this.GetType().Name, OID_Long, nOid);
            }
            try
            {
                retObj = InternalFindObjectDeep(nOid);
                return retObj;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticTable.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (retObj != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{0}[{1}].FindObjectDeep({2}) found object type: {3}", this.GetType().Name, OID_Long, nOid, retObj.GetType().Name);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{0}[{1}].FindObjectDeep({2}) did not find Object", this.GetType().Name, OID_Long, nOid);
                }
            }
        }
        #endregion

        #region GetChildServerObjects method
        /// <summary>
        /// Public entry point for gathering the server objects below this table into
        /// dictServerObjects.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try because the finally block reads dictServerObjects.Count and
            // would fail on null.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {0}[{1}]:GetChildServerObjects({2},{3})", this.GetType().Name, OID_Long, bOnlyIncludeLoaded, nHierarchyLevel);
            }

            try
            {
                // InternalGetChildServerObjects is empty in this class, so the dictionary comes
                // back unchanged. The count logged below is therefore whatever the caller passed
                // in.
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticTable.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{0}[{1}]:GetChildServerObjects({2},{3}) returning {4} objects.", this.GetType().Name, OID_Long, bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects.Count);
            }
        }
        #endregion

        #region GetChildSubObjects method
        /// <summary>
        /// Validates the list, then delegates. The delegate adds nothing here because
        /// InternalGetChildSubObjects is empty.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticTable.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region FindServerObject method
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject. On an exception, the finally block logs
        /// "did not find" after the error log.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject retObj = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {0}[{1}]:FindServerObject({2})", this.GetType().Name, OID_Long, nServerObjectId);
            }
            try
            {
                retObj = InternalFindServerObject(nServerObjectId);
                return retObj;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticTable.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (retObj != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{0}[{1}].FindServerObject({2}) found object type: {3}", this.GetType().Name, OID_Long, nServerObjectId, retObj.GetType().Name);
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{0}[{1}].FindServerObject({2}) did not find Object", this.GetType().Name, OID_Long, nServerObjectId);
                }
            }
        }
        #endregion

        #region IsReferencedInHierarchy method
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy. The finally block logs the
        /// result, which is false if the inner call threw.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool retValue = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting {0}[{1}]:IsReferencedInHierarchy({2})", this.GetType().Name, OID_Long, nOid);
            }
            try
            {
                retValue = InternalIsReferencedInHierarchy(nOid);
                return retValue;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticTable.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("{0}[{1}].IsReferencedInHierarchy({2}) returning: {3}", this.GetType().Name, OID_Long, nOid, retValue);
            }
        }
        #endregion

        #region Undo method
        /// <summary>
        /// Reads only the first property of the operation. It passes that value through
        /// OnCustomUndo and stores the result back into the undo record, and none of this object's
        /// fields are assigned here.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];
            PropertyId propid = undoProperty.Id;
            object propval = undoProperty.Value;
            propval = OnCustomUndo(propid, propval);
            undoProperty.Value = propval;
        }
        #endregion


        #region Helper methods
        #region InternalFindObject method
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// A shallow search that checks only this object's own OID before handing over to the base
        /// hook. It does not look into Type or the override dictionary.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return this;

                return OnInternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticTable.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region InternalFindObjectDeep method
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// The search order is this object, then the table type and its subtree, then the override
        /// dictionary and its subtree, then the base hook. The first match wins.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject retObj = null;
                if (OID_Long == nOid)
                    return this;


                // A deep search resolves the type through the coupler if it is not cached yet. A
                // search can therefore create the TableType proxy as a side effect.
                if (_fieldType == null && _fieldTypeId.IsLoaded)
                {
                    _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TableType>(SessionInstance, _fieldTypeId);
                }

                if (_fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid)
                        return _fieldType;

                    retObj = ((InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
                    if (retObj != null)
                        return retObj;
                }
                // The dictionary is null only on instances that were never loaded from data. In
                // that case this branch is skipped and the search falls through to the hook.
                if (_fieldFeederSetupRuleOverrides != null)
                {
                    if (_fieldFeederSetupRuleOverrides.OID_Long == nOid)
                        return _fieldFeederSetupRuleOverrides;

                    retObj = ((InternalIObject)_fieldFeederSetupRuleOverrides).InternalFindObjectDeep(nOid);
                    if (retObj != null)
                        return retObj;
                }


                retObj = OnInternalFindObjectDeep(nOid);
                return retObj;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticTable.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region InternalFindServerObject method
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Never compares this object's own OID, since the table is not a server object. It matches
        /// the coupled type's OID, then searches the override dictionary, then the base hook.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject retObj = null;
                // Compares the coupler's stored OID, so the type is found even before it has been
                // resolved. The resolution happens here only when the id matches.
                if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
                {
                    if (_fieldType == null)
                    {
                        _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.TableType>(SessionInstance, _fieldTypeId);
                    }
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
                    return _fieldType;
                }
                // The type's own subtree is not searched for server objects here. Only the
                // override dictionary is searched next.
                if (_fieldFeederSetupRuleOverrides != null)
                {
                    retObj = ((InternalIObject)_fieldFeederSetupRuleOverrides).InternalFindServerObject(nServerObjectId);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }

                retObj = OnInternalFindServerObject(nServerObjectId);
                return retObj;
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticTable.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region InternalGetChildServerObjects method
        /// <summary>
        /// Empty in this class, so this table contributes no child server objects at any hierarchy
        /// level.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {

        }
        #endregion

        #region InternalGetChildSubObjects method
        /// <summary>
        /// Empty in this class, so this table contributes no child sub-objects.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {

        }
        #endregion
        
        #region InternalIsReferencedInHierarchy method
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Returns true if nOid is this object, its table type or anything below it, or the
        /// override dictionary or anything below it. The base hook decides the rest.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return true;

                // Unlike the deep search, this does not resolve the type through the coupler. If
                // Type has never been read or searched, a type OID is not matched here.
                if (_fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid)
                        return true;

                    if (((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldFeederSetupRuleOverrides != null)
                {
                    if (_fieldFeederSetupRuleOverrides.OID_Long == nOid)
                        return true;

                    if (((InternalIObject)_fieldFeederSetupRuleOverrides).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticTable.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region OnDeserialization method
        /// <summary>
        /// Restores what binary deserialization does not: it binds to the session being used for
        /// deserialization, re-registers resource objects in that session's cache under their OID,
        /// and reattaches parent links.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Tested against _session after SetSessionInstance. When no session is available,
            // cache registration is skipped, but parents are still restored.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
        #endregion
        #endregion
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// An instance of LinearFixedReserve is a 'nickname' for an assigned, placeable reservation of a component within a LinearReservable.
    /// Reservations guarantee that the specific component placed in the reservation during setup is always picked from the same place in the feeder.
    /// Associated with LinearReservableType
    /// ILinearReservableType
    /// ILinearReservable
    /// Function: Specifies the component 'ranges' assigned to predefined assignable locations that ensures reservable component is picked from specific point in feeder.
    /// </summary>
    [Serializable]
    public sealed class LinearFixedReserve : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region member variables
        private int _fieldID = 0;
        private bool _fieldComponentIsFixed = false;
        private int _fieldCycleTime = 0;
        private int _fieldHeadWaitTime = 0;
        private LinearReserveType _fieldTypeRef = null;
        private double _fieldOffsetX = 0;
        private double _fieldOffsetY = 0;
        private double _fieldOffsetZ = 0;
        private ListProxy<Fiducial> _fieldFiducials = null;
        private PickupOffset _fieldDefaultPickupOffset = null;
        private System.Drawing.Color _fieldColor;
        private readonly Coupler _fieldTypeRefId = new Coupler();
        #endregion

        #region constructor
        internal LinearFixedReserve() : base() { }
        internal LinearFixedReserve(Contracts.Data.Business.Objects.LinearFixedReserve data,
            Architecture.Interfaces.IObject parent, Session session) : base(session)
        {
            // The parent is set before LoadData, and the object is added to the parent's
            // sub-object cache only after loading, because the cache entry depends on the OID that
            // LoadData assigns.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        internal LinearFixedReserve(Architecture.Interfaces.IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            // This constructor marks the object loaded without data, so all fields keep their
            // defaults, such as zero offsets and null Fiducials, until LoadData runs.
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        internal LinearFixedReserve(Contracts.Data.Business.Objects.LinearFixedReserve data, 
            Architecture.Interfaces.IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is assigned after LoadData, so whatever LoadData does to the
            // object never overwrites the aid passed in.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// Deserialization restores the session from the one being initialized, re-registers
        /// resource objects in its cache, and then rewires parent links, since none of these
        /// survive serialization.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // A deserialized object is added to the session cache only if a session is available
            // and the object is a resource object.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
        #endregion

        #region internal helper functions
        #region LoadData
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other contract type is ignored silently, leaving the current state
            // unchanged.
            Contracts.Data.Business.Objects.LinearFixedReserve linearFixedReserveData = data as Contracts.Data.Business.Objects.LinearFixedReserve;
            if (linearFixedReserveData != null)
                LoadData(linearFixedReserveData);
        }
        internal void LoadData(Contracts.Data.Business.Objects.LinearFixedReserve data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading LinearFixedReserve with OID: {0}", data.OID_Long);
                // A resource object that is already loaded is never reloaded, so repeated loads of
                // the same shared instance leave its state untouched.
                if (IsLoaded && IsResourceObject)
                    return;
                // IsLoaded stays false for the whole refresh and is set back to true only at the
                // end; if any step throws, the object is left marked as not loaded.
                IsLoaded = false;
                // A negative OID is a client-side temporary id; if the session has mapped it to a
                // server id, the data is rewritten to the mapped value before SetOid, so the cache
                // below is keyed by the final OID rather than the temporary one.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                SetOid(data.OID_Long);
                _fieldID = data.ID;
                _fieldComponentIsFixed = data.ComponentIsFixed;
                _fieldCycleTime = data.CycleTime;
                _fieldHeadWaitTime = data.HeadWaitTime;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldOffsetZ = data.OffsetZ;
                _fieldColor = data.Color;
                base.LoadData(data);
                SetAsResourceObject();
                // Registered in the session cache only after SetOid and SetAsResourceObject, so
                // the cache key is the final OID.
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                _fieldTypeRefId.SetOID(data.TypeRef_Long, SessionInstance);
                // The cached TypeRef is dropped here because the coupler may now point to a
                // different OID; the TypeRef getter resolves it again lazily on next access.
                _fieldTypeRef = null;
                // The fiducial list is rebuilt from scratch on every load, so fiducials absent
                // from the new data disappear; a null Fiducials collection in the data yields an
                // empty list, not null.
                _fieldFiducials = new ListProxy<Fiducial>(SessionInstance, this, false, false);
                if (data.Fiducials != null)
                {
                    foreach (Contracts.Data.Business.Objects.Fiducial fiducialData in data.Fiducials)
                    {
                        var childData = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.Fiducial, Fiducial>(
                            SessionInstance, fiducialData, _fieldFiducials);
                        _fieldFiducials.AddInternal(childData, -1L);
                    }
                }
                // The pickup offset is reused and reloaded in place only when both OID and object
                // type match the incoming data; otherwise a new instance is fetched or created, so
                // a replaced offset never keeps stale fields. A null in the data clears the field.
                if (data.DefaultPickupOffset != null)
                {
                    if (_fieldDefaultPickupOffset != null && _fieldDefaultPickupOffset.OID_Long == data.DefaultPickupOffset.OID_Long && (int)_fieldDefaultPickupOffset.ObjectType == data.DefaultPickupOffset.ObjectType_Int)
                        _fieldDefaultPickupOffset.LoadData(data.DefaultPickupOffset);
                    else
                        _fieldDefaultPickupOffset = (PickupOffset)ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.PickupOffset, Business.Objects.PickupOffset>(
                                SessionInstance,
                                data.DefaultPickupOffset,
                        this, false);
                }
                else
                    _fieldDefaultPickupOffset = null;
                IsLoaded = true;
            }
        }
        #endregion
        #endregion

        #region generic functions

        #region Reload
        /// <summary>
        /// Reload does nothing; this object is refreshed only through LoadData from its parent's
        /// data.
        /// </summary>
        public override void Reload()
        {
        }
        #endregion

        #region ID
        /// <summary>
        /// Read-only.  Identifies type equipment for download purposes.  For internal use.
        /// </summary>
        [DefaultValue((int)0)]
        [Documentation("Read-only.  Identifies type equipment for download purposes.  For internal use.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int ID
        {
            get
            {
                return _fieldID;
            }
        }
        #endregion

        #region ComponentIsFixed
        /// <summary>
        /// True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.
        /// </summary>
        [DefaultValue((bool)false)]
        [Documentation("True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public bool ComponentIsFixed
        {
            get
            {
                return _fieldComponentIsFixed;
            }
        }
        #endregion

        #region CycleTime
        /// <summary>
        /// Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.
        /// </summary>
        [RangeValue((int)0, (int)360000)]
        [DefaultValue((int)0)]
        [Documentation("Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int CycleTime
        {
            get
            {
                return _fieldCycleTime;
            }
        }
        #endregion

        #region HeadWaitTime
        /// <summary>
        /// Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.
        /// </summary>
        [DefaultValue((int)0)]
        [Documentation("Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int HeadWaitTime
        {
            get
            {
                return _fieldHeadWaitTime;
            }
        }
        #endregion

        #region TypeRef
        /// <summary>
        /// Use Type object property to maintain a connection to a 'type' object, which generally defined physical attributes of an object (e.g., IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue((string)null)]
        [Documentation("Use Type object property to maintain a connection to a 'type' object, which generally defined physical attributes of an object (e.g., IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Coupler)]
        public LinearReserveType TypeRef
        {
            // TypeRef is resolved lazily and cached; it stays null until the coupler has an OID
            // loaded.
            get
            {
                if (_fieldTypeRef != null)
                    return _fieldTypeRef;

                if (_fieldTypeRefId.IsLoaded)
                {
                    _fieldTypeRef = ObjectInstanceHelper.GetOrCreateServerFromCoupler<LinearReserveType>(SessionInstance, _fieldTypeRefId);
                }
                return _fieldTypeRef;
            }
        }
        #endregion

        #region OffsetX
        /// <summary>
        /// Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.
        /// Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }
        }
        #endregion

        #region OffsetY
        /// <summary>
        /// Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }
        }
        #endregion

        #region OffsetZ
        /// <summary>
        /// Offset Z vector relative to the parent object.  Default: 0.0 mm
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset Z vector relative to the parent object.  Default: 0.0 mm")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetZ
        {
            get
            {
                return _fieldOffsetZ;
            }
        }
        #endregion

        #region Fiducials
        /// <summary>
        /// Read only.  Link to system-defined collection of fiducials (track-teaching or feeder).
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [CollectionType("Fiducial", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object)]
        [Documentation("Read only.  Link to system-defined collection of fiducials (track-teaching or feeder).")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Collection)]
        public ListProxy<Fiducial> Fiducials
        {
            get
            {
                return _fieldFiducials;
            }
        }
        #endregion

        #region DefaultPickupOffset
        /// <summary>
        /// Pickup Offset
        /// </summary>
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Documentation("Pickup Offset")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Composite)]
        public PickupOffset DefaultPickupOffset
        {
            get
            {
                return _fieldDefaultPickupOffset;
            }
        }
        #endregion

        #region Color
        /// <summary>
        /// Color of the reserve instance
        /// </summary>
        [DefaultValue((string)null)]
        [Documentation("Color of the reserve instance")]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public System.Drawing.Color Color
        {
            get
            {
                return _fieldColor;
            }
        }
        #endregion

        #region GetOffset
        /// <summary>
        /// Asks the server for this reservation's offset, identified by its OID, its parent's id
        /// and the server object id, rather than returning the locally loaded OffsetX/Y/Z.
        /// </summary>
        public void GetOffset(out double pdX, out double pdY, out double pdZ)
        {
            try
            {
                double posX = 0;
                double posY = 0;
                double posZ = 0;
                // Out parameters must be assigned before any throw path can leave the method; they
                // start at zero and receive the server values only after the lock is released.
                pdX = 0;
                pdY = 0;
                pdZ = 0;
                int retryCount = 0;
                // The whole retry sequence runs under the object lock, so concurrent GetOffset or
                // LoadData calls on this instance wait for the server round trip to finish.
                lock (LockObject)
                {
                    // Each failed attempt advances retryCount through the helper calls; the loop
                    // ends either on a successful call (break) or once MaxNumberOfRetryAttempts is
                    // reached. If every attempt fails without the helper throwing, the loop exits
                    // and the outputs remain 0, 0, 0.
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is initializing, the call is attempted even if the
                            // service is flagged as not alive; otherwise a liveness check runs
                            // first and consumes a retry.
                            if (SessionInstance.IsServiceAlive == false && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            }
                            else
                            {
                                GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out posX, out posY, out posZ);
                                // A successful call proves the channel works, so the session's
                                // alive flag is restored for other callers.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (CommunicationException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException ex)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                    }
                }
                pdX = posX;
                pdY = posY;
                pdZ = posZ;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFixedReserve.GetOffset(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region GetChannel
        private Contracts.Service.Business.Objects.ILinearFixedReserve GetChannel()
        {
            // A channel is obtained on every call, so each retry attempt in GetOffset asks for the
            // channel anew.
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.ILinearFixedReserve>("ILinearFixedReserve", SessionInstance);
        }
        #endregion

        #region GetProxy
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #region FindObject
        /// <summary>
        /// Finds an object of a certain persistentIdentifier in the object tree that is related to this object.
        /// </summary>
        /// <param name="nOid">Object Persistent Identifier</param>
        /// <returns>Found object or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overload widens to long, so both overloads give identical results for any
            // int OID.
            return FindObject((long)nOid);
        }
		public override IObject FindObject(long nOid)
        {
            IObject obj = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting LinearFixedReserve[{1}]:FindObject({0})", nOid, OID_Long);
            try
            {
                obj = InternalFindObject(nOid);
                return obj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFixedReserve.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Logging runs in finally, so the outcome is recorded even when the lookup throws;
                // in that case obj is still null and the not-found message is logged.
                if (obj != null)
                    Logger.DoLog("LinearFixedReserve[{2}].FindObject({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
                else
                    Logger.DoLog("LinearFixedReserve[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }
        }
        #endregion

        #region FindObjectDeep
        /// <summary>
        /// Finds an object of a certain persistentIdentifier in this object and its subobjects
        /// </summary>
        /// <param name="nOid">Object Persistent Identifier</param>
        /// <returns>Found object or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
		public override IObject FindObjectDeep(long nOid)
        {
            IObject obj = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting LinearFixedReserve[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            try
            {
                obj = InternalFindObjectDeep(nOid);
                return obj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFixedReserve.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (obj != null)
                    Logger.DoLog("LinearFixedReserve[{2}].FindObjectDeep({0}) found object type: {1}", nOid, obj.GetType().Name, OID_Long);
                else
                    Logger.DoLog("LinearFixedReserve[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }
        }
        #endregion

        #region GetChildServerObjects
        /// <summary>
        /// Returns all server object children of this object. First the objects are sorted by the hierarchy level, and for the actual query the lowest levels are queried first.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If this is true, all Objects that are either loaded or already in the list are not queried anymore</param>
        /// <param name="nHierarchyLevel">This parameter is incremented everytime the method calls itself. 
        /// Its primarily used by GetChildServerObjects itself, in order to build a list of server objects which is sorted by the hierarchy level.</param>
        /// <param name="dictServerObjects">The dictionary of ServerObjects which will be filled by this method.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The dictionary is checked before the try block because the finally block reads its
            // Count for logging.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting LinearFixedReserve[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFixedReserve.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("LinearFixedReserve[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }
        #endregion

        #region GetChildSubObjects
        /// <summary>
        /// Gets all children objects that are in the proxy object memory.
        /// </summary>
        /// <param name="childObjects">Output parameter which gives the found child objects</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFixedReserve.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region FindServerObject
        /// <summary>
        /// Finds the server object, if not found first a query to the ObjectServer is made and a valid PiD is cached in the Session
        /// </summary>
        /// <param name="nServerObjectId">ServerObjectId of the Object which should be located</param>
        /// <returns>Found object or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long) nServerObjectId);
        }
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject obj = null;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting LinearFixedReserve[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try
            {
                obj = InternalFindServerObject(nServerObjectId);
                return obj;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFixedReserve.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (obj != null)
                    Logger.DoLog("LinearFixedReserve[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, obj.GetType().Name, OID_Long);
                else
                    Logger.DoLog("LinearFixedReserve[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }
        }
        #endregion

        #region IsReferencedInHierarchy
        /// <summary>
        /// Indicates if any of the objects in subhierarchy are referenced
        /// This should be used to test for dependencies before deleting objects.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool blnReferenced = false;
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting LinearFixedReserve[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            try
            {
                blnReferenced = InternalIsReferencedInHierarchy(nOid);
                return blnReferenced;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFixedReserve.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("LinearFixedReserve[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, blnReferenced, OID_Long);
            }
        }
        #endregion
        #endregion

        #region Undo
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property in the operation is applied. The current value is swapped
            // into the UndoProperty, so applying the same operation again redoes the change.
            UndoProperty up = operation[0];
            PropertyId id = up.Id;
            object val = up.Value;
            switch (id)
            {
                case PropertyId.LinearFixedReserve_ID:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldID + "] Orig Value = [" + val + "].", "Undo");
                        // The old value is boxed before being overwritten so it can be written
                        // back into the UndoProperty at the end. For example, undoing CycleTime
                        // from 500 to 200 leaves 500 in the operation.
                        object fieldID = _fieldID;
                        // The cast throws InvalidCastException if the stored value is not exactly
                        // a boxed int; for example, a boxed long is rejected.
                        _fieldID = (int)val;
                        val = fieldID;
                        break;
                    }
                case PropertyId.LinearFixedReserve_ComponentIsFixed:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldComponentIsFixed + "] Orig Value = [" + val + "].", "Undo");
                        object fieldComponentIsFixed = _fieldComponentIsFixed;
                        _fieldComponentIsFixed = (bool)val;
                        val = fieldComponentIsFixed;
                        break;
                    }
                case PropertyId.LinearFixedReserve_CycleTime:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldCycleTime + "] Orig Value = [" + val + "].", "Undo");
                        object fieldCycleTime = _fieldCycleTime;
                        _fieldCycleTime = (int)val;
                        val = fieldCycleTime;
                        break;
                    }
                case PropertyId.LinearFixedReserve_HeadWaitTime:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldHeadWaitTime + "] Orig Value = [" + val + "].", "Undo");
                        object fieldHeadWaitTime = _fieldHeadWaitTime;
                        _fieldHeadWaitTime = (int)val;
                        val = fieldHeadWaitTime;
                        break;
                    }
                case PropertyId.LinearFixedReserve_OffsetX:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + val + "].", "Undo");
                        object fieldOffsetX = _fieldOffsetX;
                        _fieldOffsetX = (double)val;
                        val = fieldOffsetX;
                        break;
                    }
                case PropertyId.LinearFixedReserve_OffsetY:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + val + "].", "Undo");
                        object fieldOffsetY = _fieldOffsetY;
                        _fieldOffsetY = (double)val;
                        val = fieldOffsetY;
                        break;
                    }
                case PropertyId.LinearFixedReserve_OffsetZ:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldOffsetZ + "] Orig Value = [" + val + "].", "Undo");
                        object fieldOffsetZ = _fieldOffsetZ;
                        _fieldOffsetZ = (double)val;
                        val = fieldOffsetZ;
                        break;
                    }
                case PropertyId.LinearFixedReserve_Color:
                    {
                        Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + id + "] Value ] [" + _fieldColor + "] Orig Value = [" + val + "].", "Undo");
                        object fieldColor = _fieldColor;
                        _fieldColor = (System.Drawing.Color)val;
                        val = fieldColor;
                        break;
                    }
                // Properties without a case here, such as TypeRef, Fiducials or
                // DefaultPickupOffset, are passed to OnCustomUndo, and its return value becomes
                // the value stored back into the operation.
                default:
                    val = OnCustomUndo(id, val);
                    break;
            }
            // Writing the swapped value back is what makes the undo reversible.
            up.Value = val;
        }
        #endregion

        #region internal
        #region InternalFindObject
        /// <summary>
        /// Finds an object of a certain persistentIdentifier in this object and its subobjects
        /// </summary>
        /// <param name="nOid">Object Persistent Identifier</param>
        /// <returns>Found object or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                    return this;
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFixedReserve.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region InternalFindObjectDeep
        /// <summary>
        /// Finds an object of a certain persistentIdentifier in this object and its subobjects
        /// </summary>
        /// <param name="nOid">Object Persistent Identifier</param>
        /// <returns>Found object or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Search order is this object, then the type reference, then the fiducial list, then the
        /// pickup offset, and finally the base hook; the first match wins.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject findObject = null;
                if (OID_Long == nOid)
                    return this;
                // Unlike InternalIsReferencedInHierarchy, this deep search forces TypeRef to be
                // resolved from the coupler, which can create or fetch the referenced type object
                // as a side effect.
                if (_fieldTypeRef == null && _fieldTypeRefId.IsLoaded)
                    _fieldTypeRef = ObjectInstanceHelper.GetOrCreateServerFromCoupler<LinearReserveType>(SessionInstance, _fieldTypeRefId);
                if (_fieldTypeRef != null)
                {
                    if (_fieldTypeRef.OID_Long == nOid)
                        return _fieldTypeRef;
                    findObject = ((InternalIObject)_fieldTypeRef).InternalFindObjectDeep(nOid);
                    if (findObject != null)
                        return findObject;
                }
                if (_fieldFiducials != null)
                {
                    if (_fieldFiducials.OID_Long == nOid)
                        return _fieldFiducials;
                    findObject = ((InternalIObject)_fieldFiducials).InternalFindObjectDeep(nOid);
                    if (findObject != null)
                        return findObject;
                }
                if (_fieldDefaultPickupOffset != null)
                {
                    if (_fieldDefaultPickupOffset.OID_Long == nOid)
                        return _fieldDefaultPickupOffset;
                    findObject = ((InternalIObject)_fieldDefaultPickupOffset).InternalFindObjectDeep(nOid);
                    if (findObject != null)
                        return findObject;
                }
                findObject = OnInternalFindObjectDeep(nOid);
                return findObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFixedReserve.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region InternalFindServerObject
        /// <summary>
        /// Finds the server object, if not found first a query to the ObjectServer is made and a valid PiD is cached in the Session
        /// </summary>
        /// <param name="nServerObjectId">ServerObjectId of the Object which should be located</param>
        /// <returns>Found object or null</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject findObject = null;
                // The type reference is matched by its coupler OID without first resolving the
                // object, so a server lookup for an unresolved TypeRef still succeeds and caches
                // the resolved instance.
                if (_fieldTypeRefId.IsLoaded && _fieldTypeRefId.OID == nServerObjectId)
                {
                    if (_fieldTypeRef == null)
                        _fieldTypeRef = ObjectInstanceHelper.GetOrCreateServerFromCoupler<LinearReserveType>(SessionInstance, _fieldTypeRefId);
                    // This assumes GetOrCreateServerFromCoupler returned an instance; a null
                    // result would throw here and be logged and rethrown below.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldTypeRef.ObjectType);
                    return _fieldTypeRef;
                }
                if (_fieldFiducials != null)
                {
                    findObject = ((InternalIObject)_fieldFiducials).InternalFindServerObject(nServerObjectId);
                    if (findObject != null)
                        return findObject;
                }
                if (_fieldDefaultPickupOffset != null)
                {
                    findObject = ((InternalIObject)_fieldDefaultPickupOffset).InternalFindServerObject(nServerObjectId);
                    if (findObject != null)
                        return findObject;
                }
                findObject = OnInternalFindServerObject(nServerObjectId);
                return findObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFixedReserve.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region InternalGetChildServerObjects
        /// <summary>
        /// The child class can overwrite this function and add what it needs to the list. 
        /// It should call the super class itself, as appropriate, in the implementation.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If this is true, all Objects that are either loaded or already in the list are not queried anymore</param>
        /// <param name="nHierarchyLevel">Hierarchy level</param>
        /// <param name="dictServerObjects">Dictionary holding all found server objects: Key is Server object, value the hierarchy level of the server object.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }
        #endregion

        #region InternalGetChildSubObjects
        /// <summary>
        /// The child class can overwrite this function and add what it needs to the list. 
        /// It should call the super class itself, as appropriate, in the implementation.
        /// </summary>
        /// <param name="childObjects">List receiving the found subobjects.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }
        #endregion

        #region InternalIsReferencedInHierarchy
        /// <summary>
        /// Indicates if any of the objects in subhierarchy are referenced
        /// This should be used to test for dependencies before deleting objects.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // The object's own OID counts as a reference, so asking about itself always
                // returns true.
                if (OID_Long == nOid)
                    return true;
                // Only an already-resolved TypeRef is checked; a coupler that has not been
                // resolved is not consulted, so an unresolved type reference does not count as
                // referenced here.
                if (_fieldTypeRef != null)
                {
                    if (_fieldTypeRef.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldTypeRef).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldFiducials != null)
                {
                    if (_fieldFiducials.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldFiducials).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                if (_fieldDefaultPickupOffset != null)
                {
                    if (_fieldDefaultPickupOffset.OID_Long == nOid)
                        return true;
                    if (((InternalIObject)_fieldDefaultPickupOffset).InternalIsReferencedInHierarchy(nOid))
                        return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("LinearFixedReserve.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        #endregion
    }
}

/*
 * Mirrors a tape fixed reserve on the client: LoadData fills a read-only snapshot of its primitive
 * values, fiducials and default pickup offset from a data contract, and only the type and
 * GetOffset members call the remote ITapeFixedReserve channel. Both remote calls use the same
 * retry loop, which checks service liveness and hands communication and socket errors to
 * ReliableChannelHelper. The type link is stored as a Coupler holding only an OID, and becomes an
 * object when TypeRef or a search first needs it. The search methods check this object, then its
 * children, then the type link, and finally the base class hooks. IUndo swaps stored values in
 * place.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using System.Runtime.Serialization;

    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Business = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business;
    using Data = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using DataBaseClasses = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using PropertyType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType;

    /// <summary>
    /// Serializable, with IDeserializationCallback used to rebind the session and cache after a
    /// stream is read back, since a deserialized instance is not built through the session-aware
    /// constructors.
    /// </summary>
    [Serializable]
    public sealed class TapeFixedReserve : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo {

        /// <summary>
        /// The primitive fields below are only written by LoadData and by IUndo.Undo; the public
        /// properties expose them read-only.
        /// </summary>
        private int _fieldID;
        private bool _fieldComponentIsFixed;
        private int _fieldCycleTime;
        private int _fieldHeadWaitTime;
        private double _fieldOffsetX;
        private double _fieldOffsetY;
        private double _fieldOffsetZ;
        /// <summary>
        /// Recreated as a fresh list on every LoadData call, so references held to an older list do
        /// not see later loads.
        /// </summary>
        private ListProxy<Fiducial> _fieldFiducials;
        /// <summary>
        /// Kept across reloads when the incoming data has the same OID and object type, so existing
        /// references stay valid; otherwise it is replaced.
        /// </summary>
        private PickupOffset _fieldDefaultPickupOffset;
        /// <summary>
        /// Lazily resolved cache of the object that _fieldTypeRefId points to; LoadData clears it
        /// so that a changed coupler OID is looked up again.
        /// </summary>
        private TapeFixedReserveType _fieldTypeRef;

        /// <summary>
        /// Binds to the session set up for deserialization, registers a resource object in the
        /// static non-server cache under its OID again, and then restores parent links on the
        /// children. The cache step is skipped when no session is available.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender) {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject) {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Holds only the OID of the linked TapeFixedReserveType, set in LoadData; IsLoaded tells
        /// whether an OID is present to resolve.
        /// </summary>
        private readonly Coupler _fieldTypeRefId = new Coupler();

        /// <summary>
        /// Leaves every field at its default; nothing is registered with a session or cache until
        /// LoadData or deserialization runs.
        /// </summary>
        internal TapeFixedReserve() {
        }

        /// <summary>
        /// The parent is set before LoadData runs, and the object is added to the parent's
        /// sub-object cache only after its OID has been assigned by LoadData.
        /// </summary>
        internal TapeFixedReserve(Data.TapeFixedReserve data, IObject parent, Session session) : base(session) {
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds an object with an association id but no data: IsLoaded is set to true straight
        /// away, so the primitive fields keep their defaults and the fiducial list stays null until
        /// LoadData runs.
        /// </summary>
        internal TapeFixedReserve(IObject parent, AssociationId aid, Session session) : base(session) {
            SetParent(parent, false, true);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the data constructor, and also records the association id after loading.
        /// </summary>
        internal TapeFixedReserve(Data.TapeFixedReserve data, IObject parent, AssociationId aid, Session session) : base(session) {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Type-checked entry point for the base class: data of any other contract type is silently
        /// ignored, and no fields change.
        /// </summary>
        internal override void LoadDataFromBase(DataBaseClasses.ObjectBase data) {
            Data.TapeFixedReserve tapeData = data as Data.TapeFixedReserve;
            if (tapeData != null) {
                LoadData(tapeData);
            }
        }

        /// <summary>
        /// Copies a data contract into this proxy under LockObject. A resource object that is
        /// already loaded is left untouched. IsLoaded is false while the copy runs and becomes true
        /// again at the end.
        /// </summary>
        internal void LoadData(Data.TapeFixedReserve data) {
            lock (LockObject) {
                // This logging call reads data.OID_Long before any null check, so a null argument
                // fails here.
                Logger.DoLog("Loading TapeFixedReserve with OID: {0}", new object[] { data.OID_Long });
                if (IsLoaded && IsResourceObject) {
                    return;
                }
                IsLoaded = false;
                // A negative OID found in the session's MapOids is replaced by its mapped value
                // before use. The data contract itself is modified, so the caller sees the new
                // OID. For example, -5 mapped to 1200 is stored as 1200.
                if (data.OID_Long < 0L && SessionInstance.MapOids.ContainsKey(data.OID_Long)) {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                _fieldID = data.ID;
                _fieldComponentIsFixed = data.ComponentIsFixed;
                _fieldCycleTime = data.CycleTime;
                _fieldHeadWaitTime = data.HeadWaitTime;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldOffsetZ = data.OffsetZ;
                // The base class loads its own part only after this object's OID and primitive
                // fields are set.
                base.LoadData(data);
                SetAsResourceObject();
                // Registration happens before children are built, so lookups made by the helpers
                // while the fiducials and pickup offset are created can already find this object
                // in the cache.
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                _fieldFiducials = new ListProxy<Fiducial>(SessionInstance, (IObject)this, false, false);
                if (data.Fiducials != null) {
                    foreach (Data.Fiducial fiducialData in data.Fiducials) {
                        // Each fiducial is fetched from the cache or created as a static
                        // non-server object owned by the new list, then appended; -1L is passed as
                        // the second argument of AddInternal.
                        Fiducial fiducial = ObjectInstanceHelper.GetOrCreateStaticNonserver<Data.Fiducial, Fiducial>(SessionInstance, fiducialData, _fieldFiducials);
                        _fieldFiducials.AddInternal(fiducial, -1L);
                    }
                }
                if (data.DefaultPickupOffset != null) {
                    // Reuse needs both the OID and the numeric object type to match; a different
                    // type with the same OID goes through GetOrCreateNonserver instead.
                    if (_fieldDefaultPickupOffset != null && _fieldDefaultPickupOffset.OID_Long == data.DefaultPickupOffset.OID_Long && (int)_fieldDefaultPickupOffset.ObjectType == data.DefaultPickupOffset.ObjectType_Int) {
                        _fieldDefaultPickupOffset.LoadData(data.DefaultPickupOffset);
                    } else {
                        _fieldDefaultPickupOffset = ObjectInstanceHelper.GetOrCreateNonserver<Data.PickupOffset, PickupOffset>(SessionInstance, data.DefaultPickupOffset, (IObject)this, false);
                    }
                } else {
                    // Missing pickup offset data clears the composite, so DefaultPickupOffset
                    // returns null afterwards.
                    _fieldDefaultPickupOffset = null;
                }
                // Only the type OID is stored; _fieldTypeRef is reset so that the TypeRef getter
                // resolves it again on next access.
                _fieldTypeRefId.SetOID(data.TypeRef_Long, SessionInstance);
                _fieldTypeRef = null;
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Empty override: this proxy is refreshed only by LoadData, not by Reload.
        /// </summary>
        public override void Reload() {
        }

        [DefaultValue(0)]
        [Documentation("Identifies type equipment for download purposes.  For internal use.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int ID {
            get {
                return _fieldID;
            }
        }

        [DefaultValue(false)]
        [Documentation("True ensures component remains with assigned feeder (and assigned order from left to right in the feeder) after optimization. Default: False.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool ComponentIsFixed {
            get {
                return _fieldComponentIsFixed;
            }
        }

        [RangeValue(0, 360000)]
        [DefaultValue(0)]
        [Documentation("Wait Time (in ms) until a feeder is ready for a subsequent component to be picked up.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int CycleTime {
            get {
                return _fieldCycleTime;
            }
        }

        [DefaultValue(0)]
        [Documentation("Read only. For feeders, HeadWaitTime is the time (in ms) the Head is waiting for the component to available for pick up. For INozzleChangerType, HeadWaitTime consists of the time the head remains with the nozzle changer while the nozzle change occurs.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int HeadWaitTime {
            get {
                return _fieldHeadWaitTime;
            }
        }

        [DefaultValue(0)]
        [Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetX {
            get {
                return _fieldOffsetX;
            }
        }

        [DefaultValue(0)]
        [Documentation("Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetY {
            get {
                return _fieldOffsetY;
            }
        }

        [DefaultValue(0)]
        [Documentation("Offset Z vector relative to the parent object.  Default: 0.0 mm")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZ {
            get {
                return _fieldOffsetZ;
            }
        }

        [Documentation("Read only.  Link to system-defined collection of fiducials (track-teaching or feeder).")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("Fiducial", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<Fiducial> Fiducials {
            get {
                return _fieldFiducials;
            }
        }

        [Documentation("Pickup Offset")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [PropertyStereoType(PropertyType.Composite)]
        public PickupOffset DefaultPickupOffset {
            get {
                return _fieldDefaultPickupOffset;
            }
        }

        [Documentation("Use Type object property to maintain a connection to a 'type' object, which generally defined physical attributes of an object (e.g., IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue((string)null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public TapeFixedReserveType TypeRef {
            // Returns the cached type link if one is present; otherwise resolves it from the
            // coupler once an OID is known. With no OID in the coupler it returns null, and the
            // next call tries again.
            get {
                if (_fieldTypeRef != null) {
                    return _fieldTypeRef;
                }
                if (_fieldTypeRefId.IsLoaded) {
                    _fieldTypeRef = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TapeFixedReserveType>(SessionInstance, _fieldTypeRefId);
                }
                return _fieldTypeRef;
            }
        }

        [Model(false)]
        public TapeFixedReserveType type {
            get {
                TapeFixedReserveType result = null;
                Data.TapeFixedReserveType typeData = null;
                int retryCount = 0;
                if (SessionInstance != null) {
                    lock (LockObject) {
                        // Retry loop: while the service is marked down and the session is not
                        // initializing, ForceCheckAlive is called instead of the remote method. A
                        // successful call marks the service alive and leaves the loop. The loop
                        // ends when retryCount reaches MaxNumberOfRetryAttempts, and that counter
                        // is advanced only by the helpers through ref.
                        while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                            try {
                                if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                                } else {
                                    typeData = GetChannel().get_typeNi_Long(OID_Long, ParentId_Long, ServerObjectId);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                            } catch (System.ServiceModel.CommunicationException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            } catch (System.Net.Sockets.SocketException ex) {
                                ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                            } catch (Exception ex) {
                                Logger.DoLog("TapeFixedReserve:ProxyBiz.TapeFixedReserveType type: Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                                throw;
                            }
                        }
                    }
                }
                if (typeData != null) {
                    // The returned data is mapped to a cached or new server object, so repeated
                    // calls for the same OID can return the same instance.
                    result = ObjectInstanceHelper.GetOrCreateServer<Data.TapeFixedReserveType, TapeFixedReserveType>(SessionInstance, typeData);
                }
                return result;
            }
        }

        /// <summary>
        /// Fetches the offset from the server with the shared retry loop and does not read the
        /// cached OffsetX/Y/Z fields. If all retries fail with no exception left over, the three
        /// outputs stay 0.0.
        /// </summary>
        public void GetOffset(out double pdX, out double pdY, out double pdZ) {
            try {
                double offsetX = 0d;
                double offsetY = 0d;
                double offsetZ = 0d;
                // C# requires out parameters to be assigned before the method can exit; setting
                // them to zero first covers the path where the loop gives up.
                pdX = 0d;
                pdY = 0d;
                pdZ = 0d;
                int retryCount = 0;
                lock (LockObject) {
                    while (retryCount < SessionInstance.MaxNumberOfRetryAttempts) {
                        try {
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing) {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryCount);
                            } else {
                                GetChannel().GetOffset_Long(OID_Long, ParentId_Long, ServerObjectId, out offsetX, out offsetY, out offsetZ);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        } catch (System.ServiceModel.CommunicationException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        } catch (System.Net.Sockets.SocketException ex) {
                            ReliableChannelHelper.HandleCommunicationError(ref retryCount, ex, SessionInstance);
                        }
                    }
                }
                // The outputs are copied from the locals only after the loop, so they never hold
                // partial values from a failed remote call.
                pdX = offsetX;
                pdY = offsetY;
                pdZ = offsetZ;
            } catch (Exception ex) {
                Logger.DoLog("TapeFixedReserve.GetOffset(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// Every call goes back to SessionManager for the channel rather than keeping one, so each
        /// remote call uses whatever channel the session currently supplies for this contract name.
        /// </summary>
        private Business.Objects.ITapeFixedReserve GetChannel() {
            return SessionManager.GetChannel<Business.Objects.ITapeFixedReserve>("ITapeFixedReserve", SessionInstance);
        }

        /// <summary>
        /// Exposes the same remote channel to callers that work through IProxy.
        /// </summary>
        object IProxy.GetProxy() {
            return GetChannel();
        }

        /// <summary>
        /// The int overloads here and below widen the id to long and forward to the long version,
        /// which has the same behaviour.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid) {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Public wrapper around InternalFindObject that adds logging. The result is logged in
        /// finally, so when the search throws, a "did not find" line is written before the
        /// exception leaves the method.
        /// </summary>
        public override IObject FindObject(long nOid) {
            IObject found = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting TapeFixedReserve[{1}]:FindObject({0})", new object[] { nOid, OID_Long });
            }
            try {
                found = InternalFindObject(nOid);
            } catch (Exception ex) {
                Logger.DoLog("TapeFixedReserve.FindObject(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            } finally {
                if (found != null) {
                    Logger.DoLog("TapeFixedReserve[{2}].FindObject({0}) found object type: {1}", new object[] { nOid, found.GetType().Name, OID_Long });
                } else {
                    Logger.DoLog("TapeFixedReserve[{1}].FindObject({0}) did not find Object", new object[] { nOid, OID_Long });
                }
            }
            return found;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid) {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, which also searches children and the type
        /// link. As in FindObject, the outcome line is written in finally.
        /// </summary>
        public override IObject FindObjectDeep(long nOid) {
            IObject found = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting TapeFixedReserve[{1}]:FindObjectDeep({0})", new object[] { nOid, OID_Long });
            }
            try {
                found = InternalFindObjectDeep(nOid);
            } catch (Exception ex) {
                Logger.DoLog("TapeFixedReserve.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            } finally {
                if (found != null) {
                    Logger.DoLog("TapeFixedReserve[{2}].FindObjectDeep({0}) found object type: {1}", new object[] { nOid, found.GetType().Name, OID_Long });
                } else {
                    Logger.DoLog("TapeFixedReserve[{1}].FindObjectDeep({0}) did not find Object", new object[] { nOid, OID_Long });
                }
            }
            return found;
        }

        /// <summary>
        /// The null argument check comes before any logging or delegation. The final log reports
        /// the total size of the dictionary, which can include entries the caller put there before.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            if (dictServerObjects == null) {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting TapeFixedReserve[{2}]:GetChildServerObjects({0},{1})", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, OID_Long });
            }
            try {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            } catch (Exception ex) {
                Logger.DoLog("TapeFixedReserve.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            } finally {
                Logger.DoLog("TapeFixedReserve[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] { bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count });
            }
        }

        /// <summary>
        /// Rejects a null list, then delegates; errors are logged and rethrown.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects) {
            if (childObjects == null) {
                throw new ArgumentNullException("childObjects");
            }
            try {
                InternalGetChildSubObjects(childObjects);
            } catch (Exception ex) {
                Logger.DoLog("TapeFixedReserve.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId) {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches by server object id rather than OID, with logging; see InternalFindServerObject
        /// for the search order.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId) {
            IObject found = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting TapeFixedReserve[{1}]:FindServerObject({0})", new object[] { nServerObjectId, OID_Long });
            }
            try {
                found = InternalFindServerObject(nServerObjectId);
            } catch (Exception ex) {
                Logger.DoLog("TapeFixedReserve.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            } finally {
                if (found != null) {
                    Logger.DoLog("TapeFixedReserve[{2}].FindServerObject({0}) found object type: {1}", new object[] { nServerObjectId, found.GetType().Name, OID_Long });
                } else {
                    Logger.DoLog("TapeFixedReserve[{1}].FindServerObject({0}) did not find Object", new object[] { nServerObjectId, OID_Long });
                }
            }
            return found;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid) {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Logging wrapper that always writes the boolean result in finally, whatever the debug
        /// setting.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid) {
            bool isReferenced = false;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting TapeFixedReserve[{1}]:IsReferencedInHierarchy({0})", new object[] { nOid, OID_Long });
            }
            try {
                isReferenced = InternalIsReferencedInHierarchy(nOid);
            } catch (Exception ex) {
                Logger.DoLog("TapeFixedReserve.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            } finally {
                Logger.DoLog("TapeFixedReserve[{2}].IsReferencedInHierarchy({0}) returning: {1}", new object[] { nOid, isReferenced, OID_Long });
            }
            return isReferenced;
        }

        /// <summary>
        /// Only the first entry of the undo operation is applied. The field is swapped with the
        /// stored value, and the old field value is written back into the UndoProperty, so applying
        /// the same operation again reverses the undo. For example, CycleTime 500 with a stored 200
        /// becomes 200, and the property then holds 500.
        /// </summary>
        void IUndo.Undo(UndoOperation operation) {
            // operation[0] must exist; an empty operation fails on this index.
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object value = undoProperty.Value;
            switch (propertyId) {
            case PropertyId.TapeFixedReserve_ID:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldID.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", new object[] { "Undo" });
                object previousID = _fieldID;
                // An unboxing cast like this one throws if the stored value is null or boxed as a
                // different type. The int and bool cases need exactly that type, and the offset
                // cases need a boxed double.
                _fieldID = (int)value;
                value = previousID;
                break;
            case PropertyId.TapeFixedReserve_ComponentIsFixed:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldComponentIsFixed.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", new object[] { "Undo" });
                object previousComponentIsFixed = _fieldComponentIsFixed;
                _fieldComponentIsFixed = (bool)value;
                value = previousComponentIsFixed;
                break;
            case PropertyId.TapeFixedReserve_CycleTime:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldCycleTime.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", new object[] { "Undo" });
                object previousCycleTime = _fieldCycleTime;
                _fieldCycleTime = (int)value;
                value = previousCycleTime;
                break;
            case PropertyId.TapeFixedReserve_HeadWaitTime:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldHeadWaitTime.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", new object[] { "Undo" });
                object previousHeadWaitTime = _fieldHeadWaitTime;
                _fieldHeadWaitTime = (int)value;
                value = previousHeadWaitTime;
                break;
            case PropertyId.TapeFixedReserve_OffsetX:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetX.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", new object[] { "Undo" });
                object previousOffsetX = _fieldOffsetX;
                _fieldOffsetX = (double)value;
                value = previousOffsetX;
                break;
            case PropertyId.TapeFixedReserve_OffsetY:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetY.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", new object[] { "Undo" });
                object previousOffsetY = _fieldOffsetY;
                _fieldOffsetY = (double)value;
                value = previousOffsetY;
                break;
            case PropertyId.TapeFixedReserve_OffsetZ:
                Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "] Value ] [" + _fieldOffsetZ.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", new object[] { "Undo" });
                object previousOffsetZ = _fieldOffsetZ;
                _fieldOffsetZ = (double)value;
                value = previousOffsetZ;
                break;
            default:
                // Property ids not handled here are passed to the OnCustomUndo hook, and whatever
                // it returns is stored as the new undo value.
                value = OnCustomUndo(propertyId, value);
                break;
            }
            // Writing the swapped value back is what makes the undo entry reusable as its own
            // redo.
            undoProperty.Value = value;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid) {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Shallow search: it matches only this object's own OID, then defers to the
        /// OnInternalFindObject hook, without looking into fiducials, the pickup offset or the type
        /// link.
        /// </summary>
        public override IObject InternalFindObject(long nOid) {
            try {
                if (OID_Long == nOid) {
                    return this;
                }
                return OnInternalFindObject(nOid);
            } catch (Exception ex) {
                Logger.DoLog("TapeFixedReserve.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid) {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Depth-first search in a fixed order: this object, the fiducial list (its own OID, then
        /// its contents), the default pickup offset, the type link, and finally the
        /// OnInternalFindObjectDeep hook. The first match wins, so an OID shared by two children
        /// resolves to the one checked first.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid) {
            try {
                IObject found = null;
                if (OID_Long == nOid) {
                    return this;
                }
                if (_fieldFiducials != null) {
                    if (_fieldFiducials.OID_Long == nOid) {
                        return _fieldFiducials;
                    }
                    found = ((InternalIObject)_fieldFiducials).InternalFindObjectDeep(nOid);
                    if (found != null) {
                        return found;
                    }
                }
                if (_fieldDefaultPickupOffset != null) {
                    if (_fieldDefaultPickupOffset.OID_Long == nOid) {
                        return _fieldDefaultPickupOffset;
                    }
                    found = ((InternalIObject)_fieldDefaultPickupOffset).InternalFindObjectDeep(nOid);
                    if (found != null) {
                        return found;
                    }
                }
                // A search can resolve the type link from its coupler as a side effect, leaving
                // _fieldTypeRef cached for later TypeRef calls.
                if (_fieldTypeRef == null && _fieldTypeRefId.IsLoaded) {
                    _fieldTypeRef = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TapeFixedReserveType>(SessionInstance, _fieldTypeRefId);
                }
                if (_fieldTypeRef != null) {
                    if (_fieldTypeRef.OID_Long == nOid) {
                        return _fieldTypeRef;
                    }
                    found = ((InternalIObject)_fieldTypeRef).InternalFindObjectDeep(nOid);
                    if (found != null) {
                        return found;
                    }
                }
                found = OnInternalFindObjectDeep(nOid);
                return found;
            } catch (Exception ex) {
                Logger.DoLog("TapeFixedReserve.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId) {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Matches server object ids. It does not compare this object's own OID, because the object
        /// is registered as non-server. Children are asked first, then the coupler OID is compared
        /// directly, so the type link is only materialized on an actual match.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId) {
            try {
                IObject found = null;
                if (_fieldFiducials != null) {
                    found = ((InternalIObject)_fieldFiducials).InternalFindServerObject(nServerObjectId);
                    if (found != null) {
                        return found;
                    }
                }
                if (_fieldDefaultPickupOffset != null) {
                    found = ((InternalIObject)_fieldDefaultPickupOffset).InternalFindServerObject(nServerObjectId);
                    if (found != null) {
                        return found;
                    }
                }
                // Comparing the coupler's OID avoids building the type object for every search.
                // With coupler OID 77 and a query of 77, the type is resolved, cached and
                // returned.
                if (_fieldTypeRefId.IsLoaded && _fieldTypeRefId.OID == nServerObjectId) {
                    if (_fieldTypeRef == null) {
                        _fieldTypeRef = ObjectInstanceHelper.GetOrCreateServerFromCoupler<TapeFixedReserveType>(SessionInstance, _fieldTypeRefId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", new object[] { nServerObjectId, _fieldTypeRef.ObjectType });
                    return _fieldTypeRef;
                }
                found = OnInternalFindServerObject(nServerObjectId);
                return found;
            } catch (Exception ex) {
                Logger.DoLog("TapeFixedReserve.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }

        /// <summary>
        /// This object adds no server objects of its own to the dictionary, so
        /// GetChildServerObjects leaves it unchanged.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
        }

        /// <summary>
        /// No sub-objects are reported here: the fiducials and pickup offset are not added to
        /// childObjects.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects) {
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Same order as the deep find: self, fiducials, pickup offset, type link, then the hook.
        /// The type link is checked only if it has already been resolved. An OID reachable only
        /// through an unresolved coupler is not found here until TypeRef or a deep find has cached
        /// it.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid) {
            try {
                if (OID_Long == nOid) {
                    return true;
                }
                if (_fieldFiducials != null) {
                    if (_fieldFiducials.OID_Long == nOid) {
                        return true;
                    }
                    if (((InternalIObject)_fieldFiducials).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if (_fieldDefaultPickupOffset != null) {
                    if (_fieldDefaultPickupOffset.OID_Long == nOid) {
                        return true;
                    }
                    if (((InternalIObject)_fieldDefaultPickupOffset).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                if (_fieldTypeRef != null) {
                    if (_fieldTypeRef.OID_Long == nOid) {
                        return true;
                    }
                    if (((InternalIObject)_fieldTypeRef).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            } catch (Exception ex) {
                Logger.DoLog("TapeFixedReserve.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex, new object[0]);
                throw;
            }
        }
    }
}

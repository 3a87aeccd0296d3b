/*
 * Gantry is a read-only proxy for equipment data held in a session. LoadData copies the scalar
 * values from a contract data object and remaps a temporary negative OID through the session's
 * MapOids. It then registers the gantry in the session object cache and builds three child lists
 * (Locations, StaticCameras, SupportPinPickers) from the nested data. The public lookup methods
 * log and delegate to their Internal counterparts. Those check the gantry itself, then each child
 * list in a fixed order, then a base-class On* hook. After deserialization the object re-attaches
 * itself to a session, the cache and its parents.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    
    /// <summary>
    /// Non-server object that can be serialized, restores its links after deserialization, hands
    /// out a service channel through IProxy and accepts undo operations; all public properties are
    /// getters, so its state changes only through LoadData or deserialization.
    /// </summary>
    [Serializable()]
    public sealed class Gantry : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Private fields
        /// <summary>
        /// Runs after the serializer has rebuilt the object graph. The session is set first because
        /// the cache registration below reads _session; parent links are restored last, after the
        /// cache entry exists.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Cache registration is skipped when no session is available or the gantry was never
            // marked as a resource object, for example one built by the association-id constructor
            // and never loaded.
            if (this._session != null && this.IsResourceObject)
            {
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            this.SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Starts at 1 to match the property's DefaultValue attribute; LoadData overwrites it with
        /// the value from the data object.
        /// </summary>
        private int _fieldMaxHeadCount = 1;
        /// <summary>
        /// The three child lists stay null until LoadData runs, so every lookup method checks them
        /// for null before use.
        /// </summary>
        private ListProxy<Location> _fieldLocations;
        private ListProxy<StaticCamera> _fieldStaticCameras;
        private int _fieldSubID;
        private int _fieldStationPositionId;
        private ListProxy<StaticSupportPinPicker> _fieldSupportPinPickers;
        #endregion

        #region Constructors
        /// <summary>
        /// Leaves the OID, the scalar fields and the child lists unset; nothing is cached or
        /// parented until LoadData or deserialization fills them in.
        /// </summary>
        internal Gantry()
        {
        }

        /// <summary>
        /// The parent is attached before LoadData so the gantry already has its place in the
        /// hierarchy when it registers itself and creates child lists owned by it. Only after
        /// loading is it added to the parent's sub-object cache.
        /// </summary>
        internal Gantry(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Gantry data, IObject parent, Session session) : 
                base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty gantry tied to an association id. It is flagged as loaded without any
        /// data, so its child lists stay null and its scalars keep their defaults.
        /// </summary>
        internal Gantry(IObject parent, AssociationId aid, Session session) : 
                base(session)
        {
            this.SetParent(parent, false, true);
            this._aid = aid;
            // IsResourceObject is not set here, so a later LoadData call still passes the
            // early-return check and fills the object.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the data constructor, except the association id is stored after loading, so
        /// LoadData itself never sees it.
        /// </summary>
        internal Gantry(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Gantry data, IObject parent, 
                        AssociationId aid, Session session) : 
                base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            this._aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region Internal methods
        /// <summary>
        /// Entry point used by base-class code holding an untyped data object. Data of any other
        /// type is ignored without an error and leaves the gantry unchanged.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Gantry typedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Gantry;
            if ((typedData != null))
            {
                this.LoadData(typedData);
            }
        }

        /// <summary>
        /// Fills the gantry from its data object under LockObject, so concurrent loads of the same
        /// instance run one after another. On a successful first load it ends loaded, marked as a
        /// resource object and cached under its final OID.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Gantry data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading Gantry with OID: {0}", data.OID_Long);
                // A gantry that is already loaded and marked as a resource object is never
                // reloaded. Later calls return here and discard the new data.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                // Stays false for the rest of the load; if any step below throws, the object is
                // left marked as not loaded.
                IsLoaded = false;
                // A negative OID is a temporary id the session may have mapped to a real one. For
                // example, data with OID -5 and MapOids[-5] = 1200 is rewritten to 1200 both in
                // the incoming data object and on this gantry. A negative OID without a mapping is
                // kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                _fieldSubID = data.SubID;
                _fieldMaxHeadCount = data.MaxHeadCount;
                _fieldStationPositionId = data.StationPositionId;
                // The base part is loaded after the gantry's own scalar fields have been copied.
                base.LoadData(data);
                // Setting this flag makes every later LoadData call return early at the check
                // above.
                SetAsResourceObject();
                // The cache key is the OID after remapping, so lookups by the real id find this
                // instance rather than the temporary one.
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                // A new list replaces any earlier one on each load. When the data has no locations
                // the list is left empty rather than null, so callers can enumerate it without a
                // null check.
                _fieldLocations = new ListProxy<Location>(SessionInstance, this, false, false);
                if ((data.Locations != null))
                {
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location subData in data.Locations)
                    {
                        // Each nested data item is resolved through the session, which may return
                        // an existing static instance instead of a new one. Items are added in the
                        // order the data lists them.
                        Location subObject = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Location, Location>(SessionInstance, subData, this._fieldLocations);
                        this._fieldLocations.AddInternal(subObject, -1);
                    }
                }
                // Built the same way as Locations: a fresh list each load, empty when the data has
                // none.
                _fieldStaticCameras = new ListProxy<StaticCamera>(SessionInstance, this, false, false);
                if ((data.StaticCameras != null))
                {
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticCamera subData in data.StaticCameras)
                    {
                        StaticCamera subObject = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticCamera, StaticCamera>(SessionInstance, subData, this._fieldStaticCameras);
                        this._fieldStaticCameras.AddInternal(subObject, -1);
                    }
                }
                // Built the same way as the other two lists.
                _fieldSupportPinPickers = new ListProxy<StaticSupportPinPicker>(SessionInstance, this, false, false);
                if ((data.SupportPinPickers != null))
                {
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSupportPinPicker subData in data.SupportPinPickers)
                    {
                        StaticSupportPinPicker subObject = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSupportPinPicker, StaticSupportPinPicker>(SessionInstance, subData, this._fieldSupportPinPickers);
                        this._fieldSupportPinPickers.AddInternal(subObject, -1);
                    }
                }
                // Set only after all three lists are complete, so the flag is never true for a
                // partly filled gantry.
                IsLoaded = true;
            }
        }
        #endregion

        /// <summary>
        /// Does nothing; a gantry refreshes only through LoadData or deserialization.
        /// </summary>
        public override void Reload()
        {
        }

        #region Public properties
        [Documentation("Read only.  Link to associated station location (where pickup operations will be performed).")]
        [Model(true)]
        [TypeConverter(typeof (ExpandableObjectConverter))]
        [CollectionType("Location", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject)]
        [PropertyStereoTypeAttribute(PropertyType.Collection)]
        public ListProxy<Location> Locations
        {
            // Returns the list built by the last LoadData, or null if the gantry was never loaded
            // with data.
            get
            {
                return this._fieldLocations;
            }
        }

        [Documentation("Read only.  Link to a list of StaticCamera objects, which contain information about the position of a camera.")]
        [Model(true)]
        [TypeConverter(typeof (ExpandableObjectConverter))]
        [CollectionType("StaticCamera", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject)]
        [PropertyStereoTypeAttribute(PropertyType.Collection)]
        public ListProxy<StaticCamera> StaticCameras
        {
            // Null until LoadData runs; afterwards never null, possibly empty.
            get
            {
                return this._fieldStaticCameras;
            }
        }

        [Documentation("For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoTypeAttribute(PropertyType.Primitive)]
        public int SubID
        {
            // Copied from the data on load; 0 unless data was loaded.
            get
            {
                return this._fieldSubID;
            }
        }

        [Documentation("Defines the maximum number of heads that can be mounted on the gantry.")]
        [Model(true)]
        [DefaultValue(1)]
        [RangeValue(0, 1000)]
        [PropertyStereoTypeAttribute(PropertyType.Primitive)]
        public int MaxHeadCount
        {
            // Returns exactly the value copied from the data. The RangeValue attribute describes
            // the 0 to 1000 range, but LoadData performs no check against it.
            get
            {
                return this._fieldMaxHeadCount;
            }
        }

        [Documentation("The position id of the gantry, that is used on the station software")]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoTypeAttribute(PropertyType.Primitive)]
        public int StationPositionId
        {
            get
            {
                // Copied unchanged from the data object on load.
                return this._fieldStationPositionId;
            }
        }

        [Documentation("Contains all configurable support pin pickers.")]
        [Model(true)]
        [TypeConverter(typeof (ExpandableObjectConverter))]
        [CollectionType("StaticSupportPinPicker", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject)]
        [PropertyStereoTypeAttribute(PropertyType.Collection)]
        public ListProxy<StaticSupportPinPicker> SupportPinPickers
        {
            get
            {
                // Null until LoadData runs; afterwards never null, possibly empty.
                return this._fieldSupportPinPickers;
            }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Asks SessionManager for an IGantry channel bound to this gantry's session, under the
        /// name "IGantry".
        /// </summary>
        private IGantry GetChannel()
        {
            return SessionManager.GetChannel<IGantry>("IGantry", SessionInstance);
        }

        /// <summary>
        /// The IProxy view of the gantry is the service channel, not the gantry instance.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion

        #region Public methods
        /// <summary>
        /// The int overloads throughout this class widen the id to long and forward to the long
        /// overload, so both give the same result.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return this.FindObject((long)nOid);
        }

        /// <summary>
        /// Logs the call when debug logging is on and delegates to InternalFindObject. The finally
        /// block logs the outcome even when an exception was logged and rethrown; in that case
        /// retVal is still null, so a "did not find" line follows the error.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject retVal = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Gantry[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                retVal = InternalFindObject(nOid);
                return retVal;
            }
            catch (Exception e)
            {
                Logger.DoLog("Gantry.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (retVal != null)
                {
                    Logger.DoLog("Gantry[{2}].FindObject({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("Gantry[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same logging pattern as FindObject, but delegates to the deep search, which also looks
        /// inside the child lists.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject retVal = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Gantry[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                retVal = InternalFindObjectDeep(nOid);
                return retVal;
            }
            catch (Exception e)
            {
                Logger.DoLog("Gantry.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (retVal != null)
                {
                    Logger.DoLog("Gantry[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retVal.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("Gantry[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// The dictionary is checked before anything else because the finally block reads its
        /// Count. InternalGetChildServerObjects adds nothing for a gantry, so the logged count is
        /// whatever the caller passed in.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if ((dictServerObjects == null))
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Gantry[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("Gantry.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("Gantry[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Argument check and error logging only; InternalGetChildSubObjects adds nothing, so the
        /// caller's list comes back unchanged.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if ((childObjects == null))
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("Gantry.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Same pattern as FindObject, delegating to InternalFindServerObject, which searches only
        /// the child lists and the base hook.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject retVal = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Gantry[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                retVal = InternalFindServerObject(nServerObjectId);
                return retVal;
            }
            catch (Exception e)
            {
                Logger.DoLog("Gantry.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (retVal != null)
                {
                    Logger.DoLog("Gantry[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retVal.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("Gantry[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// retVal starts false, so if the internal search throws, the finally block logs false
        /// before the exception propagates.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool retVal = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Gantry[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                retVal = InternalIsReferencedInHierarchy(nOid);
                return retVal;
            }
            catch (Exception e)
            {
                Logger.DoLog("Gantry.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("Gantry[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
            }
        }

        /// <summary>
        /// Looks only at the first property of the operation. Its value passes through the
        /// OnCustomUndo hook and the result is written back into the operation; no gantry field is
        /// changed directly here.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty prop = operation[0];
            PropertyId propertyid = prop.Id;
            object val = prop.Value;
            val = this.OnCustomUndo(propertyid, val);
            prop.Value = val;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Shallow search: it matches the gantry's own OID and otherwise asks the base hook,
        /// without looking into the child lists.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if ((OID_Long == nOid))
                {
                    return this;
                }
                return OnInternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Gantry.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Depth-first search in a fixed order: the gantry, then for each list its own OID followed
        /// by its contents (Locations, StaticCameras, SupportPinPickers), then the base hook. The
        /// first match wins. For example, if an id matches both an object in Locations and one in
        /// StaticCameras, the Locations object is returned.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject retVal = null;
                if ((OID_Long == nOid))
                {
                    return this;
                }
                // A list that is still null, as after the association-id constructor, is skipped
                // rather than treated as an error.
                if (this._fieldLocations != null)
                {
                    if ((this._fieldLocations.OID_Long == nOid))
                    {
                        return this._fieldLocations;
                    }
                    retVal = ((InternalIObject)this._fieldLocations).InternalFindObjectDeep(nOid);
                    if ((retVal != null))
                    {
                        return retVal;
                    }
                }
                if (this._fieldStaticCameras != null)
                {
                    if ((this._fieldStaticCameras.OID_Long == nOid))
                    {
                        return this._fieldStaticCameras;
                    }
                    retVal = ((InternalIObject)this._fieldStaticCameras).InternalFindObjectDeep(nOid);
                    if ((retVal != null))
                    {
                        return retVal;
                    }
                }
                if (this._fieldSupportPinPickers != null)
                {
                    if ((this._fieldSupportPinPickers.OID_Long == nOid))
                    {
                        return this._fieldSupportPinPickers;
                    }
                    retVal = ((InternalIObject)this._fieldSupportPinPickers).InternalFindObjectDeep(nOid);
                    if ((retVal != null))
                    {
                        return retVal;
                    }
                }
                // Reached only when neither the gantry nor any of its lists matched; the hook's
                // result, possibly null, is returned as the final answer.
                retVal = OnInternalFindObjectDeep(nOid);
                return retVal;
            }
            catch (Exception e)
            {
                Logger.DoLog("Gantry.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Unlike the deep search, this neither compares the gantry's own OID nor the lists' OIDs;
        /// it only asks each list, in the same order, and then the base hook.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject retVal = null;
                if (this._fieldLocations != null)
                {
                    retVal = ((InternalIObject)this._fieldLocations).InternalFindServerObject(nServerObjectId);
                    if ((retVal != null))
                    {
                        return retVal;
                    }
                }
                if (this._fieldStaticCameras != null)
                {
                    retVal = ((InternalIObject)this._fieldStaticCameras).InternalFindServerObject(nServerObjectId);
                    if ((retVal != null))
                    {
                        return retVal;
                    }
                }
                if (this._fieldSupportPinPickers != null)
                {
                    retVal = ((InternalIObject)this._fieldSupportPinPickers).InternalFindServerObject(nServerObjectId);
                    if ((retVal != null))
                    {
                        return retVal;
                    }
                }
                retVal = OnInternalFindServerObject(nServerObjectId);
                return retVal;
            }
            catch (Exception e)
            {
                Logger.DoLog("Gantry.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Contributes no child server objects; the dictionary is left untouched.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }

        /// <summary>
        /// Contributes no sub-objects; the list is left untouched.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Mirrors InternalFindObjectDeep but returns a bool. It is true as soon as the id equals
        /// the gantry's OID, a list's OID, or matches anything inside a list; otherwise the base
        /// hook decides.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if ((OID_Long == nOid))
                {
                    return true;
                }
                if (this._fieldLocations != null)
                {
                    if ((this._fieldLocations.OID_Long == nOid))
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldLocations).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldStaticCameras != null)
                {
                    if ((this._fieldStaticCameras.OID_Long == nOid))
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldStaticCameras).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (this._fieldSupportPinPickers != null)
                {
                    if ((this._fieldSupportPinPickers.OID_Long == nOid))
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldSupportPinPickers).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Gantry.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion
    }
}

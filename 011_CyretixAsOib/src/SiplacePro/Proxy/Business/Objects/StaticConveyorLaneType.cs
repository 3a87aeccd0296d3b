/*
 * Wraps the data of a static conveyor lane type in a read-only proxy object: lane id, the minimum
 * and maximum positions of the right and left rails, three display colors, and the sub-lane count
 * and spacing. An internal constructor attaches the parent, optionally copies a contract data
 * object in through LoadData, and then adds the instance to the parent's sub-object cache.
 * LoadData runs under LockObject, maps a negative OID through the session's MapOids, copies every
 * field, marks the object as a resource and registers it in the session's static non-server cache.
 * Once IsLoaded and IsResourceObject are both true, later loads return without changes. The
 * search, child-collection and reference helpers compare against the object's own OID and
 * otherwise defer to base-class hooks, with logging wrappers that rethrow exceptions.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Linq;
    using System.Collections.Generic;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using System.Drawing;

    /// <summary>
    ///StaticConveyorLaneType class
    /// </summary>
    [Serializable()]
    public sealed class StaticConveyorLaneType: NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Runs after the serializer has rebuilt the object graph; it rebinds the instance to the
        /// session that is currently being used for deserialization and restores its links.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be set first, because the cache check below reads _session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // A null session or a non-resource object skips the cache entirely, so only resource
            // objects are re-registered after deserialization.
            if(!(_session == null)
                        && IsResourceObject)
            {
                // resource objects should (always) only be added to session static non server!
                _session.ObjectCache.AddStaticNonServer(this.OID, this);
            }
            // Parent links are restored last, after any cache registration.
            SetParentsAfterDeserialization();
        }

        #region Attributes

        /// <summary>
        /// Each field keeps its initializer value until LoadData copies the contract data in; the
        /// deep constructor without data never overwrites them.
        /// </summary>
        private int _fieldConveyorLaneId = 0;

        private double _fieldMinimumPositionRightRail = 0;

        private double _fieldMaximumPositionRightRail = 0;

        private double _fieldMinimumPositionLeftRail = 0;

        private double _fieldMaximumPositionLeftRail = 0;

        /// <summary>
        /// Color is a struct, so before loading this holds default(Color), which equals
        /// Color.Empty, not any of the named colors.
        /// </summary>
        private Color _fieldColor;

        private Color _fieldColorFixedRail;

        private Color _fieldColorDisabledFixedRail;

        /// <summary>
        /// Starts at 1, matching the DefaultValue and the lower bound of the RangeValue attribute
        /// on SubLaneCount.
        /// </summary>
        private int _fieldSubLaneCount = 1;

        private double _fieldSubLaneSeperationDistance = 0;

        #endregion Attributes

        #region Construction and Destruction

        /// <summary>
        ///Constructor - only used internally
        ///</summary>
        internal StaticConveyorLaneType()
        {
        }
        /// <summary>
        ///Constructor - Shallow
        ///</summary>
        internal StaticConveyorLaneType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticConveyorLaneType data, IObject parent, Session session): base(session)
        {
            // Order matters here: the parent is attached, then LoadData assigns the OID and
            // fields, so the OID is already set when the object is added to the parent's
            // sub-object cache.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        ///Constructor - Deep
        ///</summary>
        internal StaticConveyorLaneType(IObject parent, AssociationId aid, Session session): base(session)
        {
            // This overload takes no data, so LoadData never runs: the OID is not set here, the
            // fields keep their initial values (0, 1 sub-lane, Color.Empty), and the object is not
            // put into the static non-server cache.
            SetParent(parent, false, true);
            _aid = aid;
            // Marked loaded directly, because there is no data to load and IsLoaded is otherwise
            // only set at the end of LoadData.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        ///Constructor - Deep
        ///</summary>
        internal StaticConveyorLaneType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticConveyorLaneType data, IObject parent, AssociationId aid, Session session): base(session)
        {
            // Same as the shallow constructor, except that the association id is stored after the
            // data has been loaded; IsLoaded is set by LoadData itself.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion Construction and Destruction

        #region Data Loading

        /// <summary>
        /// Entry point for generic loading; data of any other contract type, or null, makes the
        /// `as` cast yield null and the call does nothing.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticConveyorLaneType d = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticConveyorLaneType;
            if(d != null)
            {
                LoadData(d);
            }
        }

        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticConveyorLaneType data)
        {
            lock (LockObject) // shall not load in the middle of an sending event (or vice versa)
            {
                // data is dereferenced here for the log, so null data throws a
                // NullReferenceException before anything is changed.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading StaticConveyorLaneType with OID: {0}", data.OID);

                // The early return happens before IsLoaded is reset, so a resource keeps the OID
                // and values from its first load.
                if (IsLoaded
                            && IsResourceObject)
                {
                    // resources should only be initialized once per session! never reload
                    return;
                }

                // IsLoaded stays false while fields are being copied; if an exception occurs
                // below, it remains false.
                IsLoaded = false;
                // Negative OIDs that the session has remapped are replaced; for example, if
                // MapOids holds -5 → 1234, the object takes OID 1234. The passed-in data object is
                // itself changed. Non-negative or unmapped OIDs are kept as they are.
                if (data.OID < 0 && SessionInstance.MapOids.ContainsKey(data.OID)) 
                {
                    data.OID = SessionInstance.MapOids[data.OID];
                }

                SetOid(data.OID);
                _fieldConveyorLaneId = data.ConveyorLaneId;
                _fieldMinimumPositionRightRail = data.MinimumPositionRightRail;
                _fieldMaximumPositionRightRail = data.MaximumPositionRightRail;
                _fieldMinimumPositionLeftRail = data.MinimumPositionLeftRail;
                _fieldMaximumPositionLeftRail = data.MaximumPositionLeftRail;
                _fieldColor = data.Color;
                _fieldColorFixedRail = data.ColorFixedRail;
                _fieldColorDisabledFixedRail = data.ColorDisabledFixedRail;
                _fieldSubLaneCount = data.SubLaneCount;
                _fieldSubLaneSeperationDistance = data.SubLaneSeperationDistance;

                // Base data is loaded after this class's own fields, and SetAsResourceObject runs
                // after that, so the early-return check above can succeed on the next call.
                base.LoadData(data);
                SetAsResourceObject();

                // Since it is not from ServerObjectBase, it has no created created when data is received from
                // the datasource. So we have to call it here manually
                this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);
                // before trying to access the class from cache
                IsLoaded = true;
            }
        }

        #endregion Data Loading

        /// <summary>
        /// Reload is empty: the values change only through LoadData, which returns early for an
        /// already loaded resource.
        /// </summary>
        public override void Reload() //StaticConveyorLaneType
        {
        }

        ///<summary>
        ///Identifier of the lane. Per standard the lanes are numbered from right to left.
        ///</summary>
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        [Documentation("Identifier of the lane. Per standard the lanes are numbered from right to left.")]
        [System.ComponentModel.DefaultValue((int)0)]
        public int ConveyorLaneId // StaticConveyorLaneType
        {
            // Every property of this class is getter-only and returns the value last copied by
            // LoadData.
            get
            {
                return _fieldConveyorLaneId;
            }
        }

        ///<summary>
        ///Minimal position of the right rail
        ///</summary>
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        [Documentation("Minimal position of the right rail")]
        [System.ComponentModel.DefaultValue((int)0)]
        public double MinimumPositionRightRail // StaticConveyorLaneType
        {
            get
            {
                return _fieldMinimumPositionRightRail;
            }
        }

        ///<summary>
        ///Maximal position of the right rail
        ///</summary>
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        [Documentation("Maximal position of the right rail")]
        [System.ComponentModel.DefaultValue((int)0)]
        public double MaximumPositionRightRail // StaticConveyorLaneType
        {
            get
            {
                return _fieldMaximumPositionRightRail;
            }
        }

        ///<summary>
        ///Minimal position of the left rail
        ///</summary>
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        [Documentation("Minimal position of the left rail")]
        [System.ComponentModel.DefaultValue((int)0)]
        public double MinimumPositionLeftRail // StaticConveyorLaneType
        {
            get
            {
                return _fieldMinimumPositionLeftRail;
            }
        }

        ///<summary>
        ///Maximal position of the left rail
        ///</summary>
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        [Documentation("Maximal position of the left rail")]
        [System.ComponentModel.DefaultValue((int)0)]
        public double MaximumPositionLeftRail // StaticConveyorLaneType
        {
            get
            {
                return _fieldMaximumPositionLeftRail;
            }
        }

        ///<summary>
        ///Color of the lane (LTGRAY)
        ///</summary>
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        [Documentation("Color of the lane (LTGRAY)")]
        [System.ComponentModel.DefaultValue((string)null)]
        public Color Color // StaticConveyorLaneType
        {
            get
            {
                return _fieldColor;
            }
        }

        ///<summary>
        ///Coler of a fixed rail (LTGREEN)
        ///</summary>
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        [Documentation("Coler of a fixed rail (LTGREEN)")]
        [System.ComponentModel.DefaultValue((string)null)]
        public Color ColorFixedRail // StaticConveyorLaneType
        {
            get
            {
                return _fieldColorFixedRail;
            }
        }

        ///<summary>
        ///Coler of a fixed rail, when the lane is not activated (single mode) (GRAY)
        ///</summary>
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        [Documentation("Coler of a fixed rail, when the lane is not activated (single mode) (GRAY)")]
        [System.ComponentModel.DefaultValue((string)null)]
        public Color ColorDisabledFixedRail // StaticConveyorLaneType
        {
            get
            {
                return _fieldColorDisabledFixedRail;
            }
        }

        ///<summary>
        ///In the case the conveyor lane can be divided into 2 (or more) sub lanes. Sub lanes are not able to transport the PCBs independently from each other.
        ///</summary>
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        [RangeValue((int)1, (int)10)]
        [Documentation("In the case the conveyor lane can be divided into 2 (or more) sub lanes. Sub lanes are not able to transport the PCBs independently from each other.")]
        [System.ComponentModel.DefaultValue((int)1)]
        public int SubLaneCount // StaticConveyorLaneType
        {
            // The RangeValue attribute declares 1 to 10, but nothing here enforces it; the getter
            // returns whatever LoadData copied, for example 12 if the data held 12.
            get
            {
                return _fieldSubLaneCount;
            }
        }

        ///<summary>
        ///The distance between two sub lanes.
        ///</summary>
        [PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [Model(true)]
        [Documentation("The distance between two sub lanes.")]
        [System.ComponentModel.DefaultValue((int)0)]
        public double SubLaneSeperationDistance // StaticConveyorLaneType
        {
            get
            {
                return _fieldSubLaneSeperationDistance;
            }
        }

        #region Proxy
        /// <summary>
        /// Asks SessionManager for a service channel under the "IStaticConveyorLaneType" key for
        /// this object's session on each call.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStaticConveyorLaneType GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStaticConveyorLaneType>("IStaticConveyorLaneType", this.SessionInstance);
        }

        /// <summary>
        /// Exposes the same channel as an untyped object to callers that only know IProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }
        #endregion Proxy

        #region Helpers

        /// <summary>
        ///FindObject
        ///</summary>
        public override IObject FindObject(int nOid)
        {
            // Logging wrapper around InternalFindObject: the start message is written only at
            // debug level, an exception is logged as an error and rethrown, and the finally block
            // logs the result at any level. After an exception per is still null, so "did not find
            // Object" is logged as well.
            IObject per = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticConveyorLaneType[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                per = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticConveyorLaneType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (per != null)
                {
                    Logger.DoLog("StaticConveyorLaneType[{2}].FindObject({0}) found object type: {1}", nOid, per.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("StaticConveyorLaneType[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return per;
        }
        /// <summary>
        ///FindObjectDeep
        ///</summary>
        public override IObject FindObjectDeep(int nOid)
        {
            // Same wrapper pattern as FindObject, around InternalFindObjectDeep.
            IObject per = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticConveyorLaneType[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                per = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticConveyorLaneType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (per != null)
                {
                    Logger.DoLog("StaticConveyorLaneType[{2}].FindObjectDeep({0}) found object type: {1}", nOid, per.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("StaticConveyorLaneType[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return per;
        }
        /// <summary>
        ///GetChildServerObjects
        ///</summary>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            // The null check sits outside the try block, so a null dictionary is neither logged as
            // an error nor followed by the finally log.
            if (dictServerObjects == null) throw new System.ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticConveyorLaneType[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                // InternalGetChildServerObjects is empty for this class, so the dictionary comes
                // back unchanged.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticConveyorLaneType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The count logged is the dictionary's size after the call, which here equals what
                // the caller passed in.
                Logger.DoLog("StaticConveyorLaneType[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }
        /// <summary>
        ///GetChildSubObjects
        ///</summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Unlike the other wrappers, there is no start or result log here, only error logging;
            // the list is left unchanged because InternalGetChildSubObjects is empty.
            if (childObjects == null) throw new System.ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticConveyorLaneType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        ///FindServerObject
        ///</summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            // Unlike FindObject, there is no match against the object's own OID anywhere on this
            // path; the lookup is left entirely to the base hook.
            IObject per = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticConveyorLaneType[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                per = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticConveyorLaneType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (per != null)
                {
                    Logger.DoLog("StaticConveyorLaneType[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, per.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("StaticConveyorLaneType[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return per;
        }
        /// <summary>
        ///IsReferencedInHierarchy
        ///</summary>
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            // Wrapper around InternalIsReferencedInHierarchy that logs the boolean result in
            // finally, even if an exception is rethrown, in which case false is logged.
            Boolean bRefound = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticConveyorLaneType[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                bRefound = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticConveyorLaneType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("StaticConveyorLaneType[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRefound, OID);
            }
            return bRefound;
        }
        /// <summary>
        ///Undo
        ///</summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property entry of the operation is read.
            UndoProperty undoProperty = operation[0];

            PropertyId pid = undoProperty.Id;
            object oldValue = undoProperty.Value;
            // The switch is empty because this class has no settable properties to restore.
            switch (pid)
            {
            }

            // OnCustomUndo decides the value, and the result is written back into the undo entry
            // so the caller sees it.
            oldValue = OnCustomUndo(pid, oldValue);

            undoProperty.Value = oldValue;
        }
        /// <summary>
        ///InternalFindObject
        ///</summary>
        public override IObject InternalFindObject(int nOid)
        {
            // Matching the object's own OID returns this at once; any other OID is passed to the
            // OnInternalFindObject hook, whose result, possibly null, is returned.
            try
            {
                if (OID == nOid)
                {
                    return this;
                }
                IObject per = null;
                per = OnInternalFindObject(nOid);
                return per;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticConveyorLaneType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        ///InternalFindObjectDeep
        ///</summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            // Same own-OID shortcut as InternalFindObject, with the deep base hook as the
            // fallback.
            try
            {
                IObject per = null;
                if (OID == nOid)
                {
                    return this;
                }
                per = OnInternalFindObjectDeep(nOid);
                return per;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticConveyorLaneType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        ///InternalFindServerObject
        ///</summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            // Relies entirely on the base hook to find a server object by id.
            try
            {
                IObject per = null;
                per = OnInternalFindServerObject(nServerObjectId);
                return per;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticConveyorLaneType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        ///InternalGetChildServerObjects
        ///</summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
        }
        /// <summary>
        ///InternalGetChildSubObjects
        ///</summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }
        /// <summary>
        ///InternalIsReferencedInHierarchy
        ///</summary>
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            // An OID equal to this object's own counts as referenced; otherwise the base hook
            // decides.
            try
            {
                if (OID == nOid)
                {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticConveyorLaneType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion Helpers
    }
}

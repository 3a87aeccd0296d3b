/*
 * Holds a read-only client-side copy of a support pin picker record: a sub ID, a support pin
 * module type and a travel-range selector, copied from a data contract into private fields and
 * exposed only through getters. Each data-taking constructor attaches the parent, loads the data
 * and then registers the object in the parent's sub-object cache. LoadData runs under LockObject,
 * remaps negative OIDs through the session's MapOids table and then registers the object in the
 * session object cache as a static non-server entry. The public search and hierarchy methods wrap
 * Internal counterparts with logging and rethrow, and the Internal methods check this object's own
 * OID before calling the On... hooks. After deserialization the object re-registers itself in the
 * cache and restores its parent links.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System.ComponentModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    using containedType = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StaticSupportPinPickerTypeTravelRangeSelector;
    using StaticSupportPinPickerData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticSupportPinPicker;
    using ObjectBaseData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;

    /// <summary>
    /// Serializable, and implements IDeserializationCallback so that session, cache entry and
    /// parents can be restored once a deserialized object graph is complete. None of the properties
    /// has a setter, so the values change only through LoadData.
    /// </summary>
    [System.Serializable()]
    sealed public class StaticSupportPinPicker : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        #region Fields
        /// <summary>
        /// Filled only by LoadData from data.SubID; it stays 0 until then, which matches the
        /// DefaultValue attribute on SubID.
        /// </summary>
        private int _fieldSubID;
        /// <summary>
        /// Filled by casting an integer from the data contract; a C# enum cast keeps any integer,
        /// so a number with no named member is stored unchanged.
        /// </summary>
        private SupportPinModuleType _fieldSupportPinModuleType;
        /// <summary>
        /// Starts at Default so that an object that is never loaded reports the same value as the
        /// DefaultValue attribute on TravelRangeSelector.
        /// </summary>
        private containedType _fieldTravelRangeSelector = containedType.Default;
        #endregion

        #region Constructors
        /// <summary>
        /// Default constructor
        /// </summary>
        internal StaticSupportPinPicker()
        {
        }

        /// <summary>
        /// This constructor is to be used within full load scenarios.  Sufficient for full load.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="parent"></param>
        /// <param name="session"></param>
        internal StaticSupportPinPicker(StaticSupportPinPickerData data, IObject parent, Session session)
            : base(session)
        {
            // The order matters: the parent is attached first, LoadData then sets the OID, and
            // only after that is the object added to the parent's sub-object cache.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This constructor is to be used when additional information is required right away.  Sufficient for on demand load.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="aid"></param>
        /// <param name="session"></param>
        internal StaticSupportPinPicker(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            // On-demand variant: no data is loaded, so the three fields keep their defaults (0,
            // None, Default).
            SetParent(parent, false, true);
            _aid = aid;
            // The object is marked loaded even though no field values were read.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This constructor is to support input queries where the caller needs both to pass in the association id and parameters.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="parent"></param>
        /// <param name="aid"></param>
        /// <param name="session"></param>
        internal StaticSupportPinPicker(StaticSupportPinPickerData data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is assigned after LoadData, so this value is the one the object keeps even if
            // loading changed it.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion

        #region Auto generated methods
        internal override void LoadDataFromBase(ObjectBaseData data)
        {
            // Data of any other contract type, or null, makes the cast yield null, and the call is
            // then ignored without error.
            StaticSupportPinPickerData obj = data as StaticSupportPinPickerData;
            if (obj != null)
            {
                LoadData(obj);
            }
        }

        /// <summary>
        /// This methods loads the object with the data that  was passed in (usually data comes from the host server).
        /// Should be Synchronized.
        ///</summary>
        ///<param name="data"></param>
        internal void LoadData(StaticSupportPinPickerData data)
        {
            lock (LockObject)
            {
                // Logged before the early return, so skipped loads also appear in the log.
                Logger.DoLog("Loading StaticSupportPinPicker with OID: {0}", data.OID_Long);
                // Once the object is loaded and is a resource object, later loads return here and
                // never overwrite the fields.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                // IsLoaded reads false while the fields are being replaced; if any step below
                // throws, it stays false.
                IsLoaded = false;

                // A negative OID is replaced by its mapped value when MapOids has an entry for it,
                // e.g. -5 mapped to 1200 makes both the caller's data object and this object use
                // 1200; positive or unmapped OIDs pass through unchanged.
                if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long);

                _fieldSubID = data.SubID;
                _fieldSupportPinModuleType = (SupportPinModuleType)data.SupportPinModuleType_Int;
                // Same unchecked integer-to-enum cast as for the module type.
                _fieldTravelRangeSelector = (containedType)data.TravelRangeSelector_Int;


                // The base part of the data is loaded after this class's own three fields.
                base.LoadData(data);

                SetAsResourceObject();
                // Keyed by OID_Long, which at this point already holds the remapped OID.
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                IsLoaded = true;
            }
        }
        /// <summary>
        /// Empty override: calling Reload changes nothing, so new values can only come from
        /// LoadData.
        /// </summary>
        public override void Reload()
        {
        }

        /// <summary>
        /// For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.
        /// </summary>
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        [Documentation("For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]
        public int SubID
        {
            get
            {
                return this._fieldSubID;
            }
        }
    
        /// <summary>
        /// Specifies the support pin module type.
        /// </summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SupportPinModuleType.None)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        [Documentation("Specifies the support pin module type.")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SupportPinModuleType SupportPinModuleType
        {
            get
            {
                return this._fieldSupportPinModuleType;
            }
        }
    
        /// <summary>
        /// Determines the heads travelrange
        /// </summary>
        [DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StaticSupportPinPickerTypeTravelRangeSelector.Default)]
        [PropertyStereoType(PropertyType.Primitive)]
        [Model(true)]
        [Documentation("Determines the heads travelrange")]
        public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.StaticSupportPinPickerTypeTravelRangeSelector TravelRangeSelector
        {
            get
            {
                return this._fieldTravelRangeSelector;
            }
        }
        /// <summary>
        /// Looks up the IStaticSupportPinPicker service channel by name for this object's session;
        /// in this class it is only used by IProxy.GetProxy.
        /// </summary>
        private IStaticSupportPinPicker GetChannel()
        {
            return SessionManager.GetChannel<IStaticSupportPinPicker>("IStaticSupportPinPicker", SessionInstance);
        }

        /// <summary>
        /// Explicit interface member, so it can only be reached through an IProxy reference.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Obsolete int overload; widening int to long always succeeds, so it behaves exactly like
        /// the long version.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid);
        }

        /// <summary>
        /// The start message is logged only at debug level, while the result message in finally is
        /// always logged; errors are logged and rethrown with throw, which keeps the original stack
        /// trace.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticSupportPinPicker[{1}]:FindObject({0})", nOid, OID_Long);
            }
            IObject foundObject = null;
            try
            {
                foundObject = InternalFindObject(nOid);
                return foundObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StaticSupportPinPicker.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block runs after the return value is assigned, so it logs the actual
                // result. On an exception foundObject is still null, and "did not find" is logged
                // after the error.
                if (foundObject != null)
                {
                    Logger.DoLog("StaticSupportPinPicker[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("StaticSupportPinPicker[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same logging and rethrow pattern as FindObject, but it delegates to
        /// InternalFindObjectDeep.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticSupportPinPicker[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            IObject foundObject = null;
            try
            {
                foundObject = InternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StaticSupportPinPicker.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("StaticSupportPinPicker[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("StaticSupportPinPicker[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try block, so the finally block, which reads
            // dictServerObjects.Count, never receives null.
            if (dictServerObjects == null)
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticSupportPinPicker[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                // InternalGetChildServerObjects is empty in this class, so the count logged below
                // is whatever the caller put in the dictionary.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StaticSupportPinPicker.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("StaticSupportPinPicker[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
            // Null is rejected up front; otherwise the list is passed on and, because
            // InternalGetChildSubObjects is empty here, comes back unchanged.
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StaticSupportPinPicker.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Unlike FindObject, the internal call behind this method has no own-OID check, so the
        /// result comes from OnInternalFindServerObject alone.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticSupportPinPicker[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            IObject foundObject = null;
            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StaticSupportPinPicker.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("StaticSupportPinPicker[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("StaticSupportPinPicker[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        public override bool IsReferencedInHierarchy(long nOid)
        {
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticSupportPinPicker[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            // Starts as false, so the finally block logs false when the internal check throws.
            bool isReferenced = false;
            try
            {
                isReferenced = InternalIsReferencedInHierarchy(nOid);
                return isReferenced;
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StaticSupportPinPicker.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("StaticSupportPinPicker[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferenced, OID_Long);
            }
        }

        /// <summary>
        /// Only the first UndoProperty of the operation is read; its value is passed through
        /// OnCustomUndo and the result is written back into that property, without assigning any
        /// field of this object.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty uProp = operation[0];
            PropertyId propertyId = uProp.Id;
            object val = uProp.Value;

            val = OnCustomUndo(propertyId, val);

            uProp.Value = val;
        }

        /// <summary>
        /// Obsolete int overload, widened to long with the same result as the long version.
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// An exact OID match returns this object, e.g. OID 1200 searched with 1200; any other
        /// value goes to OnInternalFindObject.
        /// </summary>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObject(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StaticSupportPinPicker.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same own-OID shortcut as InternalFindObject, followed by the deep hook for other values.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObjectDeep(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StaticSupportPinPicker.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// No own-OID check here: the object's own OID is not matched, and the result comes from
        /// the hook alone.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StaticSupportPinPicker.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// Empty: this object contributes no child server objects, so the dictionary is left as it
        /// was passed in.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
        }

        /// <summary>
        /// Empty: no sub-objects are added to the list.
        /// </summary>
        public override void InternalGetChildSubObjects(
            System.Collections.Generic.List<IObject> childObjects)
        {
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// The object counts as referenced when the searched OID is its own; other values are
        /// decided by OnInternalIsReferencedInHierarchy.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog("StaticSupportPinPicker.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session comes from the static Session.InitializingSessionForDeserialization, so
            // that static must refer to the target session while deserialization runs.
            SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Cache registration is skipped when no session is available or the object is not a
            // resource object; parent links are restored in either case.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// VelocityProfile
    /// </summary>
    [Serializable]
    public sealed class VelocityProfile : Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Architecture.Interfaces.IProxy, Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Deserialization supplies no session through a constructor, so the session being
        /// initialized for deserialization is taken first, because the cache registration below
        /// reads _session.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);

            // Only resource objects go into the session cache; with no session the registration is
            // skipped and the object stays out of the cache.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Runs after the session is set and the cache entry is made, so the parent links are
            // restored on an object that is already registered.
            SetParentsAfterDeserialization();
        }

        int _fieldIndexNumber = 0;
        double _fieldAdditionalTime = 0d;
        string _fieldDescription = "";

        /// returns the default(parameterless) constructor
        internal VelocityProfile()
        {
        }

        /// <summary>
        /// Initializing a new instance of VelocityProfile
        /// </summary>
        /// <param name="data">Pojo class for VelocityProfile</param>
        /// <param name="parent">IObject reference for parent</param>
        internal VelocityProfile(Contracts.Data.Business.Objects.VelocityProfile data, Architecture.Interfaces.IObject parent, Architecture.Objects.Session session)
            : base(session)
        {
            // The parent is attached without marking the object dirty, so building it from service
            // data does not count as a user change.
            SetParent(parent, false /* dirty */, true /* rollback flag */);
            LoadData(data);
            // Registered with the parent only after LoadData, so the OID used for the registration
            // is already set.
            AddToServerObjectSubObjectCache(parent);
        }

        internal VelocityProfile(Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false /* dirty */, true /* rollback flag */);
            _aid = aid;
            // No data is loaded here, so the object counts as loaded while its fields keep their
            // defaults: 0, 0 and "".
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        internal VelocityProfile(Contracts.Data.Business.Objects.VelocityProfile data, Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false /* dirty */, true /* rollback flag */);
            LoadData(data);
            // The association id is set after LoadData, so LoadData itself never sees it.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other type is ignored without error and the current values stay.
            Contracts.Data.Business.Objects.VelocityProfile objectData = data as Contracts.Data.Business.Objects.VelocityProfile;
            if (objectData != null)
            {
                LoadData(objectData);
            }
        }

        internal void LoadData(Contracts.Data.Business.Objects.VelocityProfile data)
        {
            lock (LockObject)
            {
                // A null data argument throws here, inside the lock, before any field is touched.
                Common.Proxy.Logging.Logger.DoLog("Loading VelocityProfile with OID: {0}", data.OID_Long);
                // A resource object that is already loaded ignores any later load, so the values
                // from its first load are kept and later service data is dropped.
                if (IsLoaded && IsResourceObject)
                    return;

                // IsLoaded stays false for the whole load and becomes true only at the end; if any
                // step below throws, the object is left marked as not loaded.
                IsLoaded = false;

                //UPDATE OID's IN CASE THEY ARE WRONG
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];

                //CURRENT OBJECT
                SetOid(data.OID_Long);

                //FIELDS
                _fieldIndexNumber = data.IndexNumber;
                // Values are copied as they come, with no range check. Description can become null
                // if the data carries null, replacing the "" default.
                _fieldAdditionalTime = data.AdditionalTime;
                _fieldDescription = data.Description;

                //BASE CLASSES
                base.LoadData(data);

                // Marking the object as a resource before caching it means any later LoadData call
                // returns early at the IsLoaded and IsResourceObject check.
                SetAsResourceObject();
                // The cache key is the OID after any remap from MapOids, so lookups must use the
                // mapped value, not the negative OID in the incoming data.
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

                // Set last, inside the lock, so other threads holding LockObject never see a
                // half-filled object marked as loaded.
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Nothing is fetched from the service; the values change only through LoadData.
        /// </summary>
        public override void Reload()
        {
        }

        /// <summary>
        /// Index of the velocity profile
        /// </summary>
        [Architecture.Attributes.Documentation("Index of the velocity profile")]
        [Architecture.Attributes.Model(true)]
        [DefaultValue(0)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int IndexNumber
        {
            get { return (_fieldIndexNumber); }
        }

        /// <summary>
        /// Additional travel time when used.
        /// </summary>
        [Architecture.Attributes.Documentation("Additional travel time when used.")]
        [Architecture.Attributes.Model(true)]
        [DefaultValue(0)]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double AdditionalTime
        {
            get { return (_fieldAdditionalTime); }
        }

        /// <summary>
        /// textual description of the profile
        /// </summary>
        [Architecture.Attributes.Documentation("textual description of the profile")]
        [Architecture.Attributes.Model(true)]
        [DefaultValue("")]
        [Architecture.Attributes.PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        [Architecture.Attributes.RangeValue(50)]
        public string Description
        {
            get { return (_fieldDescription); }
        }

        Contracts.Service.Business.Objects.IVelocityProfile GetChannel()
        {
            // The channel is looked up by the contract name string, which has to match the name of
            // the IVelocityProfile contract.
            return Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IVelocityProfile>("IVelocityProfile", SessionInstance);
        }

        object Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Finds the object associated to the specified oid.
        /// </summary>
        /// <param name="nOid">The oid</param>
        /// <returns>The object associated to the specified oid. If not found then null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // Widening int to long is lossless, so the int overload finds the same objects as the
            // long one.
            return this.FindObject((long)nOid);
        }

        /// <summary>
        /// Finds the object associated to the specified oid.
        /// </summary>
        /// <param name="nOid">The oid</param>
        /// <returns>The object associated to the specified oid. If not found then null.</returns>
        public override Architecture.Interfaces.IObject FindObject(long nOid)
        {
            Architecture.Interfaces.IObject oSearchedObject = null;

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                Common.Proxy.Logging.Logger.DoLog("Starting VelocityProfile[{1}]:FindObject({0})", nOid, OID_Long);

            try
            {
                oSearchedObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("VelocityProfile.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                // The exception is rethrown unchanged. The finally block still runs, and since
                // oSearchedObject is then null, a failed search is logged as not found.
                throw;
            }
            finally
            {
                if (oSearchedObject != null)
                    Common.Proxy.Logging.Logger.DoLog("VelocityProfile[{2}].FindObject({0}) found object type: {1}", nOid, oSearchedObject.GetType().Name, OID_Long);
                else
                    Common.Proxy.Logging.Logger.DoLog("VelocityProfile[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
            }

            return oSearchedObject;
        }

        /// <summary>
        /// Finds the object associated to the specified oid WITHIN the object hierarchy.
        /// </summary>
        /// <param name="nOid">The oid</param>
        /// <returns>The object associated to the specified oid. If not found then null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds the object associated to the specified oid WITHIN the object hierarchy.
        /// </summary>
        /// <param name="nOid">The oid</param>
        /// <returns>The object associated to the specified oid. If not found then null.</returns>
        public override Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            Architecture.Interfaces.IObject oSearchedObject = null;

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                Common.Proxy.Logging.Logger.DoLog("Starting VelocityProfile[{1}]:FindObjectDeep({0})", nOid, OID_Long);

            try
            {
                oSearchedObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("VelocityProfile.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (oSearchedObject != null)
                    Common.Proxy.Logging.Logger.DoLog("VelocityProfile[{2}].FindObjectDeep({0}) found object type: {1}", nOid, oSearchedObject.GetType().Name, OID_Long);
                else
                    Common.Proxy.Logging.Logger.DoLog("VelocityProfile[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }

            return oSearchedObject;
        }

        /// <summary>
        /// Gets the child objects associated to the object. Allows all the ability to enumerate and hold on to a single item at a time.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                Common.Proxy.Logging.Logger.DoLog("Starting VelocityProfile[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("VelocityProfile.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This log runs even after an exception; the null check above means the Count read
                // is always valid.
                Common.Proxy.Logging.Logger.DoLog("VelocityProfile[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Gets the sub objects associated to the object.
        /// </summary>
        public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("VelocityProfile.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Finds the ServerObject associated to the specified oid. It checks FIRST if the ServerObject is its direct children.
        /// </summary>
        /// <param name="nServerObjectId">The ServerObject oid</param>
        /// <returns>The ServerObject associated to the specified oid. If not found then null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Finds the ServerObject associated to the specified oid. It checks FIRST if the ServerObject is its direct children.
        /// </summary>
        /// <param name="nServerObjectId">The ServerObject oid</param>
        /// <returns>The ServerObject associated to the specified oid. If not found then null.</returns>
        public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Architecture.Interfaces.IObject oSearchedObject = null;

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                Common.Proxy.Logging.Logger.DoLog("Starting VelocityProfile[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);

            try
            {
                oSearchedObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("VelocityProfile.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (oSearchedObject != null)
                    Common.Proxy.Logging.Logger.DoLog("VelocityProfile[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, oSearchedObject.GetType().Name, OID_Long);
                else
                    Common.Proxy.Logging.Logger.DoLog("VelocityProfile[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
            }

            return oSearchedObject;
        }

        /// <summary>
        /// Determines if the specified object is CURRENTLY referenced in the hierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Determines if the specified object is CURRENTLY referenced in the hierarchy.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bValue = false;

            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
                Common.Proxy.Logging.Logger.DoLog("Starting VelocityProfile[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);

            try
            {
                bValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("VelocityProfile.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Common.Proxy.Logging.Logger.DoLog("VelocityProfile[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bValue, OID_Long);
            }
            return bValue;
        }

        void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            // Only the first undo property is used, so the operation must hold at least one entry.
            // Its value is replaced by whatever OnCustomUndo returns.
            Architecture.Rollback.UndoProperty oUndoProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId oPropertyName = oUndoProperty.Id;
            object oPropertyValue = oUndoProperty.Value;
            oPropertyValue = OnCustomUndo(oPropertyName, oPropertyValue);
            oUndoProperty.Value = oPropertyValue;
        }

        /// <summary>
        /// Base method to find deeper objects. Implementation is handled in sub classes.
        /// </summary>
        /// <param name="nOid">The oid of the object to find.</param>
        /// <returns>If found then the object itself. If not found then null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Base method to find deeper objects. Implementation is handled in sub classes.
        /// </summary>
        /// <param name="nOid">The oid of the object to find.</param>
        /// <returns>If found then the object itself. If not found then null.</returns>
        public override Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // A match on this object's own OID returns it without searching any further.
                if (OID_Long == nOid)      // test current object first!!!
                    return this;
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("VelocityProfile.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Searches itself and any of its child ensuring to check if the nOid searched the direct reference itself.
        /// </summary>
        /// <param name="nOid">The oid to search for.</param>
        /// <returns>If found then the object itself. If not found then null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Searches itself and any of its child ensuring to check if the nOid searched the direct reference itself.
        /// </summary>
        /// <param name="nOid">The oid to search for.</param>
        /// <returns>If found then the object itself. If not found then null.</returns>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // The object's own OID is checked first, so a deep search for this profile never
                // reaches the child search.
                if (OID_Long == nOid)      // test current object first!!!
                    return this;
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("VelocityProfile.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Base method to find deeper server objects. Implementation is handled in sub classes.
        /// </summary>
        /// <param name="nServerObjectId">The oid of the object to find.</param>
        /// <returns>If found then the object itself. If not found then null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Base method to find deeper server objects. Implementation is handled in sub classes.
        /// </summary>
        /// <param name="nServerObjectId">The oid of the object to find.</param>
        /// <returns>If found then the object itself. If not found then null.</returns>
        public override Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Unlike InternalFindObject, this object's own OID is not checked here; only
                // OnInternalFindServerObject decides the result.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("VelocityProfile.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Populates the dictionary containing all server objects and the hierarchy level relative to the parent. Also can be used to build a fully loaded hierarchy;
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if false then all loaded objects will be returned. If true, all objects in the hierarchy will be returned.</param>
        /// <param name="nHierarchyLevel">The hierarchy level of the macro object to be created relative to the requester (1 = direct parent)</param>
        /// <param name="dictServerObjects">The dictionary holding the child objects and hierarchy level</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
        }

        /// <summary>
        /// A velocity profile adds no sub-objects, so the list is returned unchanged.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
        }

        /// <summary>
        /// Determines if the specified object is CURRENTLY referenced in the hierarchy.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Determines if the specified object is CURRENTLY referenced in the hierarchy.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Its own OID counts as referenced, so this returns true without asking the
                // hierarchy.
                if (OID_Long == nOid)      // test current object first!!!
                    return true;

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Common.Proxy.Logging.Logger.DoLog("VelocityProfile.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}

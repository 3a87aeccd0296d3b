/*
 * Holds an active segment's position (a Point3d) as a local, client-side copy of contract data,
 * with no server object of its own. LoadData copies a contract ActiveSegment into it under the
 * object lock, remaps temporary negative OIDs through the session, and registers the instance in
 * the session's object caches. The search and hierarchy methods check this object's own OID first,
 * then descend into Point3. Each public override wraps its Internal counterpart with logging and
 * rethrows any exception. After binary deserialization the instance reattaches to the initializing
 * session and re-registers itself in the cache.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region class ActiveSegment

    /// <summary>
    /// Sealed and serializable; IDeserializationCallback lets the session link and cache entry be
    /// rebuilt once the whole object graph has been deserialized.
    /// </summary>
    [Serializable]
    public sealed class ActiveSegment : NonServerObjectBase, IDeserializationCallback
    {
        #region properties

        /// <summary>
        /// Assigned only inside LoadData, and stays null when the contract data carries no point.
        /// </summary>
        [Documentation("Point in 3-d space representing the position of the Active Segment.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public Point3d Point3 { get; private set; }

        #endregion

        #region NonServerObjectBase member overrides

        /// <summary>
        /// The as-cast yields null for null input or for data of any other contract type, and that
        /// input is then ignored without an error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            var objectData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ActiveSegment;

            if (objectData != null) LoadData(objectData); 
        }

        #endregion

        #region private method

        /// <summary>
        /// Runs under LockObject, so concurrent loads of the same instance are serialized and one
        /// cannot observe another's half-filled state.
        /// </summary>
        private void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ActiveSegment data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading ActiveSegment with OID: {0}", data.OID);
                // An instance that is already loaded and already a resource object ignores further
                // loads, so its data does not change after that.
                if (IsLoaded && IsResourceObject)
                    return;
                // IsLoaded stays false during the copy; if any step below throws, the object
                // remains marked as not loaded.
                IsLoaded = false;

                // A negative OID that has a session mapping is replaced, and the replacement is
                // written back into the caller's data object. For example, if MapOids maps -7 to
                // 120, data.OID becomes 120. An unmapped negative OID is kept as it is.
                if (data.OID < 0)
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                        data.OID = SessionInstance.MapOids[data.OID];

                // The OID must be set before the cache calls below, because both caches are keyed
                // by OID.
                SetOid(data.OID);

                // Load base class properties
                base.LoadData(data);

                // The instance is entered in the newly-created cache before it is flagged as a
                // resource object, and in the static cache after.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID, this);
                SetAsResourceObject();
                SessionInstance.ObjectCache.AddStaticNonServer(OID, this);


                // Load properties

                if (data.Point3 != null)
                {
                    // The helper either returns an existing proxy Point3d for this data or creates
                    // one, with this segment passed as its parent.
                    Point3 = ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Point3d>(SessionInstance, data.Point3, this, false);
                }


                IsLoaded = true;
            }

        }

        #endregion

        #region ObjectBase member overrides

        /// <summary>
        /// The call does nothing and raises no error, so the current property values remain
        /// unchanged.
        /// </summary>
        public override void Reload()
        {
            // NOTE: Because a ResourceObject is a local copy of a Server-Object,
            //          it cannot be reloaded! It has to be recreated Manually.
        }

        #endregion

        #region ExtendedObjectInstance member overrides

        /// <summary>
        /// Follows the same pattern as the other public lookups: an optional debug log, the
        /// Internal call, an error log and rethrow on failure, and an outcome log in finally.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting ActiveSegment[{1}]:FindObject({0})", nOid, OID);


            try
            {
                result = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("ActiveSegment:FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // The finally block also runs when an exception was thrown; result is still null
                // then, so a failed call also logs "did not find".
                if (result != null)
                    Logger.DoLog("ActiveSegment[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                else
                    Logger.DoLog("ActiveSegment[{1}].FindObject({0}) did not find Object", nOid, OID);
            }

            return result;
        }

        /// <summary>
        /// Identical wrapper to FindObject, except that it delegates to the deep search.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting ActiveSegment[{1}]:FindObjectDeep({0})", nOid, OID);


            try
            {
                result = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("ActiveSegment:FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result != null)
                    Logger.DoLog("ActiveSegment[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                else
                    Logger.DoLog("ActiveSegment[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
            }

            return result;
        }

        /// <summary>
        /// The null check comes first because the finally block reads dictServerObjects.Count.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting ActiveSegment[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ActiveSegment:GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Count covers the whole dictionary, including any entries the caller added before
                // this call.
                Logger.DoLog("ActiveSegment[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }

        }

        /// <summary>
        /// Unlike the other wrappers, this one logs nothing on success and only logs exceptions.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects==null)
                throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("ActiveSegment:GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Because the Internal version checks only this object's own OID, a match here can only be
        /// this instance.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject result = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting ActiveSegment[{1}]:FindServerObject({0})", nServerObjectId, OID);


            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("ActiveSegment:FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (result != null)
                    Logger.DoLog("ActiveSegment[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID);
                else
                    Logger.DoLog("ActiveSegment[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
            }

            return result;
        }

        /// <summary>
        /// The finally block logs the returned flag, which is false when an exception was thrown.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bReturn = false;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting ActiveSegment[{1}]:IsReferencedInHierarchy({0})", nOid, OID);


            try
            {
                bReturn = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("ActiveSegment:IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("ActiveSegment[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, OID);
            }

            return bReturn;
        }
        /// <summary>
        /// Search order is this object, then Point3's subtree, then Point3's own OID as a fallback.
        /// For example, with this OID 10 and Point3 OID 11, nOid 10 returns this; nOid 11 returns
        /// whatever Point3's own search finds, or else Point3 through the OID check.
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }

                if (Point3 != null)
                {
                    IObject found = Point3.InternalFindObject(nOid);
                    if (found != null)
                        return found;
                    else if (Point3.OID == nOid)
                    {
                        return Point3;
                    }
                }

                return null;
            }
            catch (Exception e)
            {
                Logger.DoLog("ActiveSegment:InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        /// <summary>
        /// Uses the same order as InternalFindObject, but descends through Point3's deep search.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return this;
                }

                if (Point3 != null)
                {
                    IObject found = Point3.InternalFindObjectDeep(nOid);
                    if (found != null)
                        return found;
                    else if (Point3.OID == nOid)
                    {
                        return Point3;
                    }
                }

                return null;
            }
            catch (Exception e)
            {
                Logger.DoLog("ActiveSegment:InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Only this object's own OID is compared; Point3 is never searched here.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                if (OID == nServerObjectId)
                {
                    return this;
                }

                return null;
            }
            catch (Exception e)
            {
                Logger.DoLog("ActiveSegment:InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// There is no server object below this one, so the dictionary is left unchanged.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }

        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            try
            {
                // The method descends only into a Point3 that is neither a resource object nor a
                // named object, and Point3 itself is never added to the list; only what its own
                // method adds ends up there.
                if (Point3 != null && ! Point3.IsResourceObject && !Point3.IsNamedObject)
                {
                    Point3.InternalGetChildSubObjects(childObjects);
                }

            }
            catch (Exception e)
            {
                Logger.DoLog("ActiveSegment:InternalGetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }

        }

        /// <summary>
        /// Mirrors InternalFindObject but returns a flag: true for this OID, for any match inside
        /// Point3, or for Point3's own OID.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return true;
                }

                if (Point3 != null)
                {
                    if (Point3.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    else if (Point3.OID == nOid)
                    {
                        return true;
                    }

                }

                return false;
            }
            catch (Exception e)
            {
                Logger.DoLog("ActiveSegment:InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion

        #region IDeserializationCallback member implementations

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The deserialized object takes the session that is currently being initialized,
            // because no live session link survives serialization.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // With no session, or for a non-resource instance, the static cache entry is not
            // re-created; parents are still restored.
            if (_session != null && IsResourceObject)
                _session.ObjectCache.AddStaticNonServer(OID, this);
            SetParentsAfterDeserialization();
        }
        #endregion




        #region constructors
        /// <summary>
        /// Creates an empty, unloaded instance: Point3 is null and no cache entry is made until
        /// data is loaded.
        /// </summary>
        internal ActiveSegment(Session session)
            : base(session)
        {

        }


        internal ActiveSegment(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ActiveSegment data, IObject parent, Session session)
            : base(session)
        {
            // The parent is set before LoadData so that the object is already linked when it is
            // loaded and cached.
            SetParent(parent, false, true);
            LoadData(data);
            // After loading, the instance is registered with the parent through the sub-object
            // cache helper.
            AddToServerObjectSubObjectCache(parent);
        }


        internal ActiveSegment(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.ActiveSegment data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is assigned only after LoadData, so it is not yet set while the data is being
            // loaded.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion

    }
    #endregion

}

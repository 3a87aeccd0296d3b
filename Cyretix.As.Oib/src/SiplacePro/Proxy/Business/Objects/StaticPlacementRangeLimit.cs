namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IdentityModel.Selectors;
    using System.Runtime.Serialization;
	using System.ServiceModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using StaticPlacementRangeLimitData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticPlacementRangeLimit;
    using ObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;

 

    // *****************************************************************************
    /// <summary>
    /// StaticPlacementRangeLimit.
    /// </summary>
    [Serializable()]
    public sealed class StaticPlacementRangeLimit : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// These offsets are read-only from outside. They are set only in LoadData and default to
        /// zero.
        /// </summary>
        private double _fieldLeadingEdgeOffset;
        private double _fieldTrailingEdgeOffset;

		/// <summary>
		/// Deserialization runs this after the whole object graph is restored. The session has to
		/// be attached first, because the cache insert and the parent wiring both depend on it.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
        {
            // During deserialization the object has no session of its own. It takes the session
            // that is currently being initialized for deserialization.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            #region IInitializeProperties
            // Only resource objects are put in the static cache, which matches the rule used in
            // LoadData. With no initializing session the object is left out of the cache, but its
            // parents are still set.
            if (_session != null && IsResourceObject) 
            {
				_session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            #endregion    
		    // This runs last, so the session and the cache entry already exist when the parent
		    // links are rebuilt.
		    SetParentsAfterDeserialization();
		}
        #region CTors
        // *****************************************************************************
        /// <summary>
        /// Initializes a new instance of the StaticPlacementRangeLimit class.
        /// Internal CTor.
        /// </summary>
        internal StaticPlacementRangeLimit()
        {
        }

        
        
        /// <summary>
        /// This builds the object from service data. The parent is set before LoadData, so the
        /// parent link exists by the time the object enters the session cache.
        /// </summary>
        internal StaticPlacementRangeLimit(StaticPlacementRangeLimitData  data, IObject parent, Session session)
            : base (session)
        {
            SetParent (parent, false, true);
            LoadData(data);
            

            // Add the StaticPlacementRangeLimit object also to the server objects cache of the parent object
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// This builds an object that is known only by its association id and has no data payload.
        /// It is marked as loaded right away, so the offsets keep their default of zero until
        /// LoadDataFromBase supplies data.
        /// </summary>
        internal StaticPlacementRangeLimit(IObject parent, AssociationId aid, Session session)
            : base (session)
        {
            SetParent (parent, false, true);
            _aid = aid;

            IsLoaded = true;

            // Add the StaticPlacementRangeLimit object also to the server objects cache of the parent object
            AddToServerObjectSubObjectCache(parent);
        }
        /// <summary>
        /// This builds from both data and association id. The id is assigned after LoadData, so the
        /// value passed here is the one that remains.
        /// </summary>
        internal StaticPlacementRangeLimit(StaticPlacementRangeLimitData data, IObject parent, AssociationId aid, Session session)
            : base (session)
        {
            SetParent (parent, false, true);
            LoadData(data);

            

            _aid = aid;

            

            // Add the StaticPlacementRangeLimit object also to the server objects cache of the parent object
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion ctors
        /// <summary>
        /// Data of any other type is silently ignored, and the current offsets stay as they are. A
        /// null argument is ignored in the same way.
        /// </summary>
        internal override void LoadDataFromBase (ObjectBase data)
        {
            StaticPlacementRangeLimitData myData = data as StaticPlacementRangeLimitData;

            if (myData != null)
            {
                LoadData(myData);
            }
        }
        /// <summary>
        /// The whole load runs under LockObject, so concurrent loads of the same instance cannot
        /// interleave their field writes or cache inserts. A null data argument throws when it is
        /// first dereferenced, before any state changes.
        /// </summary>
        internal void LoadData(StaticPlacementRangeLimitData data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading StaticPlacementRangeLimit with OID: {0}", data.OID_Long);

                // A resource object that is already loaded is never overwritten, so a second load
                // of the same data (for example from another parent) leaves the cached instance
                // and its offsets unchanged. Objects that are not resource objects are always
                // reloaded.
                if (IsLoaded && IsResourceObject) return;

                // IsLoaded stays false while the fields are being replaced and becomes true only
                // at the end. If anything in between throws, the object stays marked as not
                // loaded.
                IsLoaded = false;
            
                // Negative OIDs are provisional; if the session has already mapped one to a
                // permanent OID, the permanent value is written back into the incoming data before
                // it is used. That keeps this object, the cache key and the base class data on the
                // same OID. If no mapping exists, the negative OID is kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long);
                // Set all atomic members
                this._fieldLeadingEdgeOffset = data.LeadingEdgeOffset;
                this._fieldTrailingEdgeOffset = data.TrailingEdgeOffset;

                // Load all base class members
                base.LoadData(data);

                // This must come before the cache insert and before IsLoaded is set again, because
                // the guard above relies on IsResourceObject to skip later reloads.
                SetAsResourceObject();

                // ---> Add To Cache <---
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                // ---------------------
            
                IsLoaded = true;
            }
        }
        /// <summary>
        /// Reloading is a no-op. The offsets change only through LoadData, and for resource objects
        /// only before the first completed load.
        /// </summary>
        public override void Reload()
        {
            // Nothing to do.
        }
        #region Properties
        /// <summary>
        /// The offset of the leading edge relative to the station origin.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("The offset of the leading edge relative to the station origin")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double LeadingEdgeOffset
        {
            get
            {
                return this._fieldLeadingEdgeOffset;
            }
        }
        /// <summary>
        /// The offset of the trailing edge relative to the station origin.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("The offset of the trailing edge relative to the station origin")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double TrailingEdgeOffset
        {
            get
            {
                return this._fieldTrailingEdgeOffset;
            }
        }
        #endregion Properties
        /// <summary>
        /// A new or cached service channel is obtained per call through the session manager. The
        /// contract name string must match the interface name used when the channel was registered.
        /// </summary>
        private IStaticPlacementRangeLimit GetChannel()
        {
            return SessionManager.GetChannel<IStaticPlacementRangeLimit> ("IStaticPlacementRangeLimit",SessionInstance);
        }
        /// <summary>
        /// IProxy callers get the raw service channel for this object type.
        /// </summary>
        Object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #region Business Operations

        /// <summary>
        /// Searches for an OID inside the object's hierarchy.
        /// In order to find an object, you will have to traverse the hierarchy top-down.
        /// This operation only returns objects of type ServerObjectBase.
        /// </summary>
        /// <param name="nOid">The OID to look for.</param>
        /// <returns>The object which we found or null if we didn't.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
	        // The int overloads widen to long without loss. All int entry points forward to the
	        // long versions, so the long versions are the only ones that need changes.
	        return FindObject((long)nOid);
        }
        /// <summary>
        /// Searches for an OID inside the object's hierarchy.
        /// In order to find an object, you will have to traverse the hierarchy top-down.
        /// This operation only returns objects of type ServerObjectBase.
        /// </summary>
        /// <param name="nOid">The OID to look for.</param>
        /// <returns>The object which we found or null if we didn't.</returns>
        public override IObject FindObject(long nOid)
        {
            // rc is declared outside the try block so the finally block can log the outcome. When
            // an exception is thrown, rc is still null, and a "did not find" line is logged after
            // the error line.
            IObject rc = null;
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticPlacementRangeLimit[{1}]:FindObject({0})", nOid, OID_Long);
            }
            try
            {
                rc = InternalFindObject(nOid);  
                
                return rc;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticPlacementRangeLimit.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                // The exception is rethrown unchanged after logging, so callers see the original
                // exception and stack.
                throw;
            }
            finally
            {
                if(rc != null)
                {
                    Logger.DoLog("StaticPlacementRangeLimit[{2}].FindObject({0}) found object type: {1}", nOid, rc.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("StaticPlacementRangeLimit[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        /// <summary>
        /// Searches for an OID inside the object's hierarchy.
        /// In constrast to FindObject, this operation will return the object also if it has
        /// been loaded as AID. This operation only returns objects of type ServerObjectBase.
        /// </summary>
        /// <param name="nOid">The OID to look for.</param>
        /// <returns>The object which we found or null if we didn't.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
        /// <summary>
        /// Searches for an OID inside the object's hierarchy.
        /// In constrast to FindObject, this operation will return the object also if it has
        /// been loaded as AID. This operation only returns objects of type ServerObjectBase.
        /// </summary>
        /// <param name="nOid">The OID to look for.</param>
        /// <returns>The object which we found or null if we didn't.</returns>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject rc = null;
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticPlacementRangeLimit[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }
            try
            {
                rc = InternalFindObjectDeep(nOid);  
                
                return rc;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticPlacementRangeLimit.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if(rc != null)
                {
                    Logger.DoLog("StaticPlacementRangeLimit[{2}].FindObjectDeep({0}) found object type: {1}", nOid, rc.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("StaticPlacementRangeLimit[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }
        /// <summary>
        /// GetChildServerObjects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Indicates whether only loaded objects should be included.</param>
        /// <param name="nHierarchyLevel">The Hierarchy level for which objects should be returnd, null to return all.</param>
        /// <param name="dictServerObjects">The dictionary of objects to add this object and all its child objects to.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The argument check sits outside the try block, so a null dictionary throws without
            // an error log entry. The finally block also reads the dictionary's Count, which would
            // fail if it were null.
            if(dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticPlacementRangeLimit[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticPlacementRangeLimit.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This object adds no entries, so the logged count is whatever the caller passed
                // in.
                Logger.DoLog("StaticPlacementRangeLimit[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }
        /// <summary>
        /// GetChildSubObjects.
        /// </summary>
        /// <param name="childObjects">A list to add all child subobjects to.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // A null list throws before anything else runs.
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects (childObjects);   
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticPlacementRangeLimit.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// FindServerObject.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the server object to look for.</param>
        /// <returns>The ServerObject we found or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
	        return FindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// FindServerObject.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the server object to look for.</param>
        /// <returns>The ServerObject we found or null.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
            IObject rc = null;
            if(Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticPlacementRangeLimit[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }
            try
            {
                rc = InternalFindServerObject(nServerObjectId);  
                
                return rc;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticPlacementRangeLimit.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if(rc != null)
                {
                    Logger.DoLog("StaticPlacementRangeLimit[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, rc.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("StaticPlacementRangeLimit[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }
        /// <summary>
        /// Checks whether an object is referenced either in the hierarchy of the object or
        /// in any referenced object hierarchy of the current object.
        /// </summary>
        /// <param name="nOid">The OID of the object.</param>
        /// <returns>true if the object is referenced, otherwise false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
	        return IsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Checks whether an object is referenced either in the hierarchy of the object or
        /// in any referenced object hierarchy of the current object.
        /// </summary>
        /// <param name="nOid">The OID of the object.</param>
        /// <returns>true if the object is referenced, otherwise false.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bRc = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticPlacementRangeLimit[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }
            try
            {
                bRc = InternalIsReferencedInHierarchy(nOid);  
                
                return bRc;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticPlacementRangeLimit.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("StaticPlacementRangeLimit[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRc, OID_Long);
            }
        }
        #endregion
        /// <summary>
        /// Only the first property of the operation is handled. Its value passes through
        /// OnCustomUndo, which may swap stored OIDs for the objects they refer to, and the result
        /// is written back into the operation.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
			UndoProperty property = operation[0];
			PropertyId propertyId = property.Id;
			object value = property.Value;

			// Substitute OIDs in object references with references to the real object
			value = OnCustomUndo(propertyId, value);
			// The change is written into the undo record itself; this object's fields are not
			// touched.
			property.Value = value;
        }
        #region Methods to be implemented in derived classes

        /// <summary>
        /// See FindObject.
        /// The internal method is called from both, FindObject and FindObjectDeep.
        /// </summary>
        /// <param name="nOid">The OID to look for.</param>
        /// <returns>The object which we found or null if we didn't.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
	        return InternalFindObject((long)nOid);
        }
        /// <summary>
        /// See FindObject.
        /// The internal method is called from both, FindObject and FindObjectDeep.
        /// </summary>
        /// <param name="nOid">The OID to look for.</param>
        /// <returns>The object which we found or null if we didn't.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // Search for the reference object in the subobjects
                    if(OID_Long == nOid) return this;
                
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticPlacementRangeLimit.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// See FindObject.
        /// Called from both, FindObjectDeep and FindObjectById.
        /// </summary>
        /// <param name="nOid">The OID to look for.</param>
        /// <returns>The object which we found or null if we didn't.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }
        /// <summary>
        /// See FindObject.
        /// Called from both, FindObjectDeep and FindObjectById.
        /// </summary>
        /// <param name="nOid">The OID to look for.</param>
        /// <returns>The object which we found or null if we didn't.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Search for the reference object in the subobjects
                    if(OID_Long == nOid) return this;
                
                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticPlacementRangeLimit.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// See FindServerObject.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the server object to look for.</param>
        /// <returns>The ServerObject we found or null.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
	        return InternalFindServerObject((long)nServerObjectId);
        }
        /// <summary>
        /// See FindServerObject.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the server object to look for.</param>
        /// <returns>The ServerObject we found or null.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // Unlike the object searches, there is no self-match check. This object is not a
                // server object, so it can never be the result of its own server-object search.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticPlacementRangeLimit.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        /// <summary>
        /// See GetChildServerObjects
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Indicates whether only loaded objects should be included.</param>
        /// <param name="nHierarchyLevel">The Hierarchy level for which objects should be returnd, null to return all.</param>
        /// <param name="dictServerObjects">The dictionary of objects to add this object and all its child objects to.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // NonServerObject cannot have any child objects.
            return;
        }
        /// <summary>
        /// See GetChildSubObjects
        /// </summary>
        /// <param name="childObjects">A list to add all child subobjects to.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
            // NonServerObject cannot have any child objects.
            return;
        }
        /// <summary>
        /// Checks whether an object is referenced either in the hierarchy of the object or
        /// in any referenced object hierarchy of the current object.
        /// </summary>
        /// <param name="nOid">The OID of the object.</param>
        /// <returns>true if the object is referenced, otherwise false.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
	        return InternalIsReferencedInHierarchy((long)nOid);
        }
        /// <summary>
        /// Checks whether an object is referenced either in the hierarchy of the object or
        /// in any referenced object hierarchy of the current object.
        /// </summary>
        /// <param name="nOid">The OID of the object.</param>
        /// <returns>true if the object is referenced, otherwise false.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // An object counts as referenced in its own hierarchy. Any other OID is resolved
                // by the base class hook.
                if(OID_Long == nOid) return true;
                
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticPlacementRangeLimit.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        #endregion

    }
    
    
}

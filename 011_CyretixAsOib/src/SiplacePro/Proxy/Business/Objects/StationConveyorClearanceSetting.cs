/*
 * Represents one conveyor clearance setting of a station as a read-only proxy object: an integer
 * sub id, a flag for a discrete value versus a range, a Z setting and a Z range. The internal
 * constructors attach the object to a parent, fill it from a data contract and/or store an
 * association id, and register it in the parent's sub-object cache. LoadData copies the contract's
 * primitive values under a lock, maps temporary negative OIDs through the session, and registers
 * the object in the session's static non-server cache. After binary deserialization,
 * OnDeserialization rebinds the session and restores that cache entry and the parent links. The
 * public tree-search methods add tracing and error logging around Internal* methods, which test
 * this object's own OID before deferring to On* hooks.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Implementing IDeserializationCallback lets the deserialized instance restore the session
    /// binding and cache registration that the constructors set up during normal creation.
    /// </summary>
    [Serializable]
	public sealed class StationConveyorClearanceSetting : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        // deserialization event handler
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // Binds this instance to the session being used for deserialization first, so the
            // cache registration and parent setup below act on that session.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // resource object?
            if (_session != null && IsResourceObject)
            {
                // Only resource objects with a bound session are put back into the session cache
                // under their OID. Otherwise the deserialized instance is not reachable by OID
                // through that cache.
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            SetParentsAfterDeserialization();
        }
        
        #region private member variables
        
        /// <summary>
        /// The backing fields are written only by LoadData. Their initial values (0, false, 20, 0)
        /// match the DefaultValue attributes on the properties.
        /// </summary>
        private int _fieldSubId = (int )0;
        private bool _fieldIsDiscreteSetting = (bool )false;
        private double _fieldClearanceZSetting = (double )20;
        private double _fieldClearanceZRange = (double )0;
        
        #endregion
        
        /// <summary>
        /// Creates a bare instance with no session, parent or data, and without setting IsLoaded.
        /// </summary>
        internal StationConveyorClearanceSetting()
        { }
        
        /// <summary>
        /// Data-based constructor: the parent is set, LoadData copies the values and assigns the
        /// OID, and the object is then added to the parent's sub-object cache. No association id is
        /// stored.
        /// </summary>
        internal StationConveyorClearanceSetting(
            Contracts.Data.Business.Objects.StationConveyorClearanceSetting data, 
            IObject parent, 
            Session session) : base(session)
        { 
            // set parent
            SetParent(parent, false, true);
            
            // load data
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Association-only constructor: no data is loaded, so the properties report their defaults
        /// (SubId 0, IsDiscreteSetting false, ClearanceZSetting 20, ClearanceZRange 0).
        /// </summary>
        internal StationConveyorClearanceSetting(
            IObject parent, 
            AssociationId aid, 
            Session session) : base(session)
        { 
            // set parent
            SetParent(parent, false, true);
            
            // store aid
            _aid = aid;
            // Marked as loaded without LoadData running, so SetOid is not called here and the
            // object is not placed in the session's static non-server cache.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        
        }
        
        /// <summary>
        /// Combines the two constructors above: the data is loaded first, then the association id
        /// is stored, then the object is registered with the parent.
        /// </summary>
        internal StationConveyorClearanceSetting(
            Contracts.Data.Business.Objects.StationConveyorClearanceSetting data, 
            IObject parent,
            AssociationId aid, 
            Session session) : base(session)

        { 
            // set parent
            SetParent(parent, false, true);
            
            // load data
            LoadData(data);
            
            // store aid
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
            
        }
        
        #region data presentation methods
        
        /// <summary>
        /// Entry point for generic base-class data. The 'as' cast means a null argument, or data of
        /// any other contract type, is silently ignored instead of raising an error.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.StationConveyorClearanceSetting stationconveyorclearancesettingData = data as Contracts.Data.Business.Objects.StationConveyorClearanceSetting;
            if (stationconveyorclearancesettingData != null)
            {
                LoadData(stationconveyorclearancesettingData);
            }
        }
        
        /// <summary>
        /// data must not be null, because data.OID is read for the trace before any check. The
        /// whole load runs under LockObject, so concurrent loads of the same instance are
        /// serialized.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.StationConveyorClearanceSetting data)
        {
            // thread synchronization
            lock (LockObject)
            {
                // trace
                Logger.DoLog("Loading StationConveyorClearanceSetting with OID: {0}", data.OID);
                
                // prevent double loading
                if (IsLoaded && IsResourceObject)
                {
                    // A resource object that is already loaded keeps its current values and
                    // ignores the new data.
                    return;
                }
                
                // Cleared before copying, so if any step below throws, the object stays marked as
                // not loaded.
                IsLoaded = false;
                
                // assign OID's of newly created DTO's (negative oids)
                if (data.OID < 0)
                {
                    // Negative OIDs mark newly created objects. If the session has a mapping for
                    // one, the caller's DTO is rewritten in place. For example, with -5 mapped to
                    // 1234, data.OID becomes 1234 and SetOid receives 1234. Negative OIDs without
                    // a mapping are kept unchanged.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                
                // base class
                SetOid(data.OID);
                
                // primitive properties
                _fieldSubId = data.SubId;
                // The contract values are copied as they are, without range or consistency checks
                // between the flag, the setting and the range.
                _fieldIsDiscreteSetting = data.IsDiscreteSetting;
                _fieldClearanceZSetting = data.ClearanceZSetting;
                _fieldClearanceZRange = data.ClearanceZRange;
                
                // call base
                base.LoadData(data);
                
                // set as resource object
                SetAsResourceObject();
                
                // add to cache
                SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                
                // Set last, after base loading and cache registration, so IsLoaded is true only
                // once the whole sequence has finished without throwing.
                IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Does nothing. The values change only when LoadData runs again.
        /// </summary>
        public override void Reload()
        {
        }
        
        #endregion
        
        #region properties
        
        /// <summary>
        /// Each property is getter-only and returns its backing field, so outside code can read
        /// these values but cannot change them on this object.
        /// </summary>
        [Model(true)]
        [Documentation("Contains a restriction element, that is used whithin the restriction table  of the station type, in order to express the station software version dependent behavior.")]
        [System.ComponentModel.DefaultValue((int )0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int SubId
        {
            get
            {
                int result = _fieldSubId;
                
                return result;
            }
        }
        
        /// <summary>
        /// A value loaded from data; nothing in this class chooses between ClearanceZSetting and
        /// ClearanceZRange based on it.
        /// </summary>
        [Model(true)]
        [Documentation("Determine if this setting is a discrete value or a  range.")]
        [System.ComponentModel.DefaultValue((bool )false)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool IsDiscreteSetting
        {
            get
            {
                bool result = _fieldIsDiscreteSetting;
                
                return result;
            }
        }
        
        /// <summary>
        /// Because the field initializer is also 20, an instance created without data (for example
        /// through the association-only constructor) reports 20 here.
        /// </summary>
        [Model(true)]
        [Documentation("The setting for the conveyor clearance.")]
        [System.ComponentModel.DefaultValue(20)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double ClearanceZSetting
        {
            get
            {
                double result = _fieldClearanceZSetting;
                
                return result;
            }
        }
        
        /// <summary>
        /// The Documentation attribute describes the range as starting at ClearanceZ and extending
        /// by this value. This class only stores the value and does no range arithmetic.
        /// </summary>
        [Model(true)]
        [Documentation("The setting for the conveyor clearance Range.(The range starts with ClearanceZ and ends with the added ClearanceZRange)")]
        [System.ComponentModel.DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double ClearanceZRange
        {
            get
            {
                double result = _fieldClearanceZRange;
                
                return result;
            }
        }
        #endregion
        
        #region IProxy
        
        /// <summary>
        /// Asks SessionManager for a typed channel, keyed by the interface name and this object's
        /// session. The channel is fetched on every call and not stored in this object.
        /// </summary>
        private IStationConveyorClearanceSetting GetChannel()
        {
            IStationConveyorClearanceSetting channel = SessionManager.GetChannel<IStationConveyorClearanceSetting>("IStationConveyorClearanceSetting", SessionInstance);
            
            return channel;
        }
        
        /// <summary>
        /// Explicit implementation, so the channel can be reached only by treating this object as
        /// IProxy.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion IProxy
        
        #region tree operations methods

		/// <summary>
		/// Returns a subobject contained in this subtree with specified id, null if not found.
		/// </summary>
		/// <param name="nOid">Object identifier</param>
		public override IObject FindObject(int nOid)
		{
            #region trace
            // Only the start trace depends on debug logging. The result traces in the finally
            // block are always written. Exceptions are logged at Error level and rethrown with
            // 'throw;', which keeps the original stack trace.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorClearanceSetting[{1}]:FindObject({0})", nOid, OID);
            }
            #endregion

            IObject result = null;

            try
            {
                result = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StationConveyorClearanceSetting.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                #region trace
                // Runs in finally, so after an exception result is still null and a "did not find"
                // line is logged after the error entry.
                if (result != null)
                    Logger.DoLog("StationConveyorClearanceSetting[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                else
                    Logger.DoLog("StationConveyorClearanceSetting[{1}].FindObject({0}) did not find Object", nOid, OID);
                #endregion
            }

            return result;
		}

		/// <summary>
		/// Search in the full expanded object hierarchy.
		/// </summary>
		/// <param name="nOid">Object identifier</param>
		public override IObject FindObjectDeep(int nOid)
		{
            #region trace
            // Same wrapper pattern as FindObject, around the deep search.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorClearanceSetting[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            #endregion

            IObject result = null;

            try
            {
                result = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StationConveyorClearanceSetting.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                #region trace
                if (result != null)
                    Logger.DoLog("StationConveyorClearanceSetting[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                else
                    Logger.DoLog("StationConveyorClearanceSetting[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                #endregion
            }

            return result;
        }



        /// <summary>
        /// Add all server objects to the collection that are real children of this object, expanded objects not touched
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If false, the unloaded objects are also included.</param>
        /// <param name="nHierarchyLevel">The level of hierarchy traversal of server objects.</param>
        /// <param name="dictServerObjects">collection to add the server objects to.</param>
        /// <remarks>This method is used to find out which server objects depend on this object.</remarks>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // Checked before the try block, so a null dictionary throws without producing an error
            // log entry.
            if (dictServerObjects == null)
                throw new ArgumentNullException("dictServerObjects");


            #region trace
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorClearanceSetting[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            #endregion

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StationConveyorClearanceSetting.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                #region trace
                // The count is the dictionary's total size, which includes any entries the caller
                // added beforehand. Since InternalGetChildServerObjects adds nothing here, it
                // equals the size passed in.
                Logger.DoLog("StationConveyorClearanceSetting[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
                #endregion
            }
        }

        /// <summary>
        /// Add all Sub-Objects to the collection that are real children of this object, expanded objects not touched
        /// </summary>
        /// <param name="childObjects">collection to add the sub-objects to.</param>
        /// <remarks>This method is used to find out which sub-objects depend on this object.</remarks>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Unlike the other wrappers, this one writes no trace. The internal method is empty,
            // so the list is returned unchanged.
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");
            
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StationConveyorClearanceSetting.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Returns a server objects by it's OID.
        /// </summary>
        /// <param name="nServerObjectId">Object identifier</param>
        public override IObject FindServerObject(int nServerObjectId)
        {
            #region trace
            // The server-object search never compares against this object's own OID. The result
            // comes only from the OnInternalFindServerObject hook.
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorClearanceSetting[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            #endregion

            IObject result = null;

            try
            {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StationConveyorClearanceSetting.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                #region trace
                if (result != null)
                    Logger.DoLog("StationConveyorClearanceSetting[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID);
                else
                    Logger.DoLog("StationConveyorClearanceSetting[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                #endregion
            }

            return result;
        }

        #endregion
        
        #region internal methods

        /// <summary>
        /// Reports whether nOid is this object or is found by the base hook. The result trace in
        /// finally is always written, including false after an exception.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            #region trace
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorClearanceSetting[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            #endregion

            bool bResult = false;

            try
            {
                bResult = InternalIsReferencedInHierarchy(nOid);
            }
            catch(Exception ex)
            {
                Logger.DoLog("StationConveyorClearanceSetting.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                #region trace
                Logger.DoLog("StationConveyorClearanceSetting[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID);
                #endregion
            }

            return bResult;
        }
        #endregion
        
        #region rollback / undo
        
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first UndoProperty of the operation is used; any further entries are
            // ignored.
            UndoProperty up = operation[0];
            PropertyId id = up.Id;
            object oldValue = up.Value;
            
            PropertyId prop = id;
            // The stored old value goes through OnCustomUndo, and the returned value is written
            // back into the UndoProperty. No field of this object is assigned directly, because
            // the properties have no setters.
            oldValue = OnCustomUndo(prop, oldValue);
            up.Value = oldValue;
        }

        #endregion
        
        #region method implementations
        
        
        /// <summary>
        /// Accoding to parameter returns the object itself or the object with dedicated OID
        /// </summary>
        /// <param name="nOid">Oid of the object to be returned</param>
        /// <returns>Object itself or found dedicated object</returns>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // A match on this object's own OID returns immediately, so OnInternalFindObject is
                // consulted only for other OIDs.
                if (OID == nOid)
                {
                    return this;
                }
                IObject methodResult = null;
                methodResult = OnInternalFindObject(nOid);
                return methodResult;
            }
            catch (Exception ex)
            {
                // When reached through FindObject, the same exception is logged here and again by
                // that wrapper before it is rethrown.
                Logger.DoLog("StationConveyorClearanceSetting.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex); throw;
            }
        }
    
        /// <summary>
        /// According to parameter returns the object itself or searches deep in hierarchy for an object with dedicated OID
        /// </summary>
        /// <param name="nOid">Oid of the object to be returned</param>
        /// <returns>Object itself or found dedicated object</returns>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject methodResult = null;
                // Same self-match shortcut as InternalFindObject, before the deep search hook.
                if (OID == nOid)
                {
                    return this;
                }
                methodResult = OnInternalFindObjectDeep(nOid);
                return methodResult;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StationConveyorClearanceSetting.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex); throw;
            }
        }
    
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject methodResult = null;
                // Delegates entirely to the base hook; this object adds no server-object lookup of
                // its own.
                methodResult = OnInternalFindServerObject(nServerObjectId);
                return methodResult;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StationConveyorClearanceSetting.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex); throw;
            }
        }
    
        /// <summary>
        /// Returns all child server object dependancies dependent to nOid given.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Define if onload objects should be returned.</param>
        /// <param name="nHierarchyLevel">Describe the hierachie level for tree expansion.</param>
        /// <param name="dictServerObjects">Returning child objects.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }
    
        /// <summary>
        /// Empty: this object adds no sub-objects to the list.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }
    
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                // Matching this object's own OID counts as referenced. Other OIDs are answered by
                // OnInternalIsReferencedInHierarchy.
                if (OID == nOid)
                {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StationConveyorClearanceSetting.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex); throw;
            }
        }
        #endregion
        
    }
}

/*
 * Client-side proxy for one conveyor clearance setting, exposing four read-only values copied from
 * a contract data object of the same name. The constructors attach the object to a parent, load
 * the data, and register it in the parent's sub-object cache. LoadData remaps a negative OID
 * through the session's MapOids table, copies the fields, and registers the object in the
 * session's object cache. The public search and hierarchy methods log their calls and rethrow
 * errors, and delegate to the Internal* methods. Those check the object's own OID and otherwise
 * defer to the base class's On* hooks. The int overloads only widen their argument to long and
 * call the long versions.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using Cyretix;
    using Cyretix.As.Oib;
    using Cyretix.As.Oib.Common;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    
    
    /// <summary>
    /// Derives from NonServerObjectBase rather than a server object base, and its Internal
    /// child-collection methods add nothing. Lookups therefore resolve either to this object's own
    /// OID or to whatever the base hooks return.
    /// </summary>
    [Serializable()]
    public sealed class StationConveyorClearanceSetting : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// The cache registration reads _session, so it comes after SetSessionInstance. If no
        /// session results, or the object is not a resource object, registration is skipped, but
        /// parent links are still restored.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (((this._session != null) 
                        && this.IsResourceObject))
            {
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            this.SetParentsAfterDeserialization();
        }
        private int _fieldSubId;
        private bool _fieldIsDiscreteSetting;
        /// <summary>
        /// Starts at 20 to agree with the DefaultValue(20) on ClearanceZSetting; LoadData
        /// overwrites it with the value from the data.
        /// </summary>
        private double _fieldClearanceZSetting = 20;
        private double _fieldClearanceZRange;
        /// <summary>
        /// Leaves every field at its initial value (SubId 0, IsDiscreteSetting false,
        /// ClearanceZSetting 20, ClearanceZRange 0) and sets no session or parent.
        /// </summary>
        internal StationConveyorClearanceSetting()
        {
        }
        
        /// <summary>
        /// SetParent runs first and the cache add runs last, so by the time the object enters the
        /// parent's sub-object cache it already carries the OID set by LoadData.
        /// </summary>
        internal StationConveyorClearanceSetting(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorClearanceSetting data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Session session) : 
                base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// IsLoaded is set to true although no data was copied, so the fields keep their initial
        /// values. A later LoadData still copies data unless IsResourceObject is also true, because
        /// its early return needs both flags.
        /// </summary>
        internal StationConveyorClearanceSetting(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Session session) : 
                base(session)
        {
            this.SetParent(parent, false, true);
            this._aid = aid;
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Same as the data-only constructor, except that _aid is stored after LoadData has set the
        /// OID.
        /// </summary>
        internal StationConveyorClearanceSetting(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorClearanceSetting data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Session session) : 
                base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        /// <summary>
        /// Accepts the untyped base data. Anything that is not this exact contract type, including
        /// null, fails the as-cast and is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorClearanceSetting typedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorClearanceSetting;
            if ((typedData != null))
            {
                this.LoadData(typedData);
            }
        }
        
        /// <summary>
        /// Runs under LockObject so that concurrent loads cannot interleave the field copies. Null
        /// data throws at the log line, before any state changes. Once a load has finished and
        /// marked the object as a resource object, every later call returns at the guard, so the
        /// first loaded data wins.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConveyorClearanceSetting data)
        {
            lock (this.LockObject)
            {
                Logger.DoLog("Loading StationConveyorClearanceSetting with OID: {0}", data.OID_Long);
                if ((this.IsLoaded 
                            && this.IsResourceObject))
                {
                    return;
                }
                // IsLoaded stays false while the copy is in progress and becomes true only at the
                // end; if any step throws, it remains false.
                this.IsLoaded = false;
                // Maps a temporary negative OID to the id recorded in the session. For example, if
                // MapOids holds -5 → 1200, data with OID -5 is rewritten to 1200 before SetOid.
                // This mutates the caller's data object. A negative OID with no entry in the map
                // is kept as it is.
                if (((data.OID_Long < 0) 
                            && this.SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }
                this.SetOid(data.OID_Long);
                this._fieldSubId = data.SubId;
                this._fieldIsDiscreteSetting = data.IsDiscreteSetting;
                this._fieldClearanceZSetting = data.ClearanceZSetting;
                this._fieldClearanceZRange = data.ClearanceZRange;
                // The base class loads its share of the data after this class's own fields have
                // been copied.
                base.LoadData(data);
                // Marking the object as a resource object here is what makes the early-return
                // guard apply to every later LoadData call. The cache entry uses the OID after any
                // remapping.
                this.SetAsResourceObject();
                this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                this.IsLoaded = true;
            }
        }
        
        /// <summary>
        /// Does nothing, so the property values change only through LoadData or LoadDataFromBase.
        /// </summary>
        public override void Reload()
        {
        }
        
        /// <summary>
        /// Read-only, with no setter or undo tracking; its value comes only from the data's SubId.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Contains a restriction element, that is used whithin the restriction table  of the s" +
            "tation type, in order to express the station software version dependent behavior" +
            ".")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(0)]
        public int SubId
        {
            get
            {
                return this._fieldSubId;
            }
        }
        
        /// <summary>
        /// Returns only the flag copied from the data; neither getter here checks it before
        /// returning ClearanceZSetting or ClearanceZRange.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Determine if this setting is a discrete value or a  range.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(false)]
        public bool IsDiscreteSetting
        {
            get
            {
                return this._fieldIsDiscreteSetting;
            }
        }
        
        /// <summary>
        /// Returns 20 until a load replaces it.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The setting for the conveyor clearance.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(20)]
        public double ClearanceZSetting
        {
            get
            {
                return this._fieldClearanceZSetting;
            }
        }
        
        /// <summary>
        /// Returned as stored and never combined with ClearanceZSetting here. A caller wanting the
        /// end of the range adds the two itself; for example, 20 and 5 give 25.
        /// </summary>
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The setting for the conveyor clearance Range.(The range starts with ClearanceZ and" +
            " ends with the added ClearanceZRange)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        [DefaultValue(0)]
        public double ClearanceZRange
        {
            get
            {
                return this._fieldClearanceZRange;
            }
        }
        
        /// <summary>
        /// Asks SessionManager for a typed service channel, keyed by the interface name and this
        /// object's session. This class keeps no channel of its own between calls.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationConveyorClearanceSetting GetChannel()
        {
            return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStationConveyorClearanceSetting>("IStationConveyorClearanceSetting", this.SessionInstance);
        }
        
        /// <summary>
        /// Explicit IProxy implementation; it hands out the same channel that GetChannel produces,
        /// typed as object.
        /// </summary>
        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }
        
        /// <summary>
        /// Every int value fits in a long, so widening loses nothing and behaviour matches the long
        /// overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            return this.FindObject((long)nOid);
        }
        
        /// <summary>
        /// Starts as null. If InternalFindObject throws, the error is logged and rethrown
        /// unchanged, and the finally block then also writes a "did not find" line, because
        /// searchedObject is still null.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject searchedObject = default(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject);
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorClearanceSetting[{1}]:FindObject({0})", nOid, this.OID_Long);
            }
            try
            {
                searchedObject = this.InternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("StationConveyorClearanceSetting.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if ((searchedObject != null))
                {
                    Logger.DoLog("StationConveyorClearanceSetting[{2}].FindObject({0}) found object type: {1}", nOid, searchedObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("StationConveyorClearanceSetting[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return searchedObject;
        }
        
        /// <summary>
        /// Widening wrapper around the long overload, just like FindObject(int).
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return this.FindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Follows the same log, rethrow and finally pattern as FindObject, but goes through
        /// InternalFindObjectDeep and therefore the deep hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject searchedObject = default(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject);
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorClearanceSetting[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }
            try
            {
                searchedObject = this.InternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("StationConveyorClearanceSetting.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if ((searchedObject != null))
                {
                    Logger.DoLog("StationConveyorClearanceSetting[{2}].FindObjectDeep({0}) found object type: {1}", nOid, searchedObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("StationConveyorClearanceSetting[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return searchedObject;
        }
        
        /// <summary>
        /// The null check sits outside the try so that the finally block can read
        /// dictServerObjects.Count safely. The logged count is the dictionary's total size,
        /// including entries present before the call. Because InternalGetChildServerObjects adds
        /// nothing, that count equals the size passed in.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
        {
            if ((dictServerObjects == null))
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorClearanceSetting[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }
            try
            {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception exception)
            {
                Logger.DoLog("StationConveyorClearanceSetting.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog("StationConveyorClearanceSetting[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }
        
        /// <summary>
        /// Unlike the other public wrappers, it writes no start or result log, only the error log
        /// before rethrowing.
        /// </summary>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if ((childObjects == null))
            {
                throw new ArgumentNullException("childObjects");
            }
            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("StationConveyorClearanceSetting.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        
        /// <summary>
        /// Widening wrapper around the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return this.FindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Unlike FindObject, nothing on this path compares the id with this object's own OID.
        /// InternalFindServerObject passes it straight to the base hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = default(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject);
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorClearanceSetting[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }
            try
            {
                result = this.InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("StationConveyorClearanceSetting.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if ((result != null))
                {
                    Logger.DoLog("StationConveyorClearanceSetting[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("StationConveyorClearanceSetting[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Widening wrapper around the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return this.IsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Defaults to false. If the internal call throws, the finally block logs "returning:
        /// False" before the exception propagates.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool isReferencedInHierarchy = default(bool);
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StationConveyorClearanceSetting[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }
            try
            {
                isReferencedInHierarchy = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("StationConveyorClearanceSetting.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog("StationConveyorClearanceSetting[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferencedInHierarchy, this.OID_Long);
            }
            return isReferencedInHierarchy;
        }
        
        /// <summary>
        /// Handles only the first entry of the operation. The stored value is passed through
        /// OnCustomUndo, and whatever it returns is written back into that undo entry. No field of
        /// this object is assigned here, and entries beyond index 0 are left untouched.
        /// </summary>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoItem = operation[0];
            PropertyId id = undoItem.Id;
            object val = undoItem.Value;
            val = this.OnCustomUndo(id, val);
            undoItem.Value = val;
        }
        
        /// <summary>
        /// Widening wrapper around the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return this.InternalFindObject((long)nOid);
        }
        
        /// <summary>
        /// A match on this object's own OID returns the object itself without consulting the hook.
        /// An exception from the hook is logged here and, when the call came through FindObject,
        /// logged a second time there.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                if ((this.OID_Long == nOid))
                {
                    return this;
                }
                return this.OnInternalFindObject(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("StationConveyorClearanceSetting.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        
        /// <summary>
        /// Widening wrapper around the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return this.InternalFindObjectDeep((long)nOid);
        }
        
        /// <summary>
        /// Performs the same self check as InternalFindObject; the shallow and deep searches differ
        /// only in which base hook receives the id.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                if ((this.OID_Long == nOid))
                {
                    return this;
                }
                return this.OnInternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("StationConveyorClearanceSetting.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        
        /// <summary>
        /// Widening wrapper around the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return this.InternalFindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// No self check is made, so this object is returned only if the base hook itself returns
        /// it.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return this.OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("StationConveyorClearanceSetting.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        
        /// <summary>
        /// Adds no entries, so GetChildServerObjects leaves the dictionary as it was passed in.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, Int32> dictServerObjects)
        {
        }
        
        /// <summary>
        /// Adds no entries to childObjects.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
        }
        
        /// <summary>
        /// Widening wrapper around the long overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return this.InternalIsReferencedInHierarchy((long)nOid);
        }
        
        /// <summary>
        /// Returns true for this object's own OID without calling the hook; any other id is decided
        /// by OnInternalIsReferencedInHierarchy.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if ((this.OID_Long == nOid))
                {
                    return true;
                }
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("StationConveyorClearanceSetting.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
    }
}

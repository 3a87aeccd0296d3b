/*
 * Client-side proxy for a vision system type record: it fetches a data contract from the
 * IVisionSystemType service channel by OID or path, or takes one already supplied, and copies it
 * into fields exposed as read-only properties. Every loading path ends in LoadData, which runs
 * under LockObject, maps negative OIDs through the session, registers the object in the session's
 * object cache and rebuilds the camera-type list. The retrying loaders share the session's retry
 * limit and service-alive flag with ReliableChannelHelper. The public lookup overrides wrap the
 * Internal* search methods with logging and rethrow, and those search this object first, then its
 * SupportedCameraTypes list, then the base-class hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.Serialization;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Serialization;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Data = Cyretix.As.Oib.SiplacePro.Contracts.Data;
    using Service = Cyretix.As.Oib.SiplacePro.Contracts.Service;
    
    [Serializable()]
    public sealed class VisionSystemType : StaticObjectBase, IDeserializationCallback, IProxy, IUndo {
        
        #region IDeserializationCallback Members

        /// <summary>
        /// Runs after the serializer has rebuilt the object graph, so the constructors and LoadData
        /// never ran; the session has to be attached before the cache registration below can use
        /// _session.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender) {
            // Set the session instance object to false temporarily.
            // Revert once the load is completed.
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Adding in the object to the object cache. The initial object could have been 
            // from the deserialization routine which will not go the usual path
            if (this._session != null && this.IsResourceObject) {
                // Registration only happens for resource objects, so a deserialized resource
                // instance can be found by OID in the session cache just as a loaded one would be.
                this._session.ObjectCache.AddStaticObject(this.OID, this);
            }

            // Resetting the parent references.
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Private fields
        /// <summary>
        /// Holds Undefined until LoadData copies the integer from the data contract and casts it to
        /// the enum.
        /// </summary>
        private Business.Types.VisionSystemType _fieldVisionSysType = Business.Types.VisionSystemType.Undefined;
        /// <summary>
        /// Stays null on an instance made by the public constructor; LoadData replaces it with a
        /// new list on every load, so references to an earlier list go stale.
        /// </summary>
        private ListProxy<ResourceIDs> _fieldSupportedCameraTypes;
        /// <summary>
        /// Copied unchanged from the data contract; the property attribute calls it bit packed, and
        /// no bit is interpreted here.
        /// </summary>
        private int _fieldVisionCapabilities = 0;
        #endregion
        
        #region Constructor - public

        /// <summary>
        /// Builds an unattached instance with no session, already marked loaded, so its fields keep
        /// their defaults: Undefined, 0 and a null camera list.
        /// </summary>
        public VisionSystemType() {
            IsLoaded = true;
        }
        #endregion
        
        #region Constructor - internal

        /// <summary>
        /// Fetches the record from the service by OID, with retries, during construction.
        /// </summary>
        internal VisionSystemType(Int32 nOid, Session session) : base(session) {
            Load(nOid);
        }

        /// <summary>
        /// Fetches the record by path; this loader differs from the OID one in skipping the
        /// service-alive check.
        /// </summary>
        internal VisionSystemType(String strPath, Session session) : base(session) {
            Load(strPath);
        }

        internal VisionSystemType(Data.Business.Objects.VisionSystemType data, Session session) : base(session) {
            LoadData(data);
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException if the data is not a vision system type,
        /// whereas LoadDataFromBase ignores such data.
        /// </summary>
        internal VisionSystemType(Data.Architecture.BaseClasses.NamedObjectBase data, Session session) : base(session) {
            LoadData((Data.Business.Objects.VisionSystemType)data);
        }
        #endregion

        #region Internal Objecttype loading code only used by the client API

        /// <summary>
        /// Each pass either forces a channel check or loads; the counter is passed by ref so the
        /// helper can advance it, and the loop ends when it reaches MaxNumberOfRetryAttempts. If
        /// that limit is reached first, the method returns without loading and without throwing.
        /// </summary>
        private void Load(Int32 nOid) {

            // reset the iRetryCtr everytime we are attempting to reinitialize the
            // communication channel with the service.
            Int32 iRetryCtr = 0;

            while (iRetryCtr < this.SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    // The service is probed only when it is marked dead and the session is not
                    // initializing; during initialization the load is tried directly.
                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                        // force a check of communication channel.
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetryCtr);
                    } else {
                        // A successful fetch and load is the proof that the channel works, which
                        // is why the alive flag is set only after this line.
                        LoadData(GetChannel().LoadNi(nOid));

                        // after the load call, channel communication is healthy
                        this.SessionInstance.IsServiceAlive = true;

                        // break from the retry loop since we have confirmed a healthy connection channel
                        break;
                    }
                } catch (System.ServiceModel.CommunicationException cex) {
                    // Communication and socket failures count as retryable; the continue re-tests
                    // the loop condition with the counter as the helper left it.
                    ReliableChannelHelper.HandleCommunicationError(ref iRetryCtr, cex, this.SessionInstance);
                    continue;
                }
                catch (System.Net.Sockets.SocketException sex)
                {   
                    ReliableChannelHelper.HandleCommunicationError(ref iRetryCtr, sex, this.SessionInstance);
                    continue;
                }

                catch (Exception ex) {
                    // Any other exception is logged and rethrown with its original stack, ending
                    // the retry loop at once.
                    Logger.DoLog("VisionSystemType.Load(int nOid): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        
        /// <summary>
        /// Same retry pattern as the OID loader, but every pass calls the service directly, even
        /// when the session marks the service as not alive.
        /// </summary>
        private void Load(String strPath) {

            // reset the iRetryCtr everytime we are attempting to reinitialize the
            // communication channel with the service.
            Int32 iRetryCtr = 0;

            while (iRetryCtr < this.SessionInstance.MaxNumberOfRetryAttempts) {
                try {                    
                    LoadData(GetChannel().LoadNi(strPath));

                    // after the load call, channel communication is healthy
                    this.SessionInstance.IsServiceAlive = true;

                    // break from the retry loop since we have confirmed a healthy connection channel
                    break;
                }
                catch (System.ServiceModel.CommunicationException cex) {
                    ReliableChannelHelper.HandleCommunicationError(ref iRetryCtr, cex, this.SessionInstance);
                    continue;
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref iRetryCtr, sex, this.SessionInstance);
                    continue;
                }
                catch (Exception ex) {
                    Logger.DoLog("VisionSystemType.Load(string strPath): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Entry point for callers holding only the base data type; the as-cast makes a mismatched
        /// type a silent no-op.
        /// </summary>
        internal override void LoadDataFromBase(Data.Architecture.BaseClasses.ObjectBase data) {
            Data.Business.Objects.VisionSystemType dataThis = data as Data.Business.Objects.VisionSystemType;
            if (dataThis != null) {
                LoadData(dataThis);
            }
        }

        /// <summary>
        /// All loading paths converge here; the lock keeps concurrent loads of the same instance
        /// from interleaving their field writes and list rebuild.
        /// </summary>
        internal void LoadData(Data.Business.Objects.VisionSystemType data) {
            lock (LockObject) {
                // Reading data.OID here throws NullReferenceException on null data before any
                // state changes.
                Logger.DoLog("Loading VisionSystemType with OID: {0}", data.OID);
                // check here if object has been already loaded
                if (IsLoaded && IsResourceObject) {
                    return;
                }
                
                // IsLoaded stays false if any step below throws, because it is set back to true
                // only as the last step.
                IsLoaded = false;
                
                // Negative OIDs found in the session's MapOids are swapped for their mapped value,
                // e.g. -5 mapped to 1234 gives 1234. The swap writes into the caller's data
                // object, and unmapped negative OIDs are kept.
                if (data.OID < 0) {
                    if (this.SessionInstance.MapOids.ContainsKey(data.OID)) {
                        data.OID = this.SessionInstance.MapOids[data.OID];
                    }
                }

                SetOid(data.OID);
                
                // Base fields load after SetOid, so they see the final, mapped OID.
                base.LoadData(data);
                
                this._fieldVisionSysType = (Business.Types.VisionSystemType)data.VisionSysType_Int;
                this._fieldVisionCapabilities = data.VisionCapabilities;

                // Marking the object as a resource must come before caching and before any later
                // LoadData call, since the guard above relies on this flag.
                SetAsResourceObject();
                
                // The cache key is the OID after mapping, so lookups by the mapped value find this
                // instance.
                this.SessionInstance.ObjectCache.AddNamedObject(OID, this);
                
                // A fresh list is built on each load; a null integer list in the data leaves it
                // empty.
                this._fieldSupportedCameraTypes = new ListProxy<ResourceIDs>(this.SessionInstance, this, false, true);
                if (data.SupportedCameraTypes_Int != null) {
                    foreach (int aSupportedCameraTypes in data.SupportedCameraTypes_Int) {
                        // Each integer is cast straight to ResourceIDs, so values without a named
                        // member are kept as raw enum values.
                        this._fieldSupportedCameraTypes.AddInternal((ResourceIDs)(aSupportedCameraTypes), -1);
                    }
                }

                UpdateObjectType(ObjectType.VisionSystemType);

                // Hook for extra loading work; it runs after all fields and the list are filled,
                // and just before the object is marked loaded again.
                OnLoadDataComplete(data);

                IsLoaded = true;
            }
        }

        /// <summary>
        /// Re-fetches by the current OID with the same retry and alive-check pattern as the OID
        /// loader, then passes the result to LoadData, whose guard decides whether it is applied.
        /// </summary>
        public override void Reload() {
            
            // reset the iRetryCtr everytime we are attempting to reinitialize the
            // communication channel with the service.
            Int32 iRetryCtr = 0;

            while (iRetryCtr < this.SessionInstance.MaxNumberOfRetryAttempts) {
                try {
                    if (!this.SessionInstance.IsServiceAlive && !this.SessionInstance.IsInitializing) {
                        // force a check of communication channel.
                        ReliableChannelHelper.ForceCheckAlive(this.SessionInstance, ref iRetryCtr);
                    } else {
                        Data.Business.Objects.VisionSystemType data = GetChannel().LoadNi(this.OID);
                        LoadData(data);

                        // after the load call, channel communication is healthy
                        this.SessionInstance.IsServiceAlive = true;

                        // break from the retry loop since we have confirmed a healthy connection channel
                        break;
                    }
                }
                catch (System.ServiceModel.CommunicationException cex) {
                    ReliableChannelHelper.HandleCommunicationError(ref iRetryCtr, cex, this.SessionInstance);
                    continue;
                }
                catch (System.Net.Sockets.SocketException sex)
                {
                    ReliableChannelHelper.HandleCommunicationError(ref iRetryCtr, sex, this.SessionInstance);
                    continue;
                }

                catch (Exception ex) {
                    Logger.DoLog("VisionSystemType.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }
        #endregion

        #region Public properties

        /// <summary>
        /// Read-only; the value changes only through LoadData.
        /// </summary>
        [Model(true)]
        [DefaultValue(Business.Types.VisionSystemType.Undefined)]
        [Documentation(@"Links to VisionSystemType object.  A placement station vision system (MVS) generates the correct offset information based on raw data processed by the dedicated placement machine camera.  At the current time, there are two vision systems implemented.Note: HS50 uses 2 VisionSystemTypes simultaneously.")]
        public Business.Types.VisionSystemType VisionSysType {
            [DebuggerStepThrough()]
            get { 
            	return this._fieldVisionSysType;
            }
        }
        
        [Model(true)]
        [DefaultValue(0)]
        [Documentation(@"Vision Capabilities (bit packed)")]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 VisionCapabilities {
            [DebuggerStepThrough()]
            get { 
            	return this._fieldVisionCapabilities;
            }
        }
        
        /// <summary>
        /// Exposes the live list held in the field, not a copy; it is null until a load has run.
        /// </summary>
        [Model(true)]
        [CollectionType("ResourceIDs", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Enum)]
        [Documentation("Associated collection")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<ResourceIDs> SupportedCameraTypes {
            [DebuggerStepThrough()]
            get { 
            	return this._fieldSupportedCameraTypes; 
            }
        }
        #endregion

        /// <summary>
        /// Asks the session manager for the channel on each call, keyed by the contract name and
        /// this object's session.
        /// </summary>
        private Service.Business.Objects.IVisionSystemType GetChannel() {
            return SessionManager.GetChannel<Service.Business.Objects.IVisionSystemType>("IVisionSystemType", this.SessionInstance);
        }
        
        /// <summary>
        /// Lets generic callers reach the service channel without knowing its contract type.
        /// </summary>
        object IProxy.GetProxy() {
            return GetChannel();
        }

        #region Overrides
        /// <summary>
        /// Logging wrapper around InternalFindObject; the start message needs debug logging
        /// enabled, but the result message in finally is written on every call, including after an
        /// exception.
        /// </summary>
        public override IObject FindObject(int nOid) {
            IObject pFoundObject = null;

            #region DEBUG
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:FindObject({0})", nOid, this.ToString());
            }
            #endregion

            try {
                pFoundObject = InternalFindObject(nOid);
            }
            catch (Exception ex) {
                Logger.DoLog("VisionSystemType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                #region DEBUG
                if (pFoundObject != null) {
                    Logger.DoLog("{2}.FindObject({0}) found object type: {1}", nOid, pFoundObject.GetType().Name, this.ToString());
                } else {
                    Logger.DoLog("{1}.FindObject({0}) did not find Object", nOid, this.ToString());
                }
                #endregion
            }
            return pFoundObject;
        }

        /// <summary>
        /// Same wrapper for the deep search; exceptions are logged here too, so a failure in the
        /// inner search is logged twice.
        /// </summary>
        public override IObject FindObjectDeep(int nOid) {
            IObject pFoundObject = null;

            #region DEBUG
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:FindObjectDeep({0})", nOid, this.ToString());
            }
            #endregion

            try {
                pFoundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex) {
                Logger.DoLog("VisionSystemType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                #region DEBUG
                if (pFoundObject != null) {
                    Logger.DoLog("{2}.FindObjectDeep({0}) found object type: {1}", nOid, pFoundObject.GetType().Name, this.ToString());
                } else {
                    Logger.DoLog("{1}.FindObjectDeep({0}) did not find Object", nOid, this.ToString());
                }
                #endregion
            }
            return pFoundObject;
        }

        /// <summary>
        /// The null check runs before the try so the finally block can read
        /// dictServerObjects.Count. The count logged includes any entries the caller put in before
        /// the call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            #region Sanity checks
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            #endregion

            #region DEBUG
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {2}:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString());
            }
            #endregion

            try {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex) {
                Logger.DoLog("VisionSystemType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally {

                #region DEBUG
                Logger.DoLog("{2}:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.ToString(), dictServerObjects.Count);
                #endregion
            }
        }

        /// <summary>
        /// No logging wrapper here, only the null check and exception logging around the inner
        /// call.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects) {
            #region Sanity checks
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            #endregion

            try {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex) {
                Logger.DoLog("VisionSystemType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Wraps InternalFindServerObject; the ID is compared with OIDs, just as in the inner
        /// method.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId) {
            IObject pFoundObject = null;

            #region DEBUG
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:FindServerObject({0})", nServerObjectId, this.ToString());
            }
            #endregion

            try {
                pFoundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex) {
                Logger.DoLog("VisionSystemType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally {
                #region DEBUG
                if (pFoundObject != null) {
                    Logger.DoLog("{2}.FindServerObject({0}) found object type: {1}", nServerObjectId, pFoundObject.GetType().Name, this.ToString());
                } else {
                    Logger.DoLog("{1}.FindServerObject({0}) did not find Object", nServerObjectId, this.ToString());
                }
                #endregion
            }
            return pFoundObject;
        }

        /// <summary>
        /// Wraps InternalIsReferencedInHierarchy and logs the boolean result in finally on every
        /// call.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid) {
            bool bReferenced = false;

            #region DEBUG
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {1}:IsReferencedInHierarchy({0})", nOid, this.ToString());
            }
            #endregion

            try {
                bReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex) {
                Logger.DoLog("VisionSystemType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally {

                #region DEBUG
                Logger.DoLog("{2}.IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, this.ToString());
                #endregion
            }
            return bReferenced;
        }
        #endregion
        #region Interface IUndo

        /// <summary>
        /// Only the first property of the operation is read; since the switch has no named cases,
        /// every property ID goes to OnCustomUndo, and its return value is written back into the
        /// undo record.
        /// </summary>
        void IUndo.Undo(UndoOperation operation) {
            UndoProperty property = operation[0];
            PropertyId propertyId = property.Id;
            object Value = property.Value;

            switch (propertyId) {
                default:        
                    Value = OnCustomUndo(propertyId, Value);
                    break;
            }

           property.Value = Value;
        }
        #endregion
        /// <summary>
        /// Matches this object first, then leaves the search to InternalFindSubObject; the camera
        /// list is not searched directly here.
        /// </summary>
        public override IObject InternalFindObject(int nOid) {
            try {
                if (OID == nOid) {
                    return this;
                }
                return InternalFindSubObject(nOid);
            } catch (Exception ex) {
                Logger.DoLog("VisionSystemType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Search order: this object, then inside the camera list, then the list itself by OID,
        /// then the OnInternalFindObjectDeep hook; the first match wins.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid) {
            try {
                IObject pFoundObject = null;
                if (OID == nOid) {
                    return this;
                }

                if (_fieldSupportedCameraTypes != null) {
                    pFoundObject = ((InternalIObject)this._fieldSupportedCameraTypes).InternalFindObjectDeep(nOid);
                    if (pFoundObject != null) { return pFoundObject; }

                    if ((this._fieldSupportedCameraTypes).OID == nOid) {
                        return this._fieldSupportedCameraTypes;
                    }
                }
                
                pFoundObject = OnInternalFindObjectDeep(nOid);
                return pFoundObject;
            } catch (Exception ex) {
                Logger.DoLog("VisionSystemType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Unlike the deep search, the camera list's own OID is not compared here, only objects
        /// found inside it.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId) {
            try {
                IObject pFoundObject = null;
                if (OID == nServerObjectId) {
                    return this;
                }
                if (_fieldSupportedCameraTypes != null) {
                    pFoundObject = ((InternalIObject)this._fieldSupportedCameraTypes).InternalFindServerObject(nServerObjectId);
                    if (pFoundObject != null) { return pFoundObject; }
                }
                pFoundObject = OnInternalFindServerObject(nServerObjectId);
                return pFoundObject;
            } catch (Exception ex) {
                Logger.DoLog("VisionSystemType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Empty, so this type adds no child server objects to the dictionary.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
        }

        /// <summary>
        /// Empty, so this type reports no child sub-objects.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects) {
        }

        /// <summary>
        /// Same order as the deep search, returning true on the first hit and leaving the final
        /// answer to OnInternalIsReferencedInHierarchy.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid) {
            try {
                if (OID == nOid) {
                    return true;
                }

                if (_fieldSupportedCameraTypes != null) {
                    if (((InternalIObject)this._fieldSupportedCameraTypes).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }

                    if ((this._fieldSupportedCameraTypes).OID == nOid) {
                        return true;
                    }
                }
                
                return OnInternalIsReferencedInHierarchy(nOid);
            } catch (Exception ex) {
                Logger.DoLog("VisionSystemType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    using System;
    using System.Runtime.Serialization;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using SD = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using SDA = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using SS = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using SSA = Cyretix.As.Oib.SiplacePro.Contracts.Service.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    [Serializable]
    public sealed class StaticSupportPinPicker : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo {

        void IDeserializationCallback.OnDeserialization(Object sender) {
            // The session must be set first, because the cache registration below reads _session.
            // When there is no session or the object is not a resource, it is not re-added to the
            // static cache.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject) {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Parent links are restored last, after the cache registration.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// These initial values match the DefaultValue attributes on the properties below. LoadData
        /// overwrites them.
        /// </summary>
        int _fieldSubID = 0;
        SupportPinModuleType _fieldSupportPinModuleType = Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.SupportPinModuleType.None;
        StaticSupportPinPickerTypeTravelRangeSelector _fieldTravelRangeSelector = StaticSupportPinPickerTypeTravelRangeSelector.Default;

        /// <summary>
        /// Internal Default Constructor
        /// </summary>
        internal StaticSupportPinPicker() {}

        /// <summary>
        /// Internal Constructor using minimum Data to create a new Object.
        /// that the object is loaded from Service
        /// </summary>
        /// <param name="data">Values of data Properties</param>
        /// <param name="parent">Owning parent Object</param>
        /// <param name="session">Associated session</param>
        internal StaticSupportPinPicker(SD.StaticSupportPinPicker data, IObject parent, Session session)
            : base(session) {
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal Constructor.  Used when creating an optional object that does not yet exist.
        /// </summary>
        /// <param name="parent">Owning Object</param>
        /// <param name="aid">AId that holds reference to the optional object</param>
        /// <param name="session">Associated session</param>
        /// Remember, that the Implicit fields are not available yet, since we don't even know OID of this obj yet
        internal StaticSupportPinPicker(IObject parent, AssociationId aid, Session session)
            : base(session) {
            SetParent(parent, false, true);
            _aid = aid;
            // An optional object that does not exist yet is marked loaded without any data. It
            // keeps the field defaults (SubID 0, SupportPinModuleType.None, TravelRangeSelector
            // Default) and no OID is set.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal Constructor.  Used for when the optional association to this object has been loaded, but the object data is not available yet
        /// </summary>
        /// <param name="data">Data of object to populate the proxy object with</param>
        /// <param name="parent">Owning Object</param>
        /// <param name="aid">AId that holds reference to the optional object</param>
        /// <param name="session">Associated session</param>
        internal StaticSupportPinPicker(SD.StaticSupportPinPicker data, IObject parent, AssociationId aid, Session session)
            : base(session) {
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is assigned after LoadData, so it is not set during the load or
            // the cache registration there.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        internal override void LoadDataFromBase(SDA.ObjectBase data) {
            // Data of any other type, or null, is silently ignored and leaves the object as it
            // was.
            SD.StaticSupportPinPicker objectData = data as SD.StaticSupportPinPicker;
            if (objectData != null) {
                LoadData(objectData);
            }
        }

        internal void LoadData(SD.StaticSupportPinPicker data) {
            lock (LockObject) {
                // data must not be null, since its OID is read here before anything else.
                Logger.DoLog("Loading {0} with OID: {1}", this.GetType().Name, data.OID);

                // Once loaded as a resource object, the object is never reloaded, so a later call
                // with different data leaves the fields unchanged. The log line above still runs
                // on every call.
                if (IsLoaded && IsResourceObject) {
                    return;
                }

                // IsLoaded is cleared for the duration of the load. If any step below throws, it
                // stays false, so the next LoadData call reloads instead of returning early at the
                // check above.
                IsLoaded = false;

                // A negative OID is replaced by its entry in the session's MapOids when one
                // exists. The replacement is written into the passed data object itself, so the
                // caller sees the changed OID too. A negative OID with no entry is kept as is.
                if (data.OID < 0) {
                    if(SessionInstance.MapOids.ContainsKey(data.OID)) {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                // The OID must be set before the object is added to the cache below, because the
                // cache is keyed by OID.
                SetOid(data.OID);

                _fieldSubID = data.SubID;
                // These are plain integer-to-enum casts, which do not validate. A value the enum
                // does not define is stored as an undefined enum value and does not raise an
                // exception.
                _fieldSupportPinModuleType = (SupportPinModuleType) data.SupportPinModuleType_Int;
                _fieldTravelRangeSelector = (StaticSupportPinPickerTypeTravelRangeSelector) data.TravelRangeSelector_Int;

                base.LoadData(data);

                // It is marked as a resource and cached before IsLoaded becomes true. Together
                // these make every later LoadData call return early at the check above.
                SetAsResourceObject();
                SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Does nothing, since this object is a resource object.
        /// </summary>
        public override void Reload() {
        }

        /// <summary>
        /// SubID is read-only. It changes only through LoadData.
        /// </summary>
        [Documentation("For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int SubID {
            get { return _fieldSubID; }
        }

        [Documentation("Specifies the support pin module type.")]
        [DefaultValue(SupportPinModuleType.None)]
        [Model(true)]
        public SupportPinModuleType SupportPinModuleType {
            get { return _fieldSupportPinModuleType; }
        }

        [Documentation("Determines the heads travelrange")]
        [DefaultValue(StaticSupportPinPickerTypeTravelRangeSelector.Default)]
        [Model(true)]
        public StaticSupportPinPickerTypeTravelRangeSelector TravelRangeSelector {
            get { return _fieldTravelRangeSelector; }
        }

        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStaticSupportPinPicker GetChannel() {
            // The channel is looked up by its contract name through SessionManager on every call
            // and is not kept in a field.
            return SessionManager.GetChannel<SS.IStaticSupportPinPicker>("IStaticSupportPinPicker", SessionInstance);
        }

        #region IProxy Members
        
        /// <summary>
        /// Gets channel of the IStaticSupportPinPicker proxy for this object. Can be used to invoke service operations of this object.
        /// </summary>
        /// <remarks>If a session to the SiplacePro host has not yet been established, a new session is established.
        ///          Therefore, an invokation of this method may result in an authentication dialog.</remarks>
        /// <returns>A proxy to the service object</returns>
        object IProxy.GetProxy() {
            return GetChannel();
        }
        #endregion

        #region IObject Members

        /// <summary>
        /// Finds the object with the corresponding OID in the current object and its owned child objects recursively.
        /// </summary>
        /// <param name="nOid">The OID of the object to be found</param>
        /// <returns> The object with the requested OID or null, if the requested object could not be found.</returns>
        public override IObject FindObject(int nOid) {
            IObject returnValue = null;
            // Only the "Starting" entry is guarded by the debug check. The result entries in
            // finally are always passed to the logger.
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {2}[{1}]:FindObject({0})", nOid, this.OID, this.GetType().Name);
            }
            #region Body
            try {
                returnValue = InternalFindObject(nOid);
            } 
            catch (Exception e) {
                // An exception from InternalFindObject is logged there and again here. "throw;"
                // keeps the original stack trace.
                Logger.DoLog("StaticSupportPinPicker.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            } 
            finally {  
                // The finally block also runs when the lookup throws. In that case returnValue is
                // still null, so "did not find Object" is logged after the error entry.
                if (returnValue != null) {
                    Logger.DoLog("{2}[{3}].FindObject({0}) found object type: {1}", nOid, returnValue.GetType().Name, this.GetType().Name, this.OID);
                } else {
                    Logger.DoLog("{2}[{1}].FindObject({0}) did not find Object", nOid, this.GetType().Name, this.OID);
                }
            }
            #endregion
            return returnValue;
        }

        /// <summary>
        /// Finds the object with the corresponding OID in the current object and its child objects recursively, descending longer associations, which do not
        /// lead to infinite recursion so far.
        /// </summary>
        /// <param name="nOid">The OID of the object to be found</param>
        /// <returns> The object with the requested OID or null, if the requested object could not be found.</returns>
        public override IObject FindObjectDeep(int nOid) {
            IObject returnValue = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {2}[{1}]:FindObjectDeep({0})", nOid, this.OID, this.GetType().Name);
            }
            #region Body
            try {
                returnValue = InternalFindObjectDeep(nOid);
            } 
            catch (Exception e) {
                Logger.DoLog("StaticSupportPinPicker.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            } 
            finally {  
                if (returnValue != null) {
                    Logger.DoLog("{2}[{3}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, this.GetType().Name, this.OID);
                } else {
                    Logger.DoLog("{2}[{1}].FindObjectDeep({0}) did not find Object", nOid, this.GetType().Name, this.OID);
                }
            }            
            #endregion
            return returnValue;
        }

        /// <summary>
        /// Returns a collection of all ServerObjects contained in the Hierarchy.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">Specifies whether or not only currently loaded objects should be included</param>
        /// <param name="nHierarchyLevel">Specifies whether or not Child-objects of a ServerObject shall be included up to a specified hierarchy level.
        ///                               If -1 (Default-Value) is specified, all levels will be returned</param>
        /// <param name="dictServerObjects">Collection holding all child ServerObjects</param>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            // The null check is outside the try block, so a missing dictionary is not logged as an
            // error.
            if (dictServerObjects == null) {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {2}[{3}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.GetType().Name, this.OID);
            }

            #region Body
            try {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            } 
            catch (Exception e) {
                Logger.DoLog("StaticSupportPinPicker.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally {
                // This runs even when the call throws, and then reports whatever count the
                // dictionary has at that point.
                Logger.DoLog("{2}[{3}]:GetChildServerObjects({0},{1}) returning {4} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.GetType().Name, this.OID, dictServerObjects.Count);
            }
            #endregion
        }

        public override void GetChildSubObjects(List<IObject> childObjects) {
            if (childObjects == null) {
                throw new ArgumentNullException("childObjects");
            }

            #region Body
            try { 
                InternalGetChildSubObjects(childObjects);
            } 
            catch (Exception e) {
                Logger.DoLog("StaticSupportPinPicker.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            #endregion
        }

        /// <summary>
        /// Finds an object with the corresponding OID in the current ServerObject and its child ServerObjects.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the object to be found</param>
        /// <returns> The object with the requested OID or null, if the requested object could not be found.</returns>
        public override IObject FindServerObject(int nServerObjectId) {
            IObject returnValue = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {2}[{1}]:FindServerObject({0})", nServerObjectId, this.OID, this.GetType().Name);
            }
            #region Body
            try {
                returnValue =  InternalFindServerObject(nServerObjectId);
            } 
            catch (Exception e) {
                Logger.DoLog("StaticSupportPinPicker.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            } 
            finally {  
                if (returnValue != null) {
                    Logger.DoLog("{2}[{3}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, this.GetType().Name, this.OID);
                } else {
                    Logger.DoLog("{2}[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.GetType().Name, this.OID);
                }
            }
            #endregion
            return returnValue;
        }

        /// <summary>
        /// Returns true if the object with the requested OID os contained in the Hierarchy of this object; otherwise false.
        /// </summary>
        /// <param name="nOid">The OID of the object to check</param>
        public override Boolean IsReferencedInHierarchy(int nOid) {
            Boolean returnValue = false;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting {2}[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID, this.GetType().Name);
            }
            #region Body
            try {  
                returnValue = InternalIsReferencedInHierarchy(nOid);
            } 
            catch (Exception e) {
                Logger.DoLog("StaticSupportPinPicker.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally {
                Logger.DoLog("{2}[{3}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, this.GetType().Name, this.OID);
            }
            #endregion
            return returnValue;
        }

        #endregion

        #region IUndo Members

        void IUndo.Undo(UndoOperation operation) {
            // Only the first property of the operation is handled. This type has no undoable
            // properties of its own, so every id goes through OnCustomUndo.
            UndoProperty undoProperty = operation[0];
            PropertyId propertyId = undoProperty.Id;
            object newValue = undoProperty.Value;

            switch (propertyId) {
                default:
                    newValue = this.OnCustomUndo(propertyId, newValue);
                    break;
            }

            // The value returned by OnCustomUndo is written back into the operation entry.
            undoProperty.Value = newValue;
        }
        #endregion // IUndo Members

        #region Internal Methods

        #region InternalFindObject

        public override IObject InternalFindObject(int nOid) {
            try {
                // A match on this object's own OID returns before any delegation.
                if (OID == nOid) {
                    return this;
                }

                IObject returnValue = null;
                returnValue = OnInternalFindObject(nOid);

                return returnValue;
            } 
            catch (Exception e) {
                Logger.DoLog("StaticSupportPinPicker.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion  // InternalFindObject


        #region InternalFindObjectDeep

        public override IObject InternalFindObjectDeep(int nOid) {
            try {  
                IObject returnValue = null;

                if (OID == nOid) {
                    return this;
                }

                returnValue = OnInternalFindObjectDeep(nOid);

                return returnValue;
            } 
            catch (Exception e) {
                Logger.DoLog("StaticSupportPinPicker.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion // InternalFindObjectDeep


        #region InternalFindServerObject

        public override IObject InternalFindServerObject(int nServerObjectId) {
            try {
                IObject returnValue = null;

                // Unlike the other lookups, this one never compares against this object's own OID.
                // Only OnInternalFindServerObject decides the result.
                returnValue = OnInternalFindServerObject(nServerObjectId);

                return returnValue;
            } catch (Exception e) {
                Logger.DoLog("StaticSupportPinPicker.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion // InternalFindServerObject


        #region InternalGetChildServerObjects

        /// <summary>
        /// This type owns no server objects, so the dictionary is left unchanged.
        /// </summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }

        #endregion  // InternalGetChildServerObjects


        #region InternalGetChildSubObjects
        /// <summary>
        /// This type has no sub-objects, so the list is left unchanged.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects) {
        }
        #endregion // InternalGetChildSubObjects

        #region InternalIsReferencedInHierarchy

        public override bool InternalIsReferencedInHierarchy(int nOid) {
            try {
                // The object counts as referenced in its own hierarchy when the OIDs match.
                if (OID == nOid) {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            } 
            catch (Exception e) {
                Logger.DoLog("StaticSupportPinPicker.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion

        #endregion // InternalMethods
    }
}

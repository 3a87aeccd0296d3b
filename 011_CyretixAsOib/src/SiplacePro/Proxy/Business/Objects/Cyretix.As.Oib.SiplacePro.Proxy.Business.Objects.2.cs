/*
 * Wraps a hardware configuration record as a composed sub-object of a parent proxy, holding a
 * read-only SubID and a station hardware configuration type. Data enters through LoadData, which
 * rewrites temporary negative OIDs using the session's OID map, copies the fields, marks the
 * instance as a resource object and registers it in the session object cache. After
 * deserialization the instance is attached to the session that is currently initializing and
 * registered in the cache again. The public lookup and hierarchy methods wrap their Internal
 * counterparts with logging and rethrow. The Internal versions test the object's own OID before
 * calling the base class On… hooks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO.Ports;
using System.Resources;
using System.Messaging;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Timers;
using System.Transactions;
using System.Windows.Forms;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects {
    [Serializable]
    public sealed class HardwareConfiguration : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo {
        /// <summary>
        /// Stays 0 until LoadData copies SubID from the data contract; it is exposed only through
        /// the read-only SubID property.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2235:MarkAllNonSerializableFields")]
        private int _fieldSubID = 0;
        /// <summary>
        /// Keeps Undefined until LoadData sets it, so an instance built from an AssociationId alone
        /// reports Undefined.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA2235:MarkAllNonSerializableFields")]
        private StationHardwareConfigurationType _fieldStationHardwareConfigurationType = StationHardwareConfigurationType.Undefined;

        /// <summary>
        /// Takes the session from Session.InitializingSessionForDeserialization, because no session
        /// is carried through serialization. The object is re-cached only when that session exists
        /// and the object is a resource object. Parent links are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender) {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if ((_session != null) && IsResourceObject) {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Leaves the object without a session, a parent or data.
        /// </summary>
        internal HardwareConfiguration()
            : base() {
        }

        /// <summary>
        /// Sets the parent as a composition before loading. The object is added to the parent's
        /// sub-object cache only after LoadData has set its OID.
        /// </summary>
        internal HardwareConfiguration(Contracts.Data.Business.Objects.HardwareConfiguration data, IObject parent, Session session)
            : base(session) {
            SetParent(parent, IsAssociation: false, IsComposition: true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an empty object and marks it loaded, so it keeps the default SubID 0 and
        /// Undefined type until LoadData runs.
        /// </summary>
        internal HardwareConfiguration(IObject parent, AssociationId aid, Session session)
            : base(session) {
            SetParent(parent, IsAssociation: false, IsComposition: true);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the data constructor, except that the association id is stored after the data is
        /// loaded.
        /// </summary>
        internal HardwareConfiguration(Contracts.Data.Business.Objects.HardwareConfiguration data, IObject parent, AssociationId aid, Session session)
            : base(session) {
            SetParent(parent, IsAssociation: false, IsComposition: true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// A null argument, or data of another contract type, makes the "as" cast yield null, so
        /// nothing is loaded and no error is raised.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data) {
            var realData = data as Contracts.Data.Business.Objects.HardwareConfiguration;
            if (realData != null) {
                LoadData(realData);
            }
        }
        
        internal void LoadData(Contracts.Data.Business.Objects.HardwareConfiguration data) {
        	// All loading is serialized on LockObject, so concurrent loads of one instance cannot
        	// mix field values.
        	lock (LockObject) {
	            Logger.DoLog("Loading HardwareConfiguration with OID: {0}", data.OID);
	
	            // A resource object that is already loaded ignores later loads, so the first data
	            // that was cached wins.
	            if (IsLoaded && IsResourceObject) return;
	
	            // IsLoaded stays false while the fields are replaced and becomes true again only
	            // at the end.
	            IsLoaded = false;
	
	            // A negative OID is a temporary id. If the session maps it, for example -5 to
	            // 1200, the incoming data is rewritten to 1200 and the object takes that OID. An
	            // unmapped negative OID is kept as it is.
	            if (data.OID < 0) {
	                if (SessionInstance.MapOids.ContainsKey(data.OID)) {
	                    data.OID = SessionInstance.MapOids[data.OID];
	                }
	            }
	            SetOid(data.OID);
	            _fieldSubID = data.SubID;
	            // The raw integer is cast without a range check, so a value with no named member
	            // becomes an unnamed enum value rather than Undefined.
	            _fieldStationHardwareConfigurationType = (StationHardwareConfigurationType)data.StationHardwareConfigurationType_Int;
	
	            base.LoadData(data);
	            SetAsResourceObject();
	            // Registration happens after SetOid, so the cache key is the mapped OID and not
	            // the temporary negative one.
	            SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
	
	            IsLoaded = true;
            }
        }

        /// <summary>
        /// Has no effect: values change only through LoadData or deserialization.
        /// </summary>
        public override void Reload() {
        }

        [Documentation(@"For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]
        [DefaultValue(0)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int SubID {
            get {
                return _fieldSubID;
            }
        }

        [Documentation(@"The hardware configuration type, which is send to the station.")]
        [DefaultValue(StationHardwareConfigurationType.Undefined)]
        [Model(true)]
        public StationHardwareConfigurationType StationHardwareConfigurationType {
            get {
                return _fieldStationHardwareConfigurationType;
            }
        }

        /// <summary>
        /// Obtains a typed service channel from SessionManager, keyed by the interface name and
        /// this object's session. IProxy.GetProxy hands out the same channel.
        /// </summary>
        private Contracts.Service.Business.Objects.IHardwareConfiguration GetChannel() {
            return SessionManager.GetChannel<Contracts.Service.Business.Objects.IHardwareConfiguration>("IHardwareConfiguration", SessionInstance);
        }

        object IProxy.GetProxy() {
            return GetChannel();
        }

        /// <summary>
        /// Logs the start only at debug level, but the finally block always logs the outcome. When
        /// an exception occurs, result is still null there, so a "did not find" line is written
        /// before the exception is logged and rethrown.
        /// </summary>
        public override IObject FindObject(int nOid) {
            IObject result = null;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting HardwareConfiguration[{1}]:FindObject({0})", nOid, OID);
            }
            try {
                result = InternalFindObject(nOid);
            }
            catch (Exception e) {
                Logger.DoLog("HardwareConfiguration.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally {
                if (result != null) {
                    Logger.DoLog("HardwareConfiguration[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                }
                else {
                    Logger.DoLog("HardwareConfiguration[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return result;
        }

        /// <summary>
        /// Same logging pattern as FindObject, delegating to InternalFindObjectDeep.
        /// </summary>
        public override IObject FindObjectDeep(int nOid) {
            IObject result = null;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting HardwareConfiguration[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try {
                result = InternalFindObjectDeep(nOid);
            }
            catch (Exception e) {
                Logger.DoLog("HardwareConfiguration.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally {
                if (result != null) {
                    Logger.DoLog("HardwareConfiguration[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                }
                else {
                    Logger.DoLog("HardwareConfiguration[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return result;
        }

        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
            // The null check comes before any logging, because the finally block reads
            // dictServerObjects.Count.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting HardwareConfiguration[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e) {
                Logger.DoLog("HardwareConfiguration.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally {
                // The count covers every entry in the dictionary, including any the caller passed
                // in. InternalGetChildServerObjects adds nothing, so this equals the incoming
                // count.
                Logger.DoLog("HardwareConfiguration[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Only failures are logged here; a successful call writes no log line.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects) {
            if (childObjects == null) throw new ArgumentNullException("childObjects"); 

            try {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e) {
                Logger.DoLog("HardwareConfiguration.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Same logging pattern as FindObject, but the search key is a server object id rather than
        /// an OID.
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId) {
            IObject result = null;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting HardwareConfiguration[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try {
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e) {
                Logger.DoLog("HardwareConfiguration.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally {
                if (result != null) {
                    Logger.DoLog("HardwareConfiguration[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID);
                }
                else {
                    Logger.DoLog("HardwareConfiguration[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return result;
        }

        /// <summary>
        /// If the internal check throws, the finally block still logs "returning: False" before the
        /// exception propagates.
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid) {
            Boolean result = false;

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting HardwareConfiguration[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try {
                result = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e) {
                Logger.DoLog("HardwareConfiguration.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally {
                Logger.DoLog("HardwareConfiguration[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, OID);
            }
            return result;
        }

        /// <summary>
        /// Only the first entry of the operation is read. OnCustomUndo receives the property id and
        /// old value, and its return value replaces the entry's value. Nothing is assigned here
        /// directly, because both properties are read-only.
        /// </summary>
        void IUndo.Undo(UndoOperation operation) {
            UndoProperty undoEntry = operation[0];
            var propId = undoEntry.Id;
            var oldValue = undoEntry.Value;

            oldValue = OnCustomUndo(propId, oldValue);
            undoEntry.Value = oldValue;
        }
        
        /// <summary>
        /// A match on this object's own OID returns it immediately. Otherwise the base hook
        /// searches the contained objects.
        /// </summary>
        public override IObject InternalFindObject(int nOid) {
            try {
                if (OID == nOid) {
                    return this;
                }

                // Look to see if the object is within this object itself.
                IObject result = null;
                result = OnInternalFindObject(nOid);
                return result;
            }
            catch (Exception e) {
                Logger.DoLog("HardwareConfiguration.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Same self-check as InternalFindObject before the deep hook is called.
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid) {
            try {
                IObject result = null;

                if (OID == nOid) {
                    return this;
                }

                result = OnInternalFindObjectDeep(nOid);
                return result;
            }
            catch (Exception e) {
                Logger.DoLog("HardwareConfiguration.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Unlike the OID searches, there is no self-check here; the id goes straight to the base
        /// hook.
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId) {
            try {
                IObject result = null;

                result = OnInternalFindServerObject(nServerObjectId);
                return result;
            }
            catch (Exception e) {
                Logger.DoLog("HardwareConfiguration.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Contributes nothing to the dictionary.
        /// </summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects) {
        }

        /// <summary>
        /// Contributes nothing to the list.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects) {
        }

        /// <summary>
        /// True when the OID is this object's own; otherwise the base hook decides.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(int nOid) {
            try {
                if (OID == nOid) {
                    return true;
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e) {
                Logger.DoLog("HardwareConfiguration.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

    }
}

/*
 * Client-side proxy for a nozzle magazine that is not itself a server object: it holds the
 * magazine number shown on the station and a coupler pointing to a NozzleMagazineType, fills both
 * from a contract data object, and registers itself in the session's static non-server object
 * cache. The type object is resolved lazily from the coupler and kept in _fieldType until the next
 * load clears it. FindObject, FindObjectDeep, FindServerObject and IsReferencedInHierarchy each
 * wrap an Internal* method in logging; those methods check this object, then the type, then fall
 * back to the On* hooks. Deserialization rebinds the instance to the initializing session and
 * registers it again.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Threading;
using Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ProxyServerExceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Coll;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Proxy;
using NozzleMagazineData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleMagazine;
using ObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
using INozzleMagazine = Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.INozzleMagazine;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [Serializable]
    public sealed class NozzleMagazine : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo {

        /// <summary>
        /// Cached type object; null until the Type getter, InternalFindObjectDeep or
        /// InternalFindServerObject resolves it from _fieldTypeId, and reset to null on every
        /// LoadData so a changed coupler OID is resolved again.
        /// </summary>
        private NozzleMagazineType _fieldType;

        /// <summary>
        /// Rebinds to Session.InitializingSessionForDeserialization, registers the instance in that
        /// session's cache only when a session exists and the object is a resource object, and then
        /// restores parent links.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(
                    object sender) {

                SetSessionInstance(Session.InitializingSessionForDeserialization);

                // here we need to handle this because it is a static nonserver object
                if (_session != null && this.IsResourceObject) {
                    // Uses the same registration and OID key as LoadData, so session cache lookups
                    // find the deserialized instance.
                    _session.ObjectCache.AddStaticNonServer(this.OID, this);
                }
            
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Holds the OID of the linked NozzleMagazineType; its IsLoaded flag decides whether the
        /// type can be resolved at all.
        /// </summary>
        private readonly Coupler _fieldTypeId = new Coupler();

        /// <summary>
        /// Stays 0 until LoadData copies MagazineNumberOnStation from the data object.
        /// </summary>
        private int _fieldMagazineNumberOnStation = 0;
        
        #region Constructors ************************************************

        /// <summary>
        /// Builds an instance with no session, parent or data; the magazine number stays 0 and no
        /// type is linked.
        /// </summary>
        internal NozzleMagazine() {
        }

        internal NozzleMagazine(NozzleMagazineData data, IObject parent, Session session) : base(session) {
            // The parent is set before the data is loaded, and the object is added to the parent's
            // sub-object cache only after LoadData, when it already carries its OID.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        internal NozzleMagazine(IObject parent, AssociationId aid, Session session) : base(session) {
            // Creates an empty instance bound to an association id and marks it loaded without any
            // data, so SetOid is never called here and the magazine number stays 0.
            SetParent(parent, false, true);
            this._aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same order as the data-only constructor, with the association id assigned after the data
        /// is loaded.
        /// </summary>
        internal NozzleMagazine(NozzleMagazineData data, IObject parent, AssociationId aid, Session session) : base(session) {
            SetParent(parent, false, true);
            LoadData(data);
            this._aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion Constructors *********************************************

        #region LoadData ****************************************************

        internal override void LoadDataFromBase(ObjectBase data) {
            // Data of any other contract type makes the cast return null, and the call then does
            // nothing.
            NozzleMagazineData dataDerived = data as NozzleMagazineData;
            if (dataDerived != null) {
                this.LoadData(dataDerived);
            }
        }

        /// <summary>
        /// Runs under the monitor of LockObject, so concurrent loads of the same instance are
        /// serialized.
        /// </summary>
        internal void LoadData(NozzleMagazineData data) {

            object objLoadInProgress = LockObject;
            Monitor.Enter(objLoadInProgress);
            try {
                Logger.DoLog("Loading NozzleMagazine with OID: {0}", data.OID);
    
                // Check if already loaded. This can be called without checking form client, 
                // but for performance reasons we do check this at this time!
                if (IsLoaded && IsResourceObject) {
                    return;
                }

                // The flag stays false if any step below throws, because it is set back to true
                // only at the end of the try block.
                IsLoaded = false;

                // Negative OIDs are looked up in the session's MapOids table; for example, if -5
                // maps to 1234, data.OID becomes 1234 before SetOid. The data object itself is
                // changed, and unmapped or non-negative OIDs are kept as they are.
                if (data.OID < 0) {
                    if (SessionInstance.MapOids.ContainsKey(data.OID)) {
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }
                SetOid(data.OID);

                _fieldMagazineNumberOnStation = data.MagazineNumberOnStation;

                base.LoadData(data);

                // Marked as a resource object after base.LoadData, so a later LoadData call on
                // this instance returns early.
                SetAsResourceObject();

                // Register in SessionInstance
                SessionInstance.ObjectCache.AddStaticNonServer(this.OID, this);

                    // Points the coupler at the new type OID and drops the cached type, so Type
                    // resolves the object for the new link.
                    _fieldTypeId.SetOID(data.Type, SessionInstance);
                    _fieldType = null;

               IsLoaded = true;
            } finally {
               // The lock is released on both success and exception.
               Monitor.Exit(objLoadInProgress);
            }
        }
 
        #region no primary keys 
        #endregion

        #endregion LoadData *************************************************

        #region Load/Reload *************************************************
      
        /// <summary>
        /// Does nothing; values change only through LoadData.
        /// </summary>
        public override void Reload() {
        }
                
        #endregion

        // child objects:
// nothing

        // attributes:
        [Documentation(@"Use Type object property to maintain a connection to a 'type' object, which generally defined phyical attributes of an object (e.g., IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public NozzleMagazineType Type {
            // Returns the cached type, or resolves it when the coupler is loaded. If the coupler
            // is not loaded, null is returned and nothing is cached, so later calls try again.
            get {
                if (_fieldType != null) {
                    return _fieldType;
                }
                if (_fieldTypeId.IsLoaded) {
                    _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleMagazineType>(SessionInstance, _fieldTypeId);
                }
                return _fieldType;
            }
        }
      
        #region Model

        [DefaultValue(0)]
        [Documentation("Number of the nozzle magazine which is shown on the station computer.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int MagazineNumberOnStation {
            // Read-only; the value comes only from LoadData.
            get {
                return _fieldMagazineNumberOnStation;
            }
        }

        #endregion

        #region Channel

        /// <summary>
        /// Asks SessionManager for the INozzleMagazine service channel of this object's session on
        /// every call; nothing is cached.
        /// </summary>
        INozzleMagazine GetChannel() {
            return SessionManager.GetChannel<INozzleMagazine>("INozzleMagazine", SessionInstance);            
        }

        /// <summary>
        /// The proxy returned through IProxy is that service channel, not this object.
        /// </summary>
        object IProxy.GetProxy() {
            return GetChannel();
        }

        #endregion

        #region Find

        /// <summary>
        /// The finally block also runs after an exception, with oRet still null, so an error log is
        /// followed by a "did not find" entry.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObject(
                    int nOid) {
            Architecture.Interfaces.IObject oRet = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NozzleMagazine[{1}]:FindObject({0})", nOid, this.OID);
            }
            try {
                oRet = InternalFindObject(nOid);
            } catch (Exception ex) {
                Logger.DoLog("NozzleMagazine.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } finally {
                if (oRet != null) {
                    Logger.DoLog("NozzleMagazine[{2}].FindObject({0}) found object type: {1}", nOid, oRet.GetType().Name, this.OID);
                } else {
                    Logger.DoLog("NozzleMagazine[{1}].FindObject({0}) did not find Object", nOid, this.OID);
                }
            }
            return oRet;
        }          

        /// <summary>
        /// Same logging wrapper as FindObject, around the deep search that also looks into the
        /// linked type.
        /// </summary>
        public override Architecture.Interfaces.IObject FindObjectDeep(
                    int nOid) {
            Architecture.Interfaces.IObject oRet = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NozzleMagazine[{1}]:FindObjectDeep({0})", nOid, this.OID);
            }
            try {
                oRet = InternalFindObjectDeep(nOid);
            } catch (Exception ex) {
                Logger.DoLog("NozzleMagazine.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } finally {
                if (oRet != null) {
                    Logger.DoLog("NozzleMagazine[{2}].FindObjectDeep({0}) found object type: {1}", nOid, oRet.GetType().Name, this.OID);
                } else {
                    Logger.DoLog("NozzleMagazine[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
                }
            }
            return oRet;
        }

        /// <summary>
        /// A null dictionary throws before anything is logged. The internal call adds nothing, so
        /// the logged count is the number of entries the caller passed in.
        /// </summary>
        public override void GetChildServerObjects(
                    bool bOnlyIncludeLoaded,
                    int nHierarchyLevel,
                    Dictionary<ServerObjectBase, int> dictServerObjects) {
            if (dictServerObjects == null) {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NozzleMagazine[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
            }
            try {
                InternalGetChildServerObjects(
                    bOnlyIncludeLoaded,
                    nHierarchyLevel,
                    dictServerObjects);
            } catch (Exception ex) {
                Logger.DoLog("NozzleMagazine.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } finally {
                Logger.DoLog("NozzleMagazine[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Throws on a null list; otherwise the list is left unchanged, because this object
        /// contributes no sub-objects.
        /// </summary>
        public override void GetChildSubObjects(
                    List<IObject> childObjects) {
            if (childObjects == null) {
                throw new ArgumentNullException("childObjects");
            }

            try {
                InternalGetChildSubObjects(
                    childObjects);
            } catch (Exception ex) {
                Logger.DoLog("NozzleMagazine.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Matches server object ids against the type coupler only, since this object is not a
        /// server object itself.
        /// </summary>
        public override Architecture.Interfaces.IObject FindServerObject(
                    int nServerObjectId) {
            Architecture.Interfaces.IObject oRet = null;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NozzleMagazine[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
            }
            try {
                oRet = InternalFindServerObject(nServerObjectId);
            } catch (Exception ex) {
                Logger.DoLog("NozzleMagazine.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } finally {
                if (oRet != null) {
                    Logger.DoLog("NozzleMagazine[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, oRet.GetType().Name, this.OID);
                } else {
                    Logger.DoLog("NozzleMagazine[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
                }
            }
            return oRet;
        }

        /// <summary>
        /// The result is logged in the finally block; after an exception the logged value is still
        /// false.
        /// </summary>
        public override bool IsReferencedInHierarchy(
                    int nOid) {
            bool bRet = false;
            if (Logger.IsDebugEnabled) {
                Logger.DoLog("Starting NozzleMagazine[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
            }
            try {
                bRet = InternalIsReferencedInHierarchy(nOid);
            } catch (Exception ex) {
                Logger.DoLog("NozzleMagazine.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            } finally {
                Logger.DoLog("NozzleMagazine[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRet, this.OID);
            }
            return bRet;
        }


        #endregion

        #region Undo

        /// <summary>
        /// Reads only the first property of the operation. No property has its own case, so every
        /// value passes through OnCustomUndo, and the result is written back into the undo
        /// property.
        /// </summary>
        void IUndo.Undo(
                    UndoOperation operation) {
            UndoProperty undoProperty = operation[0];
            PropertyId property = undoProperty.Id;
            object val = undoProperty.Value;
            PropertyId switcherPropertyId = property;

            switch (property) {
         
                default:
                    val = OnCustomUndo(property, val);                    
                    break;
            }
            undoProperty.Value = val;
        }

        #endregion

        #region Internal methods 

        /// <summary>
        /// Compares only this object's own OID and does not look into the linked type; a type OID
        /// is found only by InternalFindObjectDeep or the hook.
        /// </summary>
        public override Architecture.Interfaces.IObject InternalFindObject(
                    int nOid) {
            try {   
                if (this.OID == nOid) {
                    return this;
                }

            
                Architecture.Interfaces.IObject oRet = null;
                oRet = OnInternalFindObject(nOid);
                return oRet;
            } 
            catch (Exception ex) {
                Logger.DoLog("NozzleMagazine.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override Architecture.Interfaces.IObject InternalFindObjectDeep(
                    int nOid) {
            try {   
                Architecture.Interfaces.IObject oRet = null;

                if (this.OID == nOid) {
                    return this;
                }

                  // Resolves the type from the coupler if it is not cached yet, so a deep search
                  // can reach a type that was never read through the Type property.
                  if ( _fieldType == null && _fieldTypeId.IsLoaded ) {                   
                    _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleMagazineType>(SessionInstance, _fieldTypeId);         
                 }                  
                 if (_fieldType != null) {
                     // The type's own hierarchy is searched first; its OID is compared directly
                     // only when that search returns null.
                     oRet = ((InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
                     if (oRet != null) {
                         return oRet;
                     }
                  
                       if (_fieldType.OID == nOid) {
                           return _fieldType;
                       }
                 }
               // Reached when neither this object nor the type matched; the base hook decides the
               // result.
               oRet = OnInternalFindObjectDeep(nOid);
                return oRet;
            }
            catch (Exception ex) {
                Logger.DoLog("NozzleMagazine.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        public override Architecture.Interfaces.IObject InternalFindServerObject(
                    int nServerObjectId) {
            try {
                Architecture.Interfaces.IObject oRet = null;

                // Compares the coupler OID without resolving the type; for example, with coupler
                // OID 42, a search for 42 resolves the type if needed and returns it, while any
                // other id goes straight to the hook.
                if ( _fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId) {

                    if (_fieldType == null) {
                        _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleMagazineType>(SessionInstance, _fieldTypeId);                       
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldType.ObjectType);
                    return _fieldType;
                }

                oRet = OnInternalFindServerObject(nServerObjectId);

                return oRet;
            }
            catch (Exception ex) {
                Logger.DoLog("NozzleMagazine.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Empty: a nozzle magazine has no child server objects.
        /// </summary>
        public override void InternalGetChildServerObjects(
                    bool bOnlyIncludeLoaded,
                    int nHierarchyLevel,
                    Dictionary<ServerObjectBase, int> dictServerObjects) {
            
        }

        /// <summary>
        /// Empty: a nozzle magazine has no child sub-objects.
        /// </summary>
        public override void InternalGetChildSubObjects(
                    List<IObject> childObjects) {
            
        }
          
        /// <summary>
        /// Returns true for its own OID, then checks the type only if it is already cached; it
        /// never resolves the type from the coupler.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(
                    int nOid) {
            try {                
                if (this.OID == nOid) {
                    return true;
                }

                // When the type has not been resolved yet, a reference through it can only be
                // found by OnInternalIsReferencedInHierarchy.
                if (_fieldType != null) {
                    if (((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid)) {
                        return true;
                    }

                    if (_fieldType.OID == nOid) {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            } 
            catch (Exception ex) {
                Logger.DoLog("NozzleMagazine.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion
    } // NozzleMagazine

}

/*
 * Represents one nozzle magazine as a client-side proxy object that is loaded once from a data
 * contract, registered in the session's object cache and restored after serialization. Its only
 * link to another object is its magazine type, which is stored as an OID in a coupler and resolved
 * into an object only when first needed. The public find and hierarchy methods wrap the matching
 * Internal methods with logging and rethrow. The Internal methods check this object, then the
 * type, then hand over to the base-class hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using Architecture.Attributes;
    using Architecture.BaseClasses;
    using Architecture.Interfaces;
    using Architecture.Objects;
    using Architecture.Rollback;
    using Architecture.Types;
    using Common.Proxy.Logging;
    using Contracts.Data.Architecture.BaseClasses;
    using Contracts.Data.Business.Objects;
    using Contracts.Service.Business.Objects;
    using Proxy.Types;
    
    /// <summary>
    /// Not a server object itself; it exposes the read-only properties Type and
    /// MagazineNumberOnStation and forwards service calls through a channel typed INozzleMagazine.
    /// </summary>
    [Serializable()]
    public sealed class NozzleMagazine : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Cache of the resolved type object. It is null until Type or a find method resolves it
        /// from _fieldTypeId, and LoadData resets it to null so that a reload cannot keep returning
        /// the old type.
        /// </summary>
        private NozzleMagazineType _fieldType;
        /// <summary>
        /// Copied from the data contract in LoadData; stays 0 when the object is built without
        /// data.
        /// </summary>
        private int _fieldMagazineNumberOnStation;

        /// <summary>
        /// Binds the object to the session used for deserialization, puts it back into the static
        /// object cache under its OID if it is a resource object, then restores parent links. The
        /// non-short-circuit &amp; evaluates IsResourceObject even when the session is null.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(System.Object sender)
        {
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
            if ((this._session != null) & this.IsResourceObject)
            {
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }
            this.SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Holds only the OID of the type. IsLoaded tells the Type getter and the find methods
        /// whether there is anything to resolve.
        /// </summary>
        private readonly Coupler _fieldTypeId = new Coupler();

        /// <summary>
        /// Sets no session, parent or data; after deserialization the session is supplied by
        /// OnDeserialization.
        /// </summary>
        internal NozzleMagazine()
        {
        }

        /// <summary>
        /// Steps run as parent, then data, then registration in the parent's sub-object cache, so
        /// the object is registered only after LoadData has set its OID and fields.
        /// </summary>
        internal NozzleMagazine(Contracts.Data.Business.Objects.NozzleMagazine data, IObject parent, Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds an object without data: only the association id is set and the object is marked
        /// loaded, so MagazineNumberOnStation stays 0 and Type resolves only if the coupler is
        /// loaded.
        /// </summary>
        internal NozzleMagazine(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            this._aid = aid;
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the data constructor, except that the association id is assigned after LoadData
        /// has run.
        /// </summary>
        internal NozzleMagazine(Contracts.Data.Business.Objects.NozzleMagazine data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Data of any other contract type, or null, fails the as-cast and is ignored without an
        /// error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.NozzleMagazine fullObject = data as Contracts.Data.Business.Objects.NozzleMagazine;
            if (fullObject != null)
            {
                this.LoadData(fullObject);
            }
        }

        /// <summary>
        /// Runs under LockObject. The data must not be null, because the log call reads its OID
        /// before any check. A resource object that is already loaded returns at once, so it is
        /// filled only once. IsLoaded is false while the fields are being set.
        /// </summary>
        internal void LoadData(Contracts.Data.Business.Objects.NozzleMagazine data)
        {
            lock (this.LockObject)
            {
                Logger.DoLog("Loading NozzleMagazine with OID: {0}", data.OID_Long);
                if (this.IsLoaded & this.IsResourceObject)
                {
                    return;
                }

                this.IsLoaded = false;

                // A negative OID that the session has mapped is replaced by the mapped OID. For
                // example, if MapOids holds -5 → 1200, data -5 becomes 1200. The replacement is
                // written into the passed data object too, so the caller's contract changes as
                // well.
                if ((data.OID_Long < 0) && (this.SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                // Fast setting of OID
                this.SetOid(data.OID_Long);
                this._fieldMagazineNumberOnStation = data.MagazineNumberOnStation;
                base.LoadData(data);

                // The object is marked as a resource object before it is cached by OID, which
                // makes later LoadData calls return early.
                this.SetAsResourceObject();
                this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                
                // Only the type's OID is stored here; the type object itself is created lazily by
                // the Type getter or the find methods.
                this._fieldTypeId.SetOID(data.Type_Long, this.SessionInstance);
                this._fieldType = null;
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Does nothing; the loaded values are not refreshed from the server.
        /// </summary>
        public override void Reload()
        {
        }

        /// <summary>
        /// Read-only link to the magazine type, resolved on first access.
        /// </summary>
        [Documentation("Use Type object property to maintain a connection to a 'type' object, which generally defined phyical attributes of an object (e.g., IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        [TypeConverter(typeof(ExpandableObjectConverter))]

        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue(null)]
        public NozzleMagazineType Type
        {
            // Returns the cached type if there is one. Otherwise it resolves the type from the
            // coupler when the coupler is loaded, caches it, and returns it. With no coupler it
            // returns null. Unlike LoadData, this getter takes no lock.
            get
            {
                // Already loaded?
                if (this._fieldType != null)
                {
                    return this._fieldType;
                }

                // Not loaded ...
                // ... but coupler is set ...
                if (this._fieldTypeId.IsLoaded)
                {
                    // get object ref
                    this._fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleMagazineType>(SessionInstance, this._fieldTypeId);
                }

                // ... then return object ref (or null)
                return this._fieldType;
            }
        }

        [Documentation("Number of the nozzle magazine which is shown on the station computer.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        public int MagazineNumberOnStation
        {
            get { return _fieldMagazineNumberOnStation; }
        }

        /// <summary>
        /// Gets the session's service channel, looked up by the interface name and the current
        /// session.
        /// </summary>
        private Contracts.Service.Business.Objects.INozzleMagazine GetChannel()
        {
            return SessionManager.GetChannel<INozzleMagazine>("INozzleMagazine", SessionInstance);
        }

        /// <summary>
        /// Lets callers reach the service channel through IProxy without knowing the interface
        /// type.
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        /// <summary>
        /// Widens the int OID to long; every int value fits, so the result matches the long
        /// overload.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            return FindObject((long)nOid); ;
        }

        /// <summary>
        /// The start message is logged only when debug is enabled. The result, or its absence, is
        /// always logged in finally. Exceptions are logged at Error level and rethrown with throw;
        /// so the original stack is kept.
        /// </summary>
        public override IObject FindObject(long nOid)
        {
            IObject foundServerObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleMagazine[{1}]:FindObject({0})", nOid, this.OID_Long);
            }
            try
            {
                foundServerObject = InternalFindObject(nOid);
                return foundServerObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleMagazine.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundServerObject != null)
                {
                    Logger.DoLog("NozzleMagazine[{2}].FindObject({0}) found object type: {1}", nOid, foundServerObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("NozzleMagazine[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid); ;
        }

        /// <summary>
        /// Same logging wrapper as FindObject, but it calls the deep search, which also looks
        /// inside the type object.
        /// </summary>
        public override IObject FindObjectDeep(long nOid)
        {
            IObject foundServerObject = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleMagazine[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }
            try
            {
                foundServerObject = InternalFindObjectDeep(nOid);
                return foundServerObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleMagazine.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundServerObject != null)
                {
                    Logger.DoLog("NozzleMagazine[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundServerObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("NozzleMagazine[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }

        /// <summary>
        /// The null check sits outside try, so the finally block can always read
        /// dictServerObjects.Count. That count covers the whole dictionary, including entries that
        /// were already in it before the call.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleMagazine[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }
            try
            {
                // InternalGetChildServerObjects adds nothing, so this call only produces log
                // output.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleMagazine.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("NozzleMagazine[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Unlike the other wrappers, this one logs only on exception. InternalGetChildSubObjects
        /// is empty, so the list is returned unchanged.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleMagazine.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Looks up an object by server id through InternalFindServerObject; the logging follows
        /// the same pattern as FindObject.
        /// </summary>
        public override IObject FindServerObject(long nServerObjectId)
        {
            
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleMagazine[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }
            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleMagazine.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("NozzleMagazine[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("NozzleMagazine[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// If the internal call throws, bReferenced is still false when finally logs it.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            Boolean bReferenced = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting NozzleMagazine[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }
            try
            {
                bReferenced = InternalIsReferencedInHierarchy(nOid);
                return bReferenced;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleMagazine.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("NozzleMagazine[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, this.OID_Long);
            }
        }

        /// <summary>
        /// Uses only the first property of the operation. Its value is passed through OnCustomUndo
        /// and written back into that undo entry; this method does not set any field of this object
        /// itself.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProp = operation[0];
            PropertyId id = undoProp.Id;
            object val = undoProp.Value;
            
            val = this.OnCustomUndo(id, val);
            undoProp.Value = val;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Matches only this object's own OID and then defers to OnInternalFindObject; the type
        /// object is not searched here.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                
                return this.OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleMagazine.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Search order is this object, then the type (resolved and cached first if only the
        /// coupler is set), then objects found recursively inside the type, then
        /// OnInternalFindObjectDeep. For example, nOid equal to the type's OID returns the type
        /// without recursing. Note that a search can create and cache the type object as a side
        /// effect.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                IObject foundObject = null;
                
                // Same OID?
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                
                // Load Object?
                if ((this._fieldType == null) & this._fieldTypeId.IsLoaded)
                {
                    // get object ref
                    this._fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleMagazineType>(SessionInstance, this._fieldTypeId);
                }

                if (this._fieldType != null)
                {
                    // Same OID?
                    if (this._fieldType.OID_Long == nOid)
                    {
                        return this._fieldType;
                    }

                    // Call recursion
                    foundObject = ((InternalIObject)this._fieldType).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }
                }
                

                foundObject = this.OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleMagazine.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId); ;
        }

        /// <summary>
        /// Compares nServerObjectId with the coupler's OID, so a match is found without loading the
        /// type first. The type is resolved only after a match. This object's own OID is not
        /// compared here.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                if (this._fieldTypeId.IsLoaded && this._fieldTypeId.OID == nServerObjectId)
                {
                    if (this._fieldType == null)
                    {
                        this._fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleMagazineType>(SessionInstance, this._fieldTypeId);
                    }


                    // _fieldType is dereferenced here, so it must be non-null once
                    // GetOrCreateServerFromCoupler has run.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
                    return this._fieldType;
                }
                else
                {
                    return this.OnInternalFindServerObject(nServerObjectId);
                }
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleMagazine.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// The magazine has no child server objects, so the dictionary is left as it is.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
        }

        /// <summary>
        /// The magazine has no child sub-objects, so the list is left as it is.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks this object, then the type and anything referenced inside it, then
        /// OnInternalIsReferencedInHierarchy. Unlike InternalFindObjectDeep, this method never
        /// resolves the type from the coupler. If Type has not been read yet, _fieldType is null,
        /// the type branch is skipped, and an OID held only in the coupler is not detected here.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                
                if (this._fieldType != null)
                {
                    if (this._fieldType.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)this._fieldType).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }

                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("NozzleMagazine.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
    }
}

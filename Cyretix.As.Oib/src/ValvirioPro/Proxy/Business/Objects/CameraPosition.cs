/*
 * CameraPosition is a read-only proxy that holds an angle and X, Y and Z offsets copied from a
 * contract-side CameraPosition data object. Each data-taking constructor attaches the parent,
 * loads the data and registers the object in the parent's sub-object cache. LoadData runs under
 * LockObject: it maps negative OIDs through the session, copies the four values, calls the base
 * loader, then marks the object as a resource and caches it by OID. After binary deserialization,
 * OnDeserialization restores the session, the cache entry and the parent links. The public find
 * and hierarchy methods wrap the Internal variants with logging and rethrow, and those check this
 * object's own OID before passing the search to the On-prefixed methods.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    /// <summary>
    /// Defines position and orientation.
    /// </summary>
    [Serializable]
    public sealed class CameraPosition : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {

        #region FIELD_MEMBERS

        #region FIELD_PRIVATE
        // 2D Fields
        private double _fieldAngle;                // Angle as expressed in radians.
        private double _fieldOffsetX;              // Offset X as expressed in mm.
        private double _fieldOffsetY;              // Offset Y as expressed in mm.

        // 3D Fields
        private double _fieldOffsetZ;              // Offset Z as expressed in mm.

        #endregion FIELD_PRIVATE
        #endregion FIELD_MEMBERS

        #region PROPERTIES_PUBLIC

        /// <summary>
        /// Return the Angle in degrees.
        /// </summary>
        [DefaultValue(0d)]
        public double AngleDegrees
        {
            // Computed on each read from the stored radian value, so it always follows the most
            // recent LoadData.
            get
            {
                // If RADTODEG holds 180/π, an Angle of π/2 (about 1.5708) yields 90 and an Angle
                // of -π yields -180; the class has no reverse conversion.
                return Globals.RADTODEG * Angle;
            }
        }

        #endregion PROPERTIES_PUBLIC


        #region CONSTRUCTORS

        /// <summary>
        /// Method is called after each deserialization step.
        /// </summary>
        /// <param name="sender">The object the deserialization should be run for.</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be restored first, because _session is tested below and is needed
            // for cache registration.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only objects already marked as resources are put back in the cache; with no
            // initializing session, registration is skipped and only the parent links are
            // restored.
            if ((_session != null) && (IsResourceObject))
            {
                // This keeps the OID-to-object mapping in the cache consistent with what LoadData
                // builds for freshly loaded objects.
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Parent references are rebuilt last, once the session and cache entry exist again.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Do Not Use. This is a constructor needed for Deserialization, but will not be used in C# code.
        /// </summary>
        internal CameraPosition()
        {
        }

        /// <summary>
        /// Main construction path from server data; base(session) supplies SessionInstance, which
        /// LoadData depends on for OID mapping and caching.
        /// </summary>
        internal CameraPosition(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraPosition data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Session session) : base(session)
        {
            // The parent is attached before loading, so the object already has its place in the
            // hierarchy when it is loaded and cached.
            this.SetParent(parent, false, true);

            // If data is null, the log call at the start of LoadData dereferences it and throws
            // NullReferenceException, and the object is never added to the parent's sub-object
            // cache.
            this.LoadData(data);

            // Registration with the parent comes last, so the parent only ever caches a fully
            // loaded object.
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds an object from an association id alone, with no data; all four values stay at
        /// 0.0.
        /// </summary>
        internal CameraPosition(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Session session) : base(session)
        {
            this.SetParent(parent, false, true);

            // The association id is stored directly here, and no OID is assigned because LoadData
            // is never called.
            _aid = aid;

            // Flagging as loaded without data keeps the zero values in place. Because
            // IsResourceObject is not set, a later LoadData is not short-circuited by its early
            // return.
            this.IsLoaded = true;

            // Registered with the parent the same way as the other constructors.
            this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Combines both paths: values come from data, and the association id is set after loading.
        /// </summary>
        internal CameraPosition(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraPosition data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Session session) : base(session)
        {
            this.SetParent(parent, false, true);
            // LoadData does not touch _aid, so assigning it afterwards gives the same result as
            // assigning it before.
            this.LoadData(data);

            _aid = aid;

            this.AddToServerObjectSubObjectCache(parent);
        }

        #endregion CONSTRUCTORS

        #region INTERNALMETHODS

        /// <summary>
        /// Entry point for loading from a generic base data object; the cast decides whether there
        /// is anything to load.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // The `as` cast yields null both for null input and for data of another type.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraPosition cp = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraPosition;

            // Both cases fall through silently: no exception, and the current values stay
            // unchanged.
            if (cp != null)
            {
                // Check to see whether it actually is data of a specialized data type
                this.LoadData(cp);
            }
        }

        /// <summary>
        /// Copies values from a data object into this proxy and registers it. The lock keeps two
        /// threads from interleaving the IsLoaded flag changes and field writes.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CameraPosition data)
        {
            // Called in base constructor, locking ensures thread-sage.
            lock (LockObject)
            {
                // data is used here before any check, so null input throws at this point while the
                // lock is held.
                Logger.DoLog("Loading CameraPosition with OID: {0}", data.OID_Long);

                // No need to load this again...
                if (this.IsLoaded && this.IsResourceObject)
                {
                    // A resource object that is already loaded ignores any further data, so
                    // reloading with new values has no effect once loading has completed.
                    return;
                }

                // Since we have a default constuctor, we may not have any OID...
                this.IsLoaded = false;

                // Since we get Ids of types Integer or Long, we need this translation.
                if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // Negative OIDs with a session mapping are replaced, for example -5 mapped to
                    // 1234 gives SetOid(1234). The caller's data object is also changed. Positive
                    // or unmapped OIDs pass through unchanged.
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }

                // Set corresponding object ID in base object
                this.SetOid(data.OID_Long);

                // 2D Fields
                _fieldAngle = data.Angle;
                // Offsets are copied as given, with no range checks; any limits apply elsewhere.
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;

                // 3D Fields
                _fieldOffsetZ = data.OffsetZ;

                // Do this after local data is set so UndoManager works properly
                base.LoadData(data);


                // Now we are business resources - mark us
                SetAsResourceObject();

                // Add us to map
                this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);

                // Now we are done
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// The body is empty, so calling Reload leaves the loaded values and flags exactly as they
        /// were.
        /// </summary>
        public override void Reload()
        {
        }

        #endregion INTERNALMETHODS

        #region PROPERTIES_PUBLIC

        /// <summary>
        /// Radian value as loaded from data; AngleDegrees converts it for display. Model,
        /// Documentation and DefaultValue metadata is attached for attribute-based consumers.
        /// </summary>
        [Model(true)]
        [Documentation(@"Angle as expressed in radians for offset purposes. Default: 0.0Different objects have different max/min values.")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double Angle
        {
            // No setter exists; the value changes only through LoadData, subject to its early
            // return.
            get { return _fieldAngle; }
        }

        [Model(true)]
        [Documentation(@"Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetX
        {
            // In millimetres relative to the parent, copied without validation.
            get { return _fieldOffsetX; }
        }

        [Model(true)]
        [Documentation(@"Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetY
        {
            // In millimetres relative to the parent, copied without validation.
            get { return _fieldOffsetY; }
        }

        [Model(true)]
        [Documentation(@"Offset Z vector relative to the parent object.  Default: 0.0 mm")]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZ
        {
            // Read-only like the other offsets, and 0.0 unless data supplied a value.
            get { return _fieldOffsetZ; }
        }

        #endregion PROPERTIES_PUBLIC

        #region DATAMEMBERS
        #endregion DATAMEMBERS

        #region PROXYMETHODS

        private ICameraPosition GetChannel()
        {
            // Asks SessionManager for a typed service channel keyed by the literal contract name
            // and bound to this object's session.
            return SessionManager.GetChannel<ICameraPosition>("ICameraPosition", this.SessionInstance);
        }

        object IProxy.GetProxy()
        {
            // Exposes the same channel as an untyped object through IProxy, without caching it
            // here.
            return GetChannel();
        }

        #endregion PROXYMETHODS

        #region PROCESSINGMETHODS

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(Int32 nOid)
        {
            // Every Int32 overload widens to long, which is lossless, and forwards to the long
            // version.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Finds an object by OID starting at this node. Only the start message depends on debug
        /// logging. The outcome message is always written from the finally block.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject machObjFind = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting CameraPosition[{1}]:FindObject({0})", nOid, OID_Long);
            }

            try
            {
                // Errors from the internal search are logged at Error level, and `throw;` rethrows
                // them with the original stack trace.
                machObjFind = InternalFindObject(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(@"CameraPosition.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // The finally block also runs when an exception is thrown; machObjFind is still
                // null then, so "did not find Object" is logged as well.
                if (machObjFind != null)
                {
                    Logger.DoLog(@"CameraPosition[{2}].FindObject({0}) found object type: {1}", nOid, machObjFind.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog(@"CameraPosition[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            } // finally

            // Return the object we found
            return machObjFind;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(Int32 nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same logging and rethrow pattern as FindObject, but delegates to the deep search.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject machObjFind = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting CameraPosition[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }

            try
            {
                machObjFind = InternalFindObjectDeep(nOid);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(@"CameraPosition.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (machObjFind != null)
                {
                    Logger.DoLog(@"CameraPosition[{2}].FindObjectDeep({0}) found object type: {1}", nOid, machObjFind.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog(@"CameraPosition[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            } // finally

            // Return the object we found
            return machObjFind;
        }

        #endregion PROCESSINGMETHODS

        #region HIERARCHYMETHODS

        /// <summary>
        /// The null check comes before any logging, so a null dictionary throws
        /// ArgumentNullException and logs nothing.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting CameraPosition[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }

            try
            {
                // InternalGetChildServerObjects is empty in this class, so nothing is added to the
                // dictionary.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(@"CameraPosition.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // Count is the total size of the caller's dictionary, including entries added
                // before the call. Three entries on entry means 3 is logged.
                Logger.DoLog(@"CameraPosition[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            } // finally
        }

        /// <summary>
        /// Rejects null, then delegates, and logs only on failure; there is no start or result
        /// message.
        /// </summary>
        public override void GetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                // InternalGetChildSubObjects adds nothing, so the list comes back unchanged.
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(@"CameraPosition.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Logs and rethrows like FindObject, but routes to the server-object lookup.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject machObjFind = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting CameraPosition[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }

            try
            {
                machObjFind = InternalFindServerObject(nServerObjectId);

            }
            catch (System.Exception ex)
            {
                Logger.DoLog(@"CameraPosition.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (machObjFind != null)
                {
                    Logger.DoLog(@"CameraPosition[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, machObjFind.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog(@"CameraPosition[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }

            // Return the object we found
            return machObjFind;
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// The result starts at false, so when an exception is thrown the finally block logs false
        /// before the error propagates.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bReferenceFound = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog(@"Starting CameraPosition[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }

            try
            {
                // A match on this object's own OID returns true without consulting anything
                // further.
                bReferenceFound = InternalIsReferencedInHierarchy(nOid);

            }
            catch (System.Exception ex)
            {
                Logger.DoLog(@"CameraPosition.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog(@"CameraPosition[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenceFound, OID_Long);
            }

            // Return whether we found the object.
            return bReferenceFound;
        }

        #endregion HIERARCHYMETHODS

        #region UNDOMETHODS

        /// <summary>
        /// Reads only the first entry of the operation, so the operation must contain at least one
        /// property, and any later entries are ignored.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty curr = operation[0];
            PropertyId pid = curr.Id;
            Object value = curr.Value;
            // The property id and stored value go through OnCustomUndo, and the value it returns
            // is written back into the same UndoProperty.
            value = OnCustomUndo(pid, value);
            curr.Value = value;
        }

        #endregion UNDOMETHODS

        #region INTERNALHIERACHYMETHODS

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Checks this object's own OID first, and only on a mismatch passes the search to
        /// OnInternalFindObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                // Look in the current class for the OID. If it is not found, then call 
                // the derived class's InternalFindObject()
                if (this.OID_Long == nOid)
                {
                    // Returns this instance itself, so callers get the live proxy and not a copy.
                    return this;
                }
                else
                {
                    return OnInternalFindObject(nOid);
                }
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(@"CameraPosition.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Same own-OID check as InternalFindObject, then deferral to the deep variant.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                // Look in the current class for the OID. If it is not found, then call 
                // the derived class's InternalFindObjectDeep()
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                else
                {
                    return OnInternalFindObjectDeep(nOid);
                }
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(@"CameraPosition.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Unlike the other Internal lookups, this one does not compare its own OID and defers the
        /// whole lookup to OnInternalFindServerObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(@"CameraPosition.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// An empty body means a CameraPosition adds no server objects, whatever the flags or
        /// level.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
        }

        /// <summary>
        /// An empty body means a CameraPosition reports no child sub-objects.
        /// </summary>
        public override void InternalGetChildSubObjects(List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// True on a match with its own OID, otherwise the answer comes from
        /// OnInternalIsReferencedInHierarchy. Errors are logged and rethrown.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                // Look in the current class for the OID. If it is not found, then call 
                // the derived class's InternalIsReferencedInHierarchy()
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                else
                {
                    return OnInternalIsReferencedInHierarchy(nOid);
                }
            }
            catch (System.Exception ex)
            {
                Logger.DoLog(@"CameraPosition.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion INTERNALHIERACHYMETHODS
    } // Class
} // Namespace

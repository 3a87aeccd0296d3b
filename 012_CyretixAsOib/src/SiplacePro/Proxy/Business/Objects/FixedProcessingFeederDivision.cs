using System;
using System.Threading;
using System.Drawing;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ComponentModel;
using AS = Cyretix.As.Oib.SiplacePro.Proxy;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Defines a processing section for processing placements and information slots.
    /// </summary>
    [Serializable()]
    public sealed class FixedProcessingFeederDivision : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Private Fields

        /// <summary>
        /// Field is used to store property value: FixedProcessingFeederDivision - ID.
        /// </summary>
        private Int32 _fieldID = 1;

        /// <summary>
        /// Field is used to store property value: FixedProcessingFeederDivision - OffsetX.
        /// </summary>
        private Double _fieldOffsetX = 0;

        /// <summary>
        /// Field is used to store property value: FixedProcessingFeederDivision - OffsetY.
        /// </summary>
        private Double _fieldOffsetY = 0;

        /// <summary>
        /// Field is used to store property value: FixedProcessingFeederDivision - OffsetZ.
        /// </summary>
        private Double _fieldOffsetZ = 0;

        /// <summary>
        /// Field is used to store property value: FixedProcessingFeederDivision - SizeX.
        /// </summary>
        private Double _fieldSizeX = 0;

        /// <summary>
        /// Field is used to store property value: FixedProcessingFeederDivision - SizeY.
        /// </summary>
        private Double _fieldSizeY = 0;

        /// <summary>
        /// Field is used to store property value: FixedProcessingFeederDivision - Shape.
        /// </summary>
        private Shape2D _fieldShape = Shape2D.Rectangle;

        /// <summary>
        /// Field is used to store property value: FixedProcessingFeederDivision - Color.
        /// </summary>
        private Color _fieldColor;

        /// <summary>
        /// Field is used to store property value: FixedProcessingFeederDivision - AreaOffsetX.
        /// </summary>
        private Double _fieldAreaOffsetX = 0;

        /// <summary>
        /// Field is used to store property value: FixedProcessingFeederDivision - AreaOffsetY.
        /// </summary>
        private Double _fieldAreaOffsetY = 0;

        #endregion

        #region Construction Operations

        /// <summary>
        /// Default ctor (used internally for creating objects administrative data only).
        /// </summary>
        [Obsolete("This is static ResourceManager object and cannot be created")]
        public FixedProcessingFeederDivision(Session session) : 
                base(session)
        {
        }

        /// <summary>
        /// Default ctor (used internally for creating objects administrative data only).
        /// </summary>
        [Obsolete("This is static ResourceManager object and cannot be created")]
        public FixedProcessingFeederDivision(
                Nullable<Int32> nID
             ,  Nullable<Double> dOffsetX
             ,  Nullable<Double> dOffsetY
             ,  Nullable<Double> dOffsetZ
             ,  Nullable<Double> dSizeX
             ,  Nullable<Double> dSizeY
             ,  Nullable<Shape2D> objShape
             ,  Nullable<Color> objColor)
        {
        }

        /// <summary>
        /// Default ctor (used internally for creating objects administrative data only).
        /// </summary>
        [Obsolete("This is static ResourceManager object and cannot be created")]
        public FixedProcessingFeederDivision(
                Nullable<Int32> nID
             ,  Nullable<Double> dOffsetX
             ,  Nullable<Double> dOffsetY
             ,  Nullable<Double> dOffsetZ
             ,  Nullable<Double> dSizeX
             ,  Nullable<Double> dSizeY
             ,  Nullable<Shape2D> objShape
             ,  Nullable<Color> objColor
             ,  Session session) : 
                base(session)
        {
        }

        /// <summary>
        /// Used during deserialization from Remoting Call.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
            // The session is taken from the one marked for deserialization, so this only works
            // while such a session is set; without a session nothing is added to the cache, but
            // parents are still restored.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // Only resource objects are put into the static non-server cache after
            // deserialization, matching what LoadData does for freshly loaded objects.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Default ctor (used internally for creating objects administrative data only).
        /// </summary>
        internal FixedProcessingFeederDivision() { /* Default ctor, do not remove. */ }

        /// <summary>
        /// Ctor to create a new object from data.
        /// </summary>
        /// <param name="data">data object</param>
        /// <param name="parent">parent object</param>
        /// <param name="session">Session instance</param>
        internal FixedProcessingFeederDivision(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FixedProcessingFeederDivision data,
            IObject parent, Session session) : base(session)
        {
            // The parent is set before loading so that base logic run during LoadData and the
            // sub-object cache registration below can reach it.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Ctor to create a new non loaded object based on AID with a session context.
        /// </summary>
        /// <param name="parent">parent object</param>
        /// <param name="aid">association id</param>
        /// <param name="session">Session instance</param>
        internal FixedProcessingFeederDivision(IObject parent,
            AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            // This constructor sets IsLoaded to true without loading any field data, so every
            // property keeps its field initializer default: ID 1, all offsets and sizes 0, Shape
            // Rectangle and an empty Color.
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Ctor to create a new object from data with an association id and a session context.
        /// </summary>
        /// <param name="data">data object</param>
        /// <param name="parent">parent object</param>
        /// <param name="aid">association id</param>
        /// <param name="session">Session instance</param>
        internal FixedProcessingFeederDivision(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FixedProcessingFeederDivision data,
            IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is assigned after LoadData, so any value set during loading is
            // replaced by the one passed in.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal method to load data.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other type is ignored silently; the object keeps its current values.
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FixedProcessingFeederDivision localData = (data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FixedProcessingFeederDivision);
            if (localData != null)
            {
                LoadData(localData);
            }
        }

        /// <summary>
        /// Loads the object with Data object - called by constructor.
        /// </summary>
        /// <param name="data">Object data</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FixedProcessingFeederDivision data)
        {
            // The lock object is read once into a local so Enter and Exit use the same instance
            // even if LockObject would return another object later.
            Object objLock = LockObject;
            Monitor.Enter(objLock);
            try
            {
                // This dereferences data before any check, so a null data object throws
                // NullReferenceException while the lock is held; the finally block still releases
                // it.
                Logger.DoLog("Loading FixedProcessingFeederDivision with OID: {0}", data.OID_Long);
                
                // Once an object is both loaded and marked as a resource object, later LoadData
                // calls return at once and never overwrite fields, so data changes arriving after
                // the first load are not applied to it.
                if (IsLoaded && IsResourceObject)
                    // Resource objects are created once and then never loaded again [performance]
                {
                    return;
                }

                // IsLoaded is cleared before the fields are written and set again only at the end,
                // so if any assignment or base.LoadData throws, the object stays marked as not
                // loaded; the finally block still releases the lock.
                IsLoaded = false;

                // A negative OID whose key is in the session's MapOids is replaced by the mapped
                // value before use, so the cached object is registered under the mapped id rather
                // than the negative one. The data object itself is modified, so callers holding it
                // see the mapped OID afterwards; negative OIDs without a mapping are kept as they
                // are.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long);
                _fieldID = data.ID;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldOffsetZ = data.OffsetZ;
                _fieldSizeX = data.SizeX;
                _fieldSizeY = data.SizeY;
                // Shape_Int is cast straight to Shape2D with no range check, so an integer that is
                // not a defined member is stored as is.
                _fieldShape = (Shape2D)data.Shape_Int;
                _fieldColor = data.Color;
                _fieldAreaOffsetX = data.AreaOffsetX;
                _fieldAreaOffsetY = data.AreaOffsetY;

                // base properties
                base.LoadData(data);

                // Marking the object as a resource object here makes the early return above apply
                // to every later load, and the cache registration below keys this instance by the
                // possibly remapped OID.
                SetAsResourceObject();
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                IsLoaded = true;
            }
            finally
            {
                Monitor.Exit(objLock);
            }
        }

        /// <summary>
        /// Override for unload and reload.
        /// </summary>
        public override void Reload()
        {
        }
        #endregion

        #region Public Operations

        /// <summary>
        /// Defines a processing division which is a rectangular or circular field within
        /// a processing area.
        /// The processing division is positioned relative to the origin of the processing area
        /// coordinate system with offsets in X, Y and Z.
        /// </summary>
        [DefaultValue(1)]
        [Documentation("Id")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 ID
        {
            get
            {
                return _fieldID;
            }
        }

        /// <summary>
        /// Offset in X of processing division. Processing head and placements positions
        /// are checked against this boundary.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset in X")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Double OffsetX
        {
            get
            {
                return _fieldOffsetX;
            }
        }

        /// <summary>
        /// Offset in Y of processing division. Processing head and placements positions
        /// are checked against this boundary.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset in Y")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Double OffsetY
        {
            get
            {
                return _fieldOffsetY;
            }
        }

        /// <summary>
        /// Offset in Z of processing division. Processing head and placements positions
        /// are checked against this boundary.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Offset in Z")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Double OffsetZ
        {
            get
            {
                return _fieldOffsetZ;
            }
        }

        /// <summary>
        /// Size of division in X. Processing division is measured from offset X for
        /// SizeX width.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Size in X")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Double SizeX
        {
            get
            {
                return _fieldSizeX;
            }
        }

        /// <summary>
        /// Size of division in Y. Processing division is measured from offset Y for
        /// SizeY length.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Size in Y")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Double SizeY
        {
            get
            {
                return _fieldSizeY;
            }
        }

        /// <summary>
        /// Defines the shape of the processing division.
        /// </summary>
        [DefaultValue(Shape2D.Rectangle)]
        [Documentation("Defines the shape of the processing division")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Shape2D Shape
        {
            get
            {
                return _fieldShape;
            }
        }

        /// <summary>
        /// Color of the division. This information is only used for client display.
        /// </summary>
        [Documentation("Color of the division")]
        [DefaultValue(null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Color Color
        {
            get
            {
                return _fieldColor;
            }
        }

        /// <summary>
        /// Position in X of the division area relative to the division offset in [mm].
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Position in X of the division area relative to the division offset in [mm].")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Double AreaOffsetX
        {
            get
            {
                return _fieldAreaOffsetX;
            }
        }

        /// <summary>
        /// Position in Y of the division area relative to the division offset in [mm].
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Position in Y of the division area relative to the division offset in [mm].")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Double AreaOffsetY
        {
            get
            {
                return _fieldAreaOffsetY;
            }
        }

        /// <summary>
        /// Gets the Service Channel (internal version).
        /// </summary>
        /// <returns>Service interface object</returns>
        private IFixedProcessingFeederDivision GetChannel()
        {
            // A channel is requested from SessionManager on each call for this session; nothing
            // here keeps or reuses it.
            IFixedProcessingFeederDivision objSvc = SessionManager.GetChannel<IFixedProcessingFeederDivision>("IFixedProcessingFeederDivision", SessionInstance);

            return objSvc;
        }

        /// <summary>
        /// Get proxy for call from Contravariance (internal version).
        /// </summary>
        /// <returns>Service interface object</returns>
        Object IProxy.GetProxy()
        {
            // Returns the service channel rather than this object, so callers going through IProxy
            // talk to the service interface.
            return this.GetChannel();
        }
        /// <summary>
        /// Internal method used locally to search for an object with Oid.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            // The Int32 overload widens the id to Int64, so both overloads give the same result
            // for any Int32 value.
            return (this.FindObject((Int64)nOid));
        }

        /// <summary>
        /// Internal method used locally to search for an object with Oid.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            // The finally block logs the result on every exit path, including when the search
            // throws, in which case it reports that no object was found; only the start message
            // depends on debug logging.
            IObject objReturn = null;
            
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FixedProcessingFeederDivision[{1}]:FindObject({0})", nOid, this.OID_Long);
            }
            
            try
            {
                objReturn = InternalFindObject(nOid);
                // Exceptions are logged and rethrown with throw; so the original stack trace is
                // kept for callers.
                return objReturn;
            }
            catch (Exception objException)
            {
                Logger.DoLog("FixedProcessingFeederDivision.FindObject(): Got exception!", Logger.LogLevel.Error, objException);
                throw;
            }
            finally
            {
                if (objReturn != null)
                {
                    Logger.DoLog("FixedProcessingFeederDivision[{2}].FindObject({0}) found object type: {1}", nOid, objReturn.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("FixedProcessingFeederDivision[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }

        /// <summary>
        /// Internal method used locally to search for a deep object with Oid.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return (this.FindObjectDeep((Int64)nOid));
        }

        /// <summary>
        /// Internal method used locally to search for a deep object with Oid.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            IObject objReturn = null;
            
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FixedProcessingFeederDivision[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
            }
            
            try
            {
                objReturn = InternalFindObjectDeep(nOid);
                return objReturn;
            }
            catch (Exception objException)
            {
                Logger.DoLog("FixedProcessingFeederDivision.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, objException);
                throw;
            }
            finally
            {
                if (objReturn != null)
                {
                    Logger.DoLog("FixedProcessingFeederDivision[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objReturn.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("FixedProcessingFeederDivision[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }
        }

        /// <summary>
        /// Internal method to recursively search for server objects.
        /// </summary>
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            // The null check has to come before the try because the finally block reads
            // dictServerObjects.Count and would otherwise throw a second exception.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FixedProcessingFeederDivision[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
            }
            
            try
            {
                // Results are added to the caller's dictionary; this class adds nothing itself, so
                // the count logged afterwards reflects only entries already present or added by
                // the base.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception objException)
            {
                Logger.DoLog("FixedProcessingFeederDivision.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, objException);
                throw;
            }
            finally
            {
                Logger.DoLog("FixedProcessingFeederDivision[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Internal method to recursively search for child sub objects.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                // The internal version adds nothing, so the list passed in is returned unchanged;
                // it must not be null.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception objException)
            {
                Logger.DoLog("FixedProcessingFeederDivision.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, objException);
                throw;
            }
        }

        /// <summary>
        /// Internal method to find server object in its own and child models.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return (this.FindServerObject((Int64)nServerObjectId));
        }

        /// <summary>
        /// Internal method to find server object in its own and child models.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject objReturn = null;
            
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FixedProcessingFeederDivision[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
            }
            
            try
            {
                objReturn = InternalFindServerObject(nServerObjectId);
                return objReturn;
            }
            catch (Exception objException)
            {
                Logger.DoLog("FixedProcessingFeederDivision.FindServerObject(): Got exception!", Logger.LogLevel.Error, objException);
                throw;
            }
            finally
            {
                if (objReturn != null)
                {
                    Logger.DoLog("FixedProcessingFeederDivision[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objReturn.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("FixedProcessingFeederDivision[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
        }

        /// <summary>
        /// Internal method to find Object in a hierarchy
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return (this.IsReferencedInHierarchy((Int64)nOid));
        }

        /// <summary>
        /// Internal method to find Object in a hierarchy
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            // Starts as false so the finally log reports false when the internal check throws.
            Boolean bReturn = false;
            
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting FixedProcessingFeederDivision[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }
            
            try
            {
                bReturn = InternalIsReferencedInHierarchy(nOid);
                return bReturn;
            }
            catch (Exception objException)
            {
                Logger.DoLog("FixedProcessingFeederDivision.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, objException);
                throw;
            }
            finally
            {
                Logger.DoLog("FixedProcessingFeederDivision[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReturn, this.OID_Long);
            }
        }

        /// <summary>
        /// Undo changes with the given undo operation.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is handled; any further entries are
            // ignored. Each case swaps the stored field with the undo value and writes the
            // previous field value back into the same UndoProperty, so applying the same operation
            // again restores the value it replaced (undo and redo share one entry).
            UndoProperty objProperty = operation[0];
            AS.Types.PropertyId enmPropertyId = objProperty.Id;
            Object objValue = objProperty.Value;

            switch (enmPropertyId)
            {
                case AS.Types.PropertyId.FixedProcessingFeederDivision_ID:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + enmPropertyId + "] Value ] [" + _fieldID + "] Orig Value = [" + objValue + "].", "Undo");
                    // The casts to the field type on read and write mean a value of the wrong
                    // boxed type in the undo entry throws InvalidCastException before the field is
                    // changed, since the assignment happens after the cast.
                    Object o0 = (Int32)this._fieldID;
                    this._fieldID = (Int32)objValue;
                    objValue = o0;
                    break;
                    
                case AS.Types.PropertyId.FixedProcessingFeederDivision_OffsetX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + enmPropertyId + "] Value ] [" + _fieldOffsetX + "] Orig Value = [" + objValue + "].", "Undo");
                    Object o1 = (Double)this._fieldOffsetX;
                    this._fieldOffsetX = (Double)objValue;
                    objValue = o1;
                    break;
                    
                case AS.Types.PropertyId.FixedProcessingFeederDivision_OffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + enmPropertyId + "] Value ] [" + _fieldOffsetY + "] Orig Value = [" + objValue + "].", "Undo");
                    Object o2 = (Double)this._fieldOffsetY;
                    this._fieldOffsetY = (Double)objValue;
                    objValue = o2;
                    break;
                    
                case AS.Types.PropertyId.FixedProcessingFeederDivision_OffsetZ:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + enmPropertyId + "] Value ] [" + _fieldOffsetZ + "] Orig Value = [" + objValue + "].", "Undo");
                    Object o3 = (Double)this._fieldOffsetZ;
                    this._fieldOffsetZ = (Double)objValue;
                    objValue = o3;
                    break;
                    
                case AS.Types.PropertyId.FixedProcessingFeederDivision_SizeX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + enmPropertyId + "] Value ] [" + _fieldSizeX + "] Orig Value = [" + objValue + "].", "Undo");
                    Object o4 = (Double)this._fieldSizeX;
                    this._fieldSizeX = (Double)objValue;
                    objValue = o4;
                    break;
                    
                case AS.Types.PropertyId.FixedProcessingFeederDivision_SizeY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + enmPropertyId + "] Value ] [" + _fieldSizeY + "] Orig Value = [" + objValue + "].", "Undo");
                    Object o5 = (Double)this._fieldSizeY;
                    this._fieldSizeY = (Double)objValue;
                    objValue = o5;
                    break;
                    
                case AS.Types.PropertyId.FixedProcessingFeederDivision_Shape:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + enmPropertyId + "] Value ] [" + _fieldShape + "] Orig Value = [" + objValue + "].", "Undo");
                    Object o6 = (Shape2D)this._fieldShape;
                    this._fieldShape = (Shape2D)objValue;
                    objValue = o6;
                    break;
                    
                case AS.Types.PropertyId.FixedProcessingFeederDivision_Color:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + enmPropertyId + "] Value ] [" + _fieldColor + "] Orig Value = [" + objValue + "].", "Undo");
                    Object o7 = (Color)this._fieldColor;
                    this._fieldColor = (Color)objValue;
                    objValue = o7;
                    break;
                    
                case AS.Types.PropertyId.FixedProcessingFeederDivision_AreaOffsetX:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + enmPropertyId + "] Value ] [" + _fieldAreaOffsetX + "] Orig Value = [" + objValue + "].", "Undo");
                    Object o8 = (Double)this._fieldAreaOffsetX;
                    this._fieldAreaOffsetX = (Double)objValue;
                    objValue = o8;
                    break;
                    
                case AS.Types.PropertyId.FixedProcessingFeederDivision_AreaOffsetY:
                    Logger.DoLog("Object [" + ObjectTypeName + "] OID [" + OID_Long + "] PropertyId [" + enmPropertyId + "] Value ] [" + _fieldAreaOffsetY + "] Orig Value = [" + objValue + "].", "Undo");
                    Object o9 = (Double)this._fieldAreaOffsetY;
                    this._fieldAreaOffsetY = (Double)objValue;
                    objValue = o9;
                    break;
            
                // Property ids not owned by this class are passed to OnCustomUndo, whose return
                // value becomes the value stored back into the undo entry, keeping the same swap
                // rule as the cases above.
                default:
                    objValue = OnCustomUndo(enmPropertyId, objValue);
                    break;
            }

            // Writing the swapped value back is what lets the operation be replayed in the
            // opposite direction; without it a second application would set the field to the same
            // value again instead of reverting.
            objProperty.Value = objValue;
        }

        #endregion

        #region Internal Operations

        /// <summary>
        /// Internal method used locally to search for an object with Oid.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return (this.InternalFindObject((Int64)nOid));
        }

        /// <summary>
        /// Internal method used locally to search for an object with Oid.
        /// </summary>
        public override IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                // A match on this object's own OID returns it directly; any other id is passed to
                // OnInternalFindObject.
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObject(nOid);
            }
            catch (Exception objException)
            {
                Logger.DoLog("FixedProcessingFeederDivision.InternalFindObject(): Got exception!", Logger.LogLevel.Error, objException);
                throw;
            }
        }

        /// <summary>
        /// Internal method used locally to search for a deep object with Oid.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return (this.InternalFindObjectDeep((Int64)nOid));
        }

        /// <summary>
        /// Internal method used locally to search for a deep object with Oid.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                // Same self-match rule as the shallow search; other ids go to
                // OnInternalFindObjectDeep.
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception objException)
            {
                Logger.DoLog("FixedProcessingFeederDivision.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, objException);
                throw;
            }
        }

        /// <summary>
        /// Internal method to find server object in its own and child models.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return (this.InternalFindServerObject((Int64)nServerObjectId));
        }

        /// <summary>
        /// Internal method to find server object in its own and child models.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                // Unlike the other searches there is no self-match here; this object is never
                // returned as a server object by this method itself, only what
                // OnInternalFindServerObject finds.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception objException)
            {
                Logger.DoLog("FixedProcessingFeederDivision.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, objException);
                throw;
            }
        }

        /// <summary>
        /// Internal method to recursively search for server objects.
        /// </summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
        }

        /// <summary>
        /// Internal method to recursively search for child sub objects.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }

        /// <summary>
        /// Internal method to find Object in a hierarchy
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return (this.InternalIsReferencedInHierarchy((Int64)nOid));
        }

        /// <summary>
        /// Internal method to find Object in a hierarchy
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                // An id equal to this object's own OID counts as referenced without asking the
                // base.
                if (OID_Long == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception objException)
            {
                Logger.DoLog("FixedProcessingFeederDivision.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, objException);
                throw;
            }
        }

        #endregion
    }
}

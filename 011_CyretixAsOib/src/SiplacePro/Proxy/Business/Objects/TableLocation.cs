using System;
using System.ComponentModel;
using System.Collections.Generic;

using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Priv;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Priv;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Class TableLocation.
    /// </summary>
    [Serializable]
    public sealed class TableLocation : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        #region Fields

        /// <summary>
        /// The _field number
        /// </summary>
        private TableLocationNumber _fieldNumber = TableLocationNumber.Undefined;
        /// <summary>
        /// The _field MCT able type
        /// </summary>
        private MCTableType _fieldMCTableType = MCTableType.Undefined;
        /// <summary>
        /// The _field start track
        /// </summary>
        private int _fieldStartTrack = 0;
        /// <summary>
        /// The _field end track
        /// </summary>
        private int _fieldEndTrack = 0;
        /// <summary>
        /// The _field sub type
        /// </summary>
        private TableLocationSubType _fieldSubType = TableLocationSubType.Undefined;
        /// <summary>
        /// The _field fixed assembled
        /// </summary>
        private bool _fieldFixedAssembled = false;
        /// <summary>
        /// The _field station device id
        /// </summary>
        private int _fieldStationDeviceId = 0;
        #endregion Fields


        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TableLocation" /> class.
        /// </summary>
        internal TableLocation()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="data">Template containing the initial values.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="session">The session.</param>
        internal TableLocation(Contracts.Data.Business.Objects.TableLocation data, IObject parent, Session session)
            : base(session)
        {
            // The parent is attached before loading and before cache registration, so both run
            // with the parent already set.
            SetParent(parent, false, true);

            LoadData(data);
            // This runs after LoadData, so the object being registered already carries the OID and
            // field values taken from data.
            AddToServerObjectSubObjectCache(parent);
        }


        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="aid">The Association Id.</param>
        /// <param name="session">The session.</param>
        internal TableLocation(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);

            // Initialize the new instance fields
            _aid = aid;
            // This instance counts as loaded with all fields at their defaults (Undefined, 0,
            // false). It is not a resource object, so a later LoadData is not skipped.
            IsLoaded = true;
            // Without LoadData this instance is not added to the session's ObjectCache, only to
            // the parent's sub-object cache.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Parameterized Constructor.
        /// </summary>
        /// <param name="data">The data that is used to instantiate the object.
        /// This implies that if there is any inconsitance in field data for example a declared 0 for a PROXY field 
        /// then a exception is thrown and is the creator's fault.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="aid">The Association Id.</param>
        /// <param name="session">The session.</param>
        internal TableLocation(Contracts.Data.Business.Objects.TableLocation data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);

            LoadData(data);
            // The aid passed in is assigned after loading, so it is the value that remains.
            // IsLoaded is set by LoadData itself in this constructor.
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }
        #endregion Constructors


        #region IDeserializationCallback Members

        /// <summary>
        /// Runs when the entire object graph has been deserialized.
        /// </summary>
        /// <param name="sender">
        /// The object that initiated the callback. The functionality for this parameter is not currently implemented.
        ///</param>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // set the SessionInstance
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // if we have a valid session AND are in the core model then inform the session
            if (_session != null && this.IsResourceObject)
            {
                // Only resource objects are re-registered under their OID. SetSessionInstance has
                // to run first so that _session is available for this check.
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Call base
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Methods
        /// <summary>
        /// Base data loader.
        /// </summary>
        /// <param name="data">
        /// The data.
        /// </param>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // A null argument or data of another type is silently ignored, and the fields keep
            // their values.
            var sub = data as Contracts.Data.Business.Objects.TableLocation;
            if (sub != null)
            {
                LoadData(sub);
            }
        }

        /// <summary>
        /// The data loader.
        /// </summary>
        /// <param name="data">The data.</param>
        internal void LoadData(Contracts.Data.Business.Objects.TableLocation data)
        {
            // All field assignments and the IsLoaded changes happen under LockObject. Code taking
            // the same lock never sees a half-loaded object.
            lock (LockObject)
            {
                // A null data argument throws NullReferenceException here, inside the lock and
                // before any field is touched.
                Logger.DoLog("Loading TableLocation with OID: {0}", data.OID);

                // If we are already laoded and are a Resource Object, then just return
                // because we have cached our resource objects
                if (IsLoaded && IsResourceObject)
                {
                    // Later data is ignored here, so field values from the first load are never
                    // refreshed. IsLoaded stays true.
                    return;
                }

                // IsLoaded is cleared for the whole load and set again only at the end. If any
                // step below throws, the object stays marked as not loaded.
                IsLoaded = false;

                //data.OID can have negative values for newly created objects, we replace this with
                //the real OID when committed.  So we save the real OID in the MapOids object
                //of our session so that references to this object can find it.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        // The caller's data object is rewritten in place, so it carries the
                        // committed OID from here on. For example, -5 mapped to 1234 gives
                        // data.OID = 1234 and SetOid(1234). A negative OID with no entry in
                        // MapOids is kept as is.
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // Setting the Oid when an object is newly created at the client
                // changes its Operation value to OperationCCModified. We take the
                // original Operation value and restore it so that changes in this
                // Oid don't result the object been updated on the server
                SetOid(data.OID);

                // Initialize the reference fields
                _fieldNumber = (TableLocationNumber)data.Number_Int;
                // This cast and the Number cast above come from integers without range checks. A
                // value with no named enum member is stored as that number.
                _fieldMCTableType = (MCTableType)data.MCTableType_Int;
                // The track values are copied unchecked, and no ordering between StartTrack and
                // EndTrack is enforced here. Zero stands for an empty table location.
                _fieldStartTrack = data.StartTrack;
                _fieldEndTrack = data.EndTrack;
                _fieldSubType = (TableLocationSubType)data.SubType_Int;
                _fieldFixedAssembled = data.FixedAssembled;
                _fieldStationDeviceId = data.StationDeviceId;

                // Call base
                base.LoadData(data);

                // Every successful load marks the object as a resource object. Any later LoadData
                // on it then takes the early return above and keeps the first loaded values.
                this.SetAsResourceObject();

                // This runs after the OID mapping and SetOid, so the cache key is the final OID
                // rather than the temporary negative one.
                SessionInstance.ObjectCache.AddStaticNonServer(OID, this);

                // Mark this object as loaded
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Reloads object from server or ObjectCache.
        /// Note: Changes made by client will be overwritten when reloading from server.
        /// </summary>
        public override void Reload()
        {
            //Do nothing; this type is marked as nonserver object and should not be declared as parent of a server object
        }
        #endregion


        #region Public Properties

        #region Number

        /// <summary>
        /// Read-only.  A table can have more than one table location when different types of feeders are mounted upon it (e.g., Waffle Pack Changer/ tape feeders).
        /// </summary>
        [ModelAttribute(true)]
        [DefaultValue(TableLocationNumber.Undefined)]
        [Documentation("Read-only.  A table can have more than one table location when different types of feeders are mounted upon it (e.g., Waffle Pack Changer/ tape feeders).")]
        public TableLocationNumber Number
        {
            // The properties have no setters. Only LoadData and Undo change the backing fields.
            get {return _fieldNumber;}
        }
        #endregion Number

        #region MCTableType

        /// <summary>
        /// Read-only.  Required for backward-compatibility with the Line Computer.
        /// </summary>
        [ModelAttribute(true)]
        [DefaultValue(MCTableType.Undefined)]
        [Documentation("Read-only.  Required for backward-compatibility with the Line Computer.")]
        public MCTableType MCTableType
        {
            get {return _fieldMCTableType;}
        }
        #endregion MCTableType

        #region StartTrack

        /// <summary>
        /// Returns where first track feeder will begin (0 for empty).
        /// </summary>
        [ModelAttribute(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        [Documentation("Returns where first track feeder will begin (0 for empty).")]
        public int StartTrack
        {
            get {return _fieldStartTrack;}
        }
        #endregion StartTrack

        #region EndTrack

        /// <summary>
        /// Last track feeder will occupy (Returns '0' if empty).
        /// </summary>
        [ModelAttribute(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        [Documentation("Last track feeder will occupy (Returns '0' if empty).")]
        public int EndTrack
        {
            get {return _fieldEndTrack;}
        }
        #endregion EndTrack

        #region SubType

        /// <summary>
        /// Defines the sub type of a table location.
        /// </summary>
        [ModelAttribute(true)]
        [DefaultValue(TableLocationSubType.Undefined)]
        [Documentation("Defines the sub type of a table location.")]
        public TableLocationSubType SubType
        {
            get {return _fieldSubType;}
        }
        #endregion SubType

        #region FixedAssembled

        /// <summary>
        /// Determines if the sub table is a fixed assembled one or a removable one like a change over table.
        /// </summary>
        [ModelAttribute(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(false)]
        [Documentation("Determines if the sub table is a fixed assembled one or a removable one like a change over table.")]
        public bool FixedAssembled
        {
            get {return _fieldFixedAssembled;}
        }
        #endregion FixedAssembled

        #region StationDeviceId

        /// <summary>
        /// Id which is used by station software to identify this table location.
        /// </summary>
        [ModelAttribute(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        [DefaultValue(0)]
        [Documentation("Id which is used by station software to identify this table location.")]
        public int StationDeviceId
        {
            get {return _fieldStationDeviceId;}
        }
        #endregion StationDeviceId
        #endregion Public Properties


        #region Proxy Interface

        /// <summary>
        /// Gets the channel.
        /// </summary>
        /// <returns>ITableLocation.</returns>
        ITableLocation GetChannel()
        {
            // Each call requests the channel by contract name for this object's session.
            return SessionManager.GetChannel<ITableLocation>("ITableLocation", this.SessionInstance);
        }

        /// <summary>
        /// Retrieves the WCF channel to the service.
        /// </summary>
        /// <returns>WCF channel.</returns>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }


        /// <summary>
        /// Finds the object.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns>The IObject.</returns>
        public override IObject FindObject(int nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TableLocation[{1}]:FindObject({0})", nOid, this.OID);
            }
            try
            {
                foundObject = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("TableLocation.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                // A bare throw rethrows with the original stack trace intact.
                throw;
            }
            finally
            {
                // This also runs on the exception path, where foundObject is still null. A failure
                // therefore logs "did not find" after the error entry.
                if (foundObject != null)
                {
                    Logger.DoLog("TableLocation[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID);
                }
                else
                {
                    Logger.DoLog("TableLocation[{1}].FindObject({0}) did not find Object", nOid, this.OID);
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Finds the object deep.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns>The IObject.</returns>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TableLocation[{1}]:FindObjectDeep({0})", nOid, this.OID);
            }
            try
            {
                foundObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("TableLocation.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("TableLocation[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, this.OID);
                }
                else
                {
                    Logger.DoLog("TableLocation[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID);
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Gets all references to child server objects in collections within the TableLocation (hierarchically).
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> only include loaded objects.</param>
        /// <param name="nHierarchyLevel">The hierarchy level.</param>
        /// <param name="dictServerObjects">Collection containing the result as Key(with db and domain path) and Value(with its hierarchy level).</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try, so the finally block can read
            // dictServerObjects.Count without failing. A null argument is not logged as an error.
            if (null == dictServerObjects)
                throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TableLocation[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID);
            }
            try
            {
                // InternalGetChildServerObjects adds nothing for this type, so the count logged
                // below is just the number of entries the caller passed in.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("TableLocation.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("TableLocation[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Gets the child sub objects.
        /// </summary>
        /// <param name="childObjects">The child sub objects.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (null == childObjects)
                throw new ArgumentNullException("childObjects");
            try
            {
                // InternalGetChildSubObjects adds nothing for this type, so the list comes back
                // unchanged.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("TableLocation.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Finds the server object.
        /// </summary>
        /// <param name="nServerObjectId">The n server object id.</param>
        /// <returns>The IObject.</returns>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject foundObject = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TableLocation[{1}]:FindServerObject({0})", nServerObjectId, this.OID);
            }
            try
            {
                foundObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("TableLocation.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (foundObject != null)
                {
                    Logger.DoLog("TableLocation[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundObject.GetType().Name, this.OID);
                }
                else
                {
                    Logger.DoLog("TableLocation[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID);
                }
            }
            return foundObject;
        }

        /// <summary>
        /// Determines whether this instance [can find contained object] the specified n oid.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns><c>true</c> if this instance [can find contained object] the specified n oid; otherwise, <c>false</c>.</returns>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool bReferenced = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting TableLocation[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID);
            }
            try
            {
                bReferenced = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("TableLocation.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // On the exception path this logs false before the exception propagates.
                Logger.DoLog("TableLocation[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, this.OID);
            }
            return bReferenced;
        }


        #region IUndo
        /// <summary>
        /// Undo operation for a property of this object
        /// </summary>
        /// <param name="operation">The operation.</param>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is applied; any further entries are
            // ignored.
            UndoProperty property = operation[0];
            PropertyId id = property.Id;
            object rollbackValue = property.Value;

            switch (id)
            {
                case PropertyId.TableLocation_Number:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] " +
                        "PropertyId [" + id + "] Value ] [" + this._fieldNumber + "] Orig Value = [" + rollbackValue + "].", "Undo");
                    // The current value is saved before it is overwritten and is written back into
                    // the operation below. Applying the same operation again therefore swaps the
                    // values back.
                    object tempTableLocationNumber = this._fieldNumber;
                    // Unboxing requires rollbackValue to hold a TableLocationNumber or a boxed
                    // value of its underlying type. Anything else, including null, throws
                    // InvalidCastException.
                    this._fieldNumber = (TableLocationNumber)rollbackValue;
                    rollbackValue = tempTableLocationNumber;
                    break;
                case PropertyId.TableLocation_MCTableType:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] " +
                        "PropertyId [" + id + "] Value ] [" + this._fieldMCTableType + "] Orig Value = [" + rollbackValue + "].", "Undo");
                    object tempMCTableType = this._fieldMCTableType;
                    this._fieldMCTableType = (MCTableType)rollbackValue;
                    rollbackValue = tempMCTableType;
                    break;
                case PropertyId.TableLocation_StartTrack:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] " +
                        "PropertyId [" + id + "] Value ] [" + this._fieldStartTrack + "] Orig Value = [" + rollbackValue + "].", "Undo");
                    object tempStartTrack = this._fieldStartTrack;
                    // The unbox needs a boxed int exactly. A boxed long, short or null throws
                    // InvalidCastException.
                    this._fieldStartTrack = (int)rollbackValue;
                    rollbackValue = tempStartTrack;
                    break;
                case PropertyId.TableLocation_EndTrack:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] " +
                        "PropertyId [" + id + "] Value ] [" + this._fieldEndTrack + "] Orig Value = [" + rollbackValue + "].", "Undo");
                    object tempEndTrack = this._fieldEndTrack;
                    this._fieldEndTrack = (int)rollbackValue;
                    rollbackValue = tempEndTrack;
                    break;
                case PropertyId.TableLocation_SubType:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] " +
                        "PropertyId [" + id + "] Value ] [" + this._fieldSubType + "] Orig Value = [" + rollbackValue + "].", "Undo");
                    object tempSubType = this._fieldSubType;
                    this._fieldSubType = (TableLocationSubType)rollbackValue;
                    rollbackValue = tempSubType;
                    break;
                case PropertyId.TableLocation_FixedAssembled:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] " +
                        "PropertyId [" + id + "] Value ] [" + this._fieldFixedAssembled + "] Orig Value = [" + rollbackValue + "].", "Undo");
                    object tempFixedAssembled = this._fieldFixedAssembled;
                    // The unbox needs a boxed bool. Null or any other type throws
                    // InvalidCastException.
                    this._fieldFixedAssembled = (bool)rollbackValue;
                    rollbackValue = tempFixedAssembled;
                    break;
                case PropertyId.TableLocation_StationDeviceId:
                    Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID + "] " +
                        "PropertyId [" + id + "] Value ] [" + this._fieldStationDeviceId + "] Orig Value = [" + rollbackValue + "].", "Undo");
                    object tempStationDeviceId = this._fieldStationDeviceId;
                    this._fieldStationDeviceId = (int)rollbackValue;
                    rollbackValue = tempStationDeviceId;
                    break;
                default:
                    // Initialize the custom member fields
                    rollbackValue = OnCustomUndo(id, rollbackValue);
                    break;
            }

            // Restore property's value
            property.Value = rollbackValue;
        }
        #endregion
        #endregion

        #region Internal Methods
        /// <summary>
        /// Finds the object.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns>The IObject.</returns>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // Locate the object among its sub-hierarchy
                if (OID == nOid)
                {
                    return this;
                }
                IObject foundObject = null;
                foundObject = OnInternalFindObject(nOid);
                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("TableLocation.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Finds the object deep.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns>The IObject.</returns>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject foundObject = null;

                // Locate the object among its sub-hierarchy
                if (OID == nOid)
                {
                    return this;
                }

                foundObject = OnInternalFindObjectDeep(nOid);
                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("TableLocation.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Finds the server object.
        /// </summary>
        /// <param name="nServerObjectId">The n server object id.</param>
        /// <returns>The IObject.</returns>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject foundObject = null;
                // Locate the server object among its sub-hierarchy
                foundObject = OnInternalFindServerObject(nServerObjectId);
                // Unlike the other finders there is no own-OID check here; the result comes only
                // from the hook.
                return foundObject;
            }
            catch (Exception e)
            {
                Logger.DoLog("TableLocation.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Gets all references to child server objects in collections within the TableLocation.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">if set to <c>true</c> only include loaded objects.</param>
        /// <param name="nHierarchyLevel">The hierarchy level.</param>
        /// <param name="dictServerObjects">Collection containing the result as Key(with db and domain path) and Value(with its hierarchy level).</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }

        /// <summary>
        /// Gets all child sub objects.
        /// </summary>
        /// <param name="childObjects">The child sub objects.</param>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }

        /// <summary>
        /// Determines whether this instance [can find contained object] the specified n oid.
        /// </summary>
        /// <param name="nOid">The n oid.</param>
        /// <returns><c>true</c> if this instance [can find contained object] the specified n oid; otherwise, <c>false</c>.</returns>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    // The object counts as referenced in its own hierarchy.
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("TableLocation.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion Internal Methods
    }
}

/*
 * Holds one table location as a read-only proxy object whose seven values are copied from a data
 * contract by LoadData and exposed through getter-only properties. Loading marks the object as a
 * resource object, registers it in the session's static non-server object cache under its OID, and
 * makes later loads return early; deserialization restores the session, that cache entry and the
 * parent links. Public search and hierarchy methods wrap Internal* counterparts with logging and
 * rethrow; the Internal* methods check this object's own OID and then defer to On* hooks, and the
 * two child-collection methods add nothing. IUndo.Undo swaps stored values into the fields, and
 * server calls go through an ITableLocation channel fetched from the session.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    #region Namespace

    using System;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Types;

    using PropertyId = Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId;
    #endregion

    
    /// <summary>
    /// Instances come from a data contract (two constructors), from a parent and association id
    /// with no data, or from the parameterless constructor, which sets no parent or session.
    /// </summary>
    [Serializable()]
    public sealed class TableLocation : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Rebinds the object to the session from Session.InitializingSessionForDeserialization
        /// before anything reads session state. The cache entry is restored only when _session is
        /// non-null and the object is a resource object; otherwise that step is skipped.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);
			if(_session != null && this.IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
			}
            // Parent links are restored in every case, after the session and cache steps.
            this.SetParentsAfterDeserialization();
        }
        
        /// <summary>
        /// Backing fields for the read-only properties, written only by LoadData and IUndo.Undo.
        /// _fieldNumber and _fieldSubType have no initializer, so until loaded they hold the enum
        /// value whose underlying number is 0.
        /// </summary>
        private TableLocationNumber _fieldNumber;
        private MCTableType _fieldMCTableType = MCTableType.Undefined;
        private Int32 _fieldStartTrack = 0;
        private Int32 _fieldEndTrack = 0;
        private TableLocationSubType _fieldSubType;
        private Boolean _fieldFixedAssembled = false;
        private Int32 _fieldStationDeviceId = 0;
        
		
        #region Constructors
        
        /// <summary>
        /// Leaves parent, session, OID and all fields at their defaults; nothing is loaded or
        /// cached.
        /// </summary>
        internal TableLocation() : base() 
        {
        }
        
        /// <summary>
        /// This ctor must only be used in the C/S case because in this case the data mustn't be asked from the server
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="data"></param>
        /// <param name="session"></param>
        internal TableLocation(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableLocation data, IObject parent, Session session) : base(session)
        {
            // The parent is set before loading, and the cache registration runs after LoadData has
            // assigned the OID, including a remapped negative OID.
            this.SetParent(parent, false, true);
            this.LoadData(data);
			this.AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// This ctor must only be used in the C/S case because in this case the data mustn't be asked from the server
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="data"></param>
        /// <param name="session"></param>
        internal TableLocation(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableLocation data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            this.SetParent(parent, false, true);
            this.LoadData(data);
            // _aid is assigned after LoadData, so it is not yet set while the data loads but is in
            // place before the cache registration on the next line.
            this._aid = aid;
            this.AddToServerObjectSubObjectCache(parent);
        }

        internal TableLocation(IObject parent, AssociationId aid, Session session) : base(session)
        {
            this.SetParent(parent, false, true);
            this._aid = aid;
            // No data contract here: IsLoaded is forced true without SetOid or
            // SetAsResourceObject, so the fields keep their defaults. A later LoadData is still
            // accepted unless the object is already a resource object, because the early-return
            // check needs both flags.
            this.IsLoaded = true;
            this.AddToServerObjectSubObjectCache(parent);
        }
        
        #endregion
        
		#region Load and reload
        
        /// <summary>
        /// Takes the base data type. If it is null or not a TableLocation contract, the as-cast
        /// yields null and the call does nothing, with no error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableLocation temp = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableLocation;
            if (temp != null)
            {
                this.LoadData(temp);
            }
        }

        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.TableLocation data)
        {
			// The whole load runs under LockObject, so two loads of the same instance cannot
			// interleave field writes with the IsLoaded changes.
			lock(this.LockObject)
            {
                // data is first dereferenced here, so a null argument throws
                // NullReferenceException before any state changes.
                Logger.DoLog("Loading TableLocation with OID: {0}", data.OID_Long);
                // Resource objects load once. After the first successful load, SetAsResourceObject
                // makes this check true, so later calls, for example through LoadDataFromBase,
                // leave the fields unchanged.
                if (this.IsLoaded && this.IsResourceObject) return;
                // IsLoaded stays false until the last step. If a cast or base.LoadData throws, the
                // lock is released and the object stays marked as not loaded.
                this.IsLoaded = false;
                // A negative OID is replaced by its mapped value when the session's MapOids has
                // one. For example, with MapOids[-3] = 517, a contract with OID -3 is stored as
                // 517, and the new value is also written back into the caller's data object. A
                // negative OID with no mapping is kept unchanged.
                if (data.OID_Long < 0 && this.SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
                }
				this.SetOid(data.OID_Long);

                // The enum casts from the contract integers do no range check. An integer with no
                // named member is stored as is and only shows up through the properties.
                this._fieldNumber                   = (TableLocationNumber)data.Number_Int;
				this._fieldMCTableType              = (MCTableType)data.MCTableType_Int;
                this._fieldStartTrack               = data.StartTrack;
                this._fieldEndTrack                 = data.EndTrack;
                this._fieldSubType                  = (TableLocationSubType)data.SubType_Int;
                this._fieldFixedAssembled           = data.FixedAssembled;
                this._fieldStationDeviceId          = data.StationDeviceId;
                // base.LoadData runs after this object's own fields are set and before the object
                // is flagged and cached.
                base.LoadData(data);

                // The object is marked as a resource object and cached under its final OID before
                // IsLoaded becomes true. Together with the early-return check above, this makes
                // every later LoadData call skip.
                this.SetAsResourceObject();
                this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);
                this.IsLoaded = true;
            }
        }

        /// <summary>
        /// Does nothing and makes no server call, so the fields keep the values from the last
        /// LoadData or Undo.
        /// </summary>
        public override void Reload()
        {            
        }		
		#endregion
		

		#region Properties

		/// <summary>
		/// Each property below has only a getter and returns its backing field as last written by
		/// LoadData or IUndo.Undo. Before loading, they return the field defaults.
		/// </summary>
		[DefaultValue(TableLocationNumber.Undefined)]
		[Documentation("Read-only.  A table can have more than one table location when different types of feeders are mounted upon it (e.g., Waffle Pack Changer/ tape feeders).")]
		
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public TableLocationNumber Number
		{
			get
			{
				return this._fieldNumber;
			}
		}
		
		[DefaultValue(MCTableType.Undefined)]
		[Documentation("Read-only.  Required for backward-compatibility with the Line Computer.")]
		
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public MCTableType MCTableType
		{
			get
			{
				return this._fieldMCTableType;
			}
		}
		
		/// <summary>
		/// StartTrack and EndTrack are both 0 until loaded, and are also 0 when the object was
		/// built without data.
		/// </summary>
		[DefaultValue(0)]
		[Documentation("Returns where first track feeder will begin (0 for empty).")]
		
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Int32 StartTrack
		{
			get
			{
				return this._fieldStartTrack;
			}
		}
		
		[DefaultValue(0)]
		[Documentation("Last track feeder will occupy (Returns '0' if empty).")]
		
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Int32 EndTrack
		{
			get
			{
				return this._fieldEndTrack;
			}
		}
		
		[DefaultValue(TableLocationSubType.Undefined)]
		[Documentation("Defines the sub type of a table location.")]
		
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public TableLocationSubType SubType
		{
			get
			{
				return this._fieldSubType;
			}
		}
		
		[DefaultValue(false)]
		[Documentation("Determines if the sub table is a fixed assembled one or a removable one like a change over table.")]
		
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Boolean FixedAssembled
		{
			get
			{
				return this._fieldFixedAssembled;
			}
		}
		
		[DefaultValue(0)]
		[Documentation("Id which is used by station software to identify this table location.")]
		
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public Int32 StationDeviceId
		{
			get
			{
				return this._fieldStationDeviceId;
			}
		}

		#endregion                    
        
#region Protected methods

    
        #region GetChannel
        /// <summary>
        /// Each call asks SessionManager for an ITableLocation channel bound to this object's
        /// SessionInstance, keyed by the interface name string; the object stores nothing.
        /// </summary>
        private ITableLocation GetChannel()
        {
            return SessionManager.GetChannel<ITableLocation>("ITableLocation", this.SessionInstance);
        }

        #endregion GetChannel        
        
        #region IProxy
        /// <summary>
        /// Explicit IProxy implementation: a caller holding the object as IProxy gets the channel
        /// typed as object and must cast it back to ITableLocation.
        /// </summary>
        object IProxy.GetProxy()
        {
            return this.GetChannel();
        }
        #endregion
        
        #region FindObject
        /// <summary>
        /// The Int32 overload widens the OID to Int64, which loses nothing, and forwards. Every
        /// obsolete Int32 overload below follows the same pattern.
        /// </summary>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(Int32 nOid)
        {
            return this.FindObject((Int64)nOid);
        }
        
        /// <summary>
        /// Wraps InternalFindObject. The start message is logged only at debug level; an exception
        /// is logged as an error and rethrown with throw; which keeps its stack trace. The finally
        /// block logs the outcome at any log level. When InternalFindObject throws, objReturn is
        /// still null, so a "did not find" line is also logged before the exception propagates.
        /// </summary>
        public override IObject FindObject(Int64 nOid)
        {
            IObject objReturn = null;
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting TableLocation[{1}]:FindObject({0})", nOid, this.OID_Long);
			}
            try
            {
                objReturn = this.InternalFindObject( nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TableLocation.FindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (objReturn != null)
                {
                    Logger.DoLog("TableLocation[{2}].FindObject({0}) found object type: {1}", nOid, objReturn.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("TableLocation[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return objReturn;
        }
        #endregion FindObject
		
        #region FindObjectDeep
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(Int32 nOid)
        {
            return this.FindObjectDeep((Int64)nOid);
        }
        

        /// <summary>
        /// Has the same wrapper shape as FindObject, around InternalFindObjectDeep, including the
        /// not-found log line when an exception escapes.
        /// </summary>
        public override IObject FindObjectDeep(Int64 nOid)
        {
            IObject objReturn = null;
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting TableLocation[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
			}
            try
            {
                objReturn = this.InternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TableLocation.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (objReturn != null)
                {
                    Logger.DoLog("TableLocation[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objReturn.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("TableLocation[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
                }
            }
            return objReturn;
        }
        #endregion FindObjectDeep
		
        #region GetChildServerObjects
        public override void GetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            // The null check sits outside the try, so a null dictionary throws
            // ArgumentNullException without the error log and without reaching the finally block,
            // which reads dictServerObjects.Count.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }            
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting TableLocation[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
			}
            try
            {
                this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TableLocation.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                // The logged count is the size of the whole dictionary, including entries the
                // caller added earlier. InternalGetChildServerObjects adds nothing here, so it
                // equals the count passed in.
                Logger.DoLog("TableLocation[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
            }
        }
        #endregion GetChildServerObjects
		
        #region GetChildSubObjects
        /// <summary>
        /// Unlike the other wrappers, a successful call logs nothing; only an exception is logged,
        /// and then rethrown.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }
            // no logging because it is called quite often
            try
            {
                this.InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TableLocation.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion GetChildSubObjects
         
        #region FindServerObject
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            return this.FindServerObject((Int64)nServerObjectId);
        }
        
        /// <summary>
        /// Wraps InternalFindServerObject with the same debug start log, error log with rethrow,
        /// and unconditional outcome log as FindObject.
        /// </summary>
        public override IObject FindServerObject(Int64 nServerObjectId)
        {
            IObject returnObject = null;
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting TableLocation[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			}
            try
            {
                returnObject = this.InternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TableLocation.FindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                if (returnObject != null)
                {
                    Logger.DoLog("TableLocation[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnObject.GetType().Name, this.OID_Long);
                }
                else
                {
                    Logger.DoLog("TableLocation[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
                }
            }
            return returnObject;
        }
        #endregion FindServerObject
    
        #region IsReferencedInHierarchy
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return this.IsReferencedInHierarchy((Int64)nOid);
        }
        
        /// <summary>
        /// The finally block logs the returned Boolean. After an exception it logs false, the
        /// initial value, before the exception is rethrown.
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            Boolean blnReturn = false;
			if(Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting TableLocation[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
			}
            try
            {
                blnReturn = this.InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TableLocation.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
            finally
            {
                Logger.DoLog("TableLocation[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, blnReturn, this.OID_Long);
            }
            return blnReturn;
        }
        #endregion IsReferencedInHierarchy
#endregion Protected methods
        

#region Interface IUndo
        /// <summary>
        /// Swaps rather than sets: the stored value goes into the field, and the field's previous
        /// value is written back into the UndoProperty, so applying the same operation again
        /// reverses it. For example, with StartTrack 4 and a stored value of 2, StartTrack becomes
        /// 2 and the property then holds 4.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is read; this method ignores any further
            // entries.
            UndoProperty undoProp = operation[0];
            PropertyId propId = undoProp.Id;
            Object value = undoProp.Value;
            switch (propId)
            {                
				
		case PropertyId.TableLocation_Number:
        // The log text is built by string concatenation on every undo, at any log level. It
        // records the current field value before the swap and the value being restored.
        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + this._fieldNumber.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
        object numberTemp = this._fieldNumber;
        // The cast unboxes the stored object. A null value throws NullReferenceException before
        // the field changes.
        this._fieldNumber = (TableLocationNumber)value;
        value = numberTemp;            
		break;
		
		case PropertyId.TableLocation_MCTableType:
        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + this._fieldMCTableType.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
        object mCTableTypeTemp = this._fieldMCTableType;
        this._fieldMCTableType = (MCTableType)value;
        value = mCTableTypeTemp;            
		break;
		
		case PropertyId.TableLocation_StartTrack:
        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + this._fieldStartTrack.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
        object startTrackTemp = this._fieldStartTrack;
        // Unboxing needs a boxed Int32: a null value throws NullReferenceException, and a boxed
        // Int64 throws InvalidCastException. In both cases the field keeps its value.
        this._fieldStartTrack = (Int32)value;
        value = startTrackTemp;            
		break;
		
		case PropertyId.TableLocation_EndTrack:
        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + this._fieldEndTrack.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
        object endTrackTemp = this._fieldEndTrack;
        this._fieldEndTrack = (Int32)value;
        value = endTrackTemp;            
		break;
		
		case PropertyId.TableLocation_SubType:
        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + this._fieldSubType.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
        object subTypeTemp = this._fieldSubType;
        this._fieldSubType = (TableLocationSubType)value;
        value = subTypeTemp;            
		break;
		
		case PropertyId.TableLocation_FixedAssembled:
        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + this._fieldFixedAssembled.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
        object fixedAssembledTemp = this._fieldFixedAssembled;
        // The same unboxing rule applies here: the stored value must be a boxed Boolean, or the
        // cast throws and the field stays unchanged.
        this._fieldFixedAssembled = (Boolean)value;
        value = fixedAssembledTemp;            
		break;
		
		case PropertyId.TableLocation_StationDeviceId:
        Logger.DoLog("Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propId.ToString() + "] Value ] [" + this._fieldStationDeviceId.ToString() + "] Orig Value = [" + (value != null ? value.ToString() : null) + "].", "Undo");
        object stationDeviceIdTemp = this._fieldStationDeviceId;
        this._fieldStationDeviceId = (Int32)value;
        value = stationDeviceIdTemp;            
		break;
		
                default:
                    // Property ids not listed above go to OnCustomUndo, and its return value is
                    // written back just like the swapped values.
                    value = OnCustomUndo(propId, value);
                    break;
            }
            // This write-back happens for every branch, including the custom one. If a cast above
            // throws, it is skipped and the UndoProperty keeps its original value.
            undoProp.Value = value;            
        }
#endregion Interface IUndo                            

#region Partial methods
        #region InternalFindObject
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(Int32 nOid)
        {
            return this.InternalFindObject((Int64)nOid);
        }
        
        /// <summary>
        /// Returns this object when the OID matches, without calling the OnInternalFindObject hook;
        /// otherwise it returns the hook's result. Exceptions from the hook are logged as errors
        /// and rethrown.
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
            catch (Exception exception)
            {
                Logger.DoLog("TableLocation.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion InternalFindObject
        
        #region InternalFindObjectDeep
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            return this.InternalFindObjectDeep((Int64)nOid);
        }
        
        /// <summary>
        /// Checks its own OID first in the same way, then defers to OnInternalFindObjectDeep.
        /// </summary>
        public override IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return this;
                }
                return this.OnInternalFindObjectDeep(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TableLocation.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion InternalFindObjectDeep
        
        #region InternalFindServerObject
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return this.InternalFindServerObject((Int64)nServerObjectId);
        }
        
        /// <summary>
        /// There is no own-OID check here, unlike InternalFindObject: the lookup goes straight to
        /// the hook, and this method does not itself return this object.
        /// </summary>
        public override IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                return this.OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TableLocation.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion InternalFindServerObject
        
        #region InternalGetChildServerObjects
        
        /// <summary>
        /// Adds nothing to the dictionary, so for this class GetChildServerObjects only logs and
        /// leaves the caller's entries as they were.
        /// </summary>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, System.Collections.Generic.Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {        
        }
        #endregion InternalGetChildServerObjects
        
        #region InternalGetChildSubObjects
        
        /// <summary>
        /// Adds nothing to the list; this class reports no child sub-objects of its own.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<IObject> childObjects)
        {        
        }
        #endregion InternalGetChildSubObjects

        #region InternalIsReferencedInHierarchy
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return this.InternalIsReferencedInHierarchy((Int64)nOid);
        }
        
        /// <summary>
        /// Returns true for its own OID without calling the hook; otherwise it returns the hook's
        /// answer, with exceptions logged and rethrown.
        /// </summary>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                if (this.OID_Long == nOid)
                {
                    return true;
                }
                return this.OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exception)
            {
                Logger.DoLog("TableLocation.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exception);
                throw;
            }
        }
        #endregion InternalIsReferencedInHierarchy        
#endregion Partial methods
    }
    
}

/*
 * Holds one pickup offset's values as a serializable, read-only proxy: three pack tolerances,
 * three component location coordinates and an angle, all copied from a contract data object. Each
 * constructor attaches the object to its parent and registers it in the parent's sub-object cache;
 * the constructors that receive data load it first. LoadData runs under LockObject, remaps a
 * negative OID through the session's MapOids, copies the scalars, marks the object as a resource
 * object and registers it in the session's static non-server cache. Within this class, the private
 * fields are written only by LoadData and IUndo.Undo, and Undo swaps a stored value with the
 * current one. The public lookup and hierarchy methods wrap their Internal counterparts with
 * logging and rethrow; those counterparts test the object's own OID first and otherwise defer to
 * the On hook methods.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;

using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Geometry;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Messaging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Specialized;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.Geometry;
using Cyretix.As.Oib.SiplacePro.Proxy.Connection;
using Cyretix.As.Oib.SiplacePro.Proxy.Resources;
using Cyretix.As.Oib.SiplacePro.Proxy.Types.Exceptions;

using Proxy  = Cyretix.As.Oib.SiplacePro.Proxy;
using Arch   = Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using BizObj = Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects;

using Cyretix.As.Oib.Common.Localization;
using Cyretix.As.Oib.Common.Proxy.Exceptions;
using Cyretix.As.Oib.Common.Proxy.Logging;

using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Data;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using CD = Cyretix.As.Oib.SiplacePro.Contracts.Data;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Because the class implements IDeserializationCallback, a deserialized instance binds itself
	/// to a session again and re-registers in its cache; see OnDeserialization below.
	/// </summary>
	[Serializable]
	public sealed class PickupOffset : Arch.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Fields
	#region Private Scalar Fields
		/// <summary>
		/// Each tolerance starts at 0.001, the same value as the DefaultValue and the RangeValue
		/// lower bound on its property. An instance built without data keeps these initial values.
		/// </summary>
		private Double _fieldPackXTolerance = 0.001;
		private Double _fieldPackYTolerance = 0.001;
		private Double _fieldPackAngleTolerance = 0.001;
		/// <summary>
		/// The location coordinates and the angle start at zero, which matches the DefaultValue(0)
		/// on their properties.
		/// </summary>
		private Double _fieldComponentLocationX = 0;
		private Double _fieldComponentLocationY = 0;
		private Double _fieldComponentLocationZ = 0;
		private Double _fieldAngle = 0;
	#endregion

		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Constructor
		/// </summary>
		internal PickupOffset()
		{
		}
		
		/// <summary>
		/// Standard Server Object with Parent and Loaded data
		/// </summary>
		internal PickupOffset(CD.Business.Objects.PickupOffset data, IObject parent, Session session)
			: base(session)
		{
		    // The parent is attached before any data is loaded, and the same parent is passed to
		    // the cache registration at the end of the constructor.
		    SetParent(parent, false, true);

			// LoadData sets the OID, possibly remapped, copies the scalar fields and leaves
			// IsLoaded true once it finishes.
			LoadData(data);
			
			// The parent's sub-object cache registration comes last, after LoadData has assigned
			// the OID.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Standard Server Object with Parent and Not Loaded data
		/// </summary>
		internal PickupOffset(IObject parent, Proxy.Types.AssociationId aid, Session session)
			: base(session)
		{
		    // No data object is read in this constructor, so every scalar field keeps its initial
		    // value.
		    SetParent(parent, false, true);

			_aid	 = aid;
			// IsLoaded becomes true even though no data was loaded. A later LoadData call still
			// proceeds unless IsResourceObject is also true, because its early return needs both
			// flags.
			IsLoaded = true;
			
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Standard Server Object with Parent, Loaded Data and Predefined Association Id
		/// </summary>
		internal PickupOffset(CD.Business.Objects.PickupOffset data, IObject parent, Proxy.Types.AssociationId aid, Session session)
			: base(session)
		{
		    SetParent(parent, false, true);

		    LoadData(data);
			// The association id is assigned after LoadData has run, so the value passed in is the
			// last write to _aid in this constructor.
			_aid	 = aid;
			
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion //Constructors

		/// <summary>
		/// Load all data for this object.
		/// </summary>
		/// <param name="data"></param>
		override internal void LoadDataFromBase(CD.Architecture.BaseClasses.ObjectBase data)
		{			
			// The as-cast gives null for any other contract type, and in that case the method does
			// nothing.
			CD.Business.Objects.PickupOffset resourceObject = data as CD.Business.Objects.PickupOffset;
			
			if (resourceObject != null)
			{
				LoadData(resourceObject);
			}
		}

		/// <summary>
		/// Load all data for this object.
		/// </summary>
		/// <param name="data"></param>
		internal void LoadData(CD.Business.Objects.PickupOffset data)
		{
			// Holding LockObject keeps one load's early-return check, field copies and IsLoaded
			// changes from interleaving with any other call that takes the same lock.
			lock (LockObject)
			{
				// data.OID is read here, so a null data argument throws before any field or flag
				// changes; the lock is released as the exception leaves.
				Logger.DoLog("Loading PickupOffset with OID: {0}", data.OID);
				
				// Once an object is both loaded and marked as a resource object, every later load
				// is skipped. An object that is loaded but not yet a resource object is loaded
				// again.
				if (IsLoaded && IsResourceObject) // Allow object to reload if startup, with no resources.
					return;
				
				// IsLoaded stays false until the end, so if an exception occurs partway through
				// the copy the object is left marked not loaded.
				IsLoaded = false;

				//
				// Object Id adjustments
				//
				if (data.OID < 0)
				{
					if (SessionInstance.MapOids.ContainsKey(data.OID))
					{
						data.OID = SessionInstance.MapOids[data.OID];
					}
				}

				// The OID is set before anything else, because the cache registration at the end
				// of this method uses it as its key.
				SetOid(data.OID);
				//
				// Set Scalar Fields
				//
			    _fieldPackXTolerance = data.PackXTolerance;
			    _fieldPackYTolerance = data.PackYTolerance;
			    _fieldPackAngleTolerance = data.PackAngleTolerance;
			    _fieldComponentLocationX = data.ComponentLocationX;
			    _fieldComponentLocationY = data.ComponentLocationY;
			    _fieldComponentLocationZ = data.ComponentLocationZ;
			    _fieldAngle = data.Angle;

			    // The base class load runs after this class's own fields have been copied.
			    base.LoadData(data);

				// After this call, IsResourceObject together with IsLoaded makes every further
				// LoadData return at its early check.
				SetAsResourceObject();
				
				// The object is registered in the session's static non-server cache under its
				// final, possibly remapped OID, and only then is it flagged as loaded.
				SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				IsLoaded = true;
			}
		}

		/// <summary>
		/// Contractual interface sunset by Reload() in the future - use Reload() instead; no-op stub method remains to support original IObject contract.
		/// </summary>
		public override void Reload()
		{
			// no-op
		}

		#region Scalar Properties

		/// <summary>
		/// There is no setter, so the value changes only through LoadData or Undo. The RangeValue
		/// of 0.001 to 350 is metadata and is not enforced in this class.
		/// </summary>
		[RangeValue(	0.001, 350 )][DefaultValue(0.001)][Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision " +
		                      "system along the x axis.")][Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public Double			PackXTolerance
		{
			get { return _fieldPackXTolerance; }
		}

        [RangeValue(0.001, 350)][DefaultValue(0.001)][Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Maximum acceptable deviation (in mm) a component in a reserve is permitted by the vision " +
                                                                                                                          "system along the Y axis.")][Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public Double			PackYTolerance
		{
			get { return _fieldPackYTolerance; }
		}

        /// <summary>
        /// This tolerance's range is 0.001 to 35, and its unit is degrees, unlike Angle, which
        /// holds radians.
        /// </summary>
        [RangeValue(0.001, 35)][DefaultValue(0.001)][Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Acceptable angle deviation (in degrees) a component in a reserve is " +
                                                                                                                      "permitted by the vision system. Note: This is the only angle property that " +
                                                                                                                      "works with degrees rather than radians.")][Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public Double			PackAngleTolerance
		{
			get { return _fieldPackAngleTolerance; }
		}

		[RangeValue(	-999.999, 999.999 )][DefaultValue(0)][Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("X position of component in a reserve.  By setting this property to 1.0, " +
		                             "for example, ensures a component will be picked up 1 mm to the right of its " +
		                             "nominal position.")][Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public Double			ComponentLocationX
		{
			get { return _fieldComponentLocationX; }
		}

		[RangeValue(	-999.999, 999.999 )][DefaultValue(0)][Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Y position of component in a reserve.  By setting this property to 1.0, " +
		                             "for example, ensures a component will be picked up 1 mm in front of its nominal " +
		                             "position.")][Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public Double			ComponentLocationY
		{
			get { return _fieldComponentLocationY; }
		}

		[RangeValue(	-999.999, 999.999 )][DefaultValue(0)][Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Z position of component in a reserve.  By setting this property to 1.0, " +
		                             "for example, ensures a component will be picked up 1 mm in front of its nominal " +
		                             "position.")][Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public Double			ComponentLocationZ
		{
			get { return _fieldComponentLocationZ; }
		}

		/// <summary>
		/// Angle has no RangeValue attribute, so unlike the other scalars no bounds are declared
		/// for it.
		/// </summary>
		[DefaultValue(0)][Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Angle of rotated component in the feeder (rad), as expressed in " +
		                      "radians for offset purposes.")][Model(true)]
		[PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
		public Double			Angle
		{
			get { return _fieldAngle; }
		}

		[Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Assign the angle of rotation (degrees)")]
		[DefaultValue(0.0)]
		public double AngleDegrees
		{
			// The value is computed on every read by scaling Angle with Globals.RADTODEG; it has
			// no field and no setter, so undoing PickupOffset_Angle changes this value as well.
			get { return (Globals.RADTODEG * Angle); }
		}


		#endregion

        /// <summary>
        /// The session comes from Session.InitializingSessionForDeserialization. The object
        /// re-enters the static cache only when that session is non-null and the object was already
        /// a resource object, and its parents are restored afterwards in every case.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(Object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            SetParentsAfterDeserialization();
        }

        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IPickupOffset GetChannel()
        {
            // A channel is requested on each call, keyed by the "IPickupOffset" name and the
            // current SessionInstance.
            return SessionManager.GetChannel<IPickupOffset>("IPickupOffset", SessionInstance);
        }

        object IProxy.GetProxy()
        {
            // GetProxy returns the service channel, not this object.
            return GetChannel();
        }


        #region Public Methods

        /// <summary>
        /// AnID Wrapper, to prevent any uninitialized object from being returned.
        /// When invoked by an object this is an object Id,
        /// when invoked by a resource this is an object instance Id.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        public override Arch.Interfaces.IObject FindObject(int nOid)
        {
            // result starts as null, so if the inner call throws, the finally block logs the
            // not-found message before the exception is rethrown.
            Arch.Interfaces.IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PickupOffset[{1}]:FindObject({0})", nOid, OID);
            }

            try
            {
                result = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PickupOffset.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                // A bare throw rethrows the exception with its original stack trace after the
                // error has been logged.
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("PickupOffset[{2}].FindObject({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("PickupOffset[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }

            return result;
        }

        /// <summary>
        /// FindObjectDeep stub method - returns 'this' object if instance/object is a match, else FindObjectDeep is invoked on contained objects.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            // This follows the same pattern as FindObject, wrapped around InternalFindObjectDeep,
            // so an exception is likewise logged as not found before it propagates.
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PickupOffset[{1}]:FindObjectDeep({0})", nOid, OID);
            }

            try
            {
                result = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PickupOffset.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("PickupOffset[{2}].FindObjectDeep({0}) found object type: {1}", nOid, result.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("PickupOffset[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }

            return result;
        }

        /// <summary>
        /// Iterate through all child server objects and build Dictionary of objects that are within this object's hierarchy. This method
        /// is an internal helper function for DeleteObject().
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Arch.BaseClasses.ServerObjectBase,int> dictServerObjects)
        {
            // The null check sits outside the try because the finally block reads
            // dictServerObjects.Count and would otherwise throw on a null argument.
            if (dictServerObjects == null)
                throw new System.ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PickupOffset[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }

            try
            {
                // InternalGetChildServerObjects has an empty body in this class, so the count
                // logged afterwards is simply the number of entries the caller passed in.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PickupOffset.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("PickupOffset[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// GetChildSubObjects method - returns a list of child sub-objects within the pickup offset, to be used for locating mandatory parent objects during the creation process.
        /// </summary>
        /// <param name="childObjects"></param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new System.ArgumentNullException("childObjects");

            try
            {
                // InternalGetChildSubObjects has an empty body here, so the caller's list comes
                // back unchanged.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PickupOffset.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// FindServerObject stub method 
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject result = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PickupOffset[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }

            try
            {
                // Unlike the other lookups, this one does not compare the id with the object's own
                // OID; the result comes only from OnInternalFindServerObject.
                result = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PickupOffset.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (result != null)
                {
                    Logger.DoLog("PickupOffset[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, result.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("PickupOffset[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }

            return result;
        }

        /// <summary>
        /// The IsReferencedInHierarchy method checks to see if the object id is within the hierarchy of this PickupOffset
        /// </summary>
        /// <param name="nOid"></param>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            // bResult stays false if the inner call throws, so the finally block logs false before
            // the exception is rethrown.
            bool bResult = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting PickupOffset[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }

            try
            {
                bResult = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PickupOffset.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("PickupOffset[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bResult, OID);
            }

            return bResult;
        }

        #endregion

        #region Undo/Rollback Methods
        void IUndo.Undo(UndoOperation operation)
        {
            // Only operation[0] is read, so an operation carrying several properties has just its
            // first property applied here.
            UndoProperty undoProperty = operation[0];

            Proxy.Types.PropertyId propertyId = undoProperty.Id;
        	Object        value  = undoProperty.Value;

        	// Every known case swaps values: the current field is saved, the field takes the
        	// stored value, and after the switch the saved value is written back into
        	// undoProperty. For example, with PackXTolerance at 0.5 and 0.2 stored, the field
        	// becomes 0.2 and 0.5 is stored, so applying the same operation again restores 0.5.
        	switch (propertyId)
			{
				case Proxy.Types.PropertyId.PickupOffset_PackXTolerance:	
					Logger.DoLog("Object [" + ObjectTypeName +
					                  "] OID [" + OID +
					                  "] PropertyId [" + propertyId +
					                  "] Value ] [" + _fieldPackXTolerance +
					                  "] Orig Value = [" + value + "].", "Undo");
        			Double PackXTolerance_val = _fieldPackXTolerance;
        			// The unboxing cast throws InvalidCastException unless value is a boxed
        			// Double, for instance a boxed Int32. It throws before the field is assigned,
        			// so the field keeps its current value.
        			_fieldPackXTolerance = (Double)value;
					value = PackXTolerance_val;
					break;
				case Proxy.Types.PropertyId.PickupOffset_PackYTolerance:	
					Logger.DoLog("Object [" + ObjectTypeName +
					                  "] OID [" + OID +
					                  "] PropertyId [" + propertyId +
					                  "] Value ] [" + _fieldPackYTolerance +
					                  "] Orig Value = [" + value + "].", "Undo");
        			Double PackYTolerance_val = _fieldPackYTolerance;
        			_fieldPackYTolerance = (Double)value;
					value = PackYTolerance_val;
					break;
				case Proxy.Types.PropertyId.PickupOffset_PackAngleTolerance:	
					Logger.DoLog("Object [" + ObjectTypeName +
					                  "] OID [" + OID +
					                  "] PropertyId [" + propertyId +
					                  "] Value ] [" + _fieldPackAngleTolerance +
					                  "] Orig Value = [" + value + "].", "Undo");
        			Double PackAngleTolerance_val = _fieldPackAngleTolerance;
        			_fieldPackAngleTolerance = (Double)value;
					value = PackAngleTolerance_val;
					break;
				case Proxy.Types.PropertyId.PickupOffset_ComponentLocationX:	
					Logger.DoLog("Object [" + ObjectTypeName +
					                  "] OID [" + OID +
					                  "] PropertyId [" + propertyId +
					                  "] Value ] [" + _fieldComponentLocationX +
					                  "] Orig Value = [" + value + "].", "Undo");
        			Double ComponentLocationX_val = _fieldComponentLocationX;
        			_fieldComponentLocationX = (Double)value;
					value = ComponentLocationX_val;
					break;
				case Proxy.Types.PropertyId.PickupOffset_ComponentLocationY:	
					Logger.DoLog("Object [" + ObjectTypeName +
					                  "] OID [" + OID +
					                  "] PropertyId [" + propertyId +
					                  "] Value ] [" + _fieldComponentLocationY +
					                  "] Orig Value = [" + value + "].", "Undo");
        			Double ComponentLocationY_val = _fieldComponentLocationY;
        			_fieldComponentLocationY = (Double)value;
					value = ComponentLocationY_val;
					break;
				case Proxy.Types.PropertyId.PickupOffset_ComponentLocationZ:	
					Logger.DoLog("Object [" + ObjectTypeName +
					                  "] OID [" + OID +
					                  "] PropertyId [" + propertyId +
					                  "] Value ] [" + _fieldComponentLocationZ +
					                  "] Orig Value = [" + value + "].", "Undo");
        			Double ComponentLocationZ_val = _fieldComponentLocationZ;
        			_fieldComponentLocationZ = (Double)value;
					value = ComponentLocationZ_val;
					break;
				case Proxy.Types.PropertyId.PickupOffset_Angle:	
					Logger.DoLog("Object [" + ObjectTypeName +
					                  "] OID [" + OID +
					                  "] PropertyId [" + propertyId +
					                  "] Value ] [" + _fieldAngle +
					                  "] Orig Value = [" + value + "].", "Undo");
        			Double Angle_val = _fieldAngle;
        			_fieldAngle = (Double)value;
					value = Angle_val;
					break;
				default:
					// Property ids not handled above go to OnCustomUndo, and whatever it returns
					// is stored back into the undo property.
					value = OnCustomUndo(propertyId, value);
					break;
			}
			

        	// Now Update the value
			undoProperty.Value = value;
			
		} 
		#endregion

        #region Internal Methods (Exposed on IObject interface)

        /// <summary>
        /// AnID Wrapper, to prevent any uninitialized object from being returned.
        /// When invoked by an object this is an object Id,
        /// when invoked by a resource this is an object instance Id.
        /// </summary>
        /// <param name="nOid"></param>
        /// <returns></returns>
        override public Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            try
            {
                // A match on the object's own OID returns this object; any other id is left to
                // OnInternalFindObject, whose result may be null.
                if(OID == nOid)
                {
                	return this;
                }

                Arch.Interfaces.IObject result = null;

                // Some objects exist outside the Object Graph
                result = OnInternalFindObject(nOid);

                return result;
             }
            catch (Exception ex)
            {
                Logger.DoLog("PickupOffset.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// FindObjectDeep stub method - returns 'this' object if instance/object is a match, else FindObjectDeep is invoked on contained objects.
        /// </summary>
        override public Arch.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            // This uses the same own-OID test as InternalFindObject, but a miss is handed to
            // OnInternalFindObjectDeep.
            try
            
            {
                Arch.Interfaces.IObject result = null;

            	if (OID == nOid)
				{
					return this;
				}
				else
                {
	                result = OnInternalFindObjectDeep(nOid);
				}

                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PickupOffset.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// FindServerObject stub method 
        /// </summary>
        override public Arch.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                Arch.Interfaces.IObject result = null;

                // The result is exactly what the hook returns; exceptions from it are logged and
                // rethrown.
                result = OnInternalFindServerObject(nServerObjectId);

                return result;
            }
            catch (Exception ex)
            {
                Logger.DoLog("PickupOffset.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// InternalGetChildServerObjects method
        /// </summary>
        /// <param name="dictServerObjects"></param>
        override public void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, System.Collections.Generic.Dictionary<Arch.BaseClasses.ServerObjectBase,int> dictServerObjects)
        {
        }

        /// <summary>
        /// InternalGetChildSubObjects method - returns a list of child sub-objects within the PickupOffset, to be used for locating mandatory parent objects during the creation process.
        /// </summary>
        /// <param name="childObjects"></param>
        override public void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }

        /// <summary>
        /// The InternalIsReferencedInHierarchy method checks to see if the object id is within the hierarchy of this PickupOffset
        /// </summary>
        /// <param name="nOid"></param>
        override public Boolean InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
				// The object counts as referenced when the id is its own OID; otherwise the answer
				// comes from OnInternalIsReferencedInHierarchy.
				if(OID == nOid)
				{
					return true;
				}
				
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("PickupOffset.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        #endregion
	}
}

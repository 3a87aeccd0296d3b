/*
 * Client-side proxy for a camera fixed in a station. It is filled from a data contract, never
 * reloaded from the server, and registered in the session's static non-server cache. LoadData
 * copies the OID, the SubID and a coupler to the camera type, then rebuilds the CameraPositions
 * list from the contained position data. Type turns the coupler into a CameraType object on first
 * use, and the obsolete Angle and Offset properties read only the first camera position. The
 * public find and hierarchy methods wrap their Internal counterparts with logging; those check
 * this object, the type and the positions list, then fall back to base-class hooks.
 */
#pragma warning disable CS1591
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.ComponentModel;
	using System.Collections.Generic;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;

	[Serializable()]
	public sealed class StaticCamera : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Architecture.Interfaces.IProxy, IUndo
	{
		/// <summary>
		/// Coupler that holds only the OID of the camera type. LoadData fills it from
		/// data.Type_Long, and Type, InternalFindObjectDeep and InternalFindServerObject turn it
		/// into the _fieldType object on demand.
		/// </summary>
		private readonly Architecture.Objects.Coupler _fieldTypeId = new Architecture.Objects.Coupler();

		#region Constructors...

		/// <summary>
		/// Leaves all fields unset, so _fieldCameraPositions stays null until LoadData runs, and
		/// the obsolete offset and angle getters return 0.0 until then.
		/// </summary>
		internal StaticCamera()
		{
		}

		/// <summary>
		/// The order is parent first, then data, then registration with the parent's sub-object
		/// cache. The object that registration sees therefore already carries the OID and fields
		/// from LoadData.
		/// </summary>
		internal StaticCamera(Contracts.Data.Business.Objects.StaticCamera data, IObject parent, Session session) : base(session)
		{
			this.SetParent(parent, false, true);
			this.LoadData(data);
			this.AddToServerObjectSubObjectCache(parent);
		}

		// Constructor used by cache manager.
		internal StaticCamera(IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session) : base(session)
		{
			// No data contract is loaded here, yet IsLoaded is forced to true with only the
			// association id. _fieldCameraPositions remains null, so CameraPositions returns null
			// and the obsolete Angle and Offset getters fall back to 0.0.
			this.SetParent(parent, false, true);
			this._aid = aid;
			this.IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}

		// Constructor used by factory methods.
		internal StaticCamera(Contracts.Data.Business.Objects.StaticCamera data, IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Session session) : base(session)
		{
			// Same sequence as the data constructor, but the association id is recorded after
			// LoadData has run.
			this.SetParent(parent, false, true);
			this.LoadData(data);
			this._aid = aid;
			this.AddToServerObjectSubObjectCache(parent);
		}

		#endregion

		// Support method for the LoadData() method.  This method will cast to the
		// type of daata associated with this object and correctly handle the load
		// process.  The work is largely delegated to the LoadData(data) method
		// which is type specific.
		internal override void LoadDataFromBase (Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// If the data is of any other contract type, `as` yields null and the call returns
			// without loading anything or reporting an error.
			Contracts.Data.Business.Objects.StaticCamera type = data as Contracts.Data.Business.Objects.StaticCamera;
			if (null != type)
			{
				LoadData(type);
			}
		}

		// LoadData method to set all fields to appropriate values.
		internal void LoadData(Contracts.Data.Business.Objects.StaticCamera data)
		{
			// Locking on LockObject keeps two loads of the same proxy from interleaving. Without
			// it, the IsLoaded flag and the rebuilt positions list could be read half-written.
			lock (LockObject)
			{
                // The log line is written even when the early return below skips the load.
                Logger.DoLog("Loading StaticCamera with OID: {0}", data.OID_Long);
				// If a resource object is already real, then don't bother,
				// jet back out.
				if (IsLoaded && IsResourceObject)
					return;
				// Helps IObjectWithChildren to determine if all data loaded or not.
				IsLoaded = false;
				
                // The session's MapOids table is consulted only for negative OIDs, and the data
                // contract itself is rewritten before SetOid. For example, if MapOids maps -5 to
                // 1200, the object is stored and cached under 1200. A negative OID with no entry
                // in the map is kept as it is.
                if ((data.OID_Long < 0) && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

				SetOid (data.OID_Long);

				_fieldSubID = data.SubID;

				base.LoadData(data);

				this.SetAsResourceObject();
						
				// Add object to cache.
				SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);

                // Initialize facet/references to sub-objects/couplers.
                _fieldTypeId.SetOID(data.Type_Long, SessionInstance);
                // Clearing the cached type makes the next Type access resolve again from the
                // coupler just set. Without this, a reload that changes Type_Long would keep
                // returning the old CameraType.
                _fieldType = null;
                // Each load replaces the list with a new one, so positions are rebuilt and never
                // merged with earlier ones. If data.CameraPositions is null, the property ends up
                // as an empty list rather than null.
                _fieldCameraPositions = new ListProxy<CameraPosition>(SessionInstance, this, false, false);

                if (null != data.CameraPositions)
                {
                    foreach (Contracts.Data.Business.Objects.CameraPosition cameraPositionData in data.CameraPositions)
                    {
                        // Positions are appended in the order of the data contract. This order
                        // matters because the obsolete Angle and Offset getters read only index 0.
                        CameraPosition cameraPosition = ObjectInstanceHelper.GetOrCreateStaticNonserver<Contracts.Data.Business.Objects.CameraPosition, CameraPosition>(SessionInstance, cameraPositionData, _fieldCameraPositions);
                        _fieldCameraPositions.AddInternal(cameraPosition, -1);
                    }
                }
				// IsLoaded becomes true only after every position has been added. If an exception
				// escapes the loop, it stays false, as set above.
				IsLoaded = true;
			}
		}

		// This className will NOT get data from the server;  so this is basically a no-op.
		public override void Reload()
		{
		}

		#region Properties exposed to Client...

		// Use Type object property to maintain a connection to a 'type' object, which generally defined phyical attributes of an object (e.g., IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).

		[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[System.ComponentModel.DefaultValue(null)]
		[Documentation("Use Type object property to maintain a connection to a 'type' object, which generally defined phyical attributes of an object (e.g., IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraType Type
		{
			// Resolves the coupler at most once per load and caches the result in _fieldType.
			// While the coupler is not loaded, the getter returns null and tries again on every
			// access.
			get
			{
				// If already created off of the field, then use it.
				if (null != _fieldType)
					return _fieldType;

				// If the coupler is loaded, then use it to create the object.
				// If we don't have a coupler, then we don't have an object, plain and simple.
				if (_fieldTypeId.IsLoaded)
					_fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<CameraType>(SessionInstance, _fieldTypeId);

				// Return what we have with no doubt.
				return _fieldType;
			}
		}

		/// <summary>
		/// Cache for the Type object. LoadData resets it to null, and the getter and the two find
		/// methods that resolve the coupler fill it in.
		/// </summary>
		private CameraType _fieldType;

		// For internal use.  Used when working with restrictions, which store information about
		// interoperability relationships between equipment (e.g., which TableTypes are allowed for
		// each StationType). Read only.


		[System.ComponentModel.DefaultValue(0)]
		[Documentation("For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int SubID
		{
			// Read-only; the value changes only when LoadData copies data.SubID.
			get
			{
				return _fieldSubID;
			}
		}

		private int _fieldSubID;

		// Contains the different positions of a camera in station. The position depends on the selected
		// static table in the setup, where the index in this collection is selected.


		[System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[Documentation("Contains the different positions of a camera in station. The position depends on the selected static table in the setup, where the index in this collection is selected.")]
		[Model(true)]
		[CollectionType("CameraPosition", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.StaticObject)]
		[PropertyStereoType(PropertyType.Collection)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraPosition> CameraPositions
		{
			// Returns null until LoadData has run. After a load it is never null, though it may be
			// empty.
			get
			{
				return _fieldCameraPositions;
			}
		}

		/// <summary>
		/// Assigned only in LoadData, each time with a new ListProxy.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.CameraPosition> _fieldCameraPositions = null;


		[Obsolete("For SIPLACE Pro 17.0 and higher, please use the Property CameraPositions and their Properties")]
		[Documentation("Assign the angle of rotation (degrees)")]
		[System.ComponentModel.DefaultValue(0.0)]
		public double AngleDegrees
		{
			get
			{
				// Multiplies the radian Angle by Globals.RADTODEG. When no camera position exists,
				// Angle is 0.0, so this is also 0.0.
				return Globals.RADTODEG * Angle;
			}
		}

		[Obsolete("For SIPLACE Pro 17.0 and higher, please use the Property CameraPositions and their Properties")]
		[Documentation("Angle as expressed in radians for offset purposes. Default: 0.0" +
"Different objects have different max/min values.")]
		[System.ComponentModel.DefaultValue(0)]
		public double Angle
		{
			get
			{
				// Only the first position is read; any further positions are ignored. A null list
				// (before loading) and an empty list both give 0.0.
				if (CameraPositions != null && CameraPositions.Count > 0)
				{
					return CameraPositions[0].Angle;
				}
				return 0.0;
			}
		}

		[Obsolete("For SIPLACE Pro 17.0 and higher, please use the Property CameraPositions and their Properties")]
		[Documentation("Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine." +
"Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel\'s Max = 480.0 Min = -480.0 whereas IGroup\'s Max = 100.0 Min = -100.0)")]
		[System.ComponentModel.DefaultValue(0)]
		public double OffsetX
		{
			get
			{
				// Same first-position rule as Angle: the first CameraPosition's OffsetX, or 0.0
				// when the list is null or empty.
				if (CameraPositions != null && CameraPositions.Count > 0)
				{
					return CameraPositions[0].OffsetX;
				}
				return 0.0;
			}
		}

		[Obsolete("For SIPLACE Pro 17.0 and higher, please use the Property CameraPositions and their Properties")]
		[Documentation("Offset Y vector relative to the parent object in mm\'s.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine." +
"Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel\'s Max = 508.0 Min = -508.0 whereas IGroup\'s Max = 100.0 Min = -100.0)")]
		[System.ComponentModel.DefaultValue(0)]
		public double OffsetY
		{
			get
			{
				// Same first-position rule: the first CameraPosition's OffsetY, or 0.0 when there
				// is none.
				if (CameraPositions != null && CameraPositions.Count > 0)
				{
					return CameraPositions[0].OffsetY;
				}
				return 0.0;
			}
		}

		[Obsolete("For SIPLACE Pro 17.0 and higher, please use the Property CameraPositions and their Properties")]
		[Documentation("Offset Z vector relative to the parent object.  Default: 0.0 mm")]
		[System.ComponentModel.DefaultValue(0)]
		public double OffsetZ
		{
			get
			{
				if (CameraPositions != null && CameraPositions.Count > 0)
				{
					// Same first-position rule: the first CameraPosition's OffsetZ, or 0.0 when
					// there is none.
					return CameraPositions[0].OffsetZ;
				}
				return 0.0;
			}
		}

		public void GetOffset(out double pdX, out double pdY, out double pdZ)
		{
			// Each component goes through its own getter, so the list is checked three times. All
			// three values come from CameraPositions[0], or all are 0.0.
			pdX = OffsetX;
			pdY = OffsetY;
			pdZ = OffsetZ;
		}

		#endregion

		#region Manage IDeserializationCallback and on deserialization...

		// This is called by the deserializtion process.
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// Set back pointer.
			this.SetSessionInstance( Session.InitializingSessionForDeserialization );

			// Register resource object in the cache.
			if ((_session != null) && this.IsResourceObject)
			{
				// The session comes from the static Session.InitializingSessionForDeserialization,
				// which must be set before deserialization starts. Registration is skipped when no
				// session is available or the object is not a resource object.
				_session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
			}
			this.SetParentsAfterDeserialization();
		}

		#endregion

		#region IProxy Interface implementation

		private Contracts.Service.Business.Objects.IStaticCamera GetChannel()
		{
			// Looks up the service channel by the contract name "IStaticCamera" for this object's
			// session. IProxy.GetProxy returns the same channel typed as object.
			return SessionManager.GetChannel<Contracts.Service.Business.Objects.IStaticCamera>("IStaticCamera", this.SessionInstance);
		}
		object IProxy.GetProxy()
		{
			return GetChannel();
		}

		#endregion

		#region Support for finding (children) objects by OID...

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(int nOid)
		{
			return FindObject((long) nOid);
		}
		/// <summary>
		/// Adds logging around InternalFindObject. Exceptions are logged at error level and
		/// rethrown with `throw`, which keeps the stack trace. The finally block still runs then,
		/// and because childObject is still null it logs "did not find Object".
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject childObject = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting StaticCamera[{1}]:FindObject({0})", nOid, this.OID_Long);
			try
			{
				childObject = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticCamera.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (null != childObject)
				{
					Logger.DoLog("StaticCamera[{2}].FindObject({0}) found object type: {1}", nOid, childObject.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("StaticCamera[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
				}
			}
			return childObject;
		}

		#endregion

		#region Support for finding (children) objects by on OID and IObject walking...

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(int nOid)
		{
			return FindObjectDeep((long) nOid);
		}
		/// <summary>
		/// Same wrapper pattern as FindObject, delegating to the deep search that also walks the
		/// type and the positions list.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject childObject = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting StaticCamera[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
			try
			{
				childObject = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticCamera.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (null != childObject)
				{
					Logger.DoLog("StaticCamera[{2}].FindObjectDeep({0}) found object type: {1}", nOid, childObject.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("StaticCamera[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
				}
			}
			return childObject;
		}

		#endregion

		#region Support for server-side object caching...

		// Get associated server side objects for this object, optionally recursing into children.
		// bOnlyIncludeLoaded is not used because, by definition, only loaded objects could provide
		// child object information to setup this call.  Hence ALL child server objects are by definition
		// loaded and need to be returned.
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// The null check must come first, because the finally block below reads
			// dictServerObjects.Count.
			if (null == dictServerObjects)
				throw new ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting StaticCamera[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
			try
			{
				// InternalGetChildServerObjects is empty here, so the count logged in finally is
				// just the number of entries the caller passed in.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticCamera.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("StaticCamera[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
			}
		}

		#endregion

		#region Child access and manipulation...

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (null == childObjects)
				throw new ArgumentNullException("childObjects");

			try
			{
				// InternalGetChildSubObjects has an empty body, so the caller's list comes back
				// unchanged unless an exception is thrown.
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticCamera.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}		

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(int nServerObjectId)
		{
			return FindServerObject((long) nServerObjectId);
		}
		/// <summary>
		/// Logging wrapper around InternalFindServerObject. On exception, the finally block logs a
		/// miss before the exception is rethrown.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject childObject = null;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting StaticCamera[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			try
			{
				childObject = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticCamera.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (null != childObject)
				{
					Logger.DoLog("StaticCamera[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, childObject.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("StaticCamera[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
				}
			}
			return childObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return IsReferencedInHierarchy((long) nOid);
		}
		public override bool IsReferencedInHierarchy(long nOid)
		{
			// If the inner call throws, result stays false, and that false is logged in finally
			// before the exception propagates.
			bool result = false;
			if (Logger.IsDebugEnabled)
				Logger.DoLog("Starting StaticCamera[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
			try
			{
				result = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticCamera.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("StaticCamera[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, result, this.OID_Long);
			}
			return result;
		}

		#endregion

		#region Support for rollback (UNDO) mechanisms... 

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first UndoProperty of the operation is handled. Its value passes through
			// OnCustomUndo and is written back into the operation; no field of this object is set
			// here.
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.UndoProperty property = operation[0];
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = property.Id;
			object value = property.Value;
			value = OnCustomUndo(propertyId, value);
			property.Value = value;
		}

		#endregion

		#region Support for internal finding...

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long) nOid);
		}
		/// <summary>
		/// Matches only this object's own OID and leaves everything else to OnInternalFindObject.
		/// Unlike the deep variant, it does not search the type or the positions list.
		/// </summary>
		public override IObject InternalFindObject(long nOid)
		{
			try
			{
				if (this.OID_Long == nOid)
				{
					return this;
				}
				else
				{
					return OnInternalFindObject(nOid);
				}
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticCamera.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long) nOid);
		}
        /// <summary>
        /// Search order is this object, then the coupled type, then the positions list, then the
        /// OnInternalFindObjectDeep hook. The first match wins.
        /// </summary>
        public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				IObject childObject = null;

				// If we are the owner of the object (i.e., we have the same oid, then
				// return back ourselves.
				if (this.OID_Long == nOid)
				{
					return this;
				}

				// If we have an uninstantiated field, instantiate it before checking...
				if ((null == _fieldType) && _fieldTypeId.IsLoaded)
				{
					// Searching has a side effect: it instantiates and caches the Type object
					// exactly as the Type getter would.
					_fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<CameraType>(SessionInstance, _fieldTypeId);
				}

				// See if either one of the children are what we are looking for
				// by searching through 'this' object (i.e., FindObject) .
				if (null != _fieldType)
				{
					// The direct OID comparison is made before recursing, so the type itself is
					// found without searching its children.
					if (_fieldType.OID_Long == nOid)
						return _fieldType;

					childObject = ((InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
					if (null != childObject)
						return childObject;
				}

				if(null != _fieldCameraPositions)
				{
					// The positions list carries its own OID and can be returned as the match
					// itself, not just one of its elements.
					if (_fieldCameraPositions.OID_Long == nOid)
						return _fieldCameraPositions;

					childObject = ((InternalIObject)_fieldCameraPositions).InternalFindObjectDeep(nOid);
					if (null != childObject)
						return childObject;
				}
				childObject = OnInternalFindObjectDeep(nOid);
				return childObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticCamera.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long) nServerObjectId);
		}
        /// <summary>
        /// This object's own OID is never compared here. Only the coupler's OID can match, and it
        /// is checked without needing _fieldType to exist; the object is created only when the id
        /// matches.
        /// </summary>
        public override IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				IObject childObject = null;

				// If the coupled type object has the requested oid, return it.
				if (_fieldTypeId.IsLoaded && (_fieldTypeId.OID == nServerObjectId))
				{
					if (null == _fieldType)
						_fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<CameraType>(SessionInstance, _fieldTypeId);

					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);

					return _fieldType;
				}

				if(null != _fieldCameraPositions)
				{
					// The positions list is searched recursively, but unlike the deep find, the
					// list's own OID is not compared.
					childObject = ((InternalIObject)_fieldCameraPositions).InternalFindServerObject(nServerObjectId);
					if (null != childObject)
						return childObject;
				}

				childObject = OnInternalFindServerObject(nServerObjectId);
				return childObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticCamera.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		#region Support for manipulation of child objects...

		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			// Since ObjectType is not a ServerObjectBase, it should not be
			// included in the hierarchy walk -- no child objects should be saved here
			// as we don't need special locking for hierarchy processing.
		}

		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long) nOid);
		}
		/// <summary>
		/// Unlike InternalFindObjectDeep, this does not resolve the coupler. A type that has never
		/// been resolved through Type or a find is not checked and falls through to the positions
		/// list and OnInternalIsReferencedInHierarchy.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// Self referential...
				if (this.OID_Long == nOid)
					return true;

				// Check type...
				if ( null != _fieldType )
				{
					if (_fieldType.OID_Long == nOid)
						return true;
					// Recursion into the type's own hierarchy; any true result ends the search
					// immediately.
					if (((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid) == true)
						return true;
				}

				if (null != _fieldCameraPositions)
				{
					if (_fieldCameraPositions.OID_Long == nOid)
						return true;
					if (((InternalIObject)_fieldCameraPositions).InternalIsReferencedInHierarchy(nOid) == true)
						return true;
				}

				// Reached only when neither this object, the type nor the positions list reference
				// the OID, so the base-class hook decides.
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticCamera.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}
		#endregion
	}
}
#pragma warning restore CS1591

/*
 * Proxy-side static nozzle changer, filled from its data-contract counterpart. LoadData copies the
 * OID, SubID, row number and nozzle changer positions, registers the instance in the session's
 * object cache, and keeps the type reference as a coupler. The coupler is resolved to a
 * NozzleChangerType only when first needed. The public search methods wrap their Internal*
 * counterparts with logging and rethrow any exception. Each Internal* search checks this object
 * first, then the type, then the position list, then the base-class hook. After deserialization
 * the object re-attaches to the initializing session and registers again in the cache.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Runtime.Serialization;
	using System.Windows.Forms;
	using Cyretix.As.Oib.Common.Proxy.Logging;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Constants;
	using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Resources;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
	using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
	using Cyretix.As.Oib.SiplacePro.Proxy.Types;
	using CoreHelper = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.CoreHelper;
	using Session = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session;

	/// <summary>
	/// Marked serializable, with IDeserializationCallback, so a deserialized copy can rebuild its
	/// session link and cache entry, which are not restored by the serializer itself.
	/// </summary>
	[Serializable]
	public sealed class StaticNozzleChanger : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		[DefaultValue(null)]
		[TypeConverter(typeof ( ExpandableObjectConverter))]
		[Documentation("Use Type object property to maintain a connection to a 'type' object, which generally defined phyical attributes of an object (e.g., IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).")]
		[SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Coupler)]
		public NozzleChangerType Type
		{
			get
			{
				// A type already resolved is returned at once, with no session lookup.
				if (_fieldType != null)
				{
					return _fieldType;
				}
				// The type is resolved only when the coupler has been loaded; otherwise null is
				// returned and the next access tries again.
				if (_fieldTypeId.IsLoaded)
				{
					// The resolved instance is cached in _fieldType, so later reads and the
					// Internal* searches reuse it until LoadData clears it.
					_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleChangerType>(SessionInstance, _fieldTypeId);
				}
				return _fieldType;
			}
		}

		[DefaultValue(0)]
		[Documentation("For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int SubID
		{
			get { return _fieldSubID; }
		}

		[DefaultValue(1)]
		[Documentation("The row number of the nozzle changer.. (X-Series has 1 and 2, SX has up to 4 rows)")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public int RowNumber
		{
			get { return _fieldRowNumber; }
		}

		[Documentation("Collection of possible positions of this static nozzle changer.")]
		[TypeConverter(typeof ( ExpandableObjectConverter))]
		[Model(true)]
		[CollectionType("NozzleChangerPosition", CollectionTypeAttribute.PartType.Value, 1, ObjectStereotype.StaticObject)]
		[PropertyStereoType(PropertyType.Collection)]
		public ListProxy<NozzleChangerPosition> NozzleChangerPositions
		{
			get { return _fieldNozzleChangerPositions; }
		}

		#region PublicInterface

		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session must be set first, because the cache registration below reads _session.
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			// Only resource objects go into the static non-server cache, which matches the
			// registration done in LoadData after SetAsResourceObject.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			SetParentsAfterDeserialization();
		}

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first property of the operation is handled; any further entries are left
			// untouched.
			UndoProperty undoProp = operation[0];
			PropertyId propertyId = undoProp.Id;
			object propertyValue = undoProp.Value;

			// OnCustomUndo may replace the value; writing it back into undoProp lets the operation
			// carry the value that was actually applied.
			propertyValue = OnCustomUndo(propertyId, propertyValue);
			undoProp.Value = propertyValue;
		}

		#endregion
		#region Internal

		#region Construction

		/// <summary>
		/// Leaves session, parent and all fields at their defaults.
		/// </summary>
		internal StaticNozzleChanger()
		{
		}

		internal StaticNozzleChanger(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger data, IObject parent, Session session) : base(session)
		{
			// The parent is set before LoadData, and the sub-object cache entry is added only
			// afterwards, when OID and fields are already filled.
			SetParent(parent, false, true);
			LoadData(data);
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// No data is copied here; the object is marked loaded with only its parent and association
		/// id, so OID, type and positions keep their initial values.
		/// </summary>
		internal StaticNozzleChanger(IObject parent, AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false, true);
			_aid = aid;
			IsLoaded = true;
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the data constructor, but also records the association id after loading.
		/// </summary>
		internal StaticNozzleChanger(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger data, IObject parent, AssociationId aid, Session session) : base(session)
		{
			SetParent(parent, false, true);
			LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
		}

		#endregion

		#region LoadData

		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			// Data of any other type is silently ignored, leaving the object unchanged.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger detailedData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger;
			if (detailedData != null)
			{
				LoadData(detailedData);
			}
		}

		internal override void OnLoadDataSpecialMappings(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase data)
		{
			// A direct cast, so data of another type throws InvalidCastException here instead of
			// being ignored.
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger detailed = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger) data;
			// Angle and the three offsets are only stored in fields by this mapping.
			_fieldAngle = detailed.Angle;
			_fieldOffsetX = detailed.OffsetX;
			_fieldOffsetY = detailed.OffsetY;
			_fieldOffsetZ = detailed.OffsetZ;
		}

		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger data)
		{
		    // The whole load runs under LockObject, so concurrent loads of the same instance are
		    // serialized.
		    lock (LockObject)
		    {
			    Logger.DoLog("Loading StaticNozzleChanger with OID: {0}", data.OID);
			    // A resource object that is already loaded is not loaded again; a second call
			    // returns without reading data.
			    if (IsLoaded && IsResourceObject)
				    return;
			    // IsLoaded stays false while fields are replaced, and also stays false if any step
			    // below throws.
			    IsLoaded = false;
			    // Negative OIDs are translated through MapOids when a mapping exists. For example,
			    // -5 mapped to 1203 becomes 1203, while an unmapped -5 is kept. The incoming data
			    // object itself is changed.
			    if (data.OID < 0)
			    {
				    if (SessionInstance.MapOids.ContainsKey(data.OID))
				    {
					    data.OID = SessionInstance.MapOids[data.OID];
				    }
			    }
			    // The OID is set before base.LoadData and the cache registration, so both see the
			    // translated value.
			    SetOid(data.OID);
			    _fieldSubID = data.SubID;
			    _fieldRowNumber = data.RowNumber;
			    base.LoadData(data);
			    SetAsResourceObject();
			    // The cache key is the possibly translated OID set above.
			    SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
			    // The coupler now points at the new type OID, and the cached type is cleared so
			    // that Type and the searches resolve it again.
			    _fieldTypeId.SetOID(data.Type, SessionInstance);
				_fieldType = null;
			    // A fresh list replaces any positions from an earlier load, so reloading does not
			    // accumulate entries.
			    _fieldNozzleChangerPositions = new ListProxy<NozzleChangerPosition>(SessionInstance, this, false, false);
			    if (data.NozzleChangerPositions != null)
			    {
				    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerPosition posNozzlChangePos in data.NozzleChangerPositions)
				    {
					    // Positions are fetched or created through the session helper with the new
					    // list as owner, then appended.
					    NozzleChangerPosition nozzleChangePos = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerPosition, NozzleChangerPosition>(SessionInstance, posNozzlChangePos, _fieldNozzleChangerPositions);
					    _fieldNozzleChangerPositions.AddInternal(nozzleChangePos, -1);
				    }
			    }
			    IsLoaded = true;
		    }
		}

		#endregion
		#region Reload

		public override void Reload()
		{
		}

		#endregion
		#region GetService

		IStaticNozzleChanger GetChannel()
		{
			// A channel for IStaticNozzleChanger is requested from SessionManager for this session
			// on each call.
			return SessionManager.GetChannel<IStaticNozzleChanger>("IStaticNozzleChanger", SessionInstance);
		}

		object IProxy.GetProxy()
		{
			// IProxy exposes the same service channel as GetChannel.
			return GetChannel();
		}

		#endregion
		#region FindObject

		/// <summary>
		///     Find an object in the loaded hierarchy.  Does not load any objects from database.
		///     Searches only one level deep.  The object must be directly related to this object
		///     in order to be found.
		/// </summary>
		/// <param name="nOid">
		///     <see cref="IObject.OID" />
		/// </param>
		/// <returns>
		///     <see cref="IObject.FindObject" />
		/// </returns>
		public override IObject FindObject(int nOid)
		{
			// The start message is logged only at debug level, but the finally block always logs
			// the outcome. After an exception, found is still null, so "did not find" is logged
			// after the error entry.
			IObject found = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticNozzleChanger[{1}]:FindObject({0})", nOid, OID);
			}
			try
			{
				found = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticNozzleChanger.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (found != null)
				{
					Logger.DoLog("StaticNozzleChanger[{2}].FindObject({0}) found object type: {1}", nOid, found.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("StaticNozzleChanger[{1}].FindObject({0}) did not find Object", nOid, OID);
				}
			}
			return found;
		}

		/// <summary>
		///     Find an object in the loaded hierarchy starting at this level and continuing
		///     to search down all paths.  Does not load any objects from database.
		/// </summary>
		/// <param name="nOid">
		///     <see cref="IObject.OID" />
		/// </param>
		/// <returns>
		///     <see cref="IObject.FindObjectDeep" />
		/// </returns>
		public override IObject FindObjectDeep(int nOid)
		{
			// Same logging pattern as FindObject, around the deep search.
			IObject found = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticNozzleChanger[{1}]:FindObjectDeep({0})", nOid, OID);
			}
			try
			{
				found = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticNozzleChanger.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (found != null)
				{
					Logger.DoLog("StaticNozzleChanger[{2}].FindObjectDeep({0}) found object type: {1}", nOid, found.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("StaticNozzleChanger[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
				}
			}
			return found;
		}

		#endregion
		#region GetChildServerObjects/GetChildSubObjects

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The null check runs before the try block, so this exception is not logged as an
			// error here.
			if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticNozzleChanger[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticNozzleChanger.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The count includes entries that were already in the dictionary before the call.
				Logger.DoLog("StaticNozzleChanger[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}

		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// Unlike the other wrappers, no start or result message is logged; only failures are.
			if (childObjects == null) throw new ArgumentNullException("childObjects");
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticNozzleChanger.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion
		#region FindServerObject/IsReferencedInHierarchy

		/// <summary>
		///     Find a server object in the loaded hierarchy.  Does not load any objects from database.
		/// </summary>
		/// <param name="nServerObjectId">
		///     Defined by proxy object
		/// </param>
		/// <returns>
		///     <see cref="IObject.FindServerObject" />
		/// </returns>
		public override IObject FindServerObject(int nServerObjectId)
		{
			// Same logging pattern as FindObject, around the server-object search.
			IObject found = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticNozzleChanger[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}
			try
			{
				found = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticNozzleChanger.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (found != null)
				{
					Logger.DoLog("StaticNozzleChanger[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, found.GetType().Name, OID);
				}
				else
				{
					Logger.DoLog("StaticNozzleChanger[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
				}
			}
			return found;
		}

		/// <summary>
		///     Determine if an object is referenced within the hierarchy for this object.
		/// </summary>
		/// <param name="nOid">
		///     <see cref="IObject.OID" />
		/// </param>
		/// <returns>
		///     <see cref="IObject.IsReferencedInHierarchy">IsReferencedInHierarchy</see>
		/// </returns>
		/// <remarks>
		///     This method only checks the loaded hierarchy and does not load additional
		///     data from the database.
		/// </remarks>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			// The result is logged in finally whatever the log level, and is false when an
			// exception was thrown.
			bool found = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticNozzleChanger[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}
			try
			{
				found = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticNozzleChanger.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				Logger.DoLog("StaticNozzleChanger[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, found, OID);
			}
			return found;
		}

		#endregion
		#region InternalInterface

		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				// Only this object's own OID is compared here; anything further is left to
				// OnInternalFindObject, so the type and positions are not searched directly.
				if (OID == nOid)
				{
					return this;
				}
				IObject result = null;
				result = OnInternalFindObject(nOid);
				return result;
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticNozzleChanger.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject result = null;
				if (OID == nOid)
				{
					return this;
				}
				// A deep search can resolve the type coupler as a side effect, just as the Type
				// getter does.
				if (_fieldType == null && _fieldTypeId.IsLoaded)
				{
					_fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleChangerType>(SessionInstance, _fieldTypeId);
				}
				if (_fieldType != null)
				{
					// Objects below the type are searched before the type's own OID is compared.
					result = _fieldType.InternalFindObjectDeep(nOid);
					if (result != null)
					{
						return result;
					}
					if (_fieldType.OID == nOid)
					{
						return _fieldType;
					}
				}
				if (_fieldNozzleChangerPositions != null)
				{
					// The position list is searched for descendants first, then its own OID is
					// compared.
					result = _fieldNozzleChangerPositions.InternalFindObjectDeep(nOid);
					if (result != null)
					{
						return result;
					}
					if (_fieldNozzleChangerPositions.OID == nOid)
					{
						return _fieldNozzleChangerPositions;
					}
				}
				// If nothing matched, the base-class hook decides, and it may return null.
				result = OnInternalFindObjectDeep(nOid);
				return result;
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticNozzleChanger.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				IObject result = null;
				// Matching uses the coupler's OID, so the type is resolved only when it is the
				// object being sought.
				if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
				{
				    if (_fieldType == null)
				    {
					    _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleChangerType>(SessionInstance, _fieldTypeId);
				    }
					Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
					return _fieldType;
				}
				if (_fieldNozzleChangerPositions != null)
				{
					// Positions are searched only when the id is not the type's.
					result = _fieldNozzleChangerPositions.InternalFindServerObject(nServerObjectId);
					if (result != null)
					{
						return result;
					}
				}
				result = OnInternalFindServerObject(nServerObjectId);
				return result;
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticNozzleChanger.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// No child server objects are added, so the public wrapper reports the dictionary's
		/// existing count.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
		}

		/// <summary>
		/// No sub-objects are added to the list.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
		}

		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				if (OID == nOid)
				{
					return true;
				}
				// Unlike the deep search, an unresolved type is not loaded here, so a type that
				// was never resolved is not checked.
				if (_fieldType != null)
				{
					if (_fieldType.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (_fieldType.OID == nOid)
					{
						return true;
					}
				}
				if (_fieldNozzleChangerPositions != null)
				{
					// Descendants of the position list are checked before the list's own OID.
					if (_fieldNozzleChangerPositions.InternalIsReferencedInHierarchy(nOid))
					{
						return true;
					}
					if (_fieldNozzleChangerPositions.OID == nOid)
					{
						return true;
					}
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticNozzleChanger.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
				throw;
			}
		}

		#endregion

		#endregion
		#region Private

		/// <summary>
		/// Null until the coupler is resolved, and set back to null on every LoadData.
		/// </summary>
		private NozzleChangerType _fieldType;
		private ListProxy<NozzleChangerPosition> _fieldNozzleChangerPositions;
		/// <summary>
		/// Angle and offsets default to zero and are filled from data only in
		/// OnLoadDataSpecialMappings.
		/// </summary>
		private double _fieldAngle = 0;
		private double _fieldOffsetX = 0;
		private double _fieldOffsetY = 0;
		private double _fieldOffsetZ = 0;
		/// <summary>
		/// Holds the OID of the type object; readonly, so LoadData re-targets it with SetOID
		/// instead of replacing it.
		/// </summary>
		private readonly Coupler _fieldTypeId = new Coupler();
		private int _fieldSubID = 0;
		/// <summary>
		/// Starts at 1, matching RowNumber's DefaultValue, until LoadData copies the row number
		/// from data.
		/// </summary>
		private int _fieldRowNumber = 1;

		#endregion
		#region CollaborationElements
		#endregion
	}
}

/*
 * Holds a read-only client copy of a feeder setup rule: a rule type, a start and end track, X and
 * Y mount offsets and a station software version. The values are copied from a contract data
 * object into private fields and exposed through getter-only properties. Each constructor that
 * takes a parent sets it first, then loads data or takes an association id, and finally calls
 * AddToServerObjectSubObjectCache with that parent. The public find and query methods wrap
 * Internal counterparts with logging and rethrow. The Internal methods compare against this
 * object's own OID before handing off to the On hooks, and they report no child objects.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region COMPONENT INFO
	/*
	 * Component Level Information for FeederSetupRule:
	 * 
	 * Description:Represents a restriction in feeder setup
	 *             
	 *             
	 */
	#endregion
	[Serializable]
	public sealed class FeederSetupRule : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region Fields

		/// <summary>
		/// The only writer of these backing fields is LoadData, since the properties have no
		/// setters; changing a value means loading a new data object.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSetupRuleType _fieldRuleType;
		private int _fieldStartTrack;
		private int _fieldEndTrack;
		private double _fieldMountOffsetX;
		private double _fieldMountOffsetY;
		/// <summary>
		/// Starts as an empty string so the property returns "" before any load; LoadData then
		/// overwrites it with whatever the data object carries.
		/// </summary>
		private string _fieldStationSoftwareVersion = "";

		#endregion

		#region CTor

		/// <summary>
		/// Leaves every field at its default and sets no parent here; IsLoaded is not touched.
		/// </summary>
		internal FeederSetupRule() : base() {
		}

		/// <summary>
		/// The parent is set before LoadData so the object already belongs to it when LoadData
		/// registers it in the session cache; the cache call comes last, so it is skipped if
		/// loading throws.
		/// </summary>
		internal FeederSetupRule(
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSetupRule data,
			IObject parent,
			Session session)
			: base(session)
		{
			this.SetParent(parent, false, true);
			this.LoadData(data);
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Creates the object without data but marks it loaded, so its properties return their
		/// defaults (RuleType Undefined, tracks 0, offsets 0, version "").
		/// </summary>
		internal FeederSetupRule(
			IObject parent, 
            AssociationId aid, 
            Session session)
			: base(session)
		{
            this.SetParent(parent, false, true);
			this._aid = aid;
			this.IsLoaded = true;
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// Same as the data constructor, but the association id is stored after LoadData has set
		/// the OID and fields.
		/// </summary>
		internal FeederSetupRule(
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSetupRule data,
			IObject parent, 
            AssociationId aid, 
            Session session)
			: base(session)
		{
            this.SetParent(parent, false, true);
			this.LoadData(data);
			this._aid = aid;
			this.AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		/// After deserialization the object is bound to the session being initialized; it goes back
		/// into the static non-server cache only if that session exists and the object was a
		/// resource object, while parent links are restored in every case.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			SetSessionInstance(Session.InitializingSessionForDeserialization);
			if (_session != null)
			{
				if (IsResourceObject)
				{
					_session.ObjectCache.AddStaticNonServer(OID_Long, this);
				}
			}
			SetParentsAfterDeserialization();
		}

		#endregion

		#region Data Object Load

		/// <summary>
		/// Data of another type, or null, fails the cast and is ignored without error, leaving the
		/// fields unchanged.
		/// </summary>
		internal override void LoadDataFromBase(
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSetupRule dataFeederSetupRule = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSetupRule;
			if (dataFeederSetupRule != null)
			{
				LoadData(dataFeederSetupRule);
			}
		}

		/// <summary>
		/// Runs under LockObject so concurrent loads of the same object cannot interleave field
		/// writes. IsLoaded is cleared for the whole load and set again only at the end.
		/// </summary>
		internal void LoadData(
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederSetupRule data)
		{
			lock (this.LockObject)
			{
				Logger.DoLog("Loading FeederSetupRule with OID: {0}", data.OID_Long);
				// A loaded resource object keeps its current values; because a completed load
				// marks the object as a resource and as loaded, later calls normally return here.
				if (IsLoaded && IsResourceObject)
					return;

				IsLoaded = false;
				// A negative OID that appears in MapOids is replaced by its mapped value, also in
				// the data object itself. For example, -5 mapped to 1200 gives this object OID
				// 1200. A negative OID missing from the map stays as is.
				if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
				{
					data.OID_Long = SessionInstance.MapOids[data.OID_Long];
				}
				SetOid(data.OID_Long);
				// The integer is cast to the enum without a check, so a number with no named
				// member is kept unchanged.
				_fieldRuleType = (Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSetupRuleType)data.RuleType_Int;
				_fieldStationSoftwareVersion = data.StationSoftwareVersion;
				// The tracks are stored as received; the 0 to 9999 range in the property
				// attributes is not applied here.
				_fieldStartTrack = data.StartTrack;
				_fieldEndTrack = data.EndTrack;
				_fieldMountOffsetX = data.MountOffsetX;
				_fieldMountOffsetY = data.MountOffsetY;
			

			// The base data is loaded after the own fields. The object is then marked as a
			// resource and put into the static non-server cache under its final OID.
			base.LoadData(data);
				this.SetAsResourceObject();
				SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
				IsLoaded = true;
			}
		}

		#endregion

		#region Reload

		/// <summary>
		/// Does nothing, so values change only through LoadData.
		/// </summary>
		public override void Reload()
		{
		}
		#endregion

		#region Simple Property Accessors

		/// <summary>
		/// All six properties are getters over the loaded fields; the attributes carry model
		/// metadata and do not affect the returned value.
		/// </summary>
		[PropertyStereoType(PropertyType.Primitive)]
		[Documentation("Specifies the type of the rule")]
		[DefaultValue(Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSetupRuleType.Undefined)]
		[Model(true)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Types.FeederSetupRuleType RuleType
		{
			get { return _fieldRuleType; }
		}
		[PropertyStereoType(PropertyType.Primitive)]
		[Documentation("Specifies a station software version in case the rule depends on this, otherwise, an empty string.")]
		[RangeValue(50)]
		[DefaultValue("")]
		[Model(true)]
		public string StationSoftwareVersion
		{
			get { return _fieldStationSoftwareVersion; }
		}
		[PropertyStereoType(PropertyType.Primitive)]
		[Documentation("Specifies the track of the table at which the rule starts.")]
		[RangeValue(0, 9999 )]
		[DefaultValue(0)]
		[Model(true)]
		public int StartTrack
		{
			get { return _fieldStartTrack; }
		}
		[PropertyStereoType(PropertyType.Primitive)]
		[Documentation("Specifies the track of the table at which the rule ends.")]
		[RangeValue(0, 9999 )]
		[DefaultValue(0)]
		[Model(true)]
		public int EndTrack
		{
			get { return _fieldEndTrack; }
		}
		[PropertyStereoType(PropertyType.Primitive)]
		[Documentation("Offset in X direction")]
		[Model(true)]
		[DefaultValue(0 )]
		public double MountOffsetX
		{
			get { return _fieldMountOffsetX; }
		}
		[PropertyStereoType(PropertyType.Primitive)]
		[Documentation("Offset in Y direction")]
		[Model(true)]
		[DefaultValue(0 )]
		public double MountOffsetY
		{
			get { return _fieldMountOffsetY; }
		}


		#endregion

		#region Service-Client Access
		/// <summary>
		/// Asks SessionManager for a service channel of the IFeederSetupRule contract, selected by
		/// that name and this object's session.
		/// </summary>
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFeederSetupRule GetChannel()
		{
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IFeederSetupRule>("IFeederSetupRule", this.SessionInstance);
		}

		/// <summary>
		/// Exposes the same service channel as the object's proxy.
		/// </summary>
		object IProxy.GetProxy()
		{
            return GetChannel();
		}
		#endregion

		#region Find Member Methods
		/// <summary>
		/// The obsolete int overloads widen the id to long, which loses no value, and call the long
		/// overload.
		/// </summary>
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(
			int nOid)
		{
			return FindObject((long)nOid);
		}

		/// <summary>
		/// The start message is logged only at debug level, but the finally block logs the outcome
		/// on every call. A thrown search is logged as an error, then reported as "did not find",
		/// and rethrown with its original stack.
		/// </summary>
		public override IObject FindObject(
			long nOid)
		{
			IObject retValue=null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FeederSetupRule[{1}]:FindObject({0})", nOid, this.OID_Long);
			}
			try
			{
				retValue = InternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FeederSetupRule.FindObject(): Got exception!",Logger.LogLevel.Error,ex);
				throw;
			}
			finally
			{
				if (retValue != null)
				{
					Logger.DoLog("FeederSetupRule[{2}].FindObject({0}) found object type: {1}", nOid, retValue.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("FeederSetupRule[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
				}
			}
			return retValue;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(
			int nOid)
		{
			return FindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same logging and rethrow pattern as FindObject, applied to the deep search.
		/// </summary>
		public override IObject FindObjectDeep(
			long nOid)
		{
			IObject retValue=null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FeederSetupRule[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
			}
			try
			{
				retValue = InternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FeederSetupRule.FindObjectDeep(): Got exception!",Logger.LogLevel.Error,ex);
				throw;
			}
			finally
			{
				if (retValue != null)
				{
					Logger.DoLog("FeederSetupRule[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retValue.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("FeederSetupRule[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
				}
			}
			return retValue;
		}

		/// <summary>
		/// The null check runs before any logging, so a null dictionary fails fast. The count
		/// logged in finally is whatever the dictionary already held, since the internal step adds
		/// nothing.
		/// </summary>
		public override void GetChildServerObjects(
			bool bOnlyIncludeLoaded,
			int nHierarchyLevel,
			Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FeederSetupRule[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FeederSetupRule.GetChildServerObjects(): Got exception!",Logger.LogLevel.Error,ex);
				throw;
			}
			finally
			{
				Logger.DoLog("FeederSetupRule[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Unlike the other wrappers, this one has no debug start or result logging; the list is
		/// left as passed in.
		/// </summary>
		public override void GetChildSubObjects(
			List<IObject> childObjects)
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
				Logger.DoLog("FeederSetupRule.GetChildSubObjects(): Got exception!",Logger.LogLevel.Error,ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(
			int nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// Unlike FindObject, the internal step here does not match this object's own OID and goes
		/// straight to the hook.
		/// </summary>
		public override IObject FindServerObject(
			long nServerObjectId)
		{
			IObject retValue=null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FeederSetupRule[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			}
			try
			{
				retValue = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FeederSetupRule.FindServerObject(): Got exception!",Logger.LogLevel.Error,ex);
				throw;
			}
			finally
			{
				if (retValue != null)
				{
					Logger.DoLog("FeederSetupRule[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retValue.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("FeederSetupRule[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
				}
			}
			return retValue;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(
			int nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// If the check throws, the finally block still logs false as the result before the
		/// exception propagates.
		/// </summary>
		public override bool IsReferencedInHierarchy(
			long nOid)
		{
			bool retValue = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting FeederSetupRule[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
			}
			try
			{
				retValue = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FeederSetupRule.IsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error,ex);
				throw;
			}
			finally
			{
				Logger.DoLog("FeederSetupRule[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retValue, this.OID_Long);
			}
			return retValue;
		}

		#endregion

		#region IUndo implementation

		/// <summary>
		/// Only the first property of the operation is processed. Its value goes through
		/// OnCustomUndo and is written back into the same UndoProperty, while this object's fields
		/// stay untouched.
		/// </summary>
		void IUndo.Undo(UndoOperation operation)
		{
			UndoProperty undoProp = operation[0];
			PropertyId id = undoProp.Id;
			object value = undoProp.Value;

			// Use custom undo function
			value = OnCustomUndo(id, value);

			undoProp.Value = value;
		}

		#endregion

		#region internal member access implementation

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(
			int nOid)
		{
			return InternalFindObject((long)nOid);
		}

		/// <summary>
		/// The object matches itself first. With OID 1200 and a search for 1200, it returns this
		/// without calling OnInternalFindObject.
		/// </summary>
		public override IObject InternalFindObject(
			long nOid)
		{
			try
			{

				if (this.OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObject(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FeederSetupRule.InternalFindObject(): Got exception!",Logger.LogLevel.Error,ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(
			int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}

		/// <summary>
		/// Same self-match as InternalFindObject before the deep hook is asked.
		/// </summary>
		public override IObject InternalFindObjectDeep(
			long nOid)
		{
			try
			{
				if (this.OID_Long == nOid)
				{
					return this;
				}
				return OnInternalFindObjectDeep(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FeederSetupRule.InternalFindObjectDeep(): Got exception!",Logger.LogLevel.Error,ex);
				throw;
			}
		}

		/// <summary>
		/// A feeder setup rule adds no server objects, so the dictionary is left unchanged.
		/// </summary>
		public override void InternalGetChildServerObjects(
			bool bOnlyIncludeLoaded,
			int nHierarchyLevel,
			Dictionary<ServerObjectBase, int> dictServerObjects)
		{
		}

		/// <summary>
		/// No sub-objects are added, so the list is left unchanged.
		/// </summary>
		public override void InternalGetChildSubObjects(
			List<IObject> childObjects)
		{
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(
			int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		/// <summary>
		/// No self-match is done here; the result comes only from the hook.
		/// </summary>
		public override IObject InternalFindServerObject(
			long nServerObjectId)
		{
			try
			{
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FeederSetupRule.InternalFindServerObject(): Got exception!",Logger.LogLevel.Error,ex);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(
			int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}

		/// <summary>
		/// The object's own OID counts as referenced, so a search for it returns true without
		/// asking the hook.
		/// </summary>
		public override bool InternalIsReferencedInHierarchy(
			long nOid)
		{
			try
			{
				if (OID_Long == nOid)
				{
					return true;
				}
				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("FeederSetupRule.InternalIsReferencedInHierarchy(): Got exception!",Logger.LogLevel.Error,ex);
				throw;
			}
		}
		#endregion
	}
}

/*
 * Holds a start and an end track number on the proxy side, filled from a contract data object and
 * entered into the session's object cache as a static non-server object. Each constructor sets the
 * parent first, then either loads contract data or stores an association id, and registers with
 * the parent's sub-object cache last. After .NET deserialization, OnDeserialization attaches the
 * initializing session, caches resource objects and restores parent links. The public find and
 * reference queries log and call their Internal counterparts, which match this object's own OID
 * and otherwise pass to the base hooks. Undo swaps a field with the value stored in the undo
 * record.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Runtime.InteropServices;
using System.ServiceModel;
using Cyretix.As.Oib.Common.Proxy.Logging;

#pragma warning disable 1591, 169, 414

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	#region StartEndTrackArea

	/// <summary>
	/// Both track values are read-only from outside. They change only through LoadData and through
	/// Undo. Serializable and IDeserializationCallback allow the object to be rebuilt by .NET
	/// deserialization.
	/// </summary>
	[Serializable()]
	public sealed class StartEndTrackArea : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
	{
		// Private fields (for each stereotype == "Primitive")
		private System.Int32 _fieldStartTrack = 0;
		/// <summary>
		/// Both fields start at 0 and keep that value until LoadData or Undo assigns them.
		/// </summary>
		private System.Int32 _fieldEndTrack = 0;
		#region IDeserializationCallback implementation

		/// <summary>
		/// Will only be called by .NET when an object of this type is deserialized.
		/// </summary>
		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			// Session needs to be initialized before objects are registered into object cache of session
			this.SetSessionInstance(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session.InitializingSessionForDeserialization);

			// The session is attached in the line above so that _session can be tested here. Only
			// resource objects go into the cache, and nothing is cached while no session is set.
			if ((_session != null) && this.IsResourceObject)
			{
				// The cache key is the OID restored by deserialization, the same key LoadData
				// uses.
				_session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
			}

			// set the child parent links during deserialization
			this.SetParentsAfterDeserialization();
		}
		#endregion

		/// <summary>
		/// This default ctor is required for deserialization only! Don't delete it.
		/// </summary>
		internal StartEndTrackArea()
		{ }

		#region Construction

		/// <summary>
		/// Registration with the parent's cache runs only after LoadData, so by then the OID and
		/// both track values are already set.
		/// </summary>
		internal StartEndTrackArea(
 Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StartEndTrackArea data
			, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent
			, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);

			// update property fields
			LoadData(data);

			// Registration uses the parent that SetParent stored above.
			AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
		///  Ctor with aid param
		/// </summary>
		/// <param name="parent">Parent of StartEndTrackArea</param>
		/// <param name="aid">Association Id to determine specific association between parent and StartEndTrackArea</param>
		/// <remarks>Constructor using this signature is not loaded by loading process.</remarks>
		internal StartEndTrackArea(
			Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent
			, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid
			, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session
		)
			: base(session)
		{
			// This constructor loads no data, so the OID is not set here and both track values
			// stay 0.
			SetParent(parent, false, true);

			_aid = aid;
			// Marking the object loaded does not by itself block a later LoadData. That early
			// return also requires IsResourceObject, which only LoadData sets.
			IsLoaded = true;

			AddToServerObjectSubObjectCache(parent);
		}
		/// <summary>
		/// Combines both paths: contract data is loaded and the association id is kept. IsLoaded is
		/// set by LoadData itself.
		/// </summary>
		internal StartEndTrackArea(
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StartEndTrackArea data
			, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent
			, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid
			, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
			: base(session)
		{
			SetParent(parent, false, true);

			LoadData(data);
			// The association id is assigned after LoadData, so LoadData cannot overwrite it.
			_aid = aid;

			AddToServerObjectSubObjectCache(parent);
		}
		#endregion Construction

		#region LoadData

		/// <summary>
		/// Data of any other contract type makes the 'as' cast yield null and is ignored silently,
		/// with no error.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
			Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StartEndTrackArea concreteData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StartEndTrackArea;
			if (concreteData != null)
			{
				this.LoadData(concreteData);
			}
		}

		/// <summary>
		/// Loads the values from contract to proxy.
		/// </summary>
		/// <param name="data">The data.</param>
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StartEndTrackArea data)
		{
			// Holding LockObject makes concurrent loads of the same object run one after another,
			// so the OID and both fields are always written together.
			lock (this.LockObject)
			{
				// data is dereferenced here before any null test, so passing null throws a
				// NullReferenceException.
				Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading StartEndTrackArea with OID: {0}", data.OID_Long);

				// Once a resource object has loaded, later loads are ignored and cached values
				// win. Non-resource objects load again every time.
				if (IsLoaded && this.IsResourceObject)
				{
					return;
				}
				// If anything below throws, IsLoaded stays false, so a later call retries the load
				// instead of returning early.
				this.IsLoaded = false;

				// Fix association oids after a rename from i.e. Test_OID to TestOID.
				if ((data.OID_Long < 0) && (this.SessionInstance.MapOids.ContainsKey(data.OID_Long)))
				{
					// Only negative OIDs found in MapOids are replaced, and the incoming data
					// object itself is changed. For example, a mapped -5 becomes its target, and
					// that target is used for the OID and the cache key. Positive or unmapped OIDs
					// pass through unchanged.
					data.OID_Long = this.SessionInstance.MapOids[data.OID_Long];
				}

				// The OID is set before base.LoadData runs and before caching, so both see the
				// final value.
				this.SetOid(data.OID_Long);
				_fieldStartTrack = data.StartTrack;
				_fieldEndTrack = data.EndTrack;
				base.LoadData(data);

				this.SetAsResourceObject();
				// The object is marked as a resource before being cached, which makes the next
				// LoadData return early at the check above.
				this.SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);

				this.IsLoaded = true;
			}
		}
		#endregion LoadData

		/// <summary>
		/// Does nothing; values are refreshed only when LoadData is called with new contract data.
		/// </summary>
		public override void Reload()
		{
		}

        
		/// <summary>
        /// The start track number, returns where first track feeder will begin (0 for empty).
		/// </summary>
		[DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The start track number, returns where first track feeder will begin (0 for empty).")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public System.Int32 StartTrack
		{
			// Returns the value from the last LoadData or Undo, or 0 if neither has run.
			get { return _fieldStartTrack; }
		}
        
		/// <summary>
        /// The end track number
		/// </summary>
		[DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The end track number")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public System.Int32 EndTrack
		{
			get { return _fieldEndTrack; }
		}

		/// <summary>
		/// Resolves the WCF channel to the remote service.
		/// </summary>
		/// <returns>WCF channel</returns>
		private Contracts.Service.Business.Objects.IStartEndTrackArea GetChannel()
		{
			// The channel is looked up by the contract name and this object's session on every
			// call, so none is kept on the object.
			return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IStartEndTrackArea>("IStartEndTrackArea", this.SessionInstance);
		}

		/// <summary>
		/// Explicit IProxy implementation that hands back the same channel typed as object.
		/// </summary>
		object Architecture.Interfaces.IProxy.GetProxy()
		{
			return GetChannel();
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindObject(int nOid)
		{
			// Widening int to long keeps the value and its sign, so this overload behaves exactly
			// like the long one.
			return this.FindObject((long)nOid);
		}
		public override Architecture.Interfaces.IObject FindObject(long nOid)
		{
			Architecture.Interfaces.IObject foundObject = null;

			// Only the start message depends on the debug setting. The result messages in finally
			// are always written.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StartEndTrackArea[{1}]:FindObject({0})",
					nOid,
					this.OID_Long);
			}
			try
			{
				foundObject = InternalFindObject(nOid);
			}
			catch (System.Exception e)
			{
				Logger.DoLog("StartEndTrackArea.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				// A bare throw rethrows the exception with its stack trace intact. Because
				// foundObject is still null at that point, finally also logs "did not find".
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("StartEndTrackArea[{2}].FindObject({0}) found object type: {1}",
						nOid,
						foundObject.GetType().Name,
						this.OID_Long);
				}
				else
				{
					Logger.DoLog("StartEndTrackArea[{1}].FindObject({0}) did not find Object",
						nOid,
						this.OID_Long);
				}
			}
			return foundObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
		{
			return this.FindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Same log, delegate and rethrow pattern as FindObject, but calls the deep search.
		/// </summary>
		public override Architecture.Interfaces.IObject FindObjectDeep(long nOid)
		{
			Architecture.Interfaces.IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StartEndTrackArea[{1}]:FindObjectDeep({0})",
					nOid,
					this.OID_Long);
			}

			try
			{
				foundObject = InternalFindObjectDeep(nOid);
			}
			catch (System.Exception e)
			{
				Logger.DoLog("StartEndTrackArea.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("StartEndTrackArea[{2}].FindObjectDeep({0}) found object type: {1}",
						nOid,
						foundObject.GetType().Name,
						this.OID_Long);
				}
				else
				{
					Logger.DoLog("StartEndTrackArea[{1}].FindObjectDeep({0}) did not find Object",
						nOid,
						this.OID_Long);
				}
			}
			return foundObject;
		}



		/// <summary>
		/// A null dictionary is rejected before any logging. InternalGetChildServerObjects adds
		/// nothing here, so the logged count equals the number of entries the caller passed in.
		/// </summary>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StartEndTrackArea[{2}]:GetChildServerObjects({0},{1})",
					bOnlyIncludeLoaded,
					nHierarchyLevel,
					this.OID_Long);
			}
			try
			{
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (System.Exception e)
			{
				Logger.DoLog("StartEndTrackArea.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("StartEndTrackArea[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
					bOnlyIncludeLoaded,
					nHierarchyLevel,
					this.OID_Long,
					dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Rejects a null list. The internal call adds no children, so the list comes back
		/// unchanged.
		/// </summary>
		public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}
			try
			{
				InternalGetChildSubObjects(childObjects);
			}
			catch (System.Exception e)
			{
				Logger.DoLog("StartEndTrackArea.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
		{
			return this.FindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Same pattern as FindObject, but calls InternalFindServerObject, which has no check
		/// against this object's own OID.
		/// </summary>
		public override Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
		{
			Architecture.Interfaces.IObject foundObject = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StartEndTrackArea[{1}]:FindServerObject({0})",
					nServerObjectId,
					this.OID_Long);
			}

			try
			{
				foundObject = InternalFindServerObject(nServerObjectId);
			}
			catch (System.Exception e)
			{
				Logger.DoLog("StartEndTrackArea.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (foundObject != null)
				{
					Logger.DoLog("StartEndTrackArea[{2}].FindServerObject({0}) found object type: {1}",
						nServerObjectId,
						foundObject.GetType().Name,
						this.OID_Long);
				}
				else
				{
					Logger.DoLog("StartEndTrackArea[{1}].FindServerObject({0}) did not find Object",
						nServerObjectId,
						this.OID_Long);
				}
			}
			return foundObject;
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool IsReferencedInHierarchy(int nOid)
		{
			return this.IsReferencedInHierarchy((long)nOid);
		}
		/// <summary>
		/// The final log always reports the result, including false after an exception.
		/// </summary>
		public override bool IsReferencedInHierarchy(long nOid)
		{
			bool isReferenced = false;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StartEndTrackArea[{1}]:IsReferencedInHierarchy({0})",
					nOid,
					this.OID_Long);
			}

			try
			{
				isReferenced = InternalIsReferencedInHierarchy(nOid);
			}
			catch (System.Exception e)
			{
				Logger.DoLog("StartEndTrackArea.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("StartEndTrackArea[{2}].IsReferencedInHierarchy({0}) returning: {1}",
					nOid,
					isReferenced,
					this.OID_Long);
			}
			return isReferenced;
		}

		#region Undo
		/// <summary>
		/// Reads only the first UndoProperty of the operation. The field takes the stored value and
		/// the record takes the old field value, so applying the record again reverts the change.
		/// For example, with EndTrack at 5 and a stored 3, EndTrack becomes 3 and the record holds
		/// 5.
		/// </summary>
		void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
		{
			Architecture.Rollback.UndoProperty up = operation[0];
			Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = up.Id;
			Object value = up.Value;

			switch (propertyId)
			{
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StartEndTrackArea_EndTrack:
					Logger.DoLog(
                        "Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "]" +
                        " Value ] [" + this._fieldEndTrack.ToString() + "]" +
                        " Orig Value = [" + (value != null ? value.ToString() : null) + "].",
                        "Undo");

					int undoEndTrackValue = _fieldEndTrack;
					// Unboxing requires a boxed int. A null value throws NullReferenceException
					// and any other type throws InvalidCastException, and in both cases the field
					// is left unchanged.
					_fieldEndTrack = (int)value;
					value = undoEndTrackValue;

					break;
				case Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId.StartEndTrackArea_StartTrack:
					Logger.DoLog(
                        "Object [" + this.ObjectTypeName + "] OID [" + this.OID_Long.ToString() + "] PropertyId [" + propertyId.ToString() + "]" +
                        " Value ] [" + this._fieldStartTrack.ToString() + "]" +
                        " Orig Value = [" + (value != null ? value.ToString() : null) + "].",
                        "Undo");

					int undoStartTrackValue = _fieldStartTrack;
					_fieldStartTrack = (int)value;
					value = undoStartTrackValue;

					break;
				default:
					// Property ids not handled here go to OnCustomUndo, and its return value is
					// written back into the record like a swapped value.
					value = OnCustomUndo(propertyId, value);
					break;
			}
			// Writing the value back is what makes the swap reversible for every case above.
			up.Value = value;
		}
		#endregion

        #region Internal Find Object

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject InternalFindObject(int nOid)
		{
			return InternalFindObject((long)nOid);
		}
		public override Architecture.Interfaces.IObject InternalFindObject(long nOid)
		{
			try
			{

				// A match on this object's own OID is returned at once, before the base hook is
				// asked.
				if (this.OID_Long == nOid)
				{
					return this;
				}
				return this.OnInternalFindObject(nOid);
			}
			catch (System.Exception e)
			{
				Logger.DoLog("StartEndTrackArea.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		/// <summary>
		/// Matches this object's own OID first, then defers to the deep-search hook.
		/// </summary>
		public override Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
				if (this.OID_Long == nOid)
				{
					return this;
				}
				return this.OnInternalFindObjectDeep(nOid);
			}
			catch (System.Exception e)
			{
				Logger.DoLog("StartEndTrackArea.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		#endregion


		#region Internal Find Server Object

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}
		/// <summary>
		/// Unlike the other searches there is no self-match, because this object is not a server
		/// object, so only the base hook is asked.
		/// </summary>
		public override Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
		{
			try
			{
				return OnInternalFindServerObject(nServerObjectId);
			}
			catch (System.Exception e)
			{
				Logger.DoLog("StartEndTrackArea.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		/// <summary>
		/// Contributes no child server objects, so the caller's dictionary is left unchanged.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
		{
		}

		/// <summary>
		/// Contributes no child sub-objects.
		/// </summary>
		public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
		{
		}

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			return InternalIsReferencedInHierarchy((long)nOid);
		}
		public override bool InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
				// An OID equal to this object's own counts as referenced, without asking the base
				// hook.
				if (this.OID_Long == nOid)
				{
					return true;
				}

				return OnInternalIsReferencedInHierarchy(nOid);
			}
			catch (System.Exception e)
			{
				Logger.DoLog("StartEndTrackArea.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		#endregion

	}
	#endregion StartEndTrackArea
}

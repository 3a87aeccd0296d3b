using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
using StaticPlacementRangeLimitData = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticPlacementRangeLimit;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	/// <summary>
	/// Read-only client-side object holding a station's leading and trailing edge offsets. It has
	/// no server-object children and no sub-object children, and its values change only through
	/// LoadData.
	/// </summary>
	[Serializable]
	public sealed class StaticPlacementRangeLimit : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		void IDeserializationCallback.OnDeserialization(object sender)
		{
			// The session must be set before the cache check below, because the check reads
			// _session.
			SetSessionInstance( Session.InitializingSessionForDeserialization );
			
			// Only resource objects go into the session cache, and only when a session is
			// available. With no initializing session, the object is still deserialized and
			// re-parented, but it is not cached.
			if (_session != null && IsResourceObject)
			{
				_session.ObjectCache.AddStaticNonServer(OID, this);
			}
			
			// This runs after caching, so the parents are restored even when no session was found.
			SetParentsAfterDeserialization();
		}
		
		#region Module Private Fields

		private double _fieldLeadingEdgeOffset = 0;
		private double _fieldTrailingEdgeOffset = 0;
		
		#endregion

		#region Constructors

		/// <summary>
		/// Standard constructor
		/// </summary>
		internal StaticPlacementRangeLimit()
		{
		}

		/// <summary>
		/// Constructor from Contract object
		/// </summary>
		/// <param name="data"></param>
		/// <param name="parent"></param>
		/// <param name="session"></param>
		internal StaticPlacementRangeLimit(StaticPlacementRangeLimitData data, IObject parent, Session session) : base(session)
		{
			// IObject
			SetParent(parent, false, true);
			// Fill
			LoadData( data );
			// This registers the object under the parent only after LoadData has set the OID.
			AddToServerObjectSubObjectCache( parent );
		}

		/// <summary>
		/// Constructor from association
		/// </summary>
		/// <param name="parent"></param>
		/// <param name="aid"></param>
		/// <param name="session">Session</param>
		internal StaticPlacementRangeLimit(IObject parent, AssociationId aid, Session session) : base(session)
		{
			// IObject
			SetParent(parent, false, true);
			
			// Association ID
			_aid = aid;
			
			// This path has no contract data, so it is marked loaded with both offsets left at 0.
			IsLoaded = true;
			
			AddToServerObjectSubObjectCache( parent );
		}

		/// <summary>
		/// Constructor from Contract object and association
		/// </summary>
		/// <param name="data"></param>
		/// <param name="parent"></param>
		/// <param name="aid"></param>
		/// <param name="session"></param>
		internal StaticPlacementRangeLimit(StaticPlacementRangeLimitData data, IObject parent, AssociationId aid, Session session) : base(session)
		{
			// IObject
			SetParent(parent, false, true);
			// Fill
			LoadData( data );
			// AssociationID
			_aid = aid;
			AddToServerObjectSubObjectCache( parent );
		}

		#endregion

		#region ServerObjectBase implementation

		internal override void LoadDataFromBase(ObjectBase data)
		{
			// Data of any other type, or null, is ignored and leaves the current values unchanged.
			StaticPlacementRangeLimitData staticplacementrangelimitdata = data as StaticPlacementRangeLimitData;
			
			if (staticplacementrangelimitdata != null)
			{
				LoadData(staticplacementrangelimitdata);
			}
		}

		#endregion

		#region Non Service Member Access

		/// <summary>
		/// Fill the object with the date from a Contract object
		/// </summary>
		/// <param name="data">StaticPlacementRangeLimit</param>
		internal void LoadData(StaticPlacementRangeLimitData data)
		{
			// The lock keeps a concurrent load from seeing a half-filled object or registering it
			// twice in the cache.
			lock (LockObject)
			{
				// A null data argument fails here with a NullReferenceException, before any state
				// changes.
				Logger.DoLog("Loading StaticPlacementRangeLimit with OID: {0}", data.OID);
				
				// A resource object that is already loaded is not overwritten. A second LoadData
				// with different offsets keeps the first values.
				if (IsLoaded && IsResourceObject)
					return;
				// The object stays marked as not loaded until every field and the cache entry are
				// set, so an exception part-way leaves it not loaded.
				IsLoaded = false;
				
				// This rewrites OID on the caller's data object too. For example, a temporary -5
				// mapped to 1234 leaves data.OID at 1234 after the call.
				if (data.OID < 0 && SessionInstance.MapOids.ContainsKey(data.OID))
				{
					//Scenario: New Object (with new OID: NEGATIVE) will be SAVED and ASSIGNED a positive OID
					//which is added as "MapOid(newOid,assignOid);
					//If user continues work without 'reload' (refresh) BUT call 'LoadData', we need to USE the "Assigned OID".
					data.OID = SessionInstance.MapOids[data.OID];
				}
				
				//Interface Data to Member
				SetOid(data.OID);
				// The offsets are copied only after the OID is final, so the cache entry and the
				// values belong to the same OID.
				_fieldLeadingEdgeOffset = data.LeadingEdgeOffset;
				_fieldTrailingEdgeOffset = data.TrailingEdgeOffset;
				base.LoadData(data);

				// This must come before the cache add and before IsLoaded, because the early
				// return above depends on both.
				SetAsResourceObject();
				// The object is keyed by the mapped OID, not the negative one it may have arrived
				// with.
				SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
				
				IsLoaded = true;
			}
		}
		
		#endregion

		#region Remote Call Implementation
		
		
		#endregion

		#region Public Service Member Access

		/// <summary>
		/// Synchronize this object with the data from the server
		/// </summary>
		public override void Reload()
		{
		}

		[Model(true), PropertyStereoType(PropertyType.Primitive), Documentation("The offset of the leading edge relative to the station origin"), DefaultValue(0)]
		public double LeadingEdgeOffset
		{
			get { return _fieldLeadingEdgeOffset; }
		}

		[Model(true), PropertyStereoType(PropertyType.Primitive), Documentation("The offset of the trailing edge relative to the station origin"), DefaultValue(0)]
		public double TrailingEdgeOffset
		{
			get { return _fieldTrailingEdgeOffset; }
		}

		#endregion

		#region Proxy Access

		/// <summary>
		/// Get a client proxy to the remote object on the server side
		/// </summary>
		/// <returns></returns>
		private IStaticPlacementRangeLimit GetChannel()
		{
		    // The channel is looked up by this contract name within the current session.
		    IStaticPlacementRangeLimit res = (IStaticPlacementRangeLimit) SessionManager.GetChannel<IStaticPlacementRangeLimit>("IStaticPlacementRangeLimit", SessionInstance);
		    return res;
		}
		
		#endregion

		#region IProxy Implementation

		object IProxy.GetProxy()
		{
		    return GetChannel();
		}

		#endregion

		#region Service Methods Implementation
		
		/// <summary>
		/// Recursively searches after an Object in all children by its Oid
		/// </summary>
		/// <param name="nOid">Object ID</param>
		/// <returns>Found Object or null</returns>
		public override IObject FindObject(int nOid)
		{
			IObject foundObject = null;

			// Only the start message depends on debug logging. The result message in the finally
			// block is logged either way.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticPlacementRangeLimit[{1}]:FindObject({0})", nOid, OID);
			}
			try
			{
        		foundObject = InternalFindObject(
					nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticPlacementRangeLimit.FindObject(): Got exception!",
						Logger.LogLevel.Error, ex);
				// A bare throw keeps the original stack. The caller sees the exception after it
				// has been logged at Error level.
				throw;
			}
			finally
			{
				if (foundObject != null)
					Logger.DoLog("StaticPlacementRangeLimit[{2}].FindObject({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID);
				else
					Logger.DoLog("StaticPlacementRangeLimit[{1}].FindObject({0}) did not find Object", nOid, OID);
			}
			
			return foundObject;
		}

		/// <summary>
		/// Recursively searches after an Object in all children (deep) by its Oid
		/// </summary>
		/// <param name="nOid">Object ID</param>
		/// <returns>Found Object or null</returns>
		public override IObject FindObjectDeep(int nOid)
		{
			IObject foundObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticPlacementRangeLimit[{1}]:FindObjectDeep({0})", nOid, OID);
			}
			try
			{
        		foundObject = InternalFindObjectDeep(
					nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticPlacementRangeLimit.FindObjectDeep(): Got exception!",
						Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundObject != null)
					Logger.DoLog("StaticPlacementRangeLimit[{2}].FindObjectDeep({0}) found object type: {1}", nOid, foundObject.GetType().Name, OID);
				else
					Logger.DoLog("StaticPlacementRangeLimit[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
			}
			
			return foundObject;
		}
		
		/// <summary>
		/// Gathers all subobjects of this object that are server objects and are included in the parameter collection
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">True to only include loaded Objects, false otherwise</param>
		/// <param name="dictServerObjects">Dictionary to be completed - This function does not clear it before starting</param>
		/// <param name="nHierarchyLevel">0 stands for children of this object, 1 for children of children of this object, ...</param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// This is checked outside the try block, so a null argument is not logged as an error.
			// The finally block also needs a non-null dictionary to read Count.
			if (dictServerObjects == null)
				throw new ArgumentNullException("dictServerObjects");

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticPlacementRangeLimit[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
			}
			try
			{
        		InternalGetChildServerObjects(
					bOnlyIncludeLoaded,
					nHierarchyLevel,
					dictServerObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticPlacementRangeLimit.GetChildServerObjects(): Got exception!",
						Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// The count includes entries the caller added before the call, because the
				// dictionary is never cleared. This type adds none, so the count is unchanged.
				Logger.DoLog("StaticPlacementRangeLimit[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Gathers all subobjects of this object that are no server objects
		/// </summary>
		/// <param name="childObjects">The (additional) subobjects are placed in this collection</param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			// A null list throws before the try block and is not logged.
			if (childObjects == null)
				throw new ArgumentNullException("childObjects");
			
			try
			{
        		InternalGetChildSubObjects(
					childObjects);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticPlacementRangeLimit.GetChildSubObjects(): Got exception!",
						Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Recursively searches after a ServerObject in all children by its Oid
		/// </summary>
		/// <param name="nServerObjectId">ServerObject ID</param>
		/// <returns>Found ServerObject or null</returns>
		public override IObject FindServerObject(int nServerObjectId)
		{
			IObject foundServerObject = null;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticPlacementRangeLimit[{1}]:FindServerObject({0})", nServerObjectId, OID);
			}
			try
			{
        		foundServerObject = InternalFindServerObject(
					nServerObjectId);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticPlacementRangeLimit.FindServerObject(): Got exception!",
						Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				if (foundServerObject != null)
					Logger.DoLog("StaticPlacementRangeLimit[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, foundServerObject.GetType().Name, OID);
				else
					Logger.DoLog("StaticPlacementRangeLimit[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
			}

			return foundServerObject;
		}

		/// <summary>
		/// Checks if this object or one of its deeper nested children has the specified OID.
		/// Child objects can be the owner of children as well
		/// So child objects may be referenced more than once in the
		/// complete hierarchy
		/// </summary>
		/// <param name="nOid"></param>
		public override bool IsReferencedInHierarchy(int nOid)
		{
			bool isReferencedInHierarchy = false;

			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting StaticPlacementRangeLimit[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
			}
			try
			{
				// Do local search
				isReferencedInHierarchy = InternalIsReferencedInHierarchy(nOid);
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticPlacementRangeLimit.IsReferencedInHierarchy(): Got exception!",
						Logger.LogLevel.Error, ex);
				throw;
			}
			finally
			{
				// This logs false both when nothing matches and when an exception is thrown.
				Logger.DoLog("StaticPlacementRangeLimit[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, isReferencedInHierarchy, OID);
			}
			return isReferencedInHierarchy;
		}

		#endregion

		#region IUndo

		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first entry of the operation is used, and the offsets on this object are
			// not changed here. The value returned by OnCustomUndo is written back into that
			// entry.
			UndoProperty oldValue = operation[0];
			PropertyId pid = oldValue.Id;
			object value = oldValue.Value;
			
			value = OnCustomUndo(pid, value);
			
			oldValue.Value = value;
		}

		#endregion

		#region Internal methods in classes
		
		/// <summary>
		/// Recursively searches after an Object in all children by its Oid
		/// </summary>
		/// <param name="nOid">Object ID</param>
		/// <returns>Found Object or null</returns>
		public override IObject InternalFindObject(int nOid)
		{
			try
			{
				// Matching its own OID first lets a direct request to this object succeed without
				// searching children.
				if (OID == nOid)
				{
					//In the normal case, this cannot be found, because the owner finds it already
					//But the request could be directed to "this", too
					return this;
				}
				IObject foundObject = null;
				
				// Check if part of this object
				foundObject = OnInternalFindObject(
					nOid);
				
				return foundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticPlacementRangeLimit.InternalFindObject(): Got exception!",
						Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Recursively searches after an Object in all children by its Oid
		/// </summary>
		/// <param name="nOid">Object ID</param>
		/// <returns>Found Object or null</returns>
		public override IObject InternalFindObjectDeep(int nOid)
		{
			try
			{
				IObject foundObject = null;
				// The self check is the same as in InternalFindObject, so either lookup returns
				// this for its own OID.
				if (OID == nOid)
				{
					//In the normal case, this cannot be found, because the owner finds it already
					//But the request could be directed to "this", too
					return this;
				}
				
				// Check if part of this object
				foundObject = OnInternalFindObjectDeep(
					nOid);
				
				return foundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticPlacementRangeLimit.InternalFindObjectDeep(): Got exception!",
						Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Checks if this object or one of its deeper nested children
		/// has the specified ServerObject OID
		/// </summary>
		/// <param name="nServerObjectId"></param>
		/// <returns></returns>
		public override IObject InternalFindServerObject(int nServerObjectId)
		{
			try
			{
				// Unlike InternalFindObject, this does not compare its own OID, because this
				// object is not a server object.
				IObject foundObject = null;
				
				// Check if part of this object
				foundObject = OnInternalFindServerObject(nServerObjectId);
				
				return foundObject;
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticPlacementRangeLimit.InternalFindServerObject(): Got exception!",
						Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Checks if this object or one of its deeper nested children has the specified OID.
		/// Child objects can be the owner of children as well
		/// So child objects may be referenced more than once in the
		/// complete hierarchy
		/// </summary>
		/// <param name="nOid"></param>
		public override bool InternalIsReferencedInHierarchy(int nOid)
		{
			try
			{
				// An object counts as referenced in its own hierarchy, so its own OID always
				// yields true.
				if (OID == nOid)
				{
					return true;
				}
				
				return OnInternalIsReferencedInHierarchy(nOid);
				
			}
			catch (Exception ex)
			{
				Logger.DoLog("StaticPlacementRangeLimit.InternalIsReferencedInHierarchy(): Got exception!",
						Logger.LogLevel.Error, ex);
				throw;
			}
		}

		/// <summary>
		/// Gathers all subobjects of this object that are server objects and are included in the parameter collection
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">True to only include loaded Objects, false otherwise</param>
		/// <param name="dictServerObjects">Dictionary to be completed - This function does not clear it before starting</param>
		/// <param name="nHierarchyLevel">0 stands for children of this object, 1 for children of children of this object, ...</param>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
				// This type has no ServerObjects
		}

		/// <summary>
		/// Gathers all subobjects of this object that are no server objects
		/// </summary>
		/// <param name="childObjects">The (additional) subobjects are placed in this collection</param>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
				// This type has no children that are no serverobjects
		}
		
		#endregion
	}
}

/*
 * Option is a read-only proxy for one option record: an option ID, a station option code and a sub
 * ID, all copied from a contract data object by LoadData. Each constructor links the object to its
 * parent and puts it in the parent's sub-object cache. Loading also maps a local negative OID to a
 * server OID when the session knows one, and registers the object in the session's object cache.
 * The public lookup methods log and rethrow around Internal* methods; these match the object's own
 * OID first and then pass the search to On* hooks. Option has no children, and undo is passed to
 * OnCustomUndo.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
	//------------------------------------------------------------------
	// CLASS: Option
	//------------------------------------------------------------------
	[Serializable]
	public sealed class Option : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
	{
		#region region:MEMBERS
        /// <summary>
        /// These fields are written only by LoadData. The constructor that takes only an
        /// AssociationId leaves them at 0.
        /// </summary>
        private Int32 _fieldOptionID = 0;
        private Int32 _fieldStationOptions = 0;
        private Int32 _fieldSubID = 0;
        #endregion

		#region region:ISERIALIZATION
		/// <summary>
		/// A deserialized Option has no session yet, so it takes the session marked for
		/// deserialization. If that session exists and the object is a resource object, it is added
		/// back to that session's cache under its OID. Parent links are restored in every case.
		/// </summary>
		void IDeserializationCallback.OnDeserialization(Object sender)
		{
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long,this);
            }
            SetParentsAfterDeserialization();
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Create Option from WCF.
		/// </summary>
		internal Option() : base()
		{
		
		}
		
		/// <summary>
        /// Create Option from WCF data.
        /// </summary>
        internal Option(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Option data, IObject parent, Session session) : base(session)
        {
            // The parent is set before loading, and the object joins the parent's sub-object cache
            // only after LoadData has set its OID.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }


		/// <summary>
		/// Create Option.
		/// </summary>
		/// <param name="aid"></param>
		/// <param name="session"></param>
		internal Option(IObject parent, AssociationId aid, Session session) : base(session)
        {
            // No data is loaded here: the fields stay 0 and no OID is set, yet IsLoaded is true. A
            // later LoadData returns early if the object is also a resource object.
            SetParent(parent, false, true);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
		}

		/// <summary>
        /// Create Option.
        /// </summary>
        /// <param name="data"></param>
        /// <param name="aid"></param>
        /// <param name="session"></param>
		internal Option(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Option data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            // _aid is assigned after LoadData, so the association id is not yet set while the data
            // loads.
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
		}
		#endregion


		/// <summary>
		/// Data of any other contract type fails the as-cast and is ignored, which leaves the
		/// object unchanged.
		/// </summary>
		internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
		{
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Option o = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Option;
			if (o != null)
				LoadData(o);
		}
		
		
		//---------------------------------------------------
		// LOADDATA
		//---------------------------------------------------
		internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Option data)
		{
			// The whole load runs under LockObject, so concurrent loads cannot interleave the
			// field writes or the IsLoaded changes.
			lock (this.LockObject)
			{
				// data is dereferenced without a null check, so a null argument throws here.
				Logger.DoLog("Loading Option with OID: {0}",data.OID_Long);
				// After a resource object has loaded once, further loads do nothing and its values
				// stay fixed.
				if (IsLoaded && IsResourceObject)
				{
					return;
				}

				// IsLoaded stays false while fields are written and is set back only at the end.
				// If an exception interrupts the load, the flag remains false.
				IsLoaded = false;

				//------------------------------
				// Map object id for InactiveObject
				if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))// Is local Inactive & we have its Server Oid
				{
					// A negative OID marks a locally created object. When the session has a
					// mapping, the caller's data object is overwritten too. For example, data with
					// OID -5 mapped to 1234 leaves both data and this object with 1234. Unmapped
					// negative OIDs are kept.
					data.OID_Long = SessionInstance.MapOids[data.OID_Long]; // Assign the server's OID
				}

				// The OID is set before base.LoadData and before the cache registration, so both
				// see the mapped value.
				SetOid(data.OID_Long);

				//------------------------------
                _fieldOptionID = data.OptionID;//type="primitive CLR type"
                _fieldStationOptions = data.StationOptions;//type="primitive CLR type"
                _fieldSubID = data.SubID;//type="primitive CLR type"
				
				// The base class loads its share of the data after the option's own fields are
				// copied.
				base.LoadData(data);
				
				SetAsResourceObject();

                // The object is registered in the session cache under its final OID before it is
                // marked loaded.
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long,this);
				IsLoaded = true;
			}
		}
		
		
		/// <summary>
		/// Reloads this object.
		/// </summary>
		public override void Reload()
		{
            // Option do not implement Reload()
		}


		#region Public Properties
		#region OptionID
        /// <summary>
        /// ID number
        /// </summary>
        [DefaultValue(0)]
        [Documentation(@"ID number")] 
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 OptionID
        {
            // Returns the value from the last LoadData, or 0 if nothing was loaded.
            get { return _fieldOptionID; }
        }

		#endregion
        #region StationOptions
        /// <summary>
        /// The station option code
        /// </summary>
        [DefaultValue(0)]
        [Documentation(@"The station option code")] 
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 StationOptions
        {
            // Read-only, with no setter. The value comes only from LoadData.
            get { return _fieldStationOptions; }
        }

		#endregion
        #region SubID
        /// <summary>
        /// For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.
        /// </summary>
        [DefaultValue(0)]
        [Documentation(@"For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")] 
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public Int32 SubID
        {
            // Read-only. It is 0 for objects created without data.
            get { return _fieldSubID; }
        }

		#endregion
		#endregion
		
		//----------------------------
		// GetChannel
		//----------------------------
		private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IOption GetChannel()
		{
			// The channel is looked up through SessionManager on each call, by the contract name
			// "IOption" and this object's session. It is not cached here.
			return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IOption>("IOption", SessionInstance);
		}
		//----------------------------
		// IProxy.GetProxy
		//----------------------------
		object IProxy.GetProxy()
		{
			// IProxy returns the service channel for this session, not this object.
			return GetChannel();
		}
		
		//----------------------------
		// FindObject
		//----------------------------
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObject(Int32 nOid)
		{
			// Int32 OIDs widen to long with their sign kept, so negative local OIDs still match.
			return FindObject((long)nOid);
		}
		
		/// <summary>
		/// The start entry is written only at debug level. The result entry in finally is written
		/// on every call, and after an exception it reports "did not find". Exceptions are logged
		/// as errors and rethrown with their stack intact.
		/// </summary>
		public override IObject FindObject(long nOid)
		{
			IObject o = null;		
			if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting Option[{1}]:FindObject({0})",nOid,OID_Long);
			try
			{			
				o = InternalFindObject(nOid);
	
			}
			catch (Exception e)
			{
				Logger.DoLog("Option.FindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (o != null)
					Logger.DoLog("Option[{2}].FindObject({0}) found object type: {1}", nOid, o.GetType().Name, OID_Long);
				else
					Logger.DoLog("Option[{1}].FindObject({0}) did not find Object", nOid, OID_Long);

			}
			return o;		
		}
		
		//----------------------------
		// FindObjectDeep
		//----------------------------
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindObjectDeep(Int32 nOid)
		{
			return FindObjectDeep((long)nOid);
		}
		
		/// <summary>
		/// Same logging and rethrow pattern as FindObject, but the search goes through
		/// InternalFindObjectDeep.
		/// </summary>
		public override IObject FindObjectDeep(long nOid)
		{
			IObject o = null;		
			if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting Option[{1}]:FindObjectDeep({0})",nOid,OID_Long);
			try
			{			
				o = InternalFindObjectDeep(nOid);
				
			}
			catch (Exception e)
			{
				Logger.DoLog("Option.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
            {
                if (o != null)
                    Logger.DoLog("Option[{2}].FindObjectDeep({0}) found object type: {1}", nOid, o.GetType().Name, OID_Long);
                else
                    Logger.DoLog("Option[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
            }
            return o;		
        }

		//----------------------------
		// GetChildServerObjects
		//----------------------------
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
            // The check comes before the try block because the finally block reads
            // dictServerObjects.Count.
            if (dictServerObjects == null)
                throw new System.ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting Option[{2}]:GetChildServerObjects({0},{1})",bOnlyIncludeLoaded,nHierarchyLevel,OID_Long);
			try
			{			
		
				// For Option, InternalGetChildServerObjects adds nothing, so the logged count is
				// whatever the caller passed in.
				InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
				
			}
			catch (Exception e)
			{
				Logger.DoLog("Option.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				Logger.DoLog("Option[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
			}
		
		}

		//----------------------------
		// GetChildSubObjects
		//----------------------------
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
            // Unlike the other wrappers, this one writes only the error log. The list comes back
            // unchanged, because InternalGetChildSubObjects is empty.
            if (childObjects == null)
                throw new System.ArgumentNullException("childObjects");

            try
			{			

				InternalGetChildSubObjects(childObjects);
				
			}
			catch (Exception e)
			{
				Logger.DoLog("Option.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		//----------------------------
		// FindServerObject	
		//----------------------------
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject FindServerObject(Int32 nServerObjectId)
		{
			return FindServerObject((long)nServerObjectId);
		}
		
		/// <summary>
		/// The same wrapper pattern applies, but the internal call never matches this object's own
		/// OID.
		/// </summary>
		public override IObject FindServerObject(long nServerObjectId)
		{
			IObject o = null;		
			if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting Option[{1}]:FindServerObject({0})",nServerObjectId,OID_Long);
			try
			{
				o = InternalFindServerObject(nServerObjectId);
			}
			catch (Exception e)
			{
				Logger.DoLog("Option.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
				if (o != null)
					Logger.DoLog("Option[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, o.GetType().Name, OID_Long);
				else
					Logger.DoLog("Option[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);

			}
			return o;		
		}

		//----------------------------
		// IsReferencedInHierarchy	
		//----------------------------
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override Boolean IsReferencedInHierarchy(Int32 nOid)
		{
			return IsReferencedInHierarchy((long)nOid);
		}
		
		/// <summary>
		/// If an exception occurs, the finally block still logs the default false before the
		/// exception is rethrown.
		/// </summary>
		public override Boolean IsReferencedInHierarchy(long nOid)
		{
			Boolean retVal = false;		
			if (Logger.IsDebugEnabled)
                Logger.DoLog("Starting Option[{1}]:IsReferencedInHierarchy({0})",nOid,OID_Long);
			try
			{
				retVal = InternalIsReferencedInHierarchy(nOid);
				
			}
			catch (Exception e)
			{
				Logger.DoLog("Option.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
			finally
			{
                Logger.DoLog("Option[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
			}
			return retVal;		
		}
		
		//----------------------------
		// Undo
		//----------------------------
		void IUndo.Undo(UndoOperation operation)
		{
			// Only the first UndoProperty of the operation is used. Its Value is replaced in place
			// with the result of OnCustomUndo, which is how the result reaches the caller.
			UndoProperty up= operation[0];
			PropertyId Id = up.Id;
			Object o = up.Value;
            Object newObj = OnCustomUndo(Id, o);
            up.Value = newObj;
        }


		#region Internal FindObject, GetChildServerObjects, GetChildObjects, FindServerObject
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(Int32 nOid)
		{
			return InternalFindObject((long)nOid);
		}

		public override IObject InternalFindObject(long nOid)
		{
			try
			{
                // A match on the object's own OID returns it without calling the base hook.
                if (OID_Long == nOid)
					return this;

				return OnInternalFindObject(nOid);

			}
			catch (Exception e)
			{
				Logger.DoLog("Option.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		
		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObjectDeep(Int32 nOid)
		{
			return InternalFindObjectDeep((long)nOid);
		}
		
		public override IObject InternalFindObjectDeep(long nOid)
		{
			try
			{
                // The object itself matches first; otherwise the deep search is left to
                // OnInternalFindObjectDeep.
                if (OID_Long == nOid)
					return this;
					
				return OnInternalFindObjectDeep(nOid);
				
			}
			catch (Exception e)
			{
				Logger.DoLog("Option.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}

		/// <summary>
		/// Option adds no child server objects.
		/// </summary>
		public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
        }

		/// <summary>
		/// Option adds no child sub-objects.
		/// </summary>
		public override void InternalGetChildSubObjects(List<IObject> childObjects)
		{
        }

		[Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindServerObject(Int32 nServerObjectId)
		{
			return InternalFindServerObject((long)nServerObjectId);
		}

		public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                // There is no own-OID check here, so this object is never returned as a server
                // object by this method itself.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("Option.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

		public override Boolean InternalIsReferencedInHierarchy(long nOid)
		{
			try
			{
                // The object's own OID counts as referenced. Any other OID is decided by
                // OnInternalIsReferencedInHierarchy.
                if (OID_Long == nOid)
					return true;
					
				Boolean bFound = OnInternalIsReferencedInHierarchy(nOid);
				
				return bFound;
			}
			catch (Exception e)
			{
				Logger.DoLog("Option.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
				throw;
			}
		}
		
		#endregion	
	}
	
}

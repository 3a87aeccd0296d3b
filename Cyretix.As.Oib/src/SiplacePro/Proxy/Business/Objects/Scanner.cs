using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Contracts = Cyretix.As.Oib.SiplacePro.Contracts;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Wrapper class for Scanner  
    /// </summary>
    [Serializable()]
	public sealed class Scanner : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region Deserializer

        /// <summary>
        /// Runs after serialization has rebuilt the object graph. The session is reattached first,
        /// because the cache registration and the parent restore both depend on it.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // re-set the session instance
            this.SetSessionInstance(Session.InitializingSessionForDeserialization);

            // The object is registered in the static non-server cache only when a session could be
            // attached and the object was a resource object. Otherwise it stays out of the cache.
            if (this._session != null &&
                this.IsResourceObject)
            {
                this._session.ObjectCache.AddStaticNonServer(this.OID_Long, this);
            }

            // this will restore the parents.
            this.SetParentsAfterDeserialization();
        }
        #endregion

        // fields (get/set)
        private ScannerType _fieldType;                    //synchronized 
        /// <summary>
        /// Holds the OID of the linked ScannerType. The object itself is created lazily from this
        /// coupler.
        /// </summary>
        private readonly Coupler _fieldTypeId = new Coupler();

        // fields (get-only)
        private int _fieldSubID;                    //synchronized 


        #region Constructors

        /// <summary>
        ///    Needed as base-default-parameterless-complete for construction 
        /// </summary>
        internal Scanner() : base()
        {
            //nothing to do
        }

        
        /// <summary>
        /// This constructor is called when the object is created by a Set-Operation from server side. !!!
        /// !!! The object is initially lazy loaded by default.
        /// </summary>
        /// <param name="data">Created by Get operation on server side</param>
        internal Scanner(Contracts.Data.Business.Objects.Scanner data, IObject parent, Session session)
            : base(session)
        {
            // Each constructor sets the parent before loading data or registering, because
            // AddToServerObjectSubObjectCache receives that parent.
            this.SetParent(parent, false, true);
            LoadData(data);
			AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds an association-bound instance with no transfer data. It is marked loaded
        /// immediately, so it has no OID, SubID or type id unless they are set later.
        /// </summary>
        internal Scanner(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            _aid = aid;
            IsLoaded = true;

            AddToServerObjectSubObjectCache(parent);
        }
            

        /// <summary>
        /// Same as the data constructor, except that the association id is assigned after LoadData
        /// has run.
        /// </summary>
        internal Scanner(Contracts.Data.Business.Objects.Scanner data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            this.SetParent(parent, false, true);
            LoadData(data);
			_aid = aid;
			AddToServerObjectSubObjectCache(parent);
        }

        #endregion


        /// <summary>
        /// Dispatches a generic transfer object. An object of any other concrete type is ignored
        /// silently and does not cause an exception.
        /// </summary>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Contracts.Data.Business.Objects.Scanner covertedData = data as Contracts.Data.Business.Objects.Scanner;

            if (covertedData != null)
            {
                LoadData((Contracts.Data.Business.Objects.Scanner)data);
            }
        }

        /// <summary>
        /// Create this object instance from a DataTransferObject (called on server side) 
        /// </summary>
        /// <param name="data">DataTransferObject created on Service-Side</param>
        internal void LoadData(Contracts.Data.Business.Objects.Scanner data)
        {
            // The whole load runs under LockObject, so the OID, SubID and coupler are replaced
            // together for any other code that takes the same lock.
            lock (this.LockObject)
            {
                Logger.DoLog("Loading Scanner with OID: {0}", data.OID_Long);
                
                // if object is already loaded and it's a proxy created from a
                // oid for database identification, we can return without 
                // load the object real data again...
                if (this.IsLoaded && this.IsResourceObject)
                {
                    return;
                }
                
                // IsLoaded stays false while the fields are being overwritten and becomes true
                // again only after the coupler has been set. If an exception is thrown partway
                // through, the object is left marked as not loaded.
                IsLoaded = false;

                //copy OID into Proxy. This also adds the Object to the ObjectCache of the Session
                if ((data.OID_Long < 0) && (SessionInstance.MapOids.ContainsKey(data.OID_Long)))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid(data.OID_Long);
                // SubID is read-only on the client. Its only source is the transfer data.
                _fieldSubID = data.SubID;  //synchronized with Service-Endpoint
                // The base load runs after SetOid and before SetAsResourceObject. This class then
                // registers itself in the static non-server cache under the OID that was just set.
                base.LoadData(data);		// call base to do it's work...
                this.SetAsResourceObject();

                SessionInstance.ObjectCache.AddStaticNonServer(this.OID_Long, this);

                // The type is kept only as a coupler OID. _fieldType is reset to null so that a
                // Type reference resolved before this reload is never returned after the id has
                // changed.
                _fieldTypeId.SetOID(data.Type_Long, SessionInstance);
                _fieldType = null;


                IsLoaded = true;
            }
        }


        #region IObject Members

        /// <summary>
        /// Non-server objects have no server counterpart, so there is nothing to reload.
        /// </summary>
        public override void Reload()
        {
		}
		#endregion

        #region Properties
        /// <summary>
        /// Use Type object property to maintain a connection to a &apos;type&apos; object, which generally
        /// defined phyical attributes of an object (e.g., IFiducialType for
        /// Fiducial) as it exists at the time the link is established (e.g., static
        /// copy) 
        /// </summary>
        [Documentation("Use Type object property to maintain a connection to a 'type' object, which generally defined phyical attributes of an object (e.g., IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [DefaultValue((string)null)]
        [Model(true)]
        [PropertyStereoType(PropertyType.Coupler)]
        public ScannerType Type
        {
            // Resolves the ScannerType on first read and caches it in _fieldType. It stays null
            // while the coupler has no OID loaded. LoadData clears the cache so that the next read
            // resolves against the newly loaded type id.
            get 
            {
                if (_fieldType == null)
                {
                    if (_fieldTypeId.IsLoaded)
                    {
                        _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ScannerType>(SessionInstance, _fieldTypeId);
                    }
                }



                return _fieldType;
            }
        }


        /// <summary>
        /// For internal use. 
        /// Use when working with restrictions, which store information about interoperability relationships
        /// between equipment (e.g., which TableTypes are allowed for each StationType). 
        /// Read only 
        /// </summary>
        [DefaultValue(0)]
        [Documentation("For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int SubID
        {
            get { return _fieldSubID; }
        }
        #endregion


        #region Internal...
        /// <summary>
        /// Returns the current Service channel for this object
        /// </summary>
        /// <returns></returns>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IScanner GetChannel()
        {
            // Each call fetches the IScanner channel from the SessionManager for this object's
            // session under the contract name "IScanner". The name must match the name under which
            // that contract is registered.
            return (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel
                <Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IScanner>
                ("IScanner", SessionInstance));
        }

        /// <summary>
        /// This interface function is used to get the proxy for this object instance...
        /// </summary>
        /// <returns></returns>
        object IProxy.GetProxy()
        {
            return (GetChannel());
        }
        #endregion


        #region Snippet: c0c6a31c0c9d485fae8f3a9d397a88fe
        #region Implementation of IObject
        /// <summary>
		/// Find object with specified oid
		/// </summary>
		/// <param name="nOid">
		/// oid of Wrapper.IObject to find
		/// </param>
		/// <returns>
		/// Wrapper.IObject with specified oid, if this Wrapper.IObject or any of it's children has the specified oid
		/// otherwise (e.g. if oid does not exist) return null
		/// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // The int overloads only widen the value to long and forward it, so they return
            // exactly what the long overloads return.
            return FindObject((long)nOid);
        }

        // be aware: recursive as hell!
        /// <summary>
        /// Find object with specified oid
        /// </summary>
        /// <param name="nOid">
        /// oid of Wrapper.IObject to find
        /// </param>
        /// <returns>
        /// Wrapper.IObject with specified oid, if this Wrapper.IObject or any of it's children has the specified oid
        /// otherwise (e.g. if oid does not exist) return null
        /// </returns>
        public override IObject FindObject(long nOid)
		{
			IObject objFind = null;
			// The start entry is formatted only when debug logging is on. The finally block logs
			// the result in every case.
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Scanner[{1}]:FindObject({0})", nOid, this.OID_Long);
			}
			try
			{
				objFind = this.InternalFindObject(nOid);
                return objFind;
			}
			catch (Exception exc)
			{
				Logger.DoLog("Scanner.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				// This runs on both the success path and the exception path. objFind is still null
				// when InternalFindObject throws, so a failure is logged as "did not find".
				if (objFind != null)
				{
					Logger.DoLog("Scanner[{2}].FindObject({0}) found object type: {1}", nOid, objFind.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("Scanner[{1}].FindObject({0}) did not find Object", nOid, this.OID_Long);
				}
			}
		}
		
		/// <summary>
		/// Find object with specified oid as deep as possible
		/// </summary>
		/// <param name="nOid">
		/// oid of Wrapper.IObject to find
		/// </param>
		/// <returns>
		/// Wrapper.IObject with specified oid, if this Wrapper.IObject or any of it's children has the specified oid
		/// otherwise (e.g. if oid does not exist) return null
		/// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }
		
        // be aware: recursive as hell!
        /// <summary>
        /// Find object with specified oid as deep as possible
        /// </summary>
        /// <param name="nOid">
        /// oid of Wrapper.IObject to find
        /// </param>
        /// <returns>
        /// Wrapper.IObject with specified oid, if this Wrapper.IObject or any of it's children has the specified oid
        /// otherwise (e.g. if oid does not exist) return null
        /// </returns>
        public override IObject FindObjectDeep(long nOid)
		{
			IObject objFind = null;
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Scanner[{1}]:FindObjectDeep({0})", nOid, this.OID_Long);
			}
			try
			{
				objFind = this.InternalFindObjectDeep(nOid);
                return objFind;
			}
			catch (Exception exc)
			{
				Logger.DoLog("Scanner.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (objFind != null)
				{
					Logger.DoLog("Scanner[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objFind.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("Scanner[{1}].FindObjectDeep({0}) did not find Object", nOid, this.OID_Long);
				}
			}
		}
		
		/// <summary>
		/// Get all ServerObjects
		/// </summary>
		/// <param name="bOnlyIncludeLoaded">
		/// (ignore this parameter) --> maybe obsolete !!
		/// </param>
		/// <param name="nHierarchyLevel">
		/// Recursion-Level up to which should be iterated down the object-hierarchy.
		/// </param>
		/// <param name="dictServerObjects">
		/// List containing the child-ServerObjects, but may also contain all kind of non-server-hierarchy objects
		/// (this is a copy of THE-SESSION-LIST! - see Keelhaul of NonServerObject for explanation)
		/// </param>
		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
		{
			// The null check comes before the try block because the finally block reads
			// dictServerObjects.Count and would itself throw on null.
			if (dictServerObjects == null)
			{
				throw new ArgumentNullException("dictServerObjects");
			}
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Scanner[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long);
			}

			try
			{
				// InternalGetChildServerObjects adds nothing for a Scanner, so the count logged in
				// the finally block is the size of the dictionary as the caller passed it in.
				this.InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("Scanner.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				Logger.DoLog("Scanner[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, this.OID_Long, dictServerObjects.Count);
			}
		}

		/// <summary>
		/// Get all child NonServerObjects (Lists!)
		/// </summary>
		/// <param name="childObjects">
		/// List containing the child-ServerObjects
		/// </param>
		public override void GetChildSubObjects(List<IObject> childObjects)
		{
			if (childObjects == null)
			{
				throw new ArgumentNullException("childObjects");
			}

			try
			{
				this.InternalGetChildSubObjects(childObjects);
			}
			catch (Exception exc)
			{
				Logger.DoLog("Scanner.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
		}

		/// <summary>
		/// Find ServerObject with specified ServerId
		/// </summary>
		/// <param name="nServerObjectId">
		/// ServerId of Wrapper.IObject to find
		/// </param>
		/// <returns>
		/// Wrapper.IObject with ServerId, if this Wrapper.IObject or any of it's children has the specified ServerId
		/// otherwise (e.g. if oid does not exist) return null
		/// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
		
        public override IObject FindServerObject(long nServerObjectId)
		{
			IObject objFind = null;
			
			if (Logger.IsDebugEnabled)
			{
				Logger.DoLog("Starting Scanner[{1}]:FindServerObject({0})", nServerObjectId, this.OID_Long);
			}
			
			try
			{
                objFind = this.InternalFindServerObject(nServerObjectId);
				return objFind;
			}
			catch (Exception exc)
			{
				Logger.DoLog("Scanner.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
				throw;
			}
			finally
			{
				if (objFind != null)
				{
					Logger.DoLog("Scanner[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objFind.GetType().Name, this.OID_Long);
				}
				else
				{
					Logger.DoLog("Scanner[{1}].FindServerObject({0}) did not find Object", nServerObjectId, this.OID_Long);
				}
			}
		}

		/// <summary>
		/// Find if oid is currently referenced in hierarchie
		/// </summary>
		/// <param name="nOid">
		/// ServerId of Wrapper.IObject to find
		/// </param>
		/// <returns>
		/// True if the ServerId was found in hierarchie
		/// otherwise (e.g. if oid does not exist) return false
		/// </returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        // be aware: recursive as hell!
        /// <summary>
        /// Find if oid is currently referenced in hierarchie
        /// </summary>
        /// <param name="nOid">
        /// ServerId of Wrapper.IObject to find
        /// </param>
        /// <returns>
        /// True if the ServerId was found in hierarchie
        /// otherwise (e.g. if oid does not exist) return false
        /// </returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool bRetVal = false;

            if (Logger.IsDebugEnabled)

            {
                Logger.DoLog("Starting Scanner[{1}]:IsReferencedInHierarchy({0})", nOid, this.OID_Long);
            }

            try
            {
                bRetVal = this.InternalIsReferencedInHierarchy(nOid);
                return bRetVal;
            }
            catch (Exception exc)
            {
                Logger.DoLog("Scanner.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
            finally
            {
                Logger.DoLog("Scanner[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bRetVal, this.OID_Long);
            }
        }
        #endregion Implementation of IObject
        #endregion Snippet: c0c6a31c0c9d485fae8f3a9d397a88fe

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is processed. OnCustomUndo may replace the
            // value, and the result is written back into that same UndoProperty.
            UndoProperty prop = operation[0];
            PropertyId id = prop.Id;
            object value = prop.Value;

            value = OnCustomUndo(id, value);
            prop.Value = value;
        }

        #region Snippet: c58d03b095f046ba8aefa468183322cd
        #region InternalFindObject
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
		public override IObject InternalFindObject(int nOid)
		{
            return InternalFindObject((long)nOid);
        }

        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                //search oneself first
                if (this.OID_Long == nOid)

                {
                    return this;
                }


                //then search custom code and additional attached non-server-objects
                return this.OnInternalFindObject(nOid);
            }

            catch (Exception exc)
            {
                Logger.DoLog("Scanner.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        #endregion

        #region InternalFindObjectDeep
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject retObj = null;

                //search oneself first
                if (this.OID_Long == nOid)

                {
                    return this;
                }


                //then search type
                if (this._fieldType == null)
                {
                    if (_fieldTypeId.IsLoaded)
                    {
                        _fieldType =  ObjectInstanceHelper.GetOrCreateServerFromCoupler<ScannerType>(SessionInstance, _fieldTypeId);
                    }
                }
                if (this._fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid)
                    {
                        return _fieldType;
                    }

                    // The search recurses into the type's own hierarchy before it falls back to
                    // the custom lookup, so a match inside the type takes precedence.
                    retObj = this._fieldType.InternalFindObjectDeep(nOid);
                    if (retObj != null)
                    {
                        return retObj;
                    }
                }


                //then search custom code and additional attached non-server-objects
                retObj = this.OnInternalFindObjectDeep(nOid);
                return retObj;
            }

            catch (Exception exc)
            {
                Logger.DoLog("Scanner.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        #endregion

        #region InternalFindServerObject
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)

        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        public override IObject InternalFindServerObject(long nServerObjectId)

        {
            try
            {

                // The id is compared with the coupler's OID, not with a resolved object, so a
                // match is possible before the type has ever been materialized.
                if (this._fieldTypeId.IsLoaded && this._fieldTypeId.OID == nServerObjectId)
                {
                    if (this._fieldType == null)

                    {
                       _fieldType =  ObjectInstanceHelper.GetOrCreateServerFromCoupler<ScannerType>(SessionInstance, _fieldTypeId);
                    }
                    // This assumes the resolver returned an object. A null from
                    // GetOrCreateServerFromCoupler would cause an exception at this line, and that
                    // exception would be logged and rethrown.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, this._fieldType.ObjectType);
                    return _fieldType;
                }

                return OnInternalFindServerObject(nServerObjectId);

            }
            catch (Exception exc)
            {
                Logger.DoLog("Scanner.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        #endregion

        #region InternalGetChildServerObjects
        /// <summary>
        /// A Scanner contributes no child server objects, so this method leaves the dictionary
        /// unchanged.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }
        #endregion

        #region InternalGetChildSubObjects
        /// <summary>
        /// A Scanner contributes no child sub-objects, so this method leaves the list unchanged.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }
        #endregion

        #region InternalIsReferencedInHierarchy
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (this.OID_Long == nOid)

                {
                    return true;
                }


                // Unlike the find methods, this check uses only a type that has already been
                // resolved. A type that exists only as a coupler id is not counted here unless the
                // custom check finds it.
                if (this._fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (this._fieldType.InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }




                // Anything not matched through the object's own OID or its type is left to the
                // custom hook.
                return OnInternalIsReferencedInHierarchy(nOid);

            }
            catch (Exception exc)
            {
                Logger.DoLog("Scanner.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }
        #endregion
        #endregion
    }
}

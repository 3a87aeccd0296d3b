/*
 * Client-side proxy for one station configuration record. Data arrives as the contract type
 * through a constructor, LoadDataFromBase or deserialization. LoadData turns a temporary negative
 * OID into a real one through the session map, copies the data and registers the object in the
 * session's object cache under its OID. The search and hierarchy methods check this object's own
 * OID and then pass the request to the OnInternal hooks. The public wrappers add debug and error
 * logging, and they rethrow any exception unchanged.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using System.ServiceModel;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Cyretix.As.Oib.Common.Proxy;
    using Cyretix.As.Oib.Common.Proxy.Library;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Cyretix.As.Oib.Common.Proxy.NonServer;   

    using Cyretix.As.Oib.SiplacePro.Common.Types;
    using Cyretix.As.Oib.SiplacePro.Common.ErrorHandling;

    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.ObjectCache;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Utilities;
    using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;

    using Cyretix.As.Oib.SiplacePro.Proxy.Types;
    using Cyretix.As.Oib.SiplacePro.Proxy.Collections;

    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses;
    using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
    using Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;  
  	

    [Serializable()]
    public sealed class StationConfigurations : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region IDeserializationCallback Members

        /// <summary>
        /// Runs once the whole object graph has been deserialized. The object is rebound to the
        /// session that is being initialized for deserialization. It is put back into the static
        /// non-server cache only when that session exists and the object is a resource object.
        /// Parent links are restored last.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if ((null != _session) && (IsResourceObject))
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            SetParentsAfterDeserialization();
        }

        #endregion
       
        #region Ctor

            // *** Default ***
            internal  StationConfigurations()
                        : base () 
            {
            }

            // *** Constructor ***
        internal  StationConfigurations(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConfigurations data, IObject parent, Session session)
                        : base(session)
            {  
                        // The parent is set first, so that the loading and the sub-object cache
                        // registration below run with the parent already attached.
                        SetParent(parent, false, true);
				        LoadData(data);

				        // Registration comes last, after LoadData has assigned the OID from the
				        // data.
				        AddToServerObjectSubObjectCache(parent);
            }
            
            // *** Basic constructor with valid AID not loaded ***
            internal StationConfigurations(IObject parent, AssociationId aid, Session session)
                : base(session)
            {
                // This constructor receives no data. It only records the association id and flags
                // the object as loaded, so nothing is read from the contract type here.
                SetParent(parent, false, true);
                _aid = aid;
                IsLoaded = true;

				AddToServerObjectSubObjectCache(parent);
            }

            // *** Constructor ***
        internal  StationConfigurations(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConfigurations data, IObject parent, AssociationId aid, Session session)
                        : base(session) 
            {
                        SetParent(parent, false, true);
				        LoadData(data);

                        // The association id is assigned after LoadData and is kept apart from the
                        // loaded data.
                        _aid = aid;

				        AddToServerObjectSubObjectCache(parent);
            }

        #endregion

        #region LoadDataFromBase

        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
                // The "as" cast gives null for any other contract type. In that case the call is
                // silently ignored and nothing is loaded.
                Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConfigurations instanceData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConfigurations;
                if (instanceData != null)
                {
			                LoadData(instanceData);
                }
        }

        #endregion

        #region LoadData

        /// <summary>
        /// The data must not be null, because its OID is read for the log message before any check.
        /// The work runs under LockObject, so two loads into the same instance cannot interleave.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StationConfigurations data)
        {
            lock (LockObject)
            {
               Logger.DoLog("Loading StationConfigurations with OID: {0}", new object[] { data.OID });
                
                // A resource object loads only once. Later calls return at once, and the cached
                // state and OID stay as they were.
                if ((IsLoaded) && (IsResourceObject))
                    return; //If loaded and we are a resource-object, do not load again...
           
                // IsLoaded stays false from here until the last step. If any step below throws,
                // the object is left marked as not loaded.
                IsLoaded = false;

                // Negative OIDs are temporary ids. If the session maps, say, -7 to 1052, the
                // data's OID is rewritten in place to 1052 before it is used. A negative OID with
                // no mapping stays as it is.
                if (data.OID < 0)
                {
                    //find mapping of temp oids...
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        data.OID = SessionInstance.MapOids[data.OID]; //TEMP TO REAL OID
                    }
                }
                
                // The OID is set before the base copy, so the base load and the cache key below
                // see the final id.
                SetOid(data.OID);

                #region GeneratedCode

                base.LoadData(data);

                #endregion

                // The object is marked as a resource object before caching. From now on, repeated
                // LoadData calls take the early return above.
                SetAsResourceObject();
                
                // The object is cached under its final OID, the same cache entry used after
                // deserialization.
                SessionInstance.ObjectCache.AddStaticNonServer(OID, this);

                IsLoaded = true;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Reload does nothing for this type: no data is fetched again and the object's state is
        /// left as it is.
        /// </summary>
        public override void Reload()
        {
        }

        #endregion

        #region IProxy
            //IProxy Members***
                private IStationConfigurations GetChannel()
                {
                    // Gets a service channel for the IStationConfigurations contract, looked up by
                    // its name, for this object's session.
                    return SessionManager.GetChannel<IStationConfigurations>("IStationConfigurations", SessionInstance);
                }

                /// <summary>
                /// Exposes the typed channel as a plain object for callers that only know the
                /// IProxy interface.
                /// </summary>
                object IProxy.GetProxy()
                {
                    return GetChannel();
                }
        #endregion
        
        #region FindObject

        public override IObject FindObject(int nOid)
        {
                IObject foundObject = null;
                // The starting message is written only when debug logging is enabled. The result
                // message in the finally block is always written.
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting StationConfigurations[{1}]:FindObject({0})", new Object[] { nOid, OID });
                try
                {
                        // If this call throws, the finally block still runs with foundObject null,
                        // so a "did not find" entry follows the error entry before the exception
                        // is rethrown.
                        foundObject = InternalFindObject(nOid);
                }
                catch (Exception exc)
                {
                        Logger.DoLog("StationConfigurations.FindObject(): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                }
                finally
                {
                        if (foundObject != null) 
                        {
                            Logger.DoLog("StationConfigurations[{2}].FindObject({0}) found object type: {1}", new Object[] { nOid, foundObject.GetType().Name, OID });
                        }
                        else 
                        {
                            Logger.DoLog("StationConfigurations[{1}].FindObject({0}) did not find Object", new Object[] { nOid, OID });
                        }
                }
                return foundObject;
        }

        public override IObject FindObjectDeep(int nOid)
        {
                IObject foundObject = null;
                // Same logging pattern as FindObject, but it wraps the deep search.
                if (Logger.IsDebugEnabled) Logger.DoLog("Starting StationConfigurations[{1}]:FindObjectDeep({0})", new Object[] { nOid, OID });
                try
                {
                        foundObject = InternalFindObjectDeep(nOid);
                }
                catch (Exception exc)
                {
                        Logger.DoLog("StationConfigurations.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                }
                finally
                {
                        if (foundObject != null)
                        {
                            Logger.DoLog("StationConfigurations[{2}].FindObjectDeep({0}) found object type: {1}", new Object[] { nOid, foundObject.GetType().Name, OID });
                        }
                        else
                        {
                            Logger.DoLog("StationConfigurations[{1}].FindObjectDeep({0}) did not find Object", new Object[] { nOid, OID });
                        }
                }
                return foundObject;
        }

        #endregion

        #region GetChildServerObjects

		public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
		{
                // The dictionary is required because it is both filled and counted in the finally
                // log.
                if (dictServerObjects == null)
			        throw new ArgumentNullException("dictServerObjects");

                if (Logger.IsDebugEnabled) Logger.DoLog("Starting StationConfigurations[{2}]:GetChildServerObjects({0},{1})", new Object[] { bOnlyIncludeLoaded, nHierarchyLevel, OID });
                try
                {
				        // The internal method adds nothing for this type, so the logged count is
				        // the dictionary's size as the caller passed it in.
				        InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel,  dictServerObjects);
					
                }
                catch (Exception exc)
                {
                        Logger.DoLog("StationConfigurations.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                }
                finally
                {
				        // Also runs after an exception, so the count logged is whatever the
				        // dictionary held at that moment.
				        Logger.DoLog("StationConfigurations[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", new Object[] { bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count });
                }
        }

        #endregion

        #region GetChildSubObjects

        /// <summary>
        /// Unlike the other wrappers, this one writes no debug or result log. It only logs and
        /// rethrows a failure.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null)
                throw new ArgumentNullException("childObjects");
            
            try
            {
                // The internal method adds nothing for this type, so the list comes back
                // unchanged.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception exc)
            {
                Logger.DoLog("StationConfigurations.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        #endregion

        #region FindServerObject

        public override IObject FindServerObject(int nServerObjectId)
        {
                IObject foundObject = null;

                if (Logger.IsDebugEnabled)  Logger.DoLog("Starting StationConfigurations[{1}]:FindServerObject({0})", new Object[] { nServerObjectId, OID });
                try
                {
                        // The search is by server object id, not by OID. The whole lookup is left
                        // to the hook.
                        foundObject = InternalFindServerObject(nServerObjectId);
                }
                catch (Exception exc)
                {
                        Logger.DoLog("StationConfigurations.FindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                }
                finally
                {
                        if (foundObject != null) 
                        {
                            Logger.DoLog("StationConfigurations[{2}].FindServerObject({0}) found object type: {1}", new Object[] { nServerObjectId, foundObject.GetType().Name, OID });
                        }
                        else 
                        {
                            Logger.DoLog("StationConfigurations[{1}].FindServerObject({0}) did not find Object", new Object[] { nServerObjectId, OID });
                        }
                }
                return foundObject;
        }

        #endregion

        #region IsReferencedInHierarchy

        public override bool IsReferencedInHierarchy(int nOid)
        {
                bool isReferenced = false;

                if (Logger.IsDebugEnabled) Logger.DoLog("Starting StationConfigurations[{1}]:IsReferencedInHierarchy({0})", new Object[] { nOid, OID });
                try
                {
                        isReferenced = InternalIsReferencedInHierarchy(nOid);
                }
                catch (Exception exc)
                {
                        Logger.DoLog("StationConfigurations.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                        throw;
                }
                finally
                {
                   // Logged unconditionally. After an exception the logged value is the initial
                   // false.
                   Logger.DoLog("StationConfigurations[{2}].IsReferencedInHierarchy({0}) returning: {1}", new Object[] { nOid, isReferenced, OID });
                }

                return isReferenced;
        }

        #endregion

        #region IUndo Members

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first undo property of the operation is used; any further properties are
            // not read here.
            UndoProperty undoPropertyHandle = operation[0];
                
            PropertyId undoPropertyId = undoPropertyHandle.Id;
            Object undoObject = undoPropertyHandle.Value;

            // The custom undo hook gets the property id and the recorded value. Whatever it
            // returns is written back into the same undo property.
            undoObject = OnCustomUndo(undoPropertyId, undoObject);

            undoPropertyHandle.Value = undoObject;
        }

        #endregion

        #region InternalFindObject

        public override IObject InternalFindObject(int nOid)
        {
            try
            {
				// A match on this object's own OID ends the search at once, without calling the
				// hook.
				if (OID == nOid) 
				{
					return this;
				}

                IObject foundObject = null;

                // Any other OID goes to the hook. A null result means not found.
                foundObject = OnInternalFindObject(nOid);
                

                return foundObject;
            }
            catch (Exception exc)
            {
                Logger.DoLog("StationConfigurations.InternalFindObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        #endregion

        #region InternalFindObjectDeep

        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject foundObject = null;

				// The same self-check comes first, before the deep hook is asked.
				if (OID == nOid) 
				{
					return this;
				}

                foundObject = OnInternalFindObjectDeep(nOid);

                return foundObject;
            }
            catch (Exception exc)
            {
                Logger.DoLog("StationConfigurations.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        #endregion

        #region InternalFindServerObject

        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject foundObject = null;

                // There is no self-check here. A server object id is never compared with this
                // object's OID.
                foundObject = OnInternalFindServerObject(nServerObjectId);
                
                return foundObject;
            }
            catch (Exception exc)
            {
                Logger.DoLog("StationConfigurations.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        #endregion

        #region InternalGetChildServerObjects

        /// <summary>
        /// No child server objects are contributed, so the dictionary is left untouched.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
        }

        #endregion

        #region InternalGetChildSubObjects

        /// <summary>
        /// No sub-objects are contributed, so the list is left untouched.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }

        #endregion

        #region InternalIsReferencedInHierarchy

        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
				// An object is treated as referenced in its own hierarchy when the OID is its own.
				// Otherwise the answer comes from the hook.
				if (OID == nOid) 
					return true;
                
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception exc)
            {
                Logger.DoLog("StationConfigurations.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, exc);
                throw;
            }
        }

        #endregion

    } //end of class       
}

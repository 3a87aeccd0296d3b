using System;
using System.Collections.Generic;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [global::System.Serializable()]
    public sealed class StationConfigurations : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, global::System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        #region Public implementation

        /// <summary>
        /// This is called during the deserialization process after the entire
        /// tree or sub tree has been deserialized.  This allows the proxy objects
        /// to properly set their non-serialized data members that reference parent
        /// objects.
        /// </summary>
        /// <param name="sender"></param>
        void global::System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(
                 Object sender)
        {
            // The session pointer is not serialized, so it is taken from the session that is
            // running the deserialization. It has to be set before the cache registration below
            // and before the parent links are rebuilt.
            SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
            // If no session is initializing, the cache registration is skipped. The parent links
            // are still restored.
            if (null != _session)
            {
                // Only resource objects are put back into the ObjectCache, matching the
                // registration LoadData makes. Other objects are rebuilt without any cache entry.
                if (IsResourceObject == true)
                {
                    // Lets keep an un-serializable reference in the Sessions
                    // ObjectCache so that everything can find and use the same
                    // instance of this object.
                    _session.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
            }

            // This comes last, after the session and cache are in place, because parent references
            // are not serialized and are rebuilt only once the whole tree has been deserialized.
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Construction / Destruction 

        /// <summary>
        /// Constructor.
        /// Should only be called within this library.
        /// </summary>
        internal StationConfigurations()
        {
            // Required because we have a deserialization constructor that takes parameters.
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="data">The data used to create and initialize this objects properties.</param>
        /// <param name="parent">Sets the parent so it can be found through the search mechanism</param>
        /// <param name="session">The session that this object will use to communicate with the server.</param>
        internal StationConfigurations(Contracts.Data.Business.Objects.StationConfigurations data, Architecture.Interfaces.IObject parent, Architecture.Objects.Session session)
            : base(session)
        {
            // The parent is set before LoadData, because loading data writes to the session cache
            // and may depend on the parent already being known.
            SetParent(parent, false, true);
            LoadData(data);

            // Registration with the parent's sub-object cache comes last, so the object can be
            // found only after its OID and data are set.
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Alternative Constructor.  This is called by our parent object when we have
        /// been associated to them but don't have our data loaded yet.
        /// </summary>
        /// <param name="parent">This objects parent.</param>
        /// <param name="aid">The unique Association ID for the AID this object holds.</param>
        /// <param name="session">The session that this object will use to communicate with the server.</param>
        internal StationConfigurations(Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);

            // This object holds only the association id and no data, but it is still flagged as
            // loaded. Because IsResourceObject is not set here, a later LoadData call still goes
            // through.
            _aid = aid;
            // If this were left false, callers that wait for IsLoaded would treat an associated
            // but empty object as unusable.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Internal constructor.
        /// </summary>
        /// <param name="data">The data used to create and initialize this objects properties.</param>
        /// <param name="parent">Sets the parent so it can be found through the search mechanism</param>
        /// <param name="aid">The unique Association ID for the AID this object holds.</param>
        /// <param name="session">The session that this object will use to communicate with the server.</param>
        internal StationConfigurations(Contracts.Data.Business.Objects.StationConfigurations data,
                           Architecture.Interfaces.IObject parent,
                           Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid,
                           Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);

            // _aid is assigned after LoadData, so whatever value the loaded data sets is replaced
            // by the aid passed in.
            _aid = aid;

            AddToServerObjectSubObjectCache(parent);
        }
            
        #endregion

        #region Data Management

        /// <summary>
        /// Loads the provided data if it is of this object's data type.
        /// </summary>
        /// <param name="data"></param>
        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other type is ignored without an error, and the current state stays as
            // it is.
            Contracts.Data.Business.Objects.StationConfigurations objStationConfigurations = data as Contracts.Data.Business.Objects.StationConfigurations;
            
            if (null != objStationConfigurations)
            {
                LoadData(objStationConfigurations);
            }
        }

        /// <summary>
        /// Loads data onto our properties.
        /// This method is used in-lieu of a constructor because
        /// some arguments have already been set by the time that we get our
        /// data loaded.
        /// </summary>
        /// <param name="data"></param>
        internal void LoadData(Contracts.Data.Business.Objects.StationConfigurations data)
        {
            // Holds LockObject for the whole load, so two threads cannot interleave the OID
            // change, the field load and the cache registration. The early return above happens
            // inside the lock as well.
            lock (LockObject)
            {
                // This runs before the null check on data, so a null argument fails here with a
                // NullReferenceException.
                Common.Proxy.Logging.Logger.DoLog("Loading StationConfigurations with OID: {0}", data.OID_Long);

                // A resource object that is already loaded keeps its current data. The call
                // returns before the OID mapping, the SetOid call and the cache registration, so
                // none of them is repeated.
                if (IsLoaded == true &&
                    IsResourceObject == true)
                {
                    // In the case of a resource object we don't
                    // reload data.  The resource will manage
                    // reloading in the case of rollback or 
                    // change notification.
                    return;
                }

                // Cleared before any field changes and set again only at the end, so a caller
                // reading IsLoaded in the middle of a load sees false. If an exception escapes
                // between here and the end, the flag stays false.
                IsLoaded = false; // the data in this object's children is being changed so lets put this as a caution flag not to use while we are changing the data structure.

                #region Map added objectIDs to the real server-side objectIDs
                // A negative OID marks an object created on the client and not yet given a server
                // id. If the session has already mapped it, the server id replaces it here, before
                // SetOid, so the cache key and every later lookup use the real id. An unmapped
                // negative id is kept as it stands.
                if (data.OID_Long < 0)
                {
                if (SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                }
                #endregion

                SetOid(data.OID_Long);

                base.LoadData(data);

                
                // The object becomes a resource object on every completed load. From then on the
                // early return above skips any further LoadData call on this instance.
                SetAsResourceObject();
                // Registers this instance in the session cache under the OID that has just been
                // set. This has to come after SetOid, or the entry would be filed under the old
                // id.
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// This object cannot currently be reloaded.
        /// </summary>
        public override void Reload() {
        }
        #endregion


        #region Public Methods

        #region public methods

        private Contracts.Service.Business.Objects.IStationConfigurations GetChannel()
        {
            // A channel is requested for each call, typed to IStationConfigurations and bound to
            // this object's session. Nothing is cached in this class.
            return Architecture.Objects.SessionManager.GetChannel<Contracts.Service.Business.Objects.IStationConfigurations>("IStationConfigurations", SessionInstance);
        }

        #endregion

        #region explicit IProxy implementation


        object Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy.GetProxy()
        {
            // The proxy handed out is the service channel itself, not this object.
            return GetChannel();
        }

        #endregion
        
        /// <summary>
        /// See parent class BaseClasses.ServerObjectBase for more details. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // These int overloads widen to long, so every int OID maps to the same value in the
            // long overloads. Zero and negative ids are passed through unchanged.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// See parent class BaseClasses.ServerObjectBase for more details.
        /// </summary>
        /// <param name="nOid">The object id of the object you want to find.</param>
        /// <returns>If the objectId was found, it returns a reference to that object.  If not, it returns NULL.  </returns>
        public override Architecture.Interfaces.IObject FindObject(Int64 nOid)
        {
            Architecture.Interfaces.IObject objectFound = null;


            // The start message is logged only when debug logging is on. The messages in the
            // finally blocks are logged on every call, whether the call succeeds or fails.
            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting StationConfigurations[{1}]:FindObject({0})", nOid, OID_Long);
            }


            // Exceptions are logged and then thrown again with throw;, which keeps the original
            // stack trace. The finally block still logs a not-found message when an exception is
            // raised.
            try
            {
                objectFound = InternalFindObject(nOid);
                return objectFound;
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("StationConfigurations.FindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("StationConfigurations[{2}].FindObject({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("StationConfigurations[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// See parent class BaseClasses.ServerObjectBase for more details. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// See parent class BaseClasses.ServerObjectBase for more details.
        /// </summary>
        /// <param name="nOid">The object id of the object you want to find.</param>
        /// <returns>If the objectId was found, it returns a reference to that object.  If not, it returns NULL.  </returns>
        public override Architecture.Interfaces.IObject FindObjectDeep(Int64 nOid)
        {
            Architecture.Interfaces.IObject objectFound = null;


            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting StationConfigurations[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            }


            try
            {
                objectFound = InternalFindObjectDeep(nOid);
                return objectFound;
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("StationConfigurations.FindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("StationConfigurations[{2}].FindObjectDeep({0}) found object type: {1}", nOid, objectFound.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("StationConfigurations[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
        }

        /// <summary>
        /// See parent class BaseClasses.ServerObjectBase for more details.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"></param>
        /// <param name="nHierarchyLevel">Defines the hierarchy level of the given baseServerObject(!) object.</param>
        /// <param name="dictServerObjects"></param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            // The check comes before the try block because the finally block reads
            // dictServerObjects.Count. A null argument would otherwise cause a second exception
            // there.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }


            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting StationConfigurations[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            }


            try
            {
                // Here InternalGetChildServerObjects adds nothing, so the count in the log is
                // whatever the caller had already placed in the dictionary.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
                return;
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("StationConfigurations.GetChildServerObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Common.Proxy.Logging.Logger.DoLog("StationConfigurations[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// See parent class BaseClasses.ServerObjectBase for more details. 
        /// </summary>
        public override void GetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
            // The null check is done up front, so the caller gets an ArgumentNullException for the
            // argument name. Unlike the other lookups, this method writes no debug or finally log.
            if (childObjects == null)
            {
                throw new ArgumentNullException("childObjects");
            }

            try
            {
                InternalGetChildSubObjects(childObjects);
                return;
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("StationConfigurations.GetChildSubObjects(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// See parent class BaseClasses.ServerObjectBase for more details.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the object you want to find on the server.</param>
        /// <returns>If the objectId was found, it returns a reference to that object.  If note, it returns NULL.  </returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject FindServerObject(Int32 nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// See parent class BaseClasses.ServerObjectBase for more details.
        /// </summary>
        /// <param name="nServerObjectId">The OID of the object you want to find on the server.</param>
        /// <returns>If the objectId was found, it returns a reference to that object.  If note, it returns NULL.  </returns>
        public override Architecture.Interfaces.IObject FindServerObject(Int64 nServerObjectId)
        {
            Architecture.Interfaces.IObject objectFound = null;


            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting StationConfigurations[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            }


            try
            {
                objectFound = InternalFindServerObject(nServerObjectId);
                return objectFound;
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("StationConfigurations.FindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (objectFound != null)
                {
                    Common.Proxy.Logging.Logger.DoLog("StationConfigurations[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, objectFound.GetType().Name, OID_Long);
                }
                else
                {
                    Common.Proxy.Logging.Logger.DoLog("StationConfigurations[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
        }

        /// <summary>
        /// See parent class BaseClasses.ServerObjectBase for more details. 
        /// </summary>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean IsReferencedInHierarchy(Int32 nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// See parent class BaseClasses.ServerObjectBase for more details. 
        /// </summary>
        public override Boolean IsReferencedInHierarchy(Int64 nOid)
        {
            Boolean bReferenced = false;


            if (Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Common.Proxy.Logging.Logger.DoLog("Starting StationConfigurations[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            }


            try
            {
                bReferenced = InternalIsReferencedInHierarchy(nOid);
                return bReferenced;
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("StationConfigurations.IsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Common.Proxy.Logging.Logger.DoLog("StationConfigurations[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, bReferenced, OID_Long);
            }
        }

        /// <summary>
        /// Performs the provided undo operation.
        /// </summary>
        /// <param name="operation">Holds all of the operations that the object needs to process to have the object Undone.</param>
        void Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            // Only the first property in the operation is applied. An operation with no entries
            // fails on this indexer.
            Architecture.Rollback.UndoProperty undoProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId propertyId = undoProperty.Id;
            Object value = undoProperty.Value;
            // The value goes through OnCustomUndo first. The result is written back into the undo
            // entry, so a redo or replay uses the adjusted value.
            value = OnCustomUndo(propertyId, value);
            undoProperty.Value = value;
        }

        #endregion

        #region Internal Methods

        #region FindObject

        /// <summary>
        /// This method should only be called from FindObject()
        /// It will search children object looking for one that matches
        /// the provided nOid.
        /// </summary>
        /// <param name="nOid">An objects</param>
        /// <returns>The object found with a matching OID or null if not found.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObject(Int32 nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// This method should only be called from FindObject()
        /// It will search children object looking for one that matches
        /// the provided nOid.
        /// </summary>
        /// <param name="nOid">An objects</param>
        /// <returns>The object found with a matching OID or null if not found.</returns>
        public override Architecture.Interfaces.IObject InternalFindObject(Int64 nOid)
        {
            try
            {
                // Does the OID match mine?
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("StationConfigurations.InternalFindObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion

        #region FindObjectDeep

        /// <summary>
        /// This method should only be called from FindObjectDeep()
        /// It will search children object looking for one that matches
        /// the provided nOid.
        /// </summary>
        /// <param name="nOid">An objects</param>
        /// <returns></returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(Int32 nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// This method should only be called from FindObjectDeep()
        /// It will search children object looking for one that matches
        /// the provided nOid.
        /// </summary>
        /// <param name="nOid">An objects</param>
        /// <returns></returns>
        public override Architecture.Interfaces.IObject InternalFindObjectDeep(Int64 nOid)
        {
            try
            {
                // Does the OID match mine?
                if (OID_Long == nOid)
                {
                    return this;
                }

                return OnInternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("StationConfigurations.InternalFindObjectDeep(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion

        #region FindServerObject

        /// <summary>
        /// This method is provided by BaseClasses.ObjectBase and overridden here.
        /// It will search itself and its children looking for a ServerObject that
        /// matches the provided objectId
        /// </summary>
        /// <param name="nServerObjectId">An objects id that we are looking for.</param>
        /// <returns>A reference to the object with the provided id if found.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Architecture.Interfaces.IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// This method is provided by BaseClasses.ObjectBase and overridden here.
        /// It will search itself and its children looking for a ServerObject that
        /// matches the provided objectId
        /// </summary>
        /// <param name="nServerObjectId">An objects id that we are looking for.</param>
        /// <returns>A reference to the object with the provided id if found.</returns>
        public override Architecture.Interfaces.IObject InternalFindServerObject(Int64 nServerObjectId)
        {
            try
            {
                // There is no self-check here, unlike the other lookups. An object of this class
                // is never returned as a match for itself; the result comes only from
                // OnInternalFindServerObject.
                return OnInternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("StationConfigurations.InternalFindServerObject(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion

        #region GetChildServerObjects

        /// <summary>
        /// This method is provided by BaseClasses.ObjectBase and overridden here.
        /// It collects and reports back of all Server Objects starting here in this
        /// class and digging deeper for all children to see if we can add them.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded"></param>
        /// <param name="nHierarchyLevel"></param>
        /// <param name="dictServerObjects">A list of objects provided back to the caller.</param>
        public override void InternalGetChildServerObjects(Boolean bOnlyIncludeLoaded, Int32 nHierarchyLevel, Dictionary<Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
        }

        #endregion

        #region GetChildSubObjects

        /// <summary>
        /// This method is provided by BaseClasses.ObjectBase and overridden here.
        /// It collects and reports back of all sub objects starting here in this
        /// class and digging deeper for all children to see if we can add them.
        /// </summary>
        /// <param name="childObjects">A list of objects provided back to the caller</param>
        public override void InternalGetChildSubObjects(List<Architecture.Interfaces.IObject> childObjects)
        {
        }

        #endregion

        #region IsReferencedInHierarchy

        /// <summary>
        /// This method is provided by BaseClasses.ObjectBase and overridden here.
        /// Used to tell the consumer if we hae a reference to an object further up our
        /// server object hierarchy.
        /// </summary>
        /// <param name="nOid">The object Id to look for</param>
        /// <returns>True if we have a reference to that object in our hierarchy.</returns>
        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Boolean InternalIsReferencedInHierarchy(Int32 nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// This method is provided by BaseClasses.ObjectBase and overridden here.
        /// Used to tell the consumer if we hae a reference to an object further up our
        /// server object hierarchy.
        /// </summary>
        /// <param name="nOid">The object Id to look for</param>
        /// <returns>True if we have a reference to that object in our hierarchy.</returns>
        public override Boolean InternalIsReferencedInHierarchy(Int64 nOid)
        {
            try
            {
                // Does the OID match mine?
                if (OID_Long == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Common.Proxy.Logging.Logger.DoLog("StationConfigurations.InternalIsReferencedInHierarchy(): Got exception!", Common.Proxy.Logging.Logger.LogLevel.Error, e);
                throw;
            }
        }

        #endregion
        #endregion
    }
}

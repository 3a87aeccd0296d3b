/*
 * Holds read-only shuttle-extension values (sub id, X and Y size, maximum board length), copied in
 * from a contract data object, and registers each loaded instance in the session's static
 * non-server object cache under its OID. The constructors attach the parent, load data if any is
 * given, and then register with the parent's sub-object cache. The public find and query methods
 * wrap the internal versions with logging and rethrow any exception. The internal versions match
 * this object's own OID and otherwise defer to the base hooks. After binary deserialization the
 * object rebinds to the initializing session, re-registers in the cache and restores its parent
 * links.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Types;
using Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using ContractsObjectBase = Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase;
using ContractsStaticConveyorShuttleOption = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticConveyorShuttleOption;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Serializable proxy with no setters, so the four values below change only through LoadData,
    /// and Undo never assigns one of them.
    /// </summary>
    [Serializable]
    public sealed class StaticConveyorShuttleOption : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Backing values for the read-only properties, zero until LoadData copies them from the
        /// contract object.
        /// </summary>
        private int _fieldSubID = 0;
        private double _fieldSizeX = 0;
        private double _fieldSizeY = 0;
        private double _fieldMaxBoardLength = 0;



        /// <summary>
        /// Leaves session, parent and all values unset; nothing is registered in any cache.
        /// </summary>
        internal StaticConveyorShuttleOption()
        {
        }

        /// <summary>
        /// LoadData assigns the OID before the object is added to the parent's sub-object cache, so
        /// that registration comes after the real OID is known.
        /// </summary>
        internal StaticConveyorShuttleOption(ContractsStaticConveyorShuttleOption data, IObject parent, Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates an object without contract data: OID and sizes keep their defaults, the
        /// association id is stored and IsLoaded is set directly.
        /// </summary>
        internal StaticConveyorShuttleOption(IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same steps as the data-only constructor, with the association id stored after the data
        /// is loaded.
        /// </summary>
        internal StaticConveyorShuttleOption(ContractsStaticConveyorShuttleOption data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Accepts any contract base object; a null or an object of another contract type fails the
        /// cast and is ignored, leaving current values unchanged.
        /// </summary>
        internal override void LoadDataFromBase(ContractsObjectBase data)
        {
            ContractsStaticConveyorShuttleOption _data = data as ContractsStaticConveyorShuttleOption;
            if (_data != null)
            {
                LoadData(_data);
            }
        }

        /// <summary>
        /// Data must not be null, since its OID is read for the log line before any check. The
        /// whole load runs under the object's lock, so readers using the same lock never see
        /// half-copied values.
        /// </summary>
        internal void LoadData(ContractsStaticConveyorShuttleOption data)
        {
            lock (this.LockObject())
            {
                Logger.DoLog("Loading StaticConveyorShuttleOption with OID: {0}", data.OID);

                // Once an instance is both loaded and marked as a resource object, later loads are
                // skipped, so static data is copied only once.
                if (IsLoaded && IsResourceObject)
                    return;

                // IsLoaded stays false while values are being copied and is set true again only at
                // the end of a load that did not throw.
                IsLoaded = false;

                // A negative OID is a session-local id that may have been mapped to a real one:
                // with MapOids[-5] = 1200, data.OID -5 becomes 1200 and SetOid receives 1200.
                // Without a mapping entry, the negative OID is kept.
                if (data.OID < 0)
                {
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        // Writes the mapped id back into the caller's data object as well, not
                        // only into this proxy.
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                SetOid(data.OID);
                _fieldSubID = data.SubID;
                _fieldSizeX = data.SizeX;
                _fieldSizeY = data.SizeY;
                _fieldMaxBoardLength = data.MaxBoardLength;

                // The base load runs after this class's own fields have been set from the same
                // data object.
                base.LoadData(data);

                SetAsResourceObject();
                // The cache key is the OID after any remapping, so lookups by the mapped id find
                // this instance.
                SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                IsLoaded = true;
            }
        }

        /// <summary>
        /// SubID, SizeX, SizeY and MaxBoardLength simply return the values copied by the last
        /// completed LoadData.
        /// </summary>
        [Model(true), Documentation("StationRestrictionElement, used when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType)."), PropertyStereoType(PropertyType.Primitive), DefaultValue(0)]
        public int SubID
        {
            get
            {
                return _fieldSubID;
            }
        }

        [Model(true), Documentation("Size in X (length) of the shuttle extension in [mm]."), PropertyStereoType(PropertyType.Primitive), DefaultValue(0)]
        public double SizeX
        {
            get
            {
                return _fieldSizeX;
            }
        }

        [Model(true), Documentation("Size in Y (width) of the shuttle extension in [mm]."), PropertyStereoType(PropertyType.Primitive), DefaultValue(0)]
        public double SizeY
        {
            get
            {
                return _fieldSizeY;
            }
        }

        [Model(true), Documentation("Maximum length of a board, which can be processed by the shuttle in [mm]. 0.0 means no resrtiction set."), PropertyStereoType(PropertyType.Primitive), DefaultValue(0)]
        public double MaxBoardLength
        {
            get
            {
                return _fieldMaxBoardLength;
            }
        }

        /// <summary>
        /// Does nothing; values are refreshed only when LoadData or LoadDataFromBase is called.
        /// </summary>
        public override void Reload()
        {
            return;
        }

        /// <summary>
        /// Requests a service channel of type IStaticConveyorShuttleOption, keyed by that interface
        /// name, for this object's session; IProxy.GetProxy returns the same channel.
        /// </summary>
        private IStaticConveyorShuttleOption GetChannel()
        {
            return SessionManager.GetChannel<IStaticConveyorShuttleOption>("IStaticConveyorShuttleOption", SessionInstance);
        }

        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #region Public and Internal Methods

        /// <summary>
        /// The start message is logged only at debug level, while the result message in finally is
        /// logged on every call. If the internal call throws, returnValue is still null, so "did
        /// not find Object" is logged before the exception propagates.
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            IObject returnValue = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticConveyorShuttleOption[{1}]:FindObject({0})", nOid, OID);
            }

            try
            {
                returnValue = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticConveyorShuttleOption.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnValue != null)
                    Logger.DoLog("StaticConveyorShuttleOption[{2}].FindObject({0}) found object type: {1}", nOid,  returnValue.GetType().Name, OID);
                else
                    Logger.DoLog("StaticConveyorShuttleOption[{1}].FindObject({0}) did not find Object", nOid, OID);
            }

            return returnValue;
        }


        /// <summary>
        /// Same logging and rethrow pattern as FindObject, using the deep search.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject returnValue = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticConveyorShuttleOption[{1}]:FindObjectDeep({0})", nOid, OID);
            }

            try
            {
                returnValue = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticConveyorShuttleOption.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnValue != null)
                    Logger.DoLog("StaticConveyorShuttleOption[{2}].FindObjectDeep({0}) found object type: {1}", nOid, returnValue.GetType().Name, OID);
                else
                    Logger.DoLog("StaticConveyorShuttleOption[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
            }

            return returnValue;
        }

        /// <summary>
        /// The argument is checked before the try, so a null throws ArgumentNullException without
        /// any log entry. The internal version for this class adds nothing, so the count logged is
        /// the number of entries the caller passed in.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticConveyorShuttleOption[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }

            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticConveyorShuttleOption.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("StaticConveyorShuttleOption[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Logs only on failure. The internal version here adds no children, so the list is
        /// returned as it was passed in.
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticConveyorShuttleOption.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        /// <summary>
        /// Same wrapper pattern. The result depends only on the base hook, because the internal
        /// version does not compare this object's own OID.
        /// </summary>
        public override IObject FindServerObject(Int32 nServerObjectId)
        {
            IObject returnValue = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticConveyorShuttleOption[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }

            try
            {
                returnValue = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticConveyorShuttleOption.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (returnValue != null)
                    Logger.DoLog("StaticConveyorShuttleOption[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, returnValue.GetType().Name, OID);
                else
                    Logger.DoLog("StaticConveyorShuttleOption[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
            }

            return returnValue;
        }

        /// <summary>
        /// The finally block logs the result even when an exception is thrown, in which case it
        /// logs false.
        /// </summary>
        public override bool IsReferencedInHierarchy(Int32 nOid)
        {
            bool returnValue = false;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticConveyorShuttleOption[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }

            try
            {
                returnValue = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticConveyorShuttleOption.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("StaticConveyorShuttleOption[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, returnValue, OID);
            }

            return returnValue;
        }
        #endregion

        #region Implementation of IUndo

        /// <summary>
        /// Only the first property of the operation is used. Its value is passed through
        /// OnCustomUndo, and the returned value is written back into the undo property rather than
        /// into this object.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            UndoProperty undoProperty = operation[0];

            PropertyId id = undoProperty.Id;
            object value = undoProperty.Value;

            value = OnCustomUndo(id, value);


            undoProperty.Value = value;
        }

        #endregion Implementation of IUndo

        #region Internal Methods


        // FindObject
        public override IObject InternalFindObject(Int32 nOid)
        {
            try
            {
                // A match on this object's own OID returns this without calling the hook; any
                // other id is resolved by OnInternalFindObject, which may return null.
                if (OID == nOid)
                {
                    return this;
                }

                IObject retVal = null;

                retVal = OnInternalFindObject(nOid);

                return retVal;

            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticConveyorShuttleOption.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }



        // FindObjectDeep
        public override IObject InternalFindObjectDeep(Int32 nOid)
        {
            try
            {
                IObject retVal = null;

                // Checks its own OID first, as InternalFindObject does, and then uses the deep
                // search hook.
                if (OID == nOid)
                {
                    return this;
                }

                retVal = OnInternalFindObjectDeep(nOid);

                return retVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticConveyorShuttleOption.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }



        // FindServerObject
        public override IObject InternalFindServerObject(Int32 nServerObjectId)
        {
            try
            {
                IObject retVal = null;

                // No own-OID check here; the server-object lookup relies entirely on
                // OnInternalFindServerObject.
                retVal = OnInternalFindServerObject(nServerObjectId);

                return retVal;
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticConveyorShuttleOption.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }


        // GetChildServerObjects
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, Int32> dictServerObjects)
        {
        }


        // GetChildSubObjects
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }


        // IsReferencedInHierarchy
        public override bool InternalIsReferencedInHierarchy(Int32 nOid)
        {
            try
            {
                // A match on this object's own OID counts as referenced; otherwise the answer
                // comes from OnInternalIsReferencedInHierarchy.
                if (OID == nOid)
                {
                    return true;
                }

                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("StaticConveyorShuttleOption.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion Internal Methods




        #region IDeserializationCallback Members

        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session is taken from Session.InitializingSessionForDeserialization, which must
            // be set before deserialization for the object to rebind.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects are re-added to the static cache; IsResourceObject is set by
            // LoadData, so an instance that never loaded data is not re-registered.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            // Parent links are restored last, after the session and cache entry are in place.
            SetParentsAfterDeserialization();
        }



        #endregion
    }
}

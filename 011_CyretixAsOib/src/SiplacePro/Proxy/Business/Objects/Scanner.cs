using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Contracts.Constants;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// Client proxy for a scanner. It holds a lazy link to its ScannerType and a read-only SubID.
    /// It registers itself in the session object cache so that lookups by OID find this instance.
    /// </summary>
    [Serializable]
    public sealed class Scanner : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region OnDeserialization implementation

        /// <summary>
        /// Implements .NET Framework deserialization
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be attached before the check below. While it is still unset, the
            // object is not added to the cache.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            // check if object is valid after serialization (i.e. we are still connected to session)
            if (_session != null && IsResourceObject)
            {
                // add me to list of local objects if my session is active
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }

            // set (weak) links to my serialized parents
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Variable Declarations
        private ScannerType _fieldType;
        private readonly Coupler _fieldTypeId = new Coupler();
        private int _fieldSubID = 0;
        #endregion  // Variable Declarations

        #region Constructors
        /// <summary>
        /// Constructor called by .NET Framework for deserialization
        /// </summary>
        internal Scanner() : base() { }

        /// <summary>
        /// Constructor initializing object contents with data from server
        /// </summary>
        internal Scanner(SiplacePro.Contracts.Data.Business.Objects.Scanner data, IObject parent, Session session) : base(session)
        {
            // The parent is set before LoadData, and the sub-object cache entry is added only
            // after the data is in place.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor for internal use creating not-yet loaded object
        /// </summary>
        internal Scanner(IObject parent, AssociationId aid, Session session) : base(session)
        {
            // No data is loaded here. The type coupler stays unset, so Type returns null and SubID
            // stays 0 until LoadData runs.
            SetParent(parent, false, true);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Constructor for internal use initializing object contents with data from server
        /// </summary>
        internal Scanner(SiplacePro.Contracts.Data.Business.Objects.Scanner data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is assigned after LoadData, so LoadData runs while _aid still has its old
            // value.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion  // Constructors

        #region Required internal methods
        /// <summary>
        /// Loads proxy with data from server.
        /// </summary>
        internal override void LoadDataFromBase(SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other contract type is ignored without error, and the proxy keeps its
            // current state.
            SiplacePro.Contracts.Data.Business.Objects.Scanner scannerData = data as SiplacePro.Contracts.Data.Business.Objects.Scanner;
            if (scannerData != null)
            {
                LoadData(scannerData);
            }
        }

        /// <summary>
        /// Internal Load used during construction/LoadDataFromBase and Reload.
        /// </summary>
        internal void LoadData(SiplacePro.Contracts.Data.Business.Objects.Scanner data)
        {
            // The whole load runs under LockObject. If it throws partway, IsLoaded stays false
            // because it was cleared below and is only set again at the end.
            lock (LockObject)
            {
                // This runs before the temporary-OID mapping, so a negative OID may be logged
                // here. data must not be null.
                Logger.DoLog("Loading Scanner with OID: {0}", data.OID);

                // return if object has already been loaded, but only we are a not a ResourceObject since the
                // cached object instance may have been reloaded from the cached data, in which case we need to replace the references.
                if (IsLoaded && IsResourceObject)
                    return;
                // IsLoaded stays false while fields are being replaced. Other code sees the object
                // as loaded only after the coupler and the cached type are consistent.
                IsLoaded = false;

                // replace temporary OID with server OID
                if (data.OID < 0)
                {
                    // Negative OIDs are temporary client IDs. With no entry in MapOids, the
                    // negative OID is kept as it is. For example, -5 mapped to 1234 becomes 1234.
                    if (SessionInstance.MapOids.ContainsKey(data.OID))
                    {
                        // The caller's data object is changed in place, so it also carries the
                        // server OID afterwards.
                        data.OID = SessionInstance.MapOids[data.OID];
                    }
                }

                // update oid references to this object
                SetOid(data.OID);
                // SubID is only ever set here. It has no setter and no undo path.
                _fieldSubID = data.SubID;

                // setup local variables
                base.LoadData(data);
                SetAsResourceObject();

                // add me to list of cached objects
                SessionInstance.ObjectCache.AddStaticNonServer(OID, this);

                // concerning circular references, first add me to cache (see above), the create objects I reference
                _fieldTypeId.SetOID(data.Type, SessionInstance);
                // This drops any ScannerType resolved from the previous coupler OID. The next use
                // of Type then resolves the new link instead of returning a stale object.
                _fieldType = null;
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Intentionally do nothing.  When a reference type object is reloaded, it simply updates itself with
        /// any newer information that is available without propagating that reload operation any further, so
        /// we do nothing here.
        /// </summary>
        public override void Reload ()
        {
        }
        #endregion  // Required internal methods

        #region Public properties
        /// <summary>
        /// Use Type object property to maintain a connection to a 'type' object, which generally defined phyical attributes of an object (e.g., 
        /// IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).
        /// </summary>
        [Documentation("Use Type object property to maintain a connection to a 'type' object, which generally defined phyical attributes of an object (e.g., IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).")]
        [DefaultValue (null)]
        [TypeConverter (typeof (System.ComponentModel.ExpandableObjectConverter))]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [Model (true)]
        [PropertyStereoType (PropertyType.Coupler)]
        public ScannerType Type
        {
            // Resolves the type on first access and caches it. This returns null while the coupler
            // has no OID. The getter is not locked, so concurrent callers may resolve the type
            // more than once.
            get
            {
                if (_fieldType != null)
                {
                    return _fieldType;
                }
                else if (_fieldTypeId.IsLoaded)
                {
                    _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ScannerType>(SessionInstance, _fieldTypeId);
                }
                return _fieldType;
            }
        }

        /// <summary>
        /// For internal use.  Use when working with restrictions, which store information about interoperability relationships 
        /// between equipment (e.g., which TableTypes are allowed for each StationType). Read only.
        /// </summary>
        [Documentation("For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]
        [DefaultValue (0)]
        [Model (true)]
        [PropertyStereoType (PropertyType.Primitive)]
        public int SubID
        {
            get
            {
                return _fieldSubID;
            }
        }
        #endregion // Public properties

        #region Private methods
        /// <summary>
        /// returns reference to service proxy of associated server object
        /// </summary>
        private SiplacePro.Contracts.Service.Business.Objects.IScanner GetChannel()
        {
            // The channel is looked up by the contract name string. It must match the name under
            // which the IScanner service is registered.
            return SessionManager.GetChannel<SiplacePro.Contracts.Service.Business.Objects.IScanner>("IScanner", SessionInstance);
        }
        #endregion  // Private methods

        #region IProxy Members
        /// <summary>
        /// Return reference to service proxy of associated server object
        /// </summary>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }
        #endregion // IProxy members

        #region Public methods
        /// <summary>
        /// Finds an object in my tree (in either direction of ownership tree) or siblings
        /// </summary>
        public override IObject FindObject(int nOid)
        {
            // The start message is written only at debug level. The result message in finally is
            // always written, even when an exception is being rethrown; in that case it reports
            // "did not find".
            IObject retObj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Scanner[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                retObj = InternalFindObject(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Scanner.FindObject(): Got exception!", Logger.LogLevel.Error, e);
                // A bare throw rethrows with the original stack trace after logging.
                throw;
            }
            finally
            {
                if (retObj != null)
                {
                 Logger.DoLog("Scanner[{2}].FindObject({0}) found object type: {1}", nOid, retObj.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("Scanner[{1}].FindObject({0}) did not find Object", nOid, OID);
                }
            }
            return retObj;
        }

        /// <summary>
        /// Finds object in complete tree cache.
        /// </summary>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject retObj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Scanner[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                retObj = InternalFindObjectDeep(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Scanner.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (retObj != null)
                {
                 Logger.DoLog("Scanner[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retObj.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("Scanner[{1}].FindObjectDeep({0}) did not find Object", nOid, OID);
                }
            }
            return retObj;
        }

        /// <summary>
        /// Get child server objects under me
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check also guards the Count read in the finally block below.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Scanner[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID);
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("Scanner.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                // Count is the size of the whole shared dictionary, including entries added by
                // earlier callers, not only the ones added here.
                Logger.DoLog("Scanner[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Get child sub objects (children with no Oid, MinOccurs=1, MaxOccurs=1)
        /// </summary>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            if (childObjects == null) throw new ArgumentNullException("childObjects");
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception e)
            {
                Logger.DoLog("Scanner.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Find ServerObject in hierarchy and in [children only]
        /// </summary>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject retObj = null;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Scanner[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                retObj = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception e)
            {
                Logger.DoLog("Scanner.FindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                if (retObj != null)
                {
                 Logger.DoLog("Scanner[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retObj.GetType().Name, OID);
                }
                else
                {
                    Logger.DoLog("Scanner[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID);
                }
            }
            return retObj;
        }

        /// <summary>
        /// IsReferenced use lazy evaluation and will return true if any child is equal to the passed parameter
        /// </summary>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            bool retBool = false; 
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting Scanner[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                retBool = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Scanner.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
            finally
            {
                Logger.DoLog("Scanner[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retBool, OID);
            }
            return retBool;
        }

        #region IUndo Members
        /// <summary>
        /// Called by rollback mechanism to undo an UndoOperation
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Scanner properties are readonly. 
            UndoProperty itemProp = operation[0];

            // Allow derived classes to handle their properties
            PropertyId propId = itemProp.Id;
            // Only the first property of the operation is handled. Its value goes through
            // OnCustomUndo and is written back into the UndoProperty. No field of this Scanner is
            // changed.
            object val = itemProp.Value;
            val =   OnCustomUndo(propId, val);
            itemProp.Value = val;
        }
        #endregion  // IUndo Members
        #endregion  // Public methods

        #region Internal methods
        /// <summary>
        /// Searches all first level children for matching object (no deep search)
        /// </summary>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // Only this object and the extensions are checked. The linked ScannerType is not
                // searched at this level.
                if (OID == nOid)
                {
                    return this;
                }
                // call extensions
                IObject result = null;
                result = OnInternalFindObject(nOid); 
                return result;
            }
            catch (Exception e)
            {
                Logger.DoLog("Scanner.InternalFindObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Searches tree for object matching nOid for a deep search
        /// </summary>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject internalRetVal = null;
                if (OID == nOid)
                {
                    return this;
                }
                // lazy-load _type if missing
                if (_fieldType == null && _fieldTypeId.IsLoaded)
                {
                    // A deep search forces the type link to resolve, which may create the
                    // ScannerType object.
                    _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ScannerType>(SessionInstance, _fieldTypeId);
                }
                if (_fieldType != null)
                {
                    // The type's own subtree is searched before the type's OID is compared.
                    // Extensions are consulted only if neither matches.
                    internalRetVal = ((InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
                    if (internalRetVal != null)
                    {
                        return internalRetVal;
                    }
                    if (_fieldType.OID == nOid)
                    {
                        return _fieldType;
                    }
                }
                // call extensions
                internalRetVal = null;
                internalRetVal = OnInternalFindObjectDeep(nOid); 
                return internalRetVal;
            }
            catch (Exception e)
            {
                Logger.DoLog("Scanner.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
        /// Recursively iterates thru the tree of ServerObjects to find the matching one using an Id kind of FindObject (only Children)
        /// </summary>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject retObj = null;
                // search child links
                if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
                {
                    if (_fieldType == null)
                    {
                        _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<ScannerType>(SessionInstance, _fieldTypeId);
                    }
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
                    return _fieldType;
                }
                // call extensions
                retObj = null;
                retObj = OnInternalFindServerObject(nServerObjectId);
                return retObj;
            }
            catch (Exception e)
            {
                Logger.DoLog("Scanner.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }

        /// <summary>
       /// Internal call used to recursively iterate thru the tree of ServerObjects
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }

        /// <summary>
        /// Append all my child sub objects (not relational associations) to the passed new childObjects parameter
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }

        /// <summary>
        /// Internal check if nOid is referenced in hierarchy, used by ResolveRules
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            // Unlike the deep find, this does not resolve the type link. A type that has not been
            // accessed yet is not searched, and the result then depends only on this OID and the
            // extensions.
            try
            {
                // Is this object what we're looking for?
                if (OID == nOid)
                {
                    return true;
                }
                // search child links
                if (_fieldType != null)
                {
                    // check child object tree
                    if (((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                    if (_fieldType.OID == nOid)
                    {
                        return true;
                    }
                }
                // notify extensions
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception e)
            {
                Logger.DoLog("Scanner.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, e);
                throw;
            }
        }
        #endregion  // Internal methods
    }
}

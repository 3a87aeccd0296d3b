/*
 * Holds the client-side proxy for a static nozzle changer: a non-server object that keeps an
 * angle, X/Y/Z offsets, sub ID, row number, a link to its type object and a list of position
 * objects. The constructors and LoadData copy a contract data object into these fields under the
 * object's lock, register the instance in the session's static non-server cache, and rebuild the
 * position list from the data. The type link is kept as an OID in a coupler and is only turned
 * into a NozzleChangerType object when something asks for it. The public find and reference-check
 * methods wrap their Internal counterparts with logging and rethrow. The Internal methods walk
 * self, type and positions in a fixed order before falling back to the On… hooks.
 */
namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    [System.Serializable]
    public sealed class StaticNozzleChanger : Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IProxy, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IUndo
    {
        /// <summary>
        /// Angle and offsets are filled only by OnLoadDataSpecialMappings. No other member of this
        /// class reads or writes them.
        /// </summary>
        private double _fieldAngle;
        private double _fieldOffsetX;
        private double _fieldOffsetY;
        private double _fieldOffsetZ;
        /// <summary>
        /// Lazily resolved type object. It stays null until the Type getter or a find method
        /// resolves it from _fieldTypeId, and LoadData resets it to null.
        /// </summary>
        private NozzleChangerType _fieldType;
        private int _fieldSubID;
        /// <summary>
        /// Rebuilt on every full LoadData. It stays null for an instance made with the
        /// association-only constructor, which is why the find and reference methods check it for
        /// null.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<NozzleChangerPosition> _fieldNozzleChangerPositions;

        /// <summary>
        /// Copies the angle and the three offsets from the contract data. The hard cast throws
        /// InvalidCastException if data is another contract type, unlike LoadDataFromBase, which
        /// silently ignores a mismatch.
        /// </summary>
        internal override void OnLoadDataSpecialMappings(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.NonServerObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger a = (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger)(object)data;
            _fieldAngle = a.Angle;
            _fieldOffsetX = a.OffsetX;
            _fieldOffsetY = a.OffsetY;
            _fieldOffsetZ = a.OffsetZ;
        }

        /// <summary>
        /// Restores runtime links after binary deserialization. The session must be set first,
        /// because the cache registration and the parent restore both depend on it.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            SetSessionInstance(Architecture.Objects.Session.InitializingSessionForDeserialization);
            // Re-registers in the session's object cache only when a session was found and this is
            // a resource object. Otherwise the instance is deserialized but not cached.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Holds the OID of the linked type object, so the type can be resolved later from the
        /// session instead of being loaded with this object.
        /// </summary>
        private readonly Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler _fieldTypeId = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Coupler();

        /// <summary>
        /// Starts at 1 to match the DefaultValue(1) declared on RowNumber. LoadData overwrites it
        /// from the data.
        /// </summary>
        private int _fieldRowNumber = 1;

        internal StaticNozzleChanger()
        {
        }

        /// <summary>
        /// Builds a fully loaded instance from contract data. The parent is set before loading, and
        /// the sub-object cache entry is added only after the data and OID are in place.
        /// </summary>
        internal StaticNozzleChanger(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Builds an instance from an association ID alone and marks it loaded without any data.
        /// Type and positions therefore start empty, and NozzleChangerPositions returns null.
        /// </summary>
        internal StaticNozzleChanger(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Same as the data constructor, but also records the association ID. It is assigned after
        /// LoadData, so LoadData cannot overwrite it.
        /// </summary>
        internal StaticNozzleChanger(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session) : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Generic entry point for loading from a base-typed data object. If data is null or
        /// another contract type, the "as" cast yields null and nothing is loaded.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger a = (object)data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger;
            if ((Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase)a != (Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase)null)
            {
                LoadData(a);
            }
        }

        /// <summary>
        /// Copies contract data into this proxy. data must not be null: its OID is read for the log
        /// message before any check, so a null argument throws here.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.StaticNozzleChanger data)
        {
            lock (LockObject)
            {
                 Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Loading StaticNozzleChanger with OID: {0}", new object[] {
                    data.OID_Long });
                // A resource object that is already loaded ignores later loads. Any other object
                // is fully reloaded and overwrites its previous state.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }
                // Cleared while loading. If any step below throws, the object is left marked as
                // not loaded.
                IsLoaded = false;
                // Negative OIDs that the session has mapped are replaced before use, and the
                // incoming data object is changed too. For example, with MapOids[-5] = 1200,
                // data.OID_Long becomes 1200 and the proxy gets OID 1200. Negative OIDs with no
                // mapping are kept as they are.
                if (data.OID_Long < 0L && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }
                SetOid(data.OID_Long);
                _fieldSubID = data.SubID;
                _fieldRowNumber = data.RowNumber;
                base.LoadData(data);
                // Marking as resource and caching happen after the OID is final, so the cache key
                // is the mapped OID and not a temporary negative one.
                SetAsResourceObject();
                SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                // Points the coupler at the new type OID and drops any previously resolved type.
                // The next access to Type then resolves the object for the new OID instead of
                // returning a stale one.
                _fieldTypeId.SetOID(data.Type_Long, SessionInstance);
                _fieldType = null;
                // A fresh list replaces the old one, so positions from an earlier load do not
                // carry over.
                _fieldNozzleChangerPositions = new Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<NozzleChangerPosition>(SessionInstance, (Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject)this, false, false);
                if (data.NozzleChangerPositions != null)
                {
                    foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerPosition e in data.NozzleChangerPositions)
                    {
                        // Reuses an existing position proxy for this data from the session when
                        // there is one, or creates one, so the same position is not duplicated
                        // across loads. Positions are added in the order they appear in the data.
                        NozzleChangerPosition g = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.NozzleChangerPosition, NozzleChangerPosition>(SessionInstance, e, _fieldNozzleChangerPositions);
                        _fieldNozzleChangerPositions.AddInternal(g, -1L);
                    }
                }
                // Set only after every field and position has been loaded, so a reader that sees
                // IsLoaded as true sees complete state.
                IsLoaded = true;
            }
        }

        public override void Reload()
        {
        }

        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Use Type object property to maintain a connection to a 'type' object, which generally defined phyical attributes of an object (e.g., IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        [System.ComponentModel.DefaultValue(null)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Coupler)]
        public NozzleChangerType Type
        {
            // Lazy resolution. A cached type is returned at once. If the coupler holds no loaded
            // OID, null is returned and nothing is cached, so later calls try again.
            get
            {
                if (_fieldType != null)
                {
                    return _fieldType;
                }
                if (_fieldTypeId.IsLoaded)
                {
                    _fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleChangerType>(SessionInstance, _fieldTypeId);
                }
                return _fieldType;
            }
        }

        [System.ComponentModel.DefaultValue(0)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int SubID
        {
            // Set only by LoadData. It is 0 until then, matching its DefaultValue.
            get
            {
                return _fieldSubID;
            }
        }

        [System.ComponentModel.DefaultValue(1)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("The row number of the nozzle changer.. (X-Series has 1 and 2, SX has up to 4 rows)")]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Primitive)]
        public int RowNumber
        {
            get
            {
                return _fieldRowNumber;
            }
        }

        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Documentation("Collection of possible positions of this static nozzle changer.")]
        [System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.Model(true)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionType("NozzleChangerPosition", Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.CollectionTypeAttribute.PartType.Key, 1, Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectStereotype.StaticObject)]
        [Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes.PropertyStereoType(Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types.PropertyType.Collection)]
        public Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections.ListProxy<NozzleChangerPosition> NozzleChangerPositions
        {
            // Returns the live list built by LoadData, not a copy. It is null if no data has been
            // loaded.
            get
            {
                return _fieldNozzleChangerPositions;
            }
        }

        /// <summary>
        /// Gets the remote service channel registered under the name "IStaticNozzleChanger" for
        /// this object's session. A new lookup is made on each call.
        /// </summary>
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStaticNozzleChanger GetChannel()
        {
            return Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.IStaticNozzleChanger>("IStaticNozzleChanger", SessionInstance);
        }

        /// <summary>
        /// The IProxy contract exposes the service channel rather than this object.
        /// </summary>
        object Architecture.Interfaces.IProxy.GetProxy()
        {
            return GetChannel();
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(int nOid)
        {
            // The int OID is widened to long without loss and handled by the long overload.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalFindObject. The start message is guarded by
        /// IsDebugEnabled, but the finally block makes its log call on every exit.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObject(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject a = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticNozzleChanger[{1}]:FindObject({0})", new object[] {
                    nOid, OID_Long });
            }
            try
            {
                a = InternalFindObject(nOid);
                return a;
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticNozzleChanger.FindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[] { });
                throw;
            }
            finally
            {
                if (a != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticNozzleChanger[{2}].FindObject({0}) found object type: {1}", new object[] {
                        nOid, a.GetType().Name, OID_Long });
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticNozzleChanger[{1}].FindObject({0}) did not find Object", new object[] {
                        nOid, OID_Long });
                }
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalFindObjectDeep, with the same logging and rethrow
        /// behaviour as FindObject.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindObjectDeep(long nOid)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject a = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticNozzleChanger[{1}]:FindObjectDeep({0})", new object[] {
                    nOid, OID_Long });
            }
            try
            {
                a = InternalFindObjectDeep(nOid);
                return a;
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticNozzleChanger.FindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[] { });
                throw;
            }
            finally
            {
                if (a != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticNozzleChanger[{2}].FindObjectDeep({0}) found object type: {1}", new object[] {
                        nOid, a.GetType().Name, OID_Long });
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticNozzleChanger[{1}].FindObjectDeep({0}) did not find Object", new object[] {
                        nOid, OID_Long });
                }
            }
        }

        /// <summary>
        /// Logging wrapper around InternalGetChildServerObjects. The null check comes first because
        /// the finally block reads dictServerObjects.Count even when the call fails.
        /// </summary>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
            if (dictServerObjects == null)
            {
                throw new System.ArgumentNullException("dictServerObjects");
            }
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticNozzleChanger[{2}]:GetChildServerObjects({0},{1})", new object[] {
                    bOnlyIncludeLoaded, nHierarchyLevel, OID_Long });
            }
            try
            {
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticNozzleChanger.GetChildServerObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[] { });
                throw;
            }
            finally
            {
                // The count logged here is the size of the whole dictionary, including any entries
                // the caller passed in, not just the entries this call added.
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticNozzleChanger[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", new object[] {
                    bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count });
            }
        }

        /// <summary>
        /// Null-checked wrapper around InternalGetChildSubObjects. Unlike the other wrappers it
        /// logs only on failure.
        /// </summary>
        public override void GetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
            if (childObjects == null)
            {
                throw new System.ArgumentNullException("childObjects");
            }
            try
            {
                InternalGetChildSubObjects(childObjects);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticNozzleChanger.GetChildSubObjects(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[] { });
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Logging wrapper around InternalFindServerObject. The search itself compares against the
        /// type coupler's OID and the position list, never against this object's own OID.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject FindServerObject(long nServerObjectId)
        {
            Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject a = null;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticNozzleChanger[{1}]:FindServerObject({0})", new object[] {
                    nServerObjectId, OID_Long });
            }
            try
            {
                a = InternalFindServerObject(nServerObjectId);
                return a;
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticNozzleChanger.FindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[] { });
                throw;
            }
            finally
            {
                if (a != null)
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticNozzleChanger[{2}].FindServerObject({0}) found object type: {1}", new object[] {
                        nServerObjectId, a.GetType().Name, OID_Long });
                }
                else
                {
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticNozzleChanger[{1}].FindServerObject({0}) did not find Object", new object[] {
                        nServerObjectId, OID_Long });
                }
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Logging wrapper around InternalIsReferencedInHierarchy. The finally block logs the
        /// result. On an exception, a stays false and false is logged before the rethrow.
        /// </summary>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            bool a = false;
            if (Cyretix.As.Oib.Common.Proxy.Logging.Logger.IsDebugEnabled)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("Starting StaticNozzleChanger[{1}]:IsReferencedInHierarchy({0})", new object[] {
                    nOid, OID_Long });
            }
            try
            {
                a = InternalIsReferencedInHierarchy(nOid);
                return a;
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticNozzleChanger.IsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[] { });
                throw;
            }
            finally
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticNozzleChanger[{2}].IsReferencedInHierarchy({0}) returning: {1}", new object[] {
                    nOid, a, OID_Long });
            }
        }

        /// <summary>
        /// Handles only the first property in the undo operation. Its stored value is passed
        /// through OnCustomUndo, and the result is written back into that same undo entry.
        /// </summary>
        void Architecture.Interfaces.IUndo.Undo(Architecture.Rollback.UndoOperation operation)
        {
            Architecture.Rollback.UndoProperty undoProperty = operation[0];
            Cyretix.As.Oib.SiplacePro.Proxy.Types.PropertyId id = undoProperty.Id;
            object value = undoProperty.Value;
            value = OnCustomUndo(id, value);
            undoProperty.Value = value;
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// A shallow search. It matches this object's own OID, otherwise it defers to the
        /// OnInternalFindObject hook, and it never looks at the type or the positions.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObject(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObject(nOid);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticNozzleChanger.InternalFindObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[] { });
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// A depth-first search in a fixed order where the first match wins: this object, the type
        /// object, the type's own subtree, the position list, the list's contents, and finally the
        /// OnInternalFindObjectDeep hook.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject a = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                // Resolves the type from its coupler as a side effect, the same way the Type
                // getter does, so that a deep search can reach a type nobody has read yet. The
                // resolved object stays cached afterwards.
                if (_fieldType == null && _fieldTypeId.IsLoaded)
                {
                    _fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleChangerType>(SessionInstance, _fieldTypeId);
                }
                if (_fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid)
                    {
                        return _fieldType;
                    }
                    a = ((Architecture.Interfaces.InternalIObject)_fieldType).InternalFindObjectDeep(nOid);
                    if (a != null)
                    {
                        return a;
                    }
                }
                // The list itself has an OID and can be the match, before any of its elements are
                // searched.
                if (_fieldNozzleChangerPositions != null)
                {
                    if (_fieldNozzleChangerPositions.OID_Long == nOid)
                    {
                        return _fieldNozzleChangerPositions;
                    }
                    a = ((Architecture.Interfaces.InternalIObject)_fieldNozzleChangerPositions).InternalFindObjectDeep(nOid);
                    if (a != null)
                    {
                        return a;
                    }
                }
                a = OnInternalFindObjectDeep(nOid);
                return a;
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticNozzleChanger.InternalFindObjectDeep(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[] { });
                throw;
            }
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Looks for server objects reachable from this proxy. The type's OID is read from the
        /// coupler without resolving it, and the type object is only created when that OID matches.
        /// </summary>
        public override Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject a = null;
                if (_fieldTypeId.IsLoaded && _fieldTypeId.OID == nServerObjectId)
                {
                    if (_fieldType == null)
                    {
                        _fieldType = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateServerFromCoupler<NozzleChangerType>(SessionInstance, _fieldTypeId);
                    }
                    Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("FindServerObject({0}) found {1}.", new object[] {
                        nServerObjectId, _fieldType.ObjectType });
                    return _fieldType;
                }
                // The position list gets the next chance. The OnInternalFindServerObject hook is
                // consulted only if neither the type nor the list matches.
                if (_fieldNozzleChangerPositions != null)
                {
                    a = ((Architecture.Interfaces.InternalIObject)_fieldNozzleChangerPositions).InternalFindServerObject(nServerObjectId);
                    if (a != null)
                    {
                        return a;
                    }
                }
                a = OnInternalFindServerObject(nServerObjectId);
                return a;
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticNozzleChanger.InternalFindServerObject(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[] { });
                throw;
            }
        }

        /// <summary>
        /// Adds nothing to the dictionary, so the result depends only on the entries the caller
        /// passed in.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, System.Collections.Generic.Dictionary<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase, int> dictServerObjects)
        {
        }

        /// <summary>
        /// Adds no sub-objects for this class. The caller's list is left unchanged.
        /// </summary>
        public override void InternalGetChildSubObjects(System.Collections.Generic.List<Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject> childObjects)
        {
        }

        [System.Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks the same chain as the deep find, but only looks at the type if it is already
        /// resolved. An unresolved type whose OID matches the coupler is not counted, because the
        /// coupler is never consulted here.
        /// </summary>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                if (_fieldType != null)
                {
                    if (_fieldType.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Architecture.Interfaces.InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                if (_fieldNozzleChangerPositions != null)
                {
                    // Checks the list's own OID before delegating to its elements. The
                    // OnInternalIsReferencedInHierarchy hook decides the result only when neither
                    // the type nor the list matches.
                    if (_fieldNozzleChangerPositions.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((Architecture.Interfaces.InternalIObject)_fieldNozzleChangerPositions).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (System.Exception e)
            {
                Cyretix.As.Oib.Common.Proxy.Logging.Logger.DoLog("StaticNozzleChanger.InternalIsReferencedInHierarchy(): Got exception!", Cyretix.As.Oib.Common.Proxy.Logging.Logger.LogLevel.Error, e, new object[] { });
                throw;
            }
        }
    }
}

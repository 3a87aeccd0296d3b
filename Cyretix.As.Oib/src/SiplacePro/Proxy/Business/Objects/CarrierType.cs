using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Collections;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Business.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Rollback;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using NonServerObjectBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.NonServerObjectBase;
using ServerObjectBase = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses.ServerObjectBase;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    /// <summary>
    /// An equipment and process setup object that models a carrier for waffle pack trays and Gel-Paks. There is a one-to-one association of a receptacle with a carrier type. Carrier types are assigned to magazine and magazine stack reserves and equipment channels, by way of magazine types.
    /// </summary>
    [Serializable]
    public sealed class CarrierType : NonServerObjectBase, IDeserializationCallback, IProxy,IUndo
    {
        #region member variable
        private int _fieldMaxReserveCount;

        private ListProxy<Point3d> _fieldReceptacleLocations;

        private double _fieldSizeY;

        private double _fieldSizeZ;

        private double _fieldSizeX;

        private double _fieldOffsetZeroPointX;

        private double _fieldOffsetZeroPointY;

        private double _fieldOffsetZeroPointZ;

        private System.Drawing.Color _fieldColor;

        private TrayReferenceCorner _fieldTrayReferenceCorner;

        private double _fieldStaticHeightRestriction;
        #endregion
        #region constructors
        /// <summary>
        /// Method is required to restore type specific members after deserializing. 
        /// </summary>
        /// <param name="sender">The sender of this event (Session).</param>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session has to be attached first, because the cache registration below reads
            // _session and would be skipped if it were still null.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            
            // Only resource objects go into the static non-server cache, which matches the
            // registration LoadData does.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            // Parent links are not part of the serialized state, so they are rebuilt here after
            // the fields are restored.
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// This internal constructor is used by deserializer only.
        /// </summary>
        internal CarrierType()
        {
        }

        /// <summary>
        /// Constructor to use for the "New" operation only.
        /// </summary>
        /// <param name="data">Data Contract that will be used to instantiate this instance.</param>
        /// <param name="parent">Parent instance for this instance.</param>
        /// <param name="session">Session within which this object instance is created.</param>
        internal CarrierType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CarrierType data, IObject parent, Session session)
            : base(session)
        {
            // The parent is set before LoadData so the object already sits in the hierarchy when
            // it registers itself in the cache.
            SetParent(parent, false, true);
            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }
        
         /// <summary>
        /// Constructor to use when unknown associations are being cached.
        /// </summary>
        /// <param name="parent">Parent instance for this instance.</param>
        /// <param name="aid">Association Id of the object being created.</param>
        /// <param name="session">Session within which this object instance is created.</param>
        internal CarrierType(IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            // No data contract is given here, so every field keeps its default value and
            // ReceptacleLocations stays null until LoadData runs. The search methods allow for
            // that null.
            SetParent(parent, false, true);
            _aid = aid;
            // The object is marked as loaded even though no data has been read. A later LoadData
            // then returns early only once it has also become a resource object.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

         /// <summary>
        /// Constructor to use when unknown associations are being cached and data is available.
        /// </summary>
        /// <param name="data">Data Contract that will be used to instantiate this instance.</param>
        /// <param name="parent">Parent instance for this instance.</param>
        /// <param name="aid">Association Id of the object being created.</param>
        /// <param name="session">Session within which this object instance is created.</param>
        internal CarrierType(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CarrierType data, IObject parent, AssociationId aid, Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // _aid is assigned after LoadData, so LoadData cannot depend on it.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }
        #endregion
 
        #region LoadData
        /// <summary>
        /// Receives a base data contract and makes callback to a more specific class to handle the object type.
        /// </summary>
        /// <param name="data">Data Contract to load this instance from.</param>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CarrierType typeData = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CarrierType;
            if (typeData != null)
              { LoadData(typeData);}
        }
        
        /// <summary>
        /// LoadData method accepts server returned data either from deserializing service message or by querying existing object.
        /// </summary>
        /// <param name="data">Data Contract to load this instance from.</param>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.CarrierType data)
        {
            // Loading holds the same lock as GetSize and GetOffsetZeroPoint, so a remote query
            // never sees a half-loaded object.
            lock (LockObject)
            {
            // Log method access if enabled
            Logger.DoLog("Loading CarrierType with OID: {0}", data.OID_Long);

            // A resource object holds static data and is loaded only once. Later loads are
            // ignored, even if they carry newer values.
            if (IsLoaded && IsResourceObject)
            {
                return;
            }
            // IsLoaded stays false until the final line. If any step below throws, the object
            // remains marked as not loaded.
            IsLoaded = false;

            // handle the new object case (OID<0)
            if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
            {
                //outer poi is negative
                //use inner one to lookup data in cache
                //inner OID is known only when object got already created
                data.OID_Long = (long)SessionInstance.MapOids[data.OID_Long];
            }

            //because this is an object to hold static data, need to explicitly set OID attribute
            SetOid(data.OID_Long);

            // The remaining values are copied straight from the contract without any range checks.
            _fieldMaxReserveCount = data.MaxReserveCount;

            _fieldSizeY = data.SizeY;

            _fieldSizeZ = data.SizeZ;

            _fieldSizeX = data.SizeX;

            _fieldOffsetZeroPointX = data.OffsetZeroPointX;

            _fieldOffsetZeroPointY = data.OffsetZeroPointY;

            _fieldOffsetZeroPointZ = data.OffsetZeroPointZ;

            _fieldColor = data.Color;

            // The integer is cast without validation. An unknown value becomes an undefined
            // TrayReferenceCorner instead of causing an error.
            _fieldTrayReferenceCorner = (TrayReferenceCorner)data.TrayReferenceCorner_Int;

            _fieldStaticHeightRestriction = data.StaticHeightRestriction;

            // The base loader runs after the type-specific fields are copied but before cache
            // registration.
            base.LoadData(data);

            // The object must be flagged as a resource before it is cached, so a repeated LoadData
            // hits the early return above.
            SetAsResourceObject();
            // The object is registered under the OID set above. For a new object with a negative
            // OID that has been mapped, this is the inner OID, not the outer one.
            SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);

            // The list is replaced on every full load instead of being merged. If the contract has
            // no locations, it ends up empty rather than null.
            _fieldReceptacleLocations = new ListProxy<Point3d>(SessionInstance, this,false,false);
            if (data.ReceptacleLocations != null)
            {
                foreach (Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d item in data.ReceptacleLocations)
                {
                    // An existing cached Point3d is reused when there is one, so the same point is
                    // not duplicated across objects in the session.
                    Point3d point = ObjectInstanceHelper.GetOrCreateStaticNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.Point3d, Point3d>
                    (SessionInstance, item, _fieldReceptacleLocations); //Read-only
                    // AddInternal appends without raising modify events, so loading never shows up
                    // as a user change. The -1L is passed as given to AddInternal.
                    _fieldReceptacleLocations.AddInternal(point, -1L); //No modify events are triggered
                }
            }
            IsLoaded = true;
            } // lock LockObject
        }
         #endregion
        
        #region public methods
        /// <summary>
        /// Reloads this object instance with the latest values from the server.
        /// </summary>
        public override void Reload()
        {
        }

        /// <summary>
        /// All properties are read-only getters. Values change only through LoadData or IUndo.Undo.
        /// </summary>
        [DefaultValue(0)]
        [Documentation("Maximum number of trays (e.g., tray reserves) a carrier can hold.Read only.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public int MaxReserveCount
        {
            get
            {
               return _fieldMaxReserveCount;
            }
        }
        
        [Documentation("Read-only locations of the receptacle origins.")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [Model(true)]
        [CollectionType("Point3d", CollectionTypeAttribute.PartType.Key, 1, ObjectStereotype.Object)]
        [PropertyStereoType(PropertyType.Collection)]
        public ListProxy<Point3d> ReceptacleLocations
        {
            get
            {
               return _fieldReceptacleLocations;
            }
        }
        [DefaultValue(0)]
        [Documentation("The overall y dimension of the clear (e.g., not filled with solder paste) area of the stencil aperture. Default: 0.0")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeY
        {
            get
            {
               return _fieldSizeY;
            }
        }

        [DefaultValue(0)]
        [Documentation("Read only. Z dimensions (height) of an object.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeZ
        {
            get
            {
               return _fieldSizeZ;
            }
        }
        
        [DefaultValue(0)]
        [Documentation("X dimension of an object (in mm's).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double SizeX
        {
            get
            {
               return _fieldSizeX;
            }
        }
        [DefaultValue(0)]
        [Documentation("Offset X vector from object's origin to zero point of its current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointX Offset is the vector from that origin to the x coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointX
        {
            get
            {
               return _fieldOffsetZeroPointX;
            }
        }

        [DefaultValue(0)]
        [Documentation("Offset Y vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointY Offset is the vector from that origin to the Y coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for IBoardside, IPanel, IReceptacle, and ITrayReserveType only (mm's).")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointY
        {
            get
            {
               return _fieldOffsetZeroPointY;
            }
        }

        [DefaultValue(0)]
        [Documentation("Offset Z vector from object's origin to 0 point of current position. For example, SIPLACE Pro assigns the center of a waffle pack tray to be its origin for drawing and positioning purposes.  The ZeroPointZ Offset is the vector from that origin to the Z coordinate to the lower-left corner of the actual waffle pack tray (or tray reserve).  This property is user-defined for Receptacle only.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double OffsetZeroPointZ
        {
            get
            {
               return _fieldOffsetZeroPointZ;
            }
        }

        [DefaultValue(null)]
        [Documentation("Changes an object's color in SIPLACE Pro Desk.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public System.Drawing.Color Color
        {
            get
            {
               return _fieldColor;
            }
        }

        [DefaultValue(TrayReferenceCorner.FrontLeft)]
        [Documentation("Set the reference corner of the tray reserve on the carrier. From this corner the tray offset values are calculated.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public TrayReferenceCorner TrayReferenceCorner
        {
            get
            {
               return _fieldTrayReferenceCorner;
            }
        }
        /// <summary>
        /// A value of 0, which is also the default, means there is no height restriction. The range
        /// 0 to 9999 is declared by the attribute but is not enforced in this class.
        /// </summary>
        [Documentation("If greater than 0.0 the height of the tray and the component on it is restricted to this value.")]
        [RangeValue(0, 9999)]
        [Model(true)]
        [DefaultValue(0)]
        [PropertyStereoType(PropertyType.Primitive)]
        public double StaticHeightRestriction
        {
            get
            {
                return _fieldStaticHeightRestriction;
            }
        }
        /// <summary>
        /// Asks the server for the size with retries. If the retry budget runs out without a
        /// successful call, the outputs stay 0.0 and no exception is raised.
        /// </summary>
        public void GetSize(out double pdX, out double pdY, out double pdZ)
        {
            try
            {
                // Declare pattern output variables
                double dmyX = 0.0;
                double dmyY = 0.0;
                double dmyZ = 0.0;

                // The out parameters are zeroed so they have a defined value on every exit path.
                pdX = 0.0;
                pdY = 0.0;
                pdZ = 0.0;

                // nAttempt is advanced only by the ReliableChannelHelper calls through ref. A
                // successful call leaves the loop with break.
                int nAttempt = 0;
                // The lock is held for the whole retry sequence, including any network waits, so
                // LoadData and the other query wait for it.
                lock (LockObject)
                {
                    while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is initializing, the call is tried even if the
                            // service is not known to be alive. Otherwise a dead service is probed
                            // first and no call is made in that pass.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else
                            {
                                // The server gets this object's OID, its parent ID and
                                // ServerObjectId, so the size is resolved in the context of the
                                // parent.
                                GetChannel().GetSize_Long(OID_Long, ParentId_Long, ServerObjectId, out dmyX, out dmyY, out dmyZ);
                                // A successful call marks the service as alive again, so later
                                // calls skip the probe.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            // Communication errors count as an attempt and are retried. Any other
                            // exception type leaves the loop at once and reaches the outer catch.
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                        }
                    }
                }

                // Assign output variables
                pdX = dmyX;
                pdY = dmyY;
                pdZ = dmyZ;
            }
            catch (Exception ex)
            {
                // The error is logged here and then rethrown unchanged, so callers still see the
                // original exception and stack.
                Logger.DoLog("CarrierType.GetSize(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Calls pattern GetOffsetZeroPoint method implemented on the server. Please see pattern documentation for more details.
        /// </summary>
        /// <param name="pdX">Corresponds to the pattern's RETURN value.</param>
        /// <param name="pdY">Corresponds to the pattern's RETURN value.</param>
        /// <param name="pdZ">Corresponds to the pattern's RETURN value.</param>
        public void GetOffsetZeroPoint(out double pdX, out double pdY, out double pdZ)
        {
            // Uses the same retry and locking pattern as GetSize. Exhausted retries leave all
            // three outputs at 0.0.
            try
            {
                // Declare pattern output variables
                double dmyX = 0.0;
                double dmyY = 0.0;
                double dmyZ = 0.0;

                pdX = 0.0;
                pdY = 0.0;
                pdZ = 0.0;

                int nAttempt = 0;
                lock (LockObject)
                {
                    while (nAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the session is initializing, the call is attempted even
                            // without a confirmed live service.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref nAttempt);
                            }
                            else
                            {
                                // As with GetSize, the query is keyed by OID, parent ID and
                                // ServerObjectId.
                                GetChannel().GetOffsetZeroPoint_Long(OID_Long, ParentId_Long, ServerObjectId, out dmyX, out dmyY, out dmyZ);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (System.ServiceModel.CommunicationException ce)
                        {
                            // Only communication and socket failures use up an attempt. Other
                            // exceptions are logged and rethrown by the outer handler.
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, ce, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException se)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref nAttempt, se, SessionInstance);
                        }
                    }
                }

                // Assign output variables
                pdX = dmyX;
                pdY = dmyY;
                pdZ = dmyZ;
            }
            catch (Exception ex)
            {
                Logger.DoLog("CarrierType.GetOffsetZeroPoint(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion

        #region Get a reference to the channel
        private Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICarrierType GetChannel()
        {
           // The channel is fetched from the session on every call and is not kept in a field, so
           // it always reflects the session's current channel.
           return SessionManager.GetChannel<Cyretix.As.Oib.SiplacePro.Contracts.Service.Business.Objects.ICarrierType>("ICarrierType", SessionInstance); 
        }
        object IProxy.GetProxy()
        {
           // Exposes the raw service channel, which bypasses the retry logic in GetSize and
           // GetOffsetZeroPoint.
           return GetChannel();
        }
        #endregion
    
        
        #region Service Object Methods
        /// <summary>
        /// Finds an object in the name hierarchy by its ID.
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>The object if it is found, or null otherwise.</returns>
        /// <seealso cref="FindObjectDeep"/>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObject(int nOid)
        {
            // Widening int to long is lossless, so this overload behaves the same as the long
            // overload.
            return FindObject((long)nOid);
        }

        /// <summary>
        /// Finds an object in the name hierarchy by its ID.
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>The object if it is found, or null otherwise.</returns>
        /// <seealso cref="FindObjectDeep"/>
        public override IObject FindObject(long nOid)
        {
        	IObject retObject = null;
            // The debug check keeps the formatting cost off normal runs. The result logging in
            // finally below is not guarded this way.
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting CarrierType[{1}]:FindObject({0})", nOid, OID_Long);
            try
            {
                retObject = InternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("CarrierType.FindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                // This runs on the exception path too. retObject is still null there, so a failed
                // search is logged as "did not find" before the rethrow.
                if (retObject != null)
                {
                    Logger.DoLog("CarrierType[{2}].FindObject({0}) found object type: {1}", nOid, retObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("CarrierType[{1}].FindObject({0}) did not find Object", nOid, OID_Long);
                }
            }
            return retObject;
        }

        /// <summary>
        /// Finds an object in the name hierarchy, including all relationships, by its ID.
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>The object if it is found, or null otherwise.</returns>
        /// <seealso cref="FindObject"/>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindObjectDeep(int nOid)
        {
            return FindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Finds an object in the name hierarchy, including all relationships, by its ID.
        /// </summary>
        /// <param name="nOid">The OID of the object to find.</param>
        /// <returns>The object if it is found, or null otherwise.</returns>
        /// <seealso cref="FindObject"/>
        public override IObject FindObjectDeep(long nOid)
        {
        	IObject retObject = null;
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting CarrierType[{1}]:FindObjectDeep({0})", nOid, OID_Long);
            try
            {
                // Self is checked first, then the receptacle list, then derived hooks. This means
                // OnInternalFindObjectDeep is reached only if nothing here matches.
                retObject = InternalFindObjectDeep(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("CarrierType.FindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retObject != null)
                {
                    Logger.DoLog("CarrierType[{2}].FindObjectDeep({0}) found object type: {1}", nOid, retObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("CarrierType[{1}].FindObjectDeep({0}) did not find Object", nOid, OID_Long);
                }
            }
            return retObject;
        }
        
        /// <summary>
        /// Finds and gathers all child objects.
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">True if gathering all loaded only children.</param>
        /// <param name="nHierarchyLevel">Hierarchy level.</param>
        /// <param name="dictServerObjects">Collection of server objects.</param>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The argument is checked before the try because the finally block reads
            // dictServerObjects.Count and would throw on null.
            if (dictServerObjects == null)
            {
                throw new ArgumentNullException("dictServerObjects");
            }
            if (Logger.IsDebugEnabled) Logger.DoLog("Starting CarrierType[{2}]:GetChildServerObjects({0},{1})", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long);
            try
            {
                // This class adds nothing itself, so the count logged below only reflects entries
                // the caller already passed in.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception ex)
            {
                Logger.DoLog("CarrierType.GetChildServerObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("CarrierType[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.", bOnlyIncludeLoaded, nHierarchyLevel, OID_Long, dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Finds and gathers all child objects.
        /// </summary>
        /// <param name="childObjects">Collection of child objects.</param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // Checked up front, so a null argument fails with ArgumentNullException and is not
            // logged as an internal error.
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
                Logger.DoLog("CarrierType.GetChildSubObjects(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        
        /// <summary>
        /// Finds and returns a server object.
        /// </summary>
        /// <param name="nServerObjectId">ID of the server object to find.</param>
        /// <returns>Server object found or null if no ServerObject was found.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject FindServerObject(int nServerObjectId)
        {
            return FindServerObject((long)nServerObjectId);
        }
        
        /// <summary>
        /// Finds and returns a server object.
        /// </summary>
        /// <param name="nServerObjectId">ID of the server object to find.</param>
        /// <returns>Server object found or null if no ServerObject was found.</returns>
        public override IObject FindServerObject(long nServerObjectId)
        {
        	IObject retObject = null;
        if (Logger.IsDebugEnabled) Logger.DoLog("Starting CarrierType[{1}]:FindServerObject({0})", nServerObjectId, OID_Long);
            try
            {
                // Unlike the OID searches, this object's own ID is never compared here, because
                // this is a non-server object. Only the receptacle list and the hook are searched.
                retObject = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception ex)
            {
                Logger.DoLog("CarrierType.FindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                if (retObject != null)
                {
                    Logger.DoLog("CarrierType[{2}].FindServerObject({0}) found object type: {1}", nServerObjectId, retObject.GetType().Name, OID_Long);
                }
                else
                {
                    Logger.DoLog("CarrierType[{1}].FindServerObject({0}) did not find Object", nServerObjectId, OID_Long);
                }
            }
            return retObject;
        }
        
        /// <summary>
        /// Checks if object is referenced in current object hierarchy.
        /// </summary>
        /// <param name="nOid">Id of the object to check.</param>
        /// <returns>True if references is found, false otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool IsReferencedInHierarchy(int nOid)
        {
            return IsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks if object is referenced in current object hierarchy.
        /// </summary>
        /// <param name="nOid">Id of the object to check.</param>
        /// <returns>True if references is found, false otherwise.</returns>
        public override bool IsReferencedInHierarchy(long nOid)
        {
            // false is what gets logged in finally when the inner check throws before returning.
            bool retVal = false;
        if (Logger.IsDebugEnabled) Logger.DoLog("Starting CarrierType[{1}]:IsReferencedInHierarchy({0})", nOid, OID_Long);
            try
            {
                retVal = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("CarrierType.IsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
            finally
            {
                Logger.DoLog("CarrierType[{2}].IsReferencedInHierarchy({0}) returning: {1}", nOid, retVal, OID_Long);
            }
            return retVal;
        }
        #endregion
        #region IUndo Members

        /// <summary>
        /// Undo swaps values instead of just restoring them. The value that was replaced is written
        /// back into the UndoProperty, so applying the same operation again redoes the change.
        /// </summary>
        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property of the operation is handled. An operation with several
            // properties changes just the first one here.
            UndoProperty prop                             = operation[0];
            PropertyId propertyId                   = prop.Id;
            Object currentValue                     = prop.Value;

            // Each cast below needs the boxed value to be exactly the field's type. For example,
            // an int boxed for a double property throws InvalidCastException, and the field stays
            // unchanged.
            switch (propertyId)
            {
                case PropertyId.CarrierType_MaxReserveCount:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long+"] PropertyId [" + propertyId + "] Value ] [" + _fieldMaxReserveCount + "] Orig Value = ["+currentValue+"].","Undo");
                    int origValue                   = _fieldMaxReserveCount;
                    // The log above is written before the swap, so it shows the value being
                    // replaced, followed by the incoming value.
                    _fieldMaxReserveCount           = (int)currentValue;
                    currentValue                    = origValue;
                    break;  
                case PropertyId.CarrierType_SizeY:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long+"] PropertyId [" + propertyId + "] Value ] [" + _fieldSizeY + "] Orig Value = ["+currentValue+"].","Undo");
                    double fieldSizeY                   = _fieldSizeY;
                    _fieldSizeY           = (double)currentValue;
                    currentValue                    = fieldSizeY;
                    break;  
                case PropertyId.CarrierType_SizeZ:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long+"] PropertyId [" + propertyId + "] Value ] [" + _fieldSizeZ + "] Orig Value = ["+currentValue+"].","Undo");
                    double fieldSizeZ                   = _fieldSizeZ;
                    _fieldSizeZ           = (double)currentValue;
                    currentValue                    = fieldSizeZ;
                    break;  
                case PropertyId.CarrierType_SizeX:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long+"] PropertyId [" + propertyId + "] Value ] [" + _fieldSizeX + "] Orig Value = ["+currentValue+"].","Undo");
                    double fieldSizeX                   = _fieldSizeX;
                    _fieldSizeX           = (double)currentValue;
                    currentValue                    = fieldSizeX;
                    break;  
                case PropertyId.CarrierType_OffsetZeroPointX:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long+"] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetZeroPointX + "] Orig Value = ["+currentValue+"].","Undo");
                    double fieldOffsetZeroPointX                   = _fieldOffsetZeroPointX;
                    _fieldOffsetZeroPointX           = (double)currentValue;
                    currentValue                    = fieldOffsetZeroPointX;
                    break;  
                case PropertyId.CarrierType_OffsetZeroPointY:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long+"] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetZeroPointY + "] Orig Value = ["+currentValue+"].","Undo");
                    double fieldOffsetZeroPointY                   = _fieldOffsetZeroPointY;
                    _fieldOffsetZeroPointY           = (double)currentValue;
                    currentValue                    = fieldOffsetZeroPointY;
                    break;  
                case PropertyId.CarrierType_OffsetZeroPointZ:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long+"] PropertyId [" + propertyId + "] Value ] [" + _fieldOffsetZeroPointZ + "] Orig Value = ["+currentValue+"].","Undo");
                    double fieldOffsetZeroPointZ                   = _fieldOffsetZeroPointZ;
                    _fieldOffsetZeroPointZ           = (double)currentValue;
                    currentValue                    = fieldOffsetZeroPointZ;
                    break;  
                case PropertyId.CarrierType_Color:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long+"] PropertyId [" + propertyId + "] Value ] [" + _fieldColor + "] Orig Value = ["+currentValue+"].","Undo");
                    System.Drawing.Color fieldColor                   = _fieldColor;
                    _fieldColor           = (System.Drawing.Color)currentValue;
                    currentValue                    = fieldColor;
                    break;  
                case PropertyId.CarrierType_TrayReferenceCorner:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long+"] PropertyId [" + propertyId + "] Value ] [" + _fieldTrayReferenceCorner + "] Orig Value = ["+currentValue+"].","Undo");
                    TrayReferenceCorner fieldTrayReferenceCorner                   = _fieldTrayReferenceCorner;
                    // This cast accepts any underlying integer, just like the cast in LoadData.
                    _fieldTrayReferenceCorner           = (TrayReferenceCorner)currentValue;
                    currentValue                    = fieldTrayReferenceCorner;
                    break;  
                case PropertyId.CarrierType_StaticHeightRestriction:
                    Logger.DoLog("Object ["+ObjectTypeName+"] OID ["+OID_Long+"] PropertyId [" + propertyId + "] Value ] [" + _fieldStaticHeightRestriction + "] Orig Value = ["+currentValue+"].","Undo");
                    double fieldStaticHeightRestriction                   = _fieldStaticHeightRestriction;
                    _fieldStaticHeightRestriction           = (double)currentValue;
                    currentValue                    = fieldStaticHeightRestriction;
                    break;  
            default:
                    // Unknown property IDs go to OnCustomUndo. Whatever it returns is stored back
                    // as the value for the next swap.
                    currentValue = OnCustomUndo(propertyId, currentValue);
                    break;
            }
            // Without this write-back, a second Undo would reapply the same old value instead of
            // toggling.
            prop.Value                              = currentValue;
        }
        #endregion
        #region InternalFindObject methods
        /// <summary>
        /// Searches the all first level related data members for required OID.
        /// </summary>
        /// <param name="nOid">The OID to find.</param>
        /// <returns>The object if it is found, or null otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObject(int nOid)
        {
            return InternalFindObject((long)nOid);
        }

        /// <summary>
        /// Searches the all first level related data members for required OID.
        /// </summary>
        /// <param name="nOid">The OID to find.</param>
        /// <returns>The object if it is found, or null otherwise.</returns>
        public override IObject InternalFindObject(long nOid)
        {
            try
            {
                // Only this object is compared at the first level. The receptacle points are
                // searched only by the deep variant.
                if (OID_Long == nOid)
                {
                    return this;
                }
                return OnInternalFindObject(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("CarrierType.InternalFindObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        #region InternalFindObjectDeep methods

        /// <summary>
        /// Searches the object hierarchy starting with this object.
        /// </summary>
        /// <param name="nOid">The OID to find.</param>
        /// <returns>The object if it is found, or null otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindObjectDeep(int nOid)
        {
            return InternalFindObjectDeep((long)nOid);
        }

        /// <summary>
        /// Searches the object hierarchy starting with this object.
        /// </summary>
        /// <param name="nOid">The OID to find.</param>
        /// <returns>The object if it is found, or null otherwise.</returns>
        public override IObject InternalFindObjectDeep(long nOid)
        {
            try
            {
                IObject retObject = null;
                if (OID_Long == nOid)
                {
                    return this;
                }
                // The list is null for objects created by the association-only constructor that
                // have not been loaded yet.
                if (_fieldReceptacleLocations != null)
                {
                    // The list proxy has its own OID and can be found as an object in its own
                    // right, separate from the points it contains.
                    if (_fieldReceptacleLocations.OID_Long == nOid)
                    {
                        return _fieldReceptacleLocations;
                    }
                    retObject = ((InternalIObject)_fieldReceptacleLocations).InternalFindObjectDeep(nOid);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }
                retObject = OnInternalFindObjectDeep(nOid);
                return retObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("CarrierType.InternalFindObjectDeep(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
        #region InternalFindServerObject methods
        /// <summary>
        /// Searches the server object hierarchy starting with this object.
        /// </summary>
        /// <param name="nServerObjectId">The Id of the server object to find.</param>
        /// <returns>The object if it is found, or null otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            return InternalFindServerObject((long)nServerObjectId);
        }

        /// <summary>
        /// Searches the server object hierarchy starting with this object.
        /// </summary>
        /// <param name="nServerObjectId">The Id of the server object to find.</param>
        /// <returns>The object if it is found, or null otherwise.</returns>
        public override IObject InternalFindServerObject(long nServerObjectId)
        {
            try
            {
                IObject retObject = null;
                // Only the receptacle list is searched. It is not compared by OID, because server
                // object IDs are looked up in its contents.
                if (_fieldReceptacleLocations != null)
                {
                    retObject = ((InternalIObject)_fieldReceptacleLocations).InternalFindServerObject(nServerObjectId);
                    if (retObject != null)
                    {
                        return retObject;
                    }
                }
                retObject = OnInternalFindServerObject(nServerObjectId);
                return retObject;
            }
            catch (Exception ex)
            {
                Logger.DoLog("CarrierType.InternalFindServerObject(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
       
        #region InternalGetChildServerObjects Methods
        /// <summary>
        /// Gets all loaded children of this object.
        /// </summary>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded, int nHierarchyLevel, Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }
        #endregion
       
        #region InternalGetChildSubObjects Methods
        /// <summary>
        /// Gathers all child objects of this object.
        /// </summary>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {
        }
        #endregion
        #region InternalIsReferencedInHierarchy methods

        /// <summary>
        /// Checks if object is referenced in current object hierarchy.
        /// </summary>
        /// <param name="nOid">The OID to check.</param>
        /// <returns>True if references is found, false otherwise.</returns>
        [Obsolete("Please use the new overloaded method which uses OID of type long.")]
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            return InternalIsReferencedInHierarchy((long)nOid);
        }

        /// <summary>
        /// Checks if object is referenced in current object hierarchy.
        /// </summary>
        /// <param name="nOid">The OID to check.</param>
        /// <returns>True if references is found, false otherwise.</returns>
        public override bool InternalIsReferencedInHierarchy(long nOid)
        {
            try
            {
                if (OID_Long == nOid)
                {
                    return true;
                }
                // The list and its contents are checked in the same order as in
                // InternalFindObjectDeep, so both methods agree on what belongs to this hierarchy.
                if (_fieldReceptacleLocations != null)
                {
                    if (_fieldReceptacleLocations.OID_Long == nOid)
                    {
                        return true;
                    }
                    if (((InternalIObject)_fieldReceptacleLocations).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }
                }
                // Derived hooks are asked only when nothing owned by this object matches.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception ex)
            {
                Logger.DoLog("CarrierType.InternalIsReferencedInHierarchy(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }
        #endregion
    }
}

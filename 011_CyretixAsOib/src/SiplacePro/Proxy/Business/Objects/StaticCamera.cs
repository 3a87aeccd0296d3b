namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    using System;
    using Cyretix.As.Oib.Common.Proxy.Logging;
    using Architecture.BaseClasses;
    using Architecture.Interfaces;
    using Architecture.Objects;
    using Architecture.Attributes;
    using Contracts.Service.Business.Objects;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Types;
    using Architecture.Rollback;
    using Session = Architecture.Objects.Session;

    /// <summary>
    /// Static camera for which position rarely changes; coordinates are fixed
    /// </summary>
    [Serializable]
    public sealed class StaticCamera : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        #region Members

        /// <summary>
        /// Cache of the resolved Type object, filled lazily from _fieldTypeId. LoadData resets it
        /// to null.
        /// </summary>
        private CameraType _fieldType;
        /// <summary>
        /// Holds only the OID of the camera type. It is the same instance for the object's lifetime
        /// and is re-pointed on each load.
        /// </summary>
        private readonly Coupler _fieldTypeId = new Coupler();
        private double _fieldAngle;
        private double _fieldOffsetX;
        private double _fieldOffsetY;
        private double _fieldOffsetZ;
        private int _fieldSubID;

        #endregion

        #region Construction

        internal StaticCamera()
        {
        }

        internal StaticCamera(Contracts.Data.Business.Objects.StaticCamera data, IObject parent, Session session)
            : base(session)
        {
            // The parent is attached before the data is loaded, and the object is added to the
            // parent's sub-object cache only after both.
            SetParent(parent, false, true);

            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        internal StaticCamera(
            IObject                          parent,
            Types.AssociationId              aid,
            Session session)
            : base(session)
        {
            // This object is marked loaded without any data contract, so the angle, offsets and
            // SubID stay at 0 and Type stays null.
            SetParent(parent, false, true);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        internal StaticCamera(
            Contracts.Data.Business.Objects.StaticCamera data,
            IObject                                      parent,
            Types.AssociationId                          aid,
            Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data);
            // The association id is set after LoadData here, while the previous constructor sets
            // it without loading anything.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        internal override void LoadDataFromBase(Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            // Data of any other contract type is ignored without error.
            var obj = data as Contracts.Data.Business.Objects.StaticCamera;
            if (obj != null)
            {
                LoadData(obj);
            }
        }

        internal void LoadData(Contracts.Data.Business.Objects.StaticCamera data)
        {
            lock (LockObject)
            {
                Logger.DoLog("Loading StaticCamera with OID: {0}", data.OID);

                // A resource object that is already loaded ignores any later LoadData. This also
                // skips the OID mapping and cache registration below.
                if (IsLoaded && IsResourceObject) return;

                // IsLoaded stays false for the whole reload. If anything below throws, the object
                // is left marked as not loaded.
                IsLoaded = false;

                // A negative OID that the session has remapped is replaced before use. This also
                // rewrites OID on the caller's data object. For example, if MapOids maps -5 to
                // 1203, both SetOid and data.OID get 1203.
                if (((data.OID < 0) && SessionInstance.MapOids.ContainsKey(data.OID)))
                {
                    data.OID = SessionInstance.MapOids[data.OID];
                }

                SetOid(data.OID);
                _fieldAngle = data.Angle;
                _fieldOffsetX = data.OffsetX;
                _fieldOffsetY = data.OffsetY;
                _fieldOffsetZ = data.OffsetZ;
                _fieldSubID = data.SubID;

                base.LoadData(data);

                SetAsResourceObject();
                // This must run after SetOid, so the cache key is the final, mapped OID and not
                // the temporary one.
                SessionInstance.ObjectCache.AddStaticNonServer(OID, this);
                _fieldTypeId.SetOID(data.Type, SessionInstance);
                // The cached Type is cleared after the coupler changes, so the next Type read
                // resolves it from the new OID.
                _fieldType = null;
                IsLoaded = true;
            }
        }

        /// <summary>
        /// Loads the object properties.
        /// </summary>
        public override void Reload()
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Assign the angle of rotation (in degrees) that is the amount by which the coordinate system formed by axes x and y of this camera is rotated with respect to the board coordinate system.
        /// </summary>
        [Documentation(
             "Assign the angle of rotation (degrees)")]
        [DefaultValue(0.0)]
        public double AngleDegrees
        {
            // Angle is stored in radians. With RADTODEG as 180/π, an Angle of π/2 is reported as
            // 90.
            get { return Globals.RADTODEG*Angle; }
        }

        #endregion

        #region  ISerializable

        /// <summary>
        /// Deserialization hook. Called AFTER the deserialization (see ISerializable).
        /// </summary>
        /// <param name="sender">the sender</param>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
        {
            // The session must be set before the cache is touched. Only resource objects are
            // re-registered, matching what LoadData adds to the cache.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID, this);
            }
            // Parent links are restored last, after the object is back in the cache.
            SetParentsAfterDeserialization();
        }

        #endregion

        #region Public Members

        #region Properties

        /// <summary>
        /// Use Type object property to maintain a connection to a &apos;type&apos; object, which generally defined phyical attributes of an object (e.g., IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).
        /// </summary>
        [Model(true)]
        [TypeConverter(typeof (ExpandableObjectConverter))]
        [DefaultValue(null)]
        [Documentation(
             "Use Type object property to maintain a connection to a 'type' object, which generally defined phyical attributes of an object (e.g., IFiducialType for Fiducial) as it exists at the time the link is established (e.g., static copy).")]
        [PropertyStereoType(Architecture.Types.PropertyType.Coupler)]
        [SPIEditor("Siemens.SiplacePro.Windows.UI.Controls.TreeControl.IdentityEditor", "Siemens.SiplacePro.Framework")]
        public CameraType Type
        {
            // A null result is not cached. Each read tries again until the coupler is loaded and
            // resolution gives a value.
            get
            {
                // see if the object is already there
                if (_fieldType != null)
                {
                    return _fieldType;
                }

                // look in server only of already loaded
                if (_fieldTypeId.IsLoaded)
                {
                    _fieldType = ObjectInstanceHelper.GetOrCreateServerFromCoupler<CameraType>(SessionInstance, _fieldTypeId);
                }

                return _fieldType;
            }
        }

        /// <summary>
        /// Angle (in radians) that is the amount by which the coordinate system formed by axes x and y of this camera is rotated with respect to the board coordinate system.
        /// </summary>
        [Model(true)]
        [DefaultValue(0)]
        [Documentation("Angle as expressed in radians for offset purposes. Default: 0.0Different objects have different max/min values.")]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double Angle => _fieldAngle;

        /// <summary>
        /// A vector in the direction of axis x (with respect to the board) by which this camera is offset from its parent object (IFeeder), measured in mm.
        /// </summary>
        [Model(true)]
        [DefaultValue(0)]
        [Documentation(
             "Offset X vector relative to the parent object in mm's.  The x direction is parallel to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 480.0 Min = -480.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetX => _fieldOffsetX;

        /// <summary>
        /// A vector in the direction of axis y (with respect to the board) by which this camera is offset from its parent object (IFeeder), measured in mm.
        /// </summary>
        [Model(true)]
        [DefaultValue(0)]
        [Documentation(
             "Offset Y vector relative to the parent object in mm's.  The Y direction is perpendicular to the direction the board moves through the printer/placement machine.Default: 0.0 mm.  Max/min values vary by object (e.g., IPanel's Max = 508.0 Min = -508.0 wheras IGroup's Max = 100.0 Min = -100.0)")]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetY => _fieldOffsetY;

        /// <summary>
        /// A vector in the direction of axis z (with respect to the board) by which this camera is offset from its parent object (IFeeder), measured in mm.
        /// </summary>
        [Model(true)]
        [DefaultValue(0)]
        [Documentation("Offset Z vector relative to the parent object.  Default: 0.0 mm")]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public double OffsetZ => _fieldOffsetZ;

        /// <summary>
        /// ID of the type-object that has been used to bring this structure into its current state (primarily for internal use)
        /// </summary>
        [Model(true)]
        [DefaultValue(0)]
        [Documentation(
             "For internal use.  Use when working with restrictions, which store information about interoperability relationships between equipment (e.g., which TableTypes are allowed for each StationType). Read only.")]
        [PropertyStereoType(Architecture.Types.PropertyType.Primitive)]
        public int SubID => (int) _fieldSubID;

        #endregion

        #region Methods

        /// <summary>
        /// Obtains the offset of this camera relative to any camera in its parent object (with respect to the board) measured in mm.
        /// </summary>
        /// <param name="pdX">offset in direction of x</param>
        /// <param name="pdY">offset in direction of y</param>
        /// <param name="pdZ">offset in direction of z</param>
        public void GetOffset(out double pdX, out double pdY, out double pdZ)
        {
            try
            {
                double pdXtemp = 0;
                double pdYtemp = 0;
                double pdZtemp = 0;
                // Out parameters must be assigned before any normal return, so they start at 0
                // until a value is actually received.
                pdX = 0;
                pdY = 0;
                pdZ = 0;

                using (var tx = new TransactionScope(SessionInstance))
                {
                    int theLoopCounter = 0;
                    // The loop never advances theLoopCounter itself; only ReliableChannelHelper
                    // can move it through the ref argument. If MaxNumberOfRetryAttempts is zero or
                    // less, no call is made and all three offsets come back as 0.
                    while (theLoopCounter < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            // While the service is marked dead and the session is not
                            // initializing, no call is sent. The attempt is spent on a liveness
                            // check, and the next pass decides whether to call.
                            if (!SessionInstance.IsServiceAlive && !SessionInstance.IsInitializing)
                            {
                                // This check may advance theLoopCounter through the ref argument,
                                // so a dead service still uses up attempts.
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref theLoopCounter);
                            }
                            else
                            {
                                GetChannel().GetOffset(OID, ParentId, ServerObjectId, out pdXtemp, out pdYtemp, out pdZtemp);
                                // The alive flag is set only after a call succeeds, and the break
                                // ends the retries at the first good answer.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                        }
                        catch (global::System.ServiceModel.CommunicationException commErr)
                        {
                            // The helper is given the counter by ref and decides how far to
                            // advance it.
                            ReliableChannelHelper.HandleCommunicationError(ref theLoopCounter, commErr, SessionInstance);
                        }
                        catch (global::System.Net.Sockets.SocketException sockErr)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref theLoopCounter, sockErr, SessionInstance);
                        }
                    }
                    // The out values are copied only after the loop ends. If every attempt failed
                    // on a communication or socket error, the caller gets 0, 0, 0 with no
                    // exception, and the transaction is still committed.
                    pdX = pdXtemp;
                    pdY = pdYtemp;
                    pdZ = pdZtemp;

                    // The commit is reached only on a normal exit from the loop, including when
                    // all retries ran out.
                    tx.Commit();
                }
            }
            catch (Exception myException)
            {
                Logger.DoLog("StaticCamera.GetOffset(): Got exception!",
                            Logger.LogLevel.Error,
                            myException);
                throw;
            }
        }

        #endregion

        #endregion

        #region Internal Members

        /// <param name="childObjects"> </param>
        public override void GetChildSubObjects(List<IObject> childObjects)
        {
            // The null check comes before the try, so a null list is thrown without being logged.
            if (childObjects == null) throw new ArgumentNullException("childObjects");

            try
            {
                // This class's override adds nothing, so the list is left unchanged.
                InternalGetChildSubObjects(childObjects);
            }
            catch (Exception myException)
            {
                Logger.DoLog("StaticCamera.GetChildSubObjects(): Got exception!",
                            Logger.LogLevel.Error,
                            myException);
                throw;
            }
        }

        /// <summary>
        /// Returns the WCF channel used for calling service operations on the server
        /// </summary>
        /// <returns>WCF channel of type <see cref="IStaticCamera"/></returns>
        private IStaticCamera GetChannel()
        {
            // The channel is requested per call under the "IStaticCamera" name for this session
            // and is never kept in a field.
            return SessionManager.GetChannel<IStaticCamera>("IStaticCamera", SessionInstance);
        }

        /// <summary>
        /// Returns the WCF channel used for calling service operations on the server
        /// </summary>
        /// <returns>WCF channel</returns>
        object IProxy.GetProxy()
        {
            return GetChannel();
        }

        #endregion

        #region Non-Browsable Members

        /// <summary>
        /// Get the StaticCamera with the specified Oid.  This method will follow all connections (except for attributes) to find the object.
        /// </summary>
        /// <param name="nOid">the oid</param>
        /// <returns>Null if object is not found.</returns>
        public override IObject FindObject(int nOid)
        {
            IObject theResult = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticCamera[{1}]:FindObject({0})", nOid, OID);
            }
            try
            {
                theResult = InternalFindObject(nOid);
            }
            catch (Exception xx)
            {
                Logger.DoLog("StaticCamera.FindObject(): Got exception!",
                            Logger.LogLevel.Error,
                            xx);
                throw;
            }
            finally
            {
                // The finally block also runs when InternalFindObject throws. In that case
                // theResult is still null and "did not find" is logged before the exception
                // propagates.
                if (theResult != null)
                {
                    Logger.DoLog("StaticCamera[{2}].FindObject({0}) found object type: {1}",
                                nOid,
                                theResult.GetType().Name,
                                OID);
                }
                else
                {
                    Logger.DoLog("StaticCamera[{1}].FindObject({0}) did not find Object",
                                nOid,
                                OID);
                }
            }

            return theResult;
        }

        /// <summary>
        /// Get the StaticCamera with the specified Oid.  This method will follow all connections to find the object.  This method should be
        /// used to get an object of the specific type being checked for; use <see cref="FindObject"/> for any other type of find.
        /// </summary>
        /// <param name="nOid">the oid</param>
        /// <returns>Null if object is not found.</returns>
        public override IObject FindObjectDeep(int nOid)
        {
            IObject theResult = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticCamera[{1}]:FindObjectDeep({0})", nOid, OID);
            }
            try
            {
                theResult = InternalFindObjectDeep(nOid);
            }
            catch (Exception xx)
            {
                Logger.DoLog("StaticCamera.FindObjectDeep(): Got exception!",
                            Logger.LogLevel.Error,
                            xx);
                throw;
            }
            finally
            {
                // On an exception this still logs "did not find", because theResult was never
                // assigned.
                if (theResult != null)
                {
                    Logger.DoLog("StaticCamera[{2}].FindObjectDeep({0}) found object type: {1}",
                                nOid,
                                theResult.GetType().Name,
                                OID);
                }
                else
                {
                    Logger.DoLog("StaticCamera[{1}].FindObjectDeep({0}) did not find Object",
                                nOid,
                                OID);
                }
            }

            return theResult;
        }

        /// <summary>
        /// Traverses the object hierarchy and fills the specified dictionary with server objects
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true only the loaded objects will be included; otherwise all references will be included</param>
        /// <param name="nHierarchyLevel">Current level in the object hierarchy.  Pass 0 for the first level.</param>
        /// <param name="dictServerObjects">Dictionary to add the object to.  The value is the same as nHierarchyLevel.</param>
        /// <exception cref="System.ArgumentNullException">
        /// Thrown if the specified Dictionary is null.
        /// </exception>
        public override void GetChildServerObjects(bool bOnlyIncludeLoaded,
                                                   int nHierarchyLevel,
                                                   Dictionary<ServerObjectBase, int> dictServerObjects)
        {
            // The null check comes before the try, so a null dictionary is thrown without being
            // logged.
            if (dictServerObjects == null) throw new ArgumentNullException("dictServerObjects");

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticCamera[{2}]:GetChildServerObjects({0},{1})",
                            bOnlyIncludeLoaded,
                            nHierarchyLevel,
                            OID);
            }
            try
            {
                // This class's override adds nothing, so the dictionary is left as it came in.
                InternalGetChildServerObjects(bOnlyIncludeLoaded, nHierarchyLevel, dictServerObjects);
            }
            catch (Exception xx)
            {
                Logger.DoLog("StaticCamera.GetChildServerObjects(): Got exception!",
                            Logger.LogLevel.Error,
                            xx);
                throw;
            }
            finally
            {
                // The count is logged even after an exception. It is the dictionary size at that
                // moment, including entries added by callers higher up.
                Logger.DoLog("StaticCamera[{2}]:GetChildServerObjects({0},{1}) returning {3} objects.",
                            bOnlyIncludeLoaded,
                            nHierarchyLevel,
                            OID,
                            dictServerObjects.Count);
            }
        }

        /// <summary>
        /// Get the server object with the specified id.  This method does not follow connections; the ObjectCache is searched.  It can only
        /// find the types of objects returned by ServerObject.GetChildServerObjects().
        /// </summary>
        /// <param name="nServerObjectId">the server oid</param>
        /// <returns>Null if object is not found.</returns>
        public override IObject FindServerObject(int nServerObjectId)
        {
            IObject theResult = null;

            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticCamera[{1}]:FindServerObject({0})", nServerObjectId, OID);
            }
            try
            {
                theResult = InternalFindServerObject(nServerObjectId);
            }
            catch (Exception xx)
            {
                Logger.DoLog("StaticCamera.FindServerObject(): Got exception!",
                            Logger.LogLevel.Error,
                            xx);
                throw;
            }
            finally
            {
                // On an exception this still logs "did not find", because theResult was never
                // assigned.
                if (theResult != null)
                {
                    Logger.DoLog("StaticCamera[{2}].FindServerObject({0}) found object type: {1}",
                                nServerObjectId,
                                theResult.GetType().Name,
                                OID);
                }
                else
                {
                    Logger.DoLog("StaticCamera[{1}].FindServerObject({0}) did not find Object",
                                nServerObjectId,
                                OID);
                }
            }

            return theResult;
        }

        /// <summary>
        /// Traverses the object hierarchy and returns true if the object it is called from references the object that has a matching Oid.
        /// </summary>
        /// <param name="nOid">The Oid to search for in the hierarchy</param>
        /// <remarks>
        /// This call will track a connection to the object with the Oid if the connection has been loaded.  
        /// This call will not cause the loading of connections that have not yet been loaded.
        /// </remarks>
        public override bool IsReferencedInHierarchy(int nOid)
        {
            var theResult = false;
            if (Logger.IsDebugEnabled)
            {
                Logger.DoLog("Starting StaticCamera[{1}]:IsReferencedInHierarchy({0})", nOid, OID);
            }
            try
            {
                theResult = InternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception xx)
            {
                Logger.DoLog("StaticCamera.IsReferencedInHierarchy(): Got exception!",
                            Logger.LogLevel.Error,
                            xx);
                throw;
            }
            finally
            {
                // On an exception this logs a result of false before the exception propagates.
                Logger.DoLog("StaticCamera[{2}].IsReferencedInHierarchy({0}) returning: {1}",
                            nOid,
                            theResult,
                            OID);
            }

            return theResult;
        }

        #region IUndo Members

        void IUndo.Undo(UndoOperation operation)
        {
            // Only the first property entry of the operation is handled. The value from
            // OnCustomUndo is written back into that entry, not into this object's fields.
            var undoProp = operation[0];

            var propID = undoProp.Id;
            var value = undoProp.Value;

            value = OnCustomUndo(propID, value);

            undoProp.Value = value;
        }

        #endregion

        /// <summary>
        /// Get the object with the specified Oid. This method will follow all connections to find the object.
        /// </summary>
        /// <param name="nOid">the oid</param>
        /// <returns>null if not found</returns>
        public override IObject InternalFindObject(int nOid)
        {
            try
            {
                // This search does not follow the Type coupler. For that, use
                // InternalFindObjectDeep.
                if (OID == nOid)
                {
                    return this;
                }

                IObject theFoundObject = null;

                // The own OID is checked first, so a match on this object never reaches the hook.
                theFoundObject = OnInternalFindObject(nOid);

                return theFoundObject;
            }
            catch (Exception myException)
            {
                Logger.DoLog("StaticCamera.InternalFindObject(): Got exception!",
                            Logger.LogLevel.Error,
                            myException);
                throw;
            }
        }

        /// <summary>
        /// Get the object with the specified Oid. This method will follow all connections to find the object.  This method should be
        /// used to get an object of the specific type being checked for; use <see cref="FindObject"/> for any other type of find.
        /// </summary>
        /// <param name="nOid">the oid</param>
        /// <returns>null if not found</returns>
        public override IObject InternalFindObjectDeep(int nOid)
        {
            try
            {
                IObject foundObject = null;

                if (OID == nOid)
                {
                    return this;
                }

                // Unlike InternalIsReferencedInHierarchy, this search may create and cache the
                // Type object from a loaded coupler.
                if (_fieldType == null && _fieldTypeId.IsLoaded)
                {
                    _fieldType = ((CameraType)ObjectInstanceHelper.GetOrCreateServerFromCoupler<CameraType>(SessionInstance, _fieldTypeId));
                }
                if (_fieldType != null)
                {
                    // Objects reachable through the Type are searched before the Type itself, and
                    // both come before the generic hook.
                    foundObject = ((InternalIObject)(_fieldType)).InternalFindObjectDeep(nOid);
                    if (foundObject != null)
                    {
                        return foundObject;
                    }

                    // The Type's own OID is compared only after its hierarchy was searched and
                    // nothing was found.
                    if (((IObject)(_fieldType)).OID == nOid)
                    {
                        return _fieldType;
                    }
                }

                foundObject = OnInternalFindObjectDeep(nOid);

                return foundObject;
            }
            catch (Exception myException)
            {
                Logger.DoLog("StaticCamera.InternalFindObjectDeep(): Got exception!",
                            Logger.LogLevel.Error,
                            myException);
                throw;
            }
        }
        /// <summary>
        /// Get the server object with the specified id.  This method does not follow connections; the ObjectCache is searched.  It can only
        /// find the types of objects returned by ServerObject.GetChildServerObjects().
        /// </summary>
        /// <param name="nServerObjectId">the server oid</param>
        /// <returns>null if not found</returns>
        public override IObject InternalFindServerObject(int nServerObjectId)
        {
            try
            {
                IObject theFoundObject = null;

                // A loaded coupler whose OID matches is enough for a hit. The Type object is
                // created on demand only at that point.
                if (((_fieldTypeId.IsLoaded) && (_fieldTypeId.OID == nServerObjectId)))
                {
                    if (_fieldType == null)
                    {
                        _fieldType = ((CameraType)ObjectInstanceHelper.GetOrCreateServerFromCoupler<CameraType>(SessionInstance, _fieldTypeId));
                    }
                    // This point is reached only with a matching OID, so the log names the type
                    // that is returned.
                    Logger.DoLog("FindServerObject({0}) found {1}.", nServerObjectId, _fieldType.ObjectType);
                    return _fieldType;
                }

                theFoundObject = OnInternalFindServerObject(nServerObjectId);

                return theFoundObject;
            }
            catch (Exception myException)
            {
                Logger.DoLog("StaticCamera.InternalFindServerObject(): Got exception!",
                            Logger.LogLevel.Error,
                            myException);
                throw;
            }
        }

        /// <summary>
        /// Traverses the object hierarchy and fills the specified dictionary with server objects
        /// </summary>
        /// <param name="bOnlyIncludeLoaded">If true only the loaded objects will be included; otherwise all references will be included</param>
        /// <param name="nHierarchyLevel">Current level in the object hierarchy.  Pass 0 for the first level.</param>
        /// <param name="dictServerObjects">Dictionary to add the object to.  The value is the same as nHierarchyLevel.</param>
        public override void InternalGetChildServerObjects(bool bOnlyIncludeLoaded,
                                                          int nHierarchyLevel,
                                                          Dictionary<ServerObjectBase, int> dictServerObjects)
        {
        }

        /// <summary>
        /// Traverses the object hierarchy and fills the specified dictionary with non-server objects
        /// </summary>
        /// <param name="childObjects">List to add the object to.</param>
        /// <remarks>
        /// Any object derived from NonServerObject and overriding this method should call the base class method FIRST.
        /// </remarks>
        public override void InternalGetChildSubObjects(List<IObject> childObjects)
        {

        }

        /// <summary>
        /// Traverses the object hierarchy and returns true if the specific object is referenced. Base classes should first call their
        /// own IsReferencedInHierarchy() before calling this method.
        /// </summary>
        /// <param name="nOid">The Oid to search for in the hierarchy</param>
        public override bool InternalIsReferencedInHierarchy(int nOid)
        {
            try
            {
                if (OID == nOid)
                {
                    return true;
                }

                // Only a Type that is already resolved is checked. An unresolved coupler is never
                // loaded here, so its references are not seen.
                if (_fieldType != null)
                {
                    if (((InternalIObject)_fieldType).InternalIsReferencedInHierarchy(nOid))
                    {
                        return true;
                    }

                    if (((IObject)_fieldType).OID == nOid)
                    {
                        return true;
                    }
                }

                // The hook is reached only after this object and its resolved Type have not
                // matched.
                return OnInternalIsReferencedInHierarchy(nOid);
            }
            catch (Exception myException)
            {
                Logger.DoLog("StaticCamera.InternalIsReferencedInHierarchy(): Got exception!",
                            Logger.LogLevel.Error,
                            myException);
                throw;
            }

        }

        #endregion
    }
}

using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using ProxyArch = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Contracts = Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class FeederOffset : NonServerObjectBase, IDeserializationCallback, IProxy, IUndo
    {
        #region << public properties >>
        [System.ComponentModel.DefaultValue(false)]
        [Documentation("Defines if the pick up position is measured before the component is picked from a new tape.")]
        [Model(true)]
        [PropertyStereoType(PropertyType.Primitive)]
        public bool MeasurePickupPositionBeforeInitialPick
        {
            // Reads only the local copy, which LoadData or a successful set filled in; no server
            // round trip is made.
            get => _fieldMeasurePickupPositionBeforeInitialPick;
            set
            {
                using (new Common.Utilities.Log4NetRuntimeContextScope("set_bool MeasurePickupPositionBeforeInitialPick"))
                {
                    // Assigning the value already held returns before any transaction, lock or
                    // server call, so repeated equal assignments add no rollback entry.
                    if (_fieldMeasurePickupPositionBeforeInitialPick.Equals(value)) return;
                    // The scope spans the whole retry loop. An exception rethrown from the loop
                    // leaves the scope through disposal without reaching Commit.
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        // retryAttempt is passed by reference to ReliableChannelHelper, which may
                        // move it on a failed liveness check or a communication error. The loop
                        // ends on a successful call or when the count reaches the session's
                        // MaxNumberOfRetryAttempts. Holding LockObject for the whole loop keeps
                        // other locked calls on this object from interleaving with the retries.
                        int retryAttempt = 0;
                        lock (LockObject)
                        {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    // While the session reports the service as down and is not
                                    // initializing, no channel call is tried. ForceCheckAlive
                                    // receives the counter, and the loop re-evaluates the
                                    // condition on its next pass.
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    // The server addresses this sub-object by the triple of its
                                    // own OID, ParentId_Long and ServerObjectId.
                                    GetChannel().set_MeasurePickupPositionBeforeInitialPick_Long(this.OID_Long, ParentId_Long, ServerObjectId, value);
                                    // The old value goes to RollbackManager before the field is
                                    // overwritten, and only after the server accepted the change.
                                    // If the call throws, neither the rollback entry nor the field
                                    // changes.
                                    RollbackManager.Set(_fieldMeasurePickupPositionBeforeInitialPick, PropertyId.FeederOffset_MeasurePickupPositionBeforeInitialPick, this);
                                    _fieldMeasurePickupPositionBeforeInitialPick = value;
                                    // A successful round trip marks the service alive again, so
                                    // later calls skip the ForceCheckAlive branch.
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    // Communication and socket failures are not rethrown by this
                                    // catch. HandleCommunicationError gets the counter, and the
                                    // loop tries again while attempts remain.
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                                }
                                catch (Exception ex)
                                {
                                    // Any other exception ends the loop at once. It is logged and
                                    // rethrown unchanged, so the transaction is not committed.
                                    Logger.DoLog("FeederOffset:bool MeasurePickupPositionBeforeInitialPick: Got exception!", Logger.LogLevel.Error, ex);
                                    throw;
                                }
                            }
                        }
                        // Reached once the loop has exited, whether through break or because the
                        // attempt count reached the limit.
                        transactionScope.Commit();
                    }
                }
            }
        }

        // The angle of rotation (degrees)
        [System.ComponentModel.DefaultValue(0.0)]
        [Documentation("Assign the angle of rotation (degrees)")]
        public double AngleDegrees
        {
            // Holds no field of its own. The value is converted with the Globals factors on every
            // read and write, so a write is handled entirely by the Angle setter.
            get => Globals.RADTODEG * Angle;
            set => Angle = value * Globals.DEGTORAD;
        }

        #endregion << public properties >>

        #region << public methods >>
        /// <summary>
        /// Both overload hooks ignore their argument and only call BusinessRuleReload. They run
        /// after the server call's transaction has committed.
        /// </summary>
        private void OnSetFeederTolerancesBusinessRuleCheck(Component component)
        {
            BusinessRuleReload();
        }

        private void OnSetFeederTolerances2BusinessRuleCheck(ComponentShape componentShape)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Follows the same flow as the ComponentShape overload below, but sends the component's
        /// OID to SetFeederTolerances_Long.
        /// </summary>
        public void SetFeederTolerances(Component component)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("SetFeederTolerances"))
            {
                try
                {
                    // A null component is accepted: the null-conditional gives a null OID, which
                    // is sent to the server as is.
                    long? oidComponent = component?.OID_Long;
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryAttempt = 0;
                        lock (LockObject)
                        {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    // This call changes no local field and records no rollback
                                    // entry. The only local follow-up is the business-rule hook
                                    // after commit.
                                    GetChannel().SetFeederTolerances_Long(this.OID_Long, ParentId_Long, ServerObjectId, oidComponent);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                    // Runs outside the lock and after commit, so it is reached only when no
                    // exception escaped the retry loop.
                    OnSetFeederTolerancesBusinessRuleCheck(component);
                    return;
                }
                catch (Exception ex)
                {
                    // This outer catch covers the transaction and the hook, so an exception thrown
                    // out of either is logged under this method's name and rethrown.
                    Logger.DoLog("FeederOffset:SetFeederTolerances(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Reset all feeder tolerances to the values defined in the <see cref="ComponentShape"/>
        /// </summary>
        public void SetFeederTolerances(ComponentShape componentShape)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("SetFeederTolerances"))
            {
                try
                {
                    // Same null handling as the Component overload: a null shape sends a null OID
                    // to SetFeederTolerances2_Long.
                    long? oidComponentShape = componentShape?.OID_Long;
                    using (var transactionScope = new TransactionScope(SessionInstance))
                    {
                        int retryAttempt = 0;
                        lock (LockObject)
                        {
                            while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                            {
                                try
                                {
                                    if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                    {
                                        ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                        continue;
                                    }
                                    GetChannel().SetFeederTolerances2_Long(this.OID_Long, ParentId_Long, ServerObjectId, oidComponentShape);
                                    SessionInstance.IsServiceAlive = true;
                                    break;
                                }
                                catch (System.ServiceModel.CommunicationException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                                }
                                catch (System.Net.Sockets.SocketException e)
                                {
                                    ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                                }
                            }
                        }
                        transactionScope.Commit();
                    }
                    // Called after the commit. Like the other hook, it ignores the shape and only
                    // triggers BusinessRuleReload.
                    OnSetFeederTolerances2BusinessRuleCheck(componentShape);
                    return;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("FeederOffset:SetFeederTolerances2(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        /// <summary>
        /// Ignores the profile value and only triggers BusinessRuleReload.
        /// </summary>
        private void OnSetXFeederTravelProfileBusinessRuleCheck(int xFeederTravelProfile)
        {
            BusinessRuleReload();
        }

        /// <summary>
        /// Has an empty body, so it changes neither the point values nor any state.
        /// </summary>
        private void OnGetFeederPickpointBusinessRuleCheck(DIPF pDipf, ref double dXPoint, ref double dYPoint)
        {
        }

        /// <summary>
        /// Asks the server for tolerance values for the given pDipf. The two ref arguments carry
        /// the caller's values in and the server's results out. Like Reload, it opens no
        /// TransactionScope.
        /// </summary>
        public void CalculateFeederTolerances(DIPF pDipf,
                                              ref double dblXYTolerance,
                                              ref double dblAngleTolerance)
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("CalculateFeederTolerances"))
            {
                try
                {
                    long? oidDipf = pDipf?.OID_Long;
                    // The channel gets local copies instead of the ref parameters, and they are
                    // written back only after the loop. Example: called with 0.1 and 2.0, the
                    // caller keeps 0.1 and 2.0 if an exception escapes or the attempts run out
                    // without a successful call.
                    double dblXYToleranceProxy = dblXYTolerance;
                    double dblAngleToleranceProxy = dblAngleTolerance;
                    int retryAttempt = 0;
                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    continue;
                                }
                                // Uses the same identifying triple as the other calls. oidDipf is
                                // null when pDipf is null.
                                GetChannel().CalculateFeederTolerances_Long(this.OID_Long, ParentId_Long, ServerObjectId, oidDipf,
                                                           ref dblXYToleranceProxy,
                                                           ref dblAngleToleranceProxy);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                            }
                        }
                    }
                    // Writes back whatever the last successful call left in the copies, or the
                    // original inputs if no call succeeded.
                    dblXYTolerance = dblXYToleranceProxy;
                    dblAngleTolerance = dblAngleToleranceProxy;
                    return;
                }
                catch (Exception ex)
                {
                    Logger.DoLog("FeederOffset.CalculateFeederTolerances(): Got exception!", Logger.LogLevel.Error, ex);
                    throw;
                }
            }
        }

        #endregion << public methods >>

        #region IDeserializationCallback Members
        /// <summary>
        /// Restores links after deserialization in a fixed order: session first, then the static
        /// cache entry, then the parents.
        /// </summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            // The cache step below reads _session, so the session has to be assigned before it.
            SetSessionInstance(Session.InitializingSessionForDeserialization);

            // Only resource objects are cached, and only when a session was found. A null session
            // skips caching without error.
            if (_session != null && IsResourceObject)
            {
                _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }

            // Runs even when caching was skipped, so parent links are rebuilt for every
            // deserialized instance.
            SetParentsAfterDeserialization();
        }
        #endregion

        #region Constructors
        /// <summary>
        /// Constructor for FeederOffset
        /// </summary>
        public FeederOffset(double? dPackAngleTolerance,
                            double? dComponentLocationX,
                            double? dComponentLocationY,
                            double? dComponentLocationZ,
                            int? nWaitTime,
                            int? nComponentCutOffCount,
                            double? dOffsetFiducialX,
                            double? dOffsetFiducialY,
                            FiducialType objFiducialType,
                            int? nComponentChangingTime,
                            int? nUserDefinedTapeFeederPickUpPosition,
                            double? dOffsetBarcodeFiducialX,
                            double? dOffsetBarcodeFiducialY,
                            FiducialType objBarcodeFiducialType,
                            int? nBulkFeederXParameterIndex,
                            int? nXFeederTravelProfile,
                            int? nPitch,
                            double? dPackXTolerance,
                            double? dPackYTolerance,
                            double? dAngle,
                            Session session)
        : this(dPackAngleTolerance, dComponentLocationX, dComponentLocationY, dComponentLocationZ, nComponentCutOffCount,
               dOffsetFiducialX, dOffsetFiducialY, objFiducialType, nComponentChangingTime, nUserDefinedTapeFeederPickUpPosition,
               dOffsetBarcodeFiducialX, dOffsetBarcodeFiducialY, objBarcodeFiducialType, nBulkFeederXParameterIndex, default(bool?),
               nXFeederTravelProfile, nPitch, dPackXTolerance, dPackYTolerance, dAngle, nWaitTime, session)
        {
        }

        /// <summary>
        /// Constructor for FeederOffset
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederOffset(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FeederOffset()
        : base()
        {
            // SessionInstance here is whatever the parameterless base constructor left in place.
            // The Obsolete message restricts this to a single adapter.
            using (new Common.Utilities.Log4NetRuntimeContextScope("FeederOffset()"))
            {
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;
                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    continue;
                                }
                                // Create takes no argument. The returned contract data goes
                                // through LoadData, which sets the OID and registers this instance
                                // in the session cache.
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("FeederOffset(): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                        // The commit sits inside the lock and runs after the loop, whether the
                        // loop ended by break or by reaching the attempt limit.
                        transactionScope.Commit();
                    }
                }
            }
        }


        /// <summary>
        /// Constructor for FeederOffset
        /// </summary>
        public FeederOffset(ComponentPackage initObj)
        : base()
        {
            using (new Common.Utilities.Log4NetRuntimeContextScope("FeederOffset(ProxyBiz.ComponentPackage initObj)"))
            {
                // Although base() gets no session, the transaction, the liveness checks and the
                // retry limit all use initObj.SessionInstance. A null initObj fails with
                // NullReferenceException right here, before any server call.
                using (var transactionScope = new TransactionScope(initObj.SessionInstance))
                {
                    int retryAttempt = 0;
                    lock (LockObject)
                    {
                        while (retryAttempt < initObj.SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (initObj.SessionInstance.IsServiceAlive == false && initObj.SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref retryAttempt);
                                    continue;
                                }
                                // The package's OID is passed to the server-side create. The
                                // returned data is loaded the same way as in the other
                                // constructors.
                                LoadData(GetChannel().Create_Long(initObj.OID_Long));
                                initObj.SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                // Errors are reported against the package's session, the same one
                                // the liveness check and retry limit use.
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, initObj.SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, initObj.SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("FeederOffset(ProxyBiz.ComponentPackage initObj): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }


        /// <summary> 
        /// Constructor for FeederOffset 
        /// </summary> 
        public FeederOffset(Session session)
        : base(session)
        {
            // Same flow as the parameterless constructor, but base receives the given session, as
            // the Obsolete message advises when several adapters are connected.
            using (new Common.Utilities.Log4NetRuntimeContextScope("FeederOffset(ProxyArch.Session session)"))
            {
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;
                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    continue;
                                }
                                LoadData(GetChannel().Create());
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("FeederOffset(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }


        /// <summary>
        /// Constructor for FeederOffset
        /// </summary>
        public FeederOffset(ComponentPackage initObj, Session session)
        : base(session)
        {
            // Combines the two earlier forms. The given session drives base, the transaction and
            // the retries, and the package only supplies its OID; initObj's own session is not
            // consulted here.
            using (new Common.Utilities.Log4NetRuntimeContextScope("FeederOffset(ProxyBiz.ComponentPackage initObj, ProxyArch.Session session)"))
            {
                using (var transactionScope = new TransactionScope(SessionInstance))
                {
                    int retryAttempt = 0;
                    lock (LockObject)
                    {
                        while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                    continue;
                                }
                                // Unlike the one-argument package constructor, a null initObj
                                // fails only here, inside the try. The general catch then logs and
                                // rethrows it, and the transaction is not committed.
                                LoadData(GetChannel().Create_Long(initObj.OID_Long));
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException e)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("FeederOffset(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                        transactionScope.Commit();
                    }
                }
            }
        }
        #endregion

        #region << internal constuctors >>
        /// <summary>
        /// Wraps contract data already received, under a known parent, with no server call. The
        /// parent is set before loading. The object is added to the parent's sub-object cache only
        /// after LoadData has set its OID.
        /// </summary>
        internal FeederOffset(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset data, IObject parent, Session session) : base(session)
        {
            SetParent(parent, false, true);

            LoadData(data);
            AddToServerObjectSubObjectCache(parent);
        }

        internal FeederOffset(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset data, IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);

            LoadData(data);
            // The association id is stored after LoadData. Apart from that, this constructor
            // matches the one above.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }


        /// <summary>
        /// Built from a create notification instead of a data contract. Base receives the
        /// notification, the object type is fixed to FeederOffset, and a nested update
        /// notification, when present, supplies the field values.
        /// </summary>
        internal FeederOffset(IObject parent, NotificationCreateSubObject notificationCreate, Session session) : base(session, notificationCreate)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.FeederOffset);

            if (notificationCreate.NotificationUpdate != null)
            {
                ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Set explicitly because LoadData, which normally raises the flag, is not called on
            // this path.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Creates a placeholder tied to a parent and an association id, carrying no data. It is
        /// still flagged as loaded, so its fields keep their initial values.
        /// </summary>
        internal FeederOffset(IObject parent, AssociationId aid, Session session) : base(session)
        {
            SetParent(parent, false, true);
            UpdateObjectType(ObjectType.FeederOffset);
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        #endregion << internal constuctors >>

        #region << public method reload >>
        /// <summary>
        /// Reload FeederOffset
        /// </summary>
        public override void Reload()
        {
            // Opens no transaction: it fetches current data and passes it through LoadData.
            // Because LoadData returns early for a loaded resource object, reloading such an
            // object leaves its fields unchanged.
            using (new Common.Utilities.Log4NetRuntimeContextScope("Reload"))
            {
                int retryAttempt = 0;
                lock (LockObject)
                {
                    while (retryAttempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref retryAttempt);
                                continue;
                            }
                            // Fetched by the same OID, parent id and ServerObjectId triple used
                            // for updates.
                            var data = GetChannel().Reload_Long(this.OID_Long, ParentId_Long, ServerObjectId);
                            LoadData(data);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException e)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref retryAttempt, e, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FeederOffset.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                }
                return;
            }
        }
        #endregion

        #region << private constuctors >>

        /// <summary>
        /// Entry point for callers that hold only the base contract type. Data of any other
        /// contract type is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset dataObject = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset;
            if (dataObject != null) LoadData(dataObject);
        }
        #endregion constructors
        #region load data

        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset data)
        {
            // LoadData takes LockObject itself. Because C# lock is re-entrant, it works both from
            // the retry loops that already hold the lock and from the internal constructors that
            // do not.
            lock (LockObject)
            {
                // A null data argument throws here, before any state has changed.
                Logger.DoLog("Loading FeederOffset with OID: {0}", data.OID_Long);
                // Resource objects load only once. A later call on a loaded resource object keeps
                // the current fields and cache entries.
                if (IsLoaded && IsResourceObject)
                {
                    return;
                }

                //reset flag     
                IsLoaded = false;

                //Swap old oids to new oids in case of net changes
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long))
                {
                    // The passed contract object is modified in place. Example: with data.OID_Long
                    // of -7 and MapOids[-7] equal to 3051, SetOid receives 3051. A negative OID
                    // with no map entry is kept as it is.
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                //set oid
                SetOid(data.OID_Long);

                //load data from base
                base.LoadData(data);

                // Registration happens right after the OID and base data are set, before the
                // member fields below are copied, all while the lock is held.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

                // load members and references
                _fieldMeasurePickupPositionBeforeInitialPick = data.MeasurePickupPositionBeforeInitialPick; 
                _fieldUseAsSpareComponent = data.UseAsSpareComponent;
                _fieldPackXTolerance = data.PackXTolerance; 
                _fieldPackYTolerance = data.PackYTolerance; 
                _fieldPackAngleTolerance = data.PackAngleTolerance; 
                _fieldComponentLocationX = data.ComponentLocationX; 
                _fieldComponentLocationY = data.ComponentLocationY; 
                _fieldComponentLocationZ = data.ComponentLocationZ; 
                _fieldAngle = data.Angle; 
                _fieldWaitTime = data.WaitTime; 
                _fieldComponentCutOffCount = data.ComponentCutOffCount; 
                _fieldOffsetFiducialX = data.OffsetFiducialX; 
                _fieldOffsetFiducialY = data.OffsetFiducialY; 
                _fieldXFeederTravelProfile = data.XFeederTravelProfile; 
                _fieldComponentChangingTime = data.ComponentChangingTime; 
                _fieldPitch = data.Pitch; 
                _fieldUserDefinedTapeFeederPickUpPosition = data.UserDefinedTapeFeederPickUpPosition; 
                _fieldOffsetBarcodeFiducialX = data.OffsetBarcodeFiducialX; 
                _fieldOffsetBarcodeFiducialY = data.OffsetBarcodeFiducialY; 
                _fieldBulkFeederXParameterIndex = data.BulkFeederXParameterIndex; 
                _fieldCustomWaitingTime = data.CustomWaitingTime; 
                
                _fieldCustomTapeFeederPickupWindowTypeID = data.CustomTapeFeederPickupWindowTypeID; 
                _fieldUseCustomTapeFeederPickupWindow = data.UseCustomTapeFeederPickupWindow; 
                // A null BarcodeInterpolation in the data clears the child, handled in the else
                // branch.
                if (data.BarcodeInterpolation != null)
                {
                    // An existing child is reloaded in place only when both its OID and object
                    // type match the incoming data, so references held elsewhere to that child
                    // stay valid. The type is compared as an int against ObjectType_Int.
                    if (_fieldBarcodeInterpolation != null && _fieldBarcodeInterpolation.OID_Long == data.BarcodeInterpolation.OID_Long && (int)_fieldBarcodeInterpolation.ObjectType == data.BarcodeInterpolation.ObjectType_Int)
                    {
                        _fieldBarcodeInterpolation.LoadData(data.BarcodeInterpolation);
                    }
                    else
                    {
                        // Otherwise a cached or new instance is obtained with this object as
                        // parent under the BarcodeInterpolation association id.
                        _fieldBarcodeInterpolation = ObjectInstanceHelper.GetOrCreateNonserver<Contracts.Data.Business.Objects.BarcodeInterpolation, BarcodeInterpolation>(SessionInstance, data.BarcodeInterpolation, this, AssociationId.FeederOffset_m_spBarcodeInterpolation, false);
                    }
                }
                else
                {
                    _fieldBarcodeInterpolation = null;
                }
                // Only the ids of the referenced fiducial types are stored. Each cached object is
                // cleared so it cannot disagree with the id. Example: if the old FiducialType
                // object had id 10 and the data carries 12, that object is dropped and only 12 is
                // kept.
                _fieldFiducialTypeId.SetOID(data.FiducialType_Long, SessionInstance);
                _fieldFiducialType = null;
                _fieldBarcodeFiducialTypeId.SetOID(data.BarcodeFiducialType_Long, SessionInstance);
                _fieldBarcodeFiducialType = null;
                // set cache for static object in session
                if (IsResourceObject)
                {
                    // Resource objects also go into the static non-server cache, besides the
                    // newly-created registration made earlier.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }
                UpdateObjectType(ObjectType.FeederOffset);

                // Receives the raw contract object after every field is set, while IsLoaded is
                // still false.
                OnLoadDataComplete(data);

                // Raised only at the end. If anything above throws, the flag stays false, and the
                // lock statement still releases LockObject.
                IsLoaded = true;
            }
        }

        #endregion load data
    }
}

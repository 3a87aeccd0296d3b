/*
 * Keeps a local copy of a feeder offset record whose real state lives on a remote service, and
 * forwards reads, writes and calculations to that service through a channel. Most remote calls use
 * the same pattern: open a TransactionScope for writes, take LockObject, then retry until
 * MaxNumberOfRetryAttempts. Each retry checks the session's liveness flag, makes one channel call,
 * and sets the flag to alive on success. Data returned from the service is a contract
 * FeederOffset, and it always passes through LoadData, which copies it into the private fields and
 * registers the object in the session's object cache. Property setters update the server first and
 * change the local field only after the call succeeds.
 */
using System;
using System.ComponentModel;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Attributes;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Exceptions;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.BaseClasses;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Types;
using Cyretix.As.Oib.SiplacePro.Proxy.Types;
using Cyretix.As.Oib.Common.Proxy.Logging;
using Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects;

namespace Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects
{
    public sealed partial class FeederOffset : NonServerObjectBase, System.Runtime.Serialization.IDeserializationCallback, IProxy, IUndo
    {
        /// <summary>
        /// Forwards to another constructor with the arguments in a different order: nWaitTime moves
        /// to just before session, and default(bool?) fills the slot after
        /// nBulkFeederXParameterIndex.
        /// </summary>
        public FeederOffset(double? dPackAngleTolerance, double? dComponentLocationX, double? dComponentLocationY, double? dComponentLocationZ, System.Int32? nWaitTime, System.Int32? nComponentCutOffCount, double? dOffsetFiducialX, double? dOffsetFiducialY, FiducialType objFiducialType, System.Int32? nComponentChangingTime, System.Int32? nUserDefinedTapeFeederPickUpPosition, double? dOffsetBarcodeFiducialX, double? dOffsetBarcodeFiducialY, FiducialType objBarcodeFiducialType, System.Int32? nBulkFeederXParameterIndex, System.Int32? nXFeederTravelProfile, System.Int32? nPitch, double? dPackXTolerance, double? dPackYTolerance, double? dAngle, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : this(dPackAngleTolerance, dComponentLocationX, dComponentLocationY, dComponentLocationZ, nComponentCutOffCount, dOffsetFiducialX, dOffsetFiducialY, objFiducialType, nComponentChangingTime, nUserDefinedTapeFeederPickUpPosition, dOffsetBarcodeFiducialX, dOffsetBarcodeFiducialY, objBarcodeFiducialType, nBulkFeederXParameterIndex, default(bool?), nXFeederTravelProfile, nPitch, dPackXTolerance, dPackYTolerance, dAngle, nWaitTime, session)
        {
        }

        /// <summary>
        /// Degree view of the Angle property, which is kept in radians; it has no storage of its
        /// own, so every read and write goes through Angle.
        /// </summary>
        [DefaultValue((double)0)]
        [Documentation("Assign the angle of rotation (degrees)")]
        public double AngleDegrees
        {
            get
            {
                // Converts on every read, so the value always follows Angle, including after
                // LoadData replaces it.
                return Globals.RADTODEG * Angle;
            }
            set
            {
                // Writes through the Angle setter rather than the field, so the same remote update
                // and rollback handling used for Angle applies here too.
                Angle = value * Globals.DEGTORAD;
            }
        }

        /// <summary>
        /// Runs after the server call in SetFeederTolerances(Component) succeeds and its
        /// transaction commits; BusinessRuleReload is how the local state catches up with whatever
        /// the server changed.
        /// </summary>
        private void OnSetFeederTolerancesBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component component)
        {
            //This method is called every time the IFeederOffset::SetFeederTolerances method is invoked. Please add self defined code if necessary.
            BusinessRuleReload();
        }

        /// <summary>
        /// Counterpart of the hook above for the ComponentShape overload; it is reached only after
        /// SetFeederTolerances2_Long and the commit.
        /// </summary>
        private void OnSetFeederTolerances2BusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape componentShape)
        {
            //This method is called every time the IFeederOffset::SetFeederTolerances2 method is invoked. Please add self defined code if necessary.
            BusinessRuleReload();
        }


        /// <summary>
        /// Asks the server to derive this offset's feeder tolerances from a component, identified
        /// only by its OID. The steps are: resolve the OID, run the retried channel call under a
        /// transaction and the object lock, commit, then reload business rules. Any exception is
        /// logged and rethrown.
        /// </summary>
        public void SetFeederTolerances( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.Component component)
        {
            try
            {
                // A null component is sent as a null OID rather than rejected here, so the server
                // decides what a missing component means.
                long? __component = null;
                {
                    if (component != null)
                    {
                        __component = component.OID_Long;
                    }
                }

                using (var __commitOrRollback = new
                    TransactionScope(SessionInstance))
                {
                    // The attempt counter is passed by reference to both helpers, and only they
                    // change it; the while condition reads it before each pass.
                    int attempt = 0;
                    lock (LockObject)
                    {
                        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                // When the service is known to be down and the session is not
                                // still initializing, the helper probes the connection and the
                                // loop starts again without calling the channel. Without this
                                // check, every retry would fail on a dead channel.
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    continue;
                                }
                                // The object is addressed by three values: its OID, its parent's
                                // id and the owning server object id. This is because a feeder
                                // offset is a non-server object reached through a parent.
                                this.GetChannel().SetFeederTolerances_Long(OID_Long, ParentId_Long, ServerObjectId, __component);
                                // Only a completed call marks the service alive; communication and
                                // socket errors go to the helper, and any other exception leaves
                                // the loop and reaches the outer catch.
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException __proxyArchCommunica)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, __proxyArchCommunica, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException __proxyArchSocketExce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, __proxyArchSocketExce, SessionInstance);
                            }
                        }
                    }
                    // If the retries run out without a successful call, the loop ends without
                    // throwing from this code, and Commit and the business rule hook still run.
                    __commitOrRollback.Commit();
                }

                OnSetFeederTolerancesBusinessRuleCheck(component);
            }
            catch (Exception ex)
            {
                // Logs and rethrows the original exception, so the caller gets the original
                // exception with its stack trace. Because the using block is already left, Commit
                // has not been reached.
                Logger.DoLog("FeederOffset:SetFeederTolerances(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// Same flow as the Component overload, but it sends a ComponentShape OID to the
        /// SetFeederTolerances2 server operation and runs the matching hook.
        /// </summary>
        public void SetFeederTolerances( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.ComponentShape componentShape)
        {
            try
            {
                // As with the other overload, a null shape becomes a null OID.
                long? __componentShape = null;
                {
                    if (componentShape != null)
                    {
                        __componentShape = componentShape.OID_Long;
                    }
                }

                using (var __commitOrRollback = new
                    TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    lock (LockObject)
                    {
                        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    continue;
                                }
                                this.GetChannel().SetFeederTolerances2_Long(OID_Long, ParentId_Long, ServerObjectId, __componentShape);
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException __proxyArchCommunica)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, __proxyArchCommunica, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException __proxyArchSocketExce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, __proxyArchSocketExce, SessionInstance);
                            }
                        }
                    }
                    // Commit is reached only after the lock is released, so other threads may
                    // already have started their own calls on this object.
                    __commitOrRollback.Commit();
                }

                OnSetFeederTolerances2BusinessRuleCheck(componentShape);
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederOffset:SetFeederTolerances2(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        private void OnSetXFeederTravelProfileBusinessRuleCheck(System.Int32 xFeederTravelProfile)
        {
            //This method is called every time the IFeederOffset::SetXFeederTravelProfile method is invoked. Please add self defined code if necessary.
            BusinessRuleReload();
        }

        private void OnGetFeederPickpointBusinessRuleCheck(Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DIPF pDipf, ref double dXPoint, ref double dYPoint)
        {
        }
        /// <summary>
        /// Asks the server to compute tolerances for a DIPF without changing any stored state. For
        /// that reason it opens no TransactionScope and runs no business rule hook. The two ref
        /// values go to the server and come back possibly changed.
        /// </summary>
        public void CalculateFeederTolerances( Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.DIPF pDipf, ref double dblXYTolerance, ref double dblAngleTolerance)
        {
            try
            {
                long? __pDipf = null;
                {
                    if (pDipf != null)
                    {
                        __pDipf = pDipf.OID_Long;
                    }
                }

                // The ref parameters are copied into locals because the retry loop passes them by
                // ref to the channel. The caller's variables change only once, after the loop.
                System.Double __r_dblXYTolerance = dblXYTolerance;
                System.Double __r_dblAngleTolerance = dblAngleTolerance;
                int attempt = 0;
                lock (LockObject)
                {
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                continue;
                            }
                            // Each retry starts from the values left by the previous attempt,
                            // because the same locals are passed again.
                            this.GetChannel().CalculateFeederTolerances_Long(OID_Long, ParentId_Long, ServerObjectId, __pDipf, ref __r_dblXYTolerance, ref __r_dblAngleTolerance);
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException __proxyArchCommunica)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, __proxyArchCommunica, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException __proxyArchSocketExce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, __proxyArchSocketExce, SessionInstance);
                        }
                    }
                }
                // Copies the results back: a caller passing 0.5 and 1.0 gets back whatever the
                // server wrote, for example 0.3 and 2.0. If no call succeeded, the caller gets the
                // values it passed in.
                dblXYTolerance = __r_dblXYTolerance;
                dblAngleTolerance = __r_dblAngleTolerance;
            }
            catch (Exception ex)
            {
                Logger.DoLog("FeederOffset.CalculateFeederTolerances(): Got exception!", Logger.LogLevel.Error, ex);
                throw;
            }
        }

        /// <summary>
        /// After binary deserialization the object has no live session, so it is attached to the
        /// deserialization session. Resource objects are put back in the static cache under their
        /// OID, so later lookups find this instance. Parent links are restored last.
        /// </summary>
        void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(Object sender)
        {
            //This callback method is called after the object is deserialized.
            SetSessionInstance(Session.InitializingSessionForDeserialization);
            if (_session != null && IsResourceObject == true)
            {
                    _session.ObjectCache.AddStaticNonServer(OID_Long, this);
            }
            SetParentsAfterDeserialization();
        }

        /// <summary>
        /// Creates a new record on the server with no parent package and loads the returned data.
        /// It uses whatever session the base constructor set up, which is what the Obsolete message
        /// warns about.
        /// </summary>
        [Obsolete("This constructor only works when connecting to one SPI adapter. Please use FeederOffset(ProxyArch.Session session) if you are connecting to more than one adapter.")]
        public FeederOffset( )
        {
            using (var __commitOrRollback = new
                TransactionScope(SessionInstance))
            {
                int attempt = 0;
                lock (LockObject)
                {
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                continue;
                            }
                            // LoadData sets the OID and object type from the server's reply, so
                            // the object cannot be cached or addressed before this call returns.
                            LoadData(GetChannel().Create()); // Note: OID and object-type needs to be defined in LoadData
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException __proxyArchCommunica)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, __proxyArchCommunica, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException __proxyArchSocketExce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, __proxyArchSocketExce, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            // Errors other than communication and socket errors are logged and
                            // rethrown, so the scope is left without Commit and construction
                            // fails.
                            Logger.DoLog("FeederOffset(): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    __commitOrRollback.Commit();
                }
            }
        }

        /// <summary>
        /// Creates the record on the server under an existing ComponentPackage, passing the
        /// package's OID. The transaction, the retry limit and the liveness checks all use the
        /// package's session. A null initObj throws a NullReferenceException before any server
        /// call.
        /// </summary>
        public FeederOffset( ComponentPackage initObj)
        {
            using (var __commitOrRollback = new
                TransactionScope(initObj.SessionInstance))
            {
                int attempt = 0;
                lock (LockObject)
                {
                    while (attempt < initObj.SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (initObj.SessionInstance.IsServiceAlive == false && initObj.SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(initObj.SessionInstance, ref attempt);
                                continue;
                            }
                            // Create_Long returns the new record's data, which LoadData copies
                            // into this instance.
                            LoadData(GetChannel().Create_Long(initObj.OID_Long)); // Note: OID and object-type needs to be defined in LoadData
                            initObj.SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException __proxyArchCommunica)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, __proxyArchCommunica, initObj.SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException __proxyArchSocketExce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, __proxyArchSocketExce, initObj.SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FeederOffset(ProxyBiz.ComponentPackage initObj): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    __commitOrRollback.Commit();
                }
            }
        }

        /// <summary>
        /// Same as the parameterless constructor, but with an explicit session given to the base.
        /// This is the form to use when more than one adapter is connected.
        /// </summary>
        public FeederOffset( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            using (var __commitOrRollback = new
                TransactionScope(SessionInstance))
            {
                int attempt = 0;
                lock (LockObject)
                {
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                continue;
                            }
                            LoadData(this.GetChannel().Create()); // Note: OID and object-type needs to be defined in LoadData
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException __proxyArchCommunica)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, __proxyArchCommunica, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException __proxyArchSocketExce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, __proxyArchSocketExce, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FeederOffset(ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    __commitOrRollback.Commit();
                }
            }
        }

        /// <summary>
        /// Combines both previous forms: the session comes from the caller, and the new record is
        /// created under initObj's OID. Unlike the single-argument package constructor, all retry
        /// and transaction state here uses this object's own session.
        /// </summary>
        public FeederOffset( ComponentPackage initObj, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            using (var __commitOrRollback = new
                TransactionScope(SessionInstance))
            {
                int attempt = 0;
                lock (LockObject)
                {
                    while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                    {
                        try
                        {
                            if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                            {
                                ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                continue;
                            }
                            LoadData(this.GetChannel().Create_Long(initObj.OID_Long)); // Note: OID and object-type needs to be defined in LoadData
                            SessionInstance.IsServiceAlive = true;
                            break;
                        }
                        catch (System.ServiceModel.CommunicationException __proxyArchCommunica)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, __proxyArchCommunica, SessionInstance);
                        }
                        catch (System.Net.Sockets.SocketException __proxyArchSocketExce)
                        {
                            ReliableChannelHelper.HandleCommunicationError(ref attempt, __proxyArchSocketExce, SessionInstance);
                        }
                        catch (Exception ex)
                        {
                            Logger.DoLog("FeederOffset(OverloadedConstructorType% initObj, ProxyArch.Session session): Got exception!", Logger.LogLevel.Error, ex);
                            throw;
                        }
                    }
                    __commitOrRollback.Commit();
                }
            }
        }

        // Constructor called internally to create an object representing actual content of a resource.
        // Will initialize a hierarchy of child objects all initialized with the actual values of the resource.
        // The content of the resource is obtained albeit through an eventual intermediate caching level if such exists.
        internal FeederOffset( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session )
            : base(session)
        {
            // The parent is set before LoadData, and caching comes last.
            // AddToServerObjectSubObjectCache needs both the parent and the OID that LoadData
            // assigns.
            SetParent(parent, false, true);
            LoadData(data); // Note: OID needs to be defined in LoadData
            AddToServerObjectSubObjectCache(parent);

        }

        // Constructor called internally to create an object representing actual content of a resource acquired inside a 'parent' object.
        // Will initialize a hierarchy of child objects all initialized with the actual values of the resource.
        // The content of the resource is obtained albeit through an eventual intermediate caching level if such exists.
        internal FeederOffset( Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset data, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Proxy.Types.AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            SetParent(parent, false, true);
            LoadData(data); // Note: OID needs to be defined in LoadData
            // The association id is stored after LoadData so that loading cannot replace it. It
            // records which of the parent's associations holds this object.
            _aid = aid;
            AddToServerObjectSubObjectCache(parent);
        }

        // Constructor called internally to obtain a reference to a resource through a parent->subobject relation
        internal FeederOffset( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.Notifications.NotificationCreateSubObject notificationCreate, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session, notificationCreate)
        {
            // Builds the object from a create notification instead of a full data record, so no
            // LoadData runs. The object type is set by hand, and any update bundled with the
            // notification is applied before the object is marked loaded and cached.
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FeederOffset); // Note: Object-type needs to be known before an attempt to cache object
            if (notificationCreate.NotificationUpdate != null)
            {
                    ProcessUpdateNotification(notificationCreate.NotificationUpdate);
            }
            // Marking the object loaded without LoadData means a later LoadData on a resource
            // object returns early, because of the check at the top of LoadData.
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        // Constructor called internally to obtain a reference to a resource through a parent->subobject relation
        internal FeederOffset( Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Interfaces.IObject parent, AssociationId aid, Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.Session session)
            : base(session)
        {
            // Refers to an existing sub-object through its association only. No field values are
            // loaded here, yet the object is still flagged loaded and cached.
            SetParent(parent, false, true);
            UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FeederOffset); // Note: Object-type needs to be known before an attempt to cache object
            _aid = aid;
            IsLoaded = true;
            AddToServerObjectSubObjectCache(parent);
        }

        /// <summary>
        /// Fetches the current server record and runs it through LoadData. There is no
        /// TransactionScope because nothing is written. For resource objects that are already
        /// loaded, LoadData returns early, so Reload leaves their fields as they were.
        /// </summary>
        public override void Reload()
        {
            int attempt = 0;
            lock (LockObject)
            {
                while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                {
                    try
                    {
                        if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                        {
                            ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                            continue;
                        }
                        // If every attempt fails with communication or socket errors, the loop
                        // ends without a reload and without an exception from this method.
                        Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset resource = GetChannel().Reload_Long(OID_Long, ParentId_Long, ServerObjectId);
                        LoadData(resource);
                        SessionInstance.IsServiceAlive = true;
                        break;
                    }
                    catch (System.ServiceModel.CommunicationException __proxyArchCommunica)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempt, __proxyArchCommunica, SessionInstance);
                    }
                    catch (System.Net.Sockets.SocketException __proxyArchSocketExce)
                    {
                        ReliableChannelHelper.HandleCommunicationError(ref attempt, __proxyArchSocketExce, SessionInstance);
                    }
                    catch (Exception ex)
                    {
                        Logger.DoLog("FeederOffset.Reload(): Got exception!", Logger.LogLevel.Error, ex);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Entry point used by base-class code with a general data record. A record of any other
        /// type is ignored without error.
        /// </summary>
        internal override void LoadDataFromBase(Cyretix.As.Oib.SiplacePro.Contracts.Data.Architecture.BaseClasses.ObjectBase data)
        {
            Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset dataSpecific = data as Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset;
            if (dataSpecific != null)
            {
                LoadData(dataSpecific); // Note: OID and object-type needs to be defined in LoadData
            }
        }

        /// <summary>
        /// Copies a server record into this instance under the object lock. It also maps temporary
        /// OIDs, updates the session caches, and sets IsLoaded to false for the duration of the
        /// load and back to true at the end.
        /// </summary>
        internal void LoadData(Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.FeederOffset data)
        {
            lock (LockObject)
            {
                // Logs before the early return, so the message also appears for loads that are
                // then skipped.
                Logger.DoLog("Loading FeederOffset with OID: {0}", data.OID_Long);

                // A resource object is loaded only once; later records for it are ignored.
                if (IsLoaded == true && IsResourceObject == true)
                {
                    // No need to load static while alive since it can not have changed, unless specified otherwise.
                    return;
                }

                // If an exception leaves this method part way through, IsLoaded stays false, so
                // the early return above will not block the next load.
                IsLoaded = false;

                // Negative OIDs are temporary client-side ids. If the session already knows the
                // real OID, for example -5 mapped to 1234, the record is rewritten to 1234 before
                // use. A negative id with no mapping is kept as it is.
                if (data.OID_Long < 0 && SessionInstance.MapOids.ContainsKey(data.OID_Long)) // Not transferred to a real OID
                {
                    data.OID_Long = SessionInstance.MapOids[data.OID_Long];
                }

                SetOid( data.OID_Long ); // Note: OID needs to be defined in LoadData
                // base.LoadData runs after SetOid because the base-class data depends on the OID
                // already being set.
                base.LoadData(data); // Note: Basedata must be loaded when OID is specified. The class itself must handle this.
                // The object is registered in the newly-created cache under its final OID on every
                // load, including loads of resource objects.
                SessionInstance.ObjectCache.AddNonServerNewlyCreated(OID_Long, this);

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
                // The nested barcode interpolation is a composite child: it is reused, replaced or
                // cleared to match the record.
                if (data.BarcodeInterpolation != null)
                {
                    // Determine if we have this instance already
                    if (_fieldBarcodeInterpolation != null && _fieldBarcodeInterpolation.OID_Long == data.BarcodeInterpolation.OID_Long && (int)_fieldBarcodeInterpolation.ObjectType == data.BarcodeInterpolation.ObjectType_Int)
                    {
                        // When the OID and object type match the current child, that child is
                        // refreshed in place, so references callers already hold stay valid.
                        _fieldBarcodeInterpolation.LoadData( data.BarcodeInterpolation );
                    }
                    else
                    {
                        // For a different or first child, the session helper supplies an instance
                        // for that record, with this object as parent and the
                        // barcode-interpolation association id.
                        _fieldBarcodeInterpolation = Cyretix.As.Oib.SiplacePro.Proxy.Architecture.Objects.ObjectInstanceHelper.GetOrCreateNonserver<Cyretix.As.Oib.SiplacePro.Contracts.Data.Business.Objects.BarcodeInterpolation, BarcodeInterpolation>(SessionInstance, data.BarcodeInterpolation, this, AssociationId.FeederOffset_m_spBarcodeInterpolation, false);
                    }
                }
                else
                {
                    // A record with no barcode interpolation clears the child locally too.
                    _fieldBarcodeInterpolation = null;
                }

                // Only the fiducial type's OID is taken from the record. The cached object is
                // cleared so it no longer refers to the object for the previous id.
                _fieldFiducialTypeId.SetOID( data.FiducialType_Long, SessionInstance );
                _fieldFiducialType = null;

                // Same handling for the barcode fiducial type.
                _fieldBarcodeFiducialTypeId.SetOID( data.BarcodeFiducialType_Long, SessionInstance );
                _fieldBarcodeFiducialType = null;

                if (IsResourceObject == true)
                {
                    // Resource objects are also put in the static cache; this is the same entry
                    // OnDeserialization recreates.
                    SessionInstance.ObjectCache.AddStaticNonServer(OID_Long, this);
                }

                // The object type is set before OnLoadDataComplete, so any handler for that hook
                // sees a fully typed object.
                UpdateObjectType(Cyretix.As.Oib.SiplacePro.Proxy.Types.ObjectType.FeederOffset); // Note: Object-type needs to be known before an attempt to cache object

                OnLoadDataComplete(data);

                // Set last, so during the load, readers that check IsLoaded see false.
                IsLoaded = true;

            } // #lock
        }


		/// <summary>
		/// Writing the same value returns at once, with no transaction, lock or server call. A real
		/// change is written to the server first; the old value is then recorded with
		/// RollbackManager and the field is updated last.
		/// </summary>
		[DefaultValue((bool)false)]
		[Documentation("Defines if the pick up position is measured before the component is picked from a new tape.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool MeasurePickupPositionBeforeInitialPick
		{
			get
			{
				return _fieldMeasurePickupPositionBeforeInitialPick;
			}
			set
			{
                if( _fieldMeasurePickupPositionBeforeInitialPick.Equals(value) )
                    return;

                using (var __commitOrRollback = new TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    lock (LockObject)
                    {
                        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    continue;
                                }
                                GetChannel().set_MeasurePickupPositionBeforeInitialPick_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // The old value is recorded before the assignment on the next
                                // line; swapping the two would record the new value. Because
                                // recording happens after the server call, an entry exists only
                                // for changes the server accepted.
                                RollbackManager.Set(_fieldMeasurePickupPositionBeforeInitialPick, PropertyId.FeederOffset_MeasurePickupPositionBeforeInitialPick, this);
                                _fieldMeasurePickupPositionBeforeInitialPick = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException __proxyArchCommunica)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, __proxyArchCommunica, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException __proxyArchSocketExce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, __proxyArchSocketExce, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                // Unexpected errors are logged and rethrown from inside the loop,
                                // so the scope is left without Commit and the local field keeps
                                // its old value.
                                Logger.DoLog("FeederOffset:bool MeasurePickupPositionBeforeInitialPick: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    __commitOrRollback.Commit();
                }
			}
		}
        

		/// <summary>
		/// Same write-through pattern as MeasurePickupPositionBeforeInitialPick: equal values are
		/// skipped, the server is updated first, then the rollback entry is recorded and the field
		/// set.
		/// </summary>
		[DefaultValue((bool)false)]
		[Documentation("Determines whether the optimizer will not use this component assinged to this reserve.It will be used only at the station when the original pickup location runs empty.")]
		[Model(true)]
		[PropertyStereoType(PropertyType.Primitive)]
		public bool UseAsSpareComponent
		{
			get
			{
				return _fieldUseAsSpareComponent;
			}
			set
			{
                if( _fieldUseAsSpareComponent.Equals(value) )
                    return;

                using (var __commitOrRollback = new TransactionScope(SessionInstance))
                {
                    int attempt = 0;
                    lock (LockObject)
                    {
                        while (attempt < SessionInstance.MaxNumberOfRetryAttempts)
                        {
                            try
                            {
                                if (SessionInstance.IsServiceAlive == false && SessionInstance.IsInitializing == false)
                                {
                                    ReliableChannelHelper.ForceCheckAlive(SessionInstance, ref attempt);
                                    continue;
                                }
                                GetChannel().set_UseAsSpareComponent_Long(OID_Long, ParentId_Long, ServerObjectId, value);
                                // Records the previous flag under this property's own PropertyId,
                                // so a rollback restores only this property.
                                RollbackManager.Set(_fieldUseAsSpareComponent, PropertyId.FeederOffset_UseAsSpareComponent, this);
                                _fieldUseAsSpareComponent = value;
                                SessionInstance.IsServiceAlive = true;
                                break;
                            }
                            catch (System.ServiceModel.CommunicationException __proxyArchCommunica)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, __proxyArchCommunica, SessionInstance);
                            }
                            catch (System.Net.Sockets.SocketException __proxyArchSocketExce)
                            {
                                ReliableChannelHelper.HandleCommunicationError(ref attempt, __proxyArchSocketExce, SessionInstance);
                            }
                            catch (Exception ex)
                            {
                                Logger.DoLog("FeederOffset:bool UseAsSpareComponent: Got exception!", Logger.LogLevel.Error, ex);
                                throw;
                            }
                        }
                    }
                    __commitOrRollback.Commit();
                }
			}
		}

		/// <summary>
		/// Read-only composite child. It changes only when LoadData reuses, replaces or clears it,
		/// and it is null when the last loaded record had none.
		/// </summary>
		[Documentation("Defines the attributes needed for barcode interpolation while reading barcodes on top of the feeder.")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[Model(true)]
		[PropertyStereoType(PropertyType.Composite)]
		public Cyretix.As.Oib.SiplacePro.Proxy.Business.Objects.BarcodeInterpolation BarcodeInterpolation
		{
			get
			{
				return _fieldBarcodeInterpolation;
			}
		}
	}
}
